/*
 * Reads a POS code and dates and opens one of two credit sale viewers; the Daily flag decides
 * which.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.CreditSaleForm (daily) and Report.CreditSaleFormPD (periodic).
    /// </summary>
    public class CreditSale : ReportFilter
    {
        ComboBox cmbPOS;

        public CreditSale()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(true);
            Finish("CREDIT SALE REPORT");
        }

        protected override void ShowReport()
        {
            // The daily form's DPData takes no second date, while the periodic one takes it third.
            // Period goes to both, in the last position.
            if (Daily)
            {
                Report.CreditSaleForm rf = new Report.CreditSaleForm();
                rf.DPData(D1, cmbPOS.Text, session, firm, Period);
                rf.Show();
            }
            else
            {
                Report.CreditSaleFormPD rp = new Report.CreditSaleFormPD();
                rp.DPData(D1, cmbPOS.Text, D2, session, firm, Period);
                rp.Show();
            }
        }
    }
}
