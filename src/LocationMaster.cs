using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Location master screen (gate: ADMINSUPERLOGIN 'LM-Location Master'); the gate only opens it.
    /// </summary>
    public partial class LocationMaster : Form
    {
        public LocationMaster()
        {
            InitializeComponent();
        }
    }
}
