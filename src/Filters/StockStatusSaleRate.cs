/*
 * Collects a POS code, a location, an item range and a date for the stock status on sale rate
 * viewer. Lookups reach ListofUser through the fixed text in cmbRpt, as on the stock status
 * screen. The viewer gets the POS combo itself but the other values as text.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.StockStatusonSaleRate.
    /// </summary>
    public class StockStatusSaleRate : ReportFilter
    {
        ComboBox cmbPOS, cmbLoc;
        public ComboBox cmbFrmCode, cmbtoCode;
        DateTimePicker dtpDate;
        /// <summary>ListofUser routes the stock-status item lookups by this text.</summary>
        ComboBox cmbRpt = new ComboBox();

        public StockStatusSaleRate()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbRpt.Text = "Stock Status On Sale Rate";
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbFrmCode = Combo("FROM ITEM (F1)", ItemSql);
            cmbtoCode = Combo("TO ITEM (F1)", ItemSql);
            dtpDate = Date("DATE");
            OnF1(cmbFrmCode, () => Help(new ListofUser(this), "From Item Help for Stock Status", cmbRpt));
            OnF1(cmbtoCode, () => Help(new ListofUser(this), "To Item Help for Stock Status", cmbRpt));
            Finish("STOCK STATUS SALE RATE REPORT");
        }

        public void PassValue1(string id, string nm) { cmbFrmCode.Text = id; }
        public void PassValue2(string id, string nm) { cmbtoCode.Text = id; }

        protected override void ShowReport()
        {
            Report.StockStatusonSaleRate rf = new Report.StockStatusonSaleRate();
            rf.FTData(cmbFrmCode.Text, cmbtoCode.Text, cmbLoc.Text, cmbPOS, dtpDate.Text, session, firm);
            rf.Show();
        }
    }
}
