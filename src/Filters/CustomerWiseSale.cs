/*
 * Takes a POS code, a from/to customer range typed or filled through F1 help, and a detailed or
 * summary choice, then opens the customer-wise sale viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.CustomerWiseSaleForm.
    /// </summary>
    public class CustomerWiseSale : ReportFilter
    {
        ComboBox cmbPOS;
        public TextBox txtFCust, txtTCust;
        RadioButton[] rbtnShow;

        public CustomerWiseSale()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnShow = Radios("Detailed", "Summary");
            cmbPOS = Combo("POS CODE", PosSql, true);
            txtFCust = Entry("FROM CUST (F1)");
            txtTCust = Entry("TO CUST (F1)");
            Dates(false);
            OnF1(txtFCust, () => Help(new ListofUser(this), "From Customer Help", cmbPOS));
            OnF1(txtTCust, () => Help(new ListofUser(this), "To Customer Help", cmbPOS));
            Finish("CUSTOMER WISE SALE REPORT");
        }

        /// <summary>
        /// PassValue fills the from-customer box and PassValue1 the to-customer box; the name
        /// argument is dropped.
        /// </summary>
        public void PassValue(string id, string nm) { txtFCust.Text = id; }
        public void PassValue1(string id, string nm) { txtTCust.Text = id; }

        protected override void ShowReport()
        {
            Report.CustomerWiseSaleForm rf = new Report.CustomerWiseSaleForm();
            // The first radio gives "Detailed"; the second, or neither checked, gives "Summary".
            rf.Data(cmbPOS.Text, txtFCust.Text, txtTCust.Text, D1, D2, rbtnShow[0].Checked ? "Detailed" : "Summary", session, firm);
            rf.Show();
        }
    }
}
