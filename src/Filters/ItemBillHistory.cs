/*
 * Takes a POS code, a from/to item range with F1 help on each box, and dates, and opens the item
 * bill history viewer with the combos themselves.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ItemBillHistoryForm (the bills that hold an item range).
    /// </summary>
    public class ItemBillHistory : ReportFilter
    {
        ComboBox cmbPOS;
        public ComboBox cmbFrmCode, cmbToCode;

        public ItemBillHistory()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbFrmCode = Combo("FROM ITEM (F1)", ItemSql);
            cmbToCode = Combo("TO ITEM (F1)", ItemSql);
            Dates(false);
            OnF1(cmbFrmCode, () => Help(new ListofUser(this), "Help BH From Item Code", cmbPOS));
            OnF1(cmbToCode, () => Help(new ListofUser(this), "Help BH To Item Code", cmbPOS));
            Finish("ITEM BILL HISTORY");
        }

        /// <summary>
        /// PassFCode fills the from-item box and PassTCode the to-item box with the code; the name
        /// argument is unused.
        /// </summary>
        public void PassFCode(string id, string nm) { cmbFrmCode.Text = id; }
        public void PassTCode(string id, string nm) { cmbToCode.Text = id; }

        protected override void ShowReport()
        {
            Report.ItemBillHistoryForm rf = new Report.ItemBillHistoryForm();
            // Passes the combos rather than their text, so DATA reads their contents at the moment
            // OK runs.
            rf.DATA(cmbPOS, D1, D2, cmbFrmCode, cmbToCode, session, firm);
            rf.Show();
        }
    }
}
