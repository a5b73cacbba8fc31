using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Bill refund screen (gate: AdminLogin 'BR-Bill Refund'). Holds the members that AdminLogin, ListofUser and ChooseSubItem use.
    /// </summary>
    public partial class Bill_Refund : Form
    {
        private string sname, cashier;
        private string qoh, expiry, tax;

        public Bill_Refund()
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
            txtCode.Text = code;
            txtDescription.Text = desc;
        }

        /// <summary>
        /// Colour/size pick from ChooseSubItem: rate, sub-item description, free QOH and expiry.
        /// </summary>
        public void SubItemValue(string rate, string desc, string iqoh, string expdate)
        {
            txtRate.Text = rate;
            txtDescription.Text = desc;
            qoh = iqoh;
            expiry = expdate;
        }
    }
}
