/*
 * Takes a POS code, a from/to item range with F1 help on each box, and dates, and opens the item
 * estimate history viewer with the combos themselves.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ItemEstimateHistoryForm.
    /// </summary>
    public class ItemEstimateHistory : ReportFilter
    {
        ComboBox cmbPOS;
        public ComboBox cmbFrmCode, cmbToCode;

        public ItemEstimateHistory()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbFrmCode = Combo("FROM ITEM (F1)", ItemSql);
            cmbToCode = Combo("TO ITEM (F1)", ItemSql);
            Dates(false);
            OnF1(cmbFrmCode, () => Help(new ListofUser(this), "Help IEH From Item Code", cmbPOS));
            OnF1(cmbToCode, () => Help(new ListofUser(this), "Help IEH To Item Code", cmbPOS));
            Finish("ITEM ESTIMATE HISTORY");
        }

        /// <summary>
        /// PassFCode fills the from-item box and PassTCode the to-item box; the name argument is
        /// not used.
        /// </summary>
        public void PassFCode(string id, string nm) { cmbFrmCode.Text = id; }
        public void PassTCode(string id, string nm) { cmbToCode.Text = id; }

        protected override void ShowReport()
        {
            Report.ItemEstimateHistoryForm rf = new Report.ItemEstimateHistoryForm();
            // DATA takes the combos, not their text, in the same order as the bill history screen.
            rf.DATA(cmbPOS, D1, D2, cmbFrmCode, cmbToCode, session, firm);
            rf.Show();
        }
    }
}
