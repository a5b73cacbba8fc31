/*
 * Offers a POS code and a from/to cashier range, with both cashier lists taken from the distinct
 * cashiers on the firm's printed bills. The combo boxes themselves go to the collection viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.CASHIERCOLLECTIONFORM.
    /// </summary>
    public class CashierCollectionSummary : ReportFilter
    {
        ComboBox cmbPOS, cmbFCashier, cmbTCashier;

        public CashierCollectionSummary()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbFCashier = Combo("FROM CASHIER", "select distinct Cashier from APOS_BillPrint where Firm=@Firm");
            cmbTCashier = Combo("TO CASHIER", "select distinct Cashier from APOS_BillPrint where Firm=@Firm");
            Dates(false);
            Finish("CASHIER COLLECTION SUMMARY");
        }

        protected override void ShowReport()
        {
            Report.CASHIERCOLLECTIONFORM rf = new Report.CASHIERCOLLECTIONFORM();
            // The combos are passed rather than their text, so SETDATA reads whatever is typed or
            // picked at the moment OK runs.
            rf.SETDATA(cmbPOS, cmbFCashier, cmbTCashier, D1, D2, session, firm);
            rf.Show();
        }
    }
}
