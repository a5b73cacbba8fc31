/*
 * Follows the same daily/periodic split as the other sale filters. A Bill/Date radio pair adds a
 * grouping choice, which reaches either viewer as a string.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.CashSaleForm (daily) and Report.CashSaleFormPD (periodic).
    /// </summary>
    public class CashSale : ReportFilter
    {
        ComboBox cmbPOS;
        RadioButton[] rbtnBy;

        public CashSale()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnBy = Radios("Bill", "Date");
            cmbPOS = Combo("POS CODE", PosSql, true);
            Dates(true);
            Finish("CASH SALE REPORT");
        }

        protected override void ShowReport()
        {
            // Only the periodic branch passes the second date. Both branches put the grouping
            // string last.
            if (Daily)
            {
                Report.CashSaleForm rf = new Report.CashSaleForm();
                // Only the first button yields "Bill"; the second button, or neither checked,
                // sends "Date".
                rf.DPData(D1, cmbPOS.Text, session, firm, rbtnBy[0].Checked ? "Bill" : "Date");
                rf.Show();
            }
            else
            {
                Report.CashSaleFormPD rp = new Report.CashSaleFormPD();
                rp.DPData(D1, cmbPOS.Text, D2, session, firm, rbtnBy[0].Checked ? "Bill" : "Date");
                rp.Show();
            }
        }
    }
}
