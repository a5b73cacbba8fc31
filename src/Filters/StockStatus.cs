/*
 * Collects a location and an item range and opens the item quantity viewer. For the F1 lookups it
 * gives ListofUser a combo holding the fixed text "Stock Status" instead of the location box. The
 * picked code comes back through PassValue1 or PassValue2.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ItemQtyForm (item quantities and purchase cost per location).
    /// </summary>
    public class StockStatus : ReportFilter
    {
        ComboBox cmbLoc;
        public ComboBox cmbFrmCode, cmbtoCode;
        /// <summary>ListofUser routes the stock-status item lookups by this text.</summary>
        ComboBox cmbRpt = new ComboBox();

        public StockStatus()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbRpt.Text = "Stock Status";
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbFrmCode = Combo("FROM ITEM (F1)", ItemSql);
            cmbtoCode = Combo("TO ITEM (F1)", ItemSql);
            OnF1(cmbFrmCode, () => Help(new ListofUser(this), "From Item Help for Stock Status", cmbRpt));
            OnF1(cmbtoCode, () => Help(new ListofUser(this), "To Item Help for Stock Status", cmbRpt));
            Finish("STOCK STATUS PURCHASE REPORT");
        }

        public void PassValue1(string id, string nm) { cmbFrmCode.Text = id; }
        public void PassValue2(string id, string nm) { cmbtoCode.Text = id; }

        protected override void ShowReport()
        {
            Report.ItemQtyForm rf = new Report.ItemQtyForm();
            rf.ITEMDATA(cmbLoc, cmbFrmCode, cmbtoCode, session, firm);
            rf.Show();
        }
    }
}
