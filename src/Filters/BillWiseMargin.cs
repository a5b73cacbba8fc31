/*
 * Builds a margin filter screen with a POS code list and dates, then opens the margin analysis
 * viewer with the chosen code, dates, period, session and firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.MarginAnalysisForm (no bill-wise margin viewer; margin analysis fits best).
    /// </summary>
    public class BillWiseMargin : ReportFilter
    {
        ComboBox cmbPOS;

        public BillWiseMargin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(true);
            Finish("MARGIN REPORT");
        }

        protected override void ShowReport()
        {
            Report.MarginAnalysisForm rf = new Report.MarginAnalysisForm();
            // The POS code goes over as the combo's text, so typed text counts as well as a listed
            // choice.
            rf.MarginData(cmbPOS.Text, D1, D2, Period, session, firm);
            rf.Show();
        }
    }
}
