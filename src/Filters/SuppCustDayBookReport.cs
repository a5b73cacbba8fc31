/*
 * Collects a POS code, a supplier code range and dates. It passes them as text to the day book
 * viewer, and only those five values: no session or firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.SuppCustDayBookReportForm (its Load builds no report yet).
    /// </summary>
    public class SuppCustDayBookReport : ReportFilter
    {
        ComboBox cmbPOS, cmbFSupp, cmbTSupp;

        public SuppCustDayBookReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbFSupp = Combo("FROM CODE", SuppSql);
            cmbTSupp = Combo("TO CODE", SuppSql);
            Dates(false);
            Finish("SUPPLIER/CUSTOMER DAY BOOK");
        }

        protected override void ShowReport()
        {
            Report.SuppCustDayBookReportForm rf = new Report.SuppCustDayBookReportForm();
            rf.DATA(cmbPOS.Text, cmbFSupp.Text, cmbTSupp.Text, D1, D2);
            rf.Show();
        }
    }
}
