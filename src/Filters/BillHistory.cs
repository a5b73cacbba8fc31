/*
 * Asks for a POS code, a bill number range and dates, then opens Report.BillHistoryForm. The
 * controls come from the inherited ReportFilter helpers.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.BillHistoryForm (item lines of a bill range).
    /// </summary>
    public class BillHistory : ReportFilter
    {
        ComboBox cmbPOS;
        TextBox txtFBill, txtTBill;

        public BillHistory()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            txtFBill = Entry("FROM BILL NO");
            txtTBill = Entry("TO BILL NO");
            Dates(true);
            Finish("BILL HISTORY REPORT");
        }

        protected override void ShowReport()
        {
            Report.BillHistoryForm rf = new Report.BillHistoryForm();
            // Bill numbers go through as raw text, unchecked here. Period is passed along with D1
            // and D2 because Dates(true) was used.
            rf.IUData(cmbPOS.Text, txtFBill.Text, txtTBill.Text, D1, D2, Period, session, firm);
            rf.Show();
        }
    }
}
