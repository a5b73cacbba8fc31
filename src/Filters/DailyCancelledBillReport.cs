/*
 * Reads a POS code and dates and opens one of two cancelled bill viewers, with the Daily flag
 * choosing between them.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.DCancelledBillForm (daily) and Report.DCancelledBillFormPD (periodic).
    /// </summary>
    public class DailyCancelledBillReport : ReportFilter
    {
        ComboBox cmbPOS;

        public DailyCancelledBillReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(true);
            Finish("CANCELLED BILL REPORT");
        }

        protected override void ShowReport()
        {
            // Both viewers receive the same five DPData arguments, including the second date. Only
            // the form type depends on Daily.
            if (Daily)
            {
                Report.DCancelledBillForm rf = new Report.DCancelledBillForm();
                rf.DPData(D1, cmbPOS.Text, D2, session, firm);
                rf.Show();
            }
            else
            {
                Report.DCancelledBillFormPD rp = new Report.DCancelledBillFormPD();
                rp.DPData(D1, cmbPOS.Text, D2, session, firm);
                rp.Show();
            }
        }
    }
}
