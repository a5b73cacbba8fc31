using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Bill edit screen (gate: AdminLogin 'BE-Bill Edit'). Holds the members that AdminLogin, ListofUser, ChooseSubItem and SerialNo use.
    /// </summary>
    public partial class BillModify : Form
    {
        private string sname, cashier;
        private string qoh, expiry, tax;
        private string serialno;

        public BillModify()
        {
            InitializeComponent();
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }

        public void PassValue1(string code, string desc)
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

        /// <summary>
        /// Serial numbers typed in SerialNo for the item being added.
        /// </summary>
        public void PassSnoDetail(string sno)
        {
            serialno = sno;
        }
    }
}
