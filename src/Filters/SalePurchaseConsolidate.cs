/*
 * Collects an item range and dates, with F1 on either item box opening the ListofUser lookup. It
 * then passes the two item combo boxes themselves, with D1, D2 and Company(), to the stock ledger
 * viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.StockLedgerForm (sales and purchases of an item range; no viewer of its own).
    /// </summary>
    public class SalePurchaseConsolidate : ReportFilter
    {
        ComboBox cmbPOS = new ComboBox();
        public ComboBox cmbfrmitem, cmbtoitem;

        public SalePurchaseConsolidate()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbfrmitem = Combo("FROM ITEM (F1)", ItemSql);
            cmbtoitem = Combo("TO ITEM (F1)", ItemSql);
            Dates(false);
            OnF1(cmbfrmitem, () => Help(new ListofUser(this), "From Item Code Help For Sale/Purchase", cmbPOS));
            OnF1(cmbtoitem, () => Help(new ListofUser(this), "To Item Code Help For Sale/Purchase", cmbPOS));
            Finish("SALE PURCHASE CONSOLIDATE REPORT");
        }

        /// <summary>
        /// The lookup hands back a code and a name; only the code is kept here, and PassValue1 does
        /// the same for the to-item box.
        /// </summary>
        public void PassValue(string id, string nm) { cmbfrmitem.Text = id; }
        public void PassValue1(string id, string nm) { cmbtoitem.Text = id; }

        protected override void ShowReport()
        {
            Report.StockLedgerForm rf = new Report.StockLedgerForm();
            rf.GETDATA(cmbfrmitem, cmbtoitem, D1, D2, Company());
            rf.Show();
        }
    }
}
