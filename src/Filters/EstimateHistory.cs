/*
 * Takes a POS code, a from/to estimate number range and dates, and opens the estimate history
 * viewer with Period.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.EstimateHistoryForm (estimates in a number range).
    /// </summary>
    public class EstimateHistory : ReportFilter
    {
        ComboBox cmbPOS;
        TextBox txtFEst, txtTEst;

        public EstimateHistory()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            txtFEst = Entry("FROM ESTIMATE NO");
            txtTEst = Entry("TO ESTIMATE NO");
            Dates(true);
            Finish("ESTIMATE HISTORY");
        }

        protected override void ShowReport()
        {
            Report.EstimateHistoryForm rf = new Report.EstimateHistoryForm();
            // Estimate numbers stay raw text; nothing here parses them, so whatever is typed
            // reaches IUData unchanged.
            rf.IUData(cmbPOS.Text, txtFEst.Text, txtTEst.Text, D1, D2, Period, session, firm);
            rf.Show();
        }
    }
}
