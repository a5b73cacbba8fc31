using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Order booking entry screen (gate: AdminLogin 'OB-Order Booking'). Holds the members that AdminLogin, ListofUser, ChooseSubItem and PAYMENTQRCODE use.
    /// </summary>
    public partial class OrderBooking : Form
    {
        private string sname, cashier;
        private string qoh, expiry, tax;

        public OrderBooking()
        {
            InitializeComponent();
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }

        /// <summary>
        /// Customer code picked in ListofUser ("Order Booking").
        /// </summary>
        public void PassValue(string code)
        {
            txtCustomer.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtCode.Text = code;
            txtDescription.Text = desc;
        }

        /// <summary>
        /// Colour/size pick from ChooseSubItem: rate, sub-item description, free QOH, expiry and tax.
        /// </summary>
        public void SubItemValue(string rate, string desc, string iqoh, string expdate, string itax)
        {
            txtRate.Text = rate;
            txtDescription.Text = desc;
            qoh = iqoh;
            expiry = expdate;
            tax = itax;
        }
    }
}
