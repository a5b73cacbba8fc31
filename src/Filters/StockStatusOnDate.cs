/*
 * Collects a location, an item range with F1 lookups and a date, then opens the quantity-on-hand
 * viewer with plain text values. The final argument is always "Item Code". The date goes as the
 * picker's displayed text, so its format follows the picker.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.QOHCodeForm (quantity on hand by item code, headed with the date; no viewer of its own).
    /// </summary>
    public class StockStatusOnDate : ReportFilter
    {
        ComboBox cmbLoc;
        public ComboBox cmbFrmCode, cmbtoCode;
        DateTimePicker dtpDate;

        public StockStatusOnDate()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbFrmCode = Combo("FROM ITEM (F1)", ItemSql);
            cmbtoCode = Combo("TO ITEM (F1)", ItemSql);
            dtpDate = Date("DATE");
            OnF1(cmbFrmCode, () => Help(new ListofUser(this), "From Code Help for Stock Status on Date", cmbLoc));
            OnF1(cmbtoCode, () => Help(new ListofUser(this), "To Code Help for Stock Status on Date", cmbLoc));
            Finish("STOCK STATUS ON DATE REPORT");
        }

        public void PassValue1(string id, string nm) { cmbFrmCode.Text = id; }
        public void PassValue2(string id, string nm) { cmbtoCode.Text = id; }

        protected override void ShowReport()
        {
            Report.QOHCodeForm rf = new Report.QOHCodeForm();
            rf.FIDATA(cmbLoc.Text, cmbFrmCode.Text, cmbtoCode.Text, session, firm, dtpDate.Text, "Item Code");
            rf.Show();
        }
    }
}
