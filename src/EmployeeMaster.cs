using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Employee master; holds the members ListofUser uses.
    /// </summary>
    public partial class EmployeeMaster : Form
    {
        public EmployeeMaster()
        {
            InitializeComponent();
        }

        public void PassEmpId(string code, string desc)
        {
            cmbEMPID.Text = code;
            txtEmpName.Text = desc;
        }
    }
}
