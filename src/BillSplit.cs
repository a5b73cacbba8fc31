using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Bill split screen (gate: AdminLogin 'BSP-Bill Split'); AdminLogin only opens it.
    /// </summary>
    public partial class BillSplit : Form
    {
        public BillSplit()
        {
            InitializeComponent();
        }
    }
}
