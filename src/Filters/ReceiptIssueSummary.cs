/*
 * Collects an item range with F1 lookups and dates, and opens the receipt/issue summary viewer.
 * The company name heading is read from PCS_INFO at click time.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ReceiptIssueSummaryForm.
    /// </summary>
    public class ReceiptIssueSummary : ReportFilter
    {
        /// <summary>
        /// Never placed on the form; it only fills the list argument of the item lookups.
        /// </summary>
        ComboBox cmbPOS = new ComboBox();
        public ComboBox cmbfrmItem, cmbtoItem;

        public ReceiptIssueSummary()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbfrmItem = Combo("FROM ITEM (F1)", ItemSql);
            cmbtoItem = Combo("TO ITEM (F1)", ItemSql);
            Dates(false);
            OnF1(cmbfrmItem, () => Help(new ListofUser(this), "Help RI From Item Code", cmbPOS));
            OnF1(cmbtoItem, () => Help(new ListofUser(this), "Help RI To Item Code", cmbPOS));
            Finish("RECEIPT ISSUE SUMMARY REPORT");
        }

        public void PassValue(string id, string nm) { cmbfrmItem.Text = id; }
        public void PassValue1(string id, string nm) { cmbtoItem.Text = id; }

        protected override void ShowReport()
        {
            Report.ReceiptIssueSummaryForm rf = new Report.ReceiptIssueSummaryForm();
            // Company() queries inside Finish's OK handler, so a failure there is caught and no
            // viewer opens.
            rf.GETDATA(cmbfrmItem, cmbtoItem, Company(), D1, D2, firm);
            rf.Show();
        }
    }
}
