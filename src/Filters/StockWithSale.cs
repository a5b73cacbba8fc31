/*
 * Collects a location, an item range and a date, and opens the same check list viewer as the stock
 * item check list screen, with the same arguments. These item boxes have no F1 lookup, so codes
 * are chosen from the dropdown or typed.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.StockItemCheckListForm (sales against stock at one location; no viewer of its own).
    /// </summary>
    public class StockWithSale : ReportFilter
    {
        ComboBox cmbLoc, cmbfrmCode, cmbtoCode;
        DateTimePicker dtpDate;

        public StockWithSale()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbfrmCode = Combo("FROM ITEM", ItemSql);
            cmbtoCode = Combo("TO ITEM", ItemSql);
            dtpDate = Date("DATE");
            Finish("STOCK WITH SALE REPORT");
        }

        protected override void ShowReport()
        {
            Report.StockItemCheckListForm rf = new Report.StockItemCheckListForm();
            rf.GETDATA(cmbfrmCode, cmbtoCode, dtpDate.Text, Company(), cmbLoc);
            rf.Show();
        }
    }
}
