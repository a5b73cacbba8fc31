/*
 * Collects a POS code (first row preselected), an item code range and dates with a
 * Daily/Periodically choice. It then opens one of two summary viewers, passing the same text
 * arguments to each.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ItemSummaryForm (daily) and Report.ItemSummaryPDForm (periodic).
    /// </summary>
    public class ItemSummary : ReportFilter
    {
        ComboBox cmbPOS, cmbFrmCode, cmbToCode;

        public ItemSummary()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbFrmCode = Combo("FROM ITEM", ItemSql);
            cmbToCode = Combo("TO ITEM", ItemSql);
            Dates(true);
            Finish("ITEM SUMMARY REPORT");
        }

        protected override void ShowReport()
        {
            // Daily holds while its radio is checked. The to date is hidden then, but D2 still
            // passes that picker's value, which OnLoad set to the running date.
            if (Daily)
            {
                Report.ItemSummaryForm rf = new Report.ItemSummaryForm();
                rf.SummaryData(cmbPOS.Text, D1, D2, cmbFrmCode.Text, cmbToCode.Text, session, firm);
                rf.Show();
            }
            else
            {
                Report.ItemSummaryPDForm rp = new Report.ItemSummaryPDForm();
                rp.SummaryData(cmbPOS.Text, D1, D2, cmbFrmCode.Text, cmbToCode.Text, session, firm);
                rp.Show();
            }
        }
    }
}
