using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Customer detail screen opened from the customer profile menu; the caller only opens it.
    /// </summary>
    public partial class CustDetail : Form
    {
        public CustDetail()
        {
            InitializeComponent();
        }
    }
}
