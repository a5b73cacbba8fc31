/*
 * Reads a POS code and dates, then opens one of two cash/credit sale viewers, choosing between
 * them by the Daily flag.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.CashCreditSaleForm (daily) and Report.CashCreditSaleFormPD (periodic).
    /// </summary>
    public class CashCreditSaleReport : ReportFilter
    {
        ComboBox cmbPOS;

        public CashCreditSaleReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(true);
            Finish("CASH/CREDIT SALE REPORT");
        }

        protected override void ShowReport()
        {
            // The two viewers take different DPData argument lists. The daily form gets no second
            // date, while the periodic form gets it as its third argument. Both receive Period.
            if (Daily)
            {
                Report.CashCreditSaleForm rf = new Report.CashCreditSaleForm();
                rf.DPData(D1, cmbPOS.Text, session, firm, Period);
                rf.Show();
            }
            else
            {
                Report.CashCreditSaleFormPD rp = new Report.CashCreditSaleFormPD();
                rp.DPData(D1, cmbPOS.Text, D2, session, firm, Period);
                rp.Show();
            }
        }
    }
}
