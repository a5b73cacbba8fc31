/*
 * Takes a single customer code, with F1 help on that box, plus a date range, and passes the code's
 * text unchanged to the ledger viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.CustomerLedgerForm (an empty code lists every customer).
    /// </summary>
    public class CustomerLedger : ReportFilter
    {
        public TextBox txtCustCode;
        /// <summary>
        /// Created here rather than through Combo; this class uses it only as the argument to Help,
        /// so nothing here fills it with POS codes.
        /// </summary>
        ComboBox cmbPOS = new ComboBox();

        public CustomerLedger()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            txtCustCode = Entry("CUST CODE (F1)");
            Dates(false);
            OnF1(txtCustCode, () => Help(new ListofUser(this), "Customer Ledger Help", cmbPOS));
            Finish("CUSTOMER LEDGER REPORT");
        }

        /// <summary>
        /// Copies the chosen code into the entry box; the name argument is ignored.
        /// </summary>
        public void PassValue(string id, string nm) { txtCustCode.Text = id; }

        protected override void ShowReport()
        {
            Report.CustomerLedgerForm rf = new Report.CustomerLedgerForm();
            rf.Data(D1, D2, txtCustCode.Text, session, firm);
            rf.Show();
        }
    }
}
