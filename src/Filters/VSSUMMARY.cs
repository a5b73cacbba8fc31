/*
 * Takes a POS code and dates and opens the summary viewer. It passes the POS combo box itself
 * rather than its text, along with the session and firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.VSFORM (GST summary).
    /// </summary>
    public class VSSUMMARY : ReportFilter
    {
        ComboBox cmbPOS;

        public VSSUMMARY()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(false);
            Finish("VAT/SAT SUMMARY");
        }

        protected override void ShowReport()
        {
            Report.VSFORM rf = new Report.VSFORM();
            rf.DATA(cmbPOS, D1, D2, session, firm);
            rf.Show();
        }
    }
}
