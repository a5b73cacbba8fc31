/*
 * Offers a POS code, a customer choice (WC or WOC) and a GST choice (ALL, GST or NON GST) with
 * dates, and sends their text to the daily or periodic sale viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.SaleReportForm (daily) and Report.SaleReportFormPD (periodic).
    /// </summary>
    public class DailySaleReport : ReportFilter
    {
        ComboBox cmbPOS, cmbCust, cmbGST;

        public DailySaleReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbCust = Choice("CUSTOMER", "WC", "WOC");
            cmbGST = Choice("GST", "ALL", "GST", "NON GST");
            Dates(true);
            Finish("SALE REPORT");
        }

        protected override void ShowReport()
        {
            // Both branches call PDData with identical arguments, so Daily only decides which form
            // is built.
            if (Daily)
            {
                Report.SaleReportForm rf = new Report.SaleReportForm();
                rf.PDData(D1, cmbPOS.Text, D2, cmbCust.Text, session, firm, cmbGST.Text);
                rf.Show();
            }
            else
            {
                Report.SaleReportFormPD rp = new Report.SaleReportFormPD();
                rp.PDData(D1, cmbPOS.Text, D2, cmbCust.Text, session, firm, cmbGST.Text);
                rp.Show();
            }
        }
    }
}
