using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Customer summary screen opened from the customer profile menu; the caller only opens it.
    /// </summary>
    public partial class CustSummForm : Form
    {
        public CustSummForm()
        {
            InitializeComponent();
        }
    }
}
