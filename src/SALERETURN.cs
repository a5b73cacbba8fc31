using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Sale return entry screen (gate: AdminLogin 'SR-Sale Return'). Holds the members that AdminLogin and ListofUser use.
    /// </summary>
    public partial class SALERETURN : Form
    {
        private string sname, cashier;

        public SALERETURN()
        {
            InitializeComponent();
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }

        public void PassValue(string code, string desc)
        {
            txtCustomer.Text = code;
            txtCustName.Text = desc;
        }

        public void PassValue1(string code, string desc)
        {
            txtCode.Text = code;
            txtDescription.Text = desc;
        }
    }
}
