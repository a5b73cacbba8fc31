/*
 * Collects a location, an item range with F1 lookups and one date, then opens the stock item check
 * list. The location combo is handed to ListofUser as context for both lookups. The viewer gets
 * the combo boxes themselves plus the date picker's displayed text.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.StockItemCheckListForm.
    /// </summary>
    public class StockItemCheckList : ReportFilter
    {
        ComboBox cmbLoc;
        public ComboBox cmbfrmCode, cmbtoCode;
        DateTimePicker dtpDate;

        public StockItemCheckList()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbfrmCode = Combo("FROM ITEM (F1)", ItemSql);
            cmbtoCode = Combo("TO ITEM (F1)", ItemSql);
            dtpDate = Date("DATE");
            OnF1(cmbfrmCode, () => Help(new ListofUser(this), "From Code Help for Stock Item", cmbLoc));
            OnF1(cmbtoCode, () => Help(new ListofUser(this), "To Code Help for Stock Item", cmbLoc));
            Finish("STOCK ITEM CHECK REPORT");
        }

        /// <summary>
        /// Only the returned code is kept; the name is ignored.
        /// </summary>
        public void PassValue(string id, string nm) { cmbfrmCode.Text = id; }
        public void PassValue1(string id, string nm) { cmbtoCode.Text = id; }

        protected override void ShowReport()
        {
            Report.StockItemCheckListForm rf = new Report.StockItemCheckListForm();
            rf.GETDATA(cmbfrmCode, cmbtoCode, dtpDate.Text, Company(), cmbLoc);
            rf.Show();
        }
    }
}
