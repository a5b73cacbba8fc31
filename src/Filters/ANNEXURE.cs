/*
 * Collects the annexure type, a tax and a date range, then opens Report.ANNEXUREB with them.
 * Layout, dates and the session and firm values come from the inherited ReportFilter helpers.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ANNEXUREB (Annexure A of purchases or B of sales).
    /// </summary>
    public class ANNEXURE : ReportFilter
    {
        ComboBox cmbTax;
        RadioButton[] rbtnBy;

        public ANNEXURE()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnBy = Radios("A (Purchase)", "B (Sale)");
            cmbTax = Combo("TAX", "select Tax from AUTO_Tax");
            Dates(false);
            Finish("ANNEXURE REPORT");
        }

        protected override void ShowReport()
        {
            Report.ANNEXUREB rf = new Report.ANNEXUREB();
            // Only the first radio gives "A"; any other state passes "B". The tax goes through as
            // typed, empty included.
            rf.DATA(D1, D2, rbtnBy[0].Checked ? "A" : "B", session, firm, cmbTax.Text);
            rf.Show();
        }
    }
}
