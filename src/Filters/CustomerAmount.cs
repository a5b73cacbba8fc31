/*
 * Collects a POS code and a customer range, with F1 help registered on each customer box, and
 * opens the customer-wise viewer fixed to its summary layout.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.CustomerWiseSaleForm in its summary form (amount per customer; no viewer of its own).
    /// </summary>
    public class CustomerAmount : ReportFilter
    {
        ComboBox cmbPOS;
        public ComboBox cmbFrmCust, cmbToCust;

        public CustomerAmount()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbFrmCust = Combo("FROM CUST (F1)", CustSql);
            cmbToCust = Combo("TO CUST (F1)", CustSql);
            Dates(false);
            OnF1(cmbFrmCust, () => Help(new ListofUser(this), "Cust Code Help For FCUSTAMT", cmbPOS));
            OnF1(cmbToCust, () => Help(new ListofUser(this), "Cust Code Help For TCUSTAMT", cmbPOS));
            Finish("CUSTOMER AMOUNT REPORT");
        }

        /// <summary>
        /// Each method writes the code into one box: PassValue fills the from-customer box and
        /// PassValue1 the to-customer box. The name argument is ignored.
        /// </summary>
        public void PassValue(string id, string nm) { cmbFrmCust.Text = id; }
        public void PassValue1(string id, string nm) { cmbToCust.Text = id; }

        protected override void ShowReport()
        {
            Report.CustomerWiseSaleForm rf = new Report.CustomerWiseSaleForm();
            // "Summary" is hard-coded, so this screen never asks for the detailed layout.
            rf.Data(cmbPOS.Text, cmbFrmCust.Text, cmbToCust.Text, D1, D2, "Summary", session, firm);
            rf.Show();
        }
    }
}
