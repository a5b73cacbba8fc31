using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Bill reprint screen (gate: ADMINSUPERLOGIN 'BP-Bill Reprint'); the gate only opens it.
    /// </summary>
    public partial class RePrintBill : Form
    {
        public RePrintBill()
        {
            InitializeComponent();
        }
    }
}
