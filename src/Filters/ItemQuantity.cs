using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ItemQuantityForm (quantity sold by group or category).
    /// </summary>
    public class ItemQuantity : ReportFilter
    {
        ComboBox cmbPOS, cmbGrp, cmbCat, cmbSize;
        RadioButton[] rbtnRpt;

        public ItemQuantity()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnRpt = Radios("Group", "Category");
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbGrp = Combo("GROUP", GroupSql);
            cmbCat = Combo("CATEGORY", CatSql);
            cmbSize = Combo("SIZE", "select distinct Size from APOS_Item_Master");
            Dates(true);
            Finish("ITEM QUANTITY REPORT");
        }

        /// <summary>
        /// ListofUser's item lookups for this screen call back here. The viewer takes no item range,
        /// so these two lists are not shown and no lookup is offered.
        /// </summary>
        public ComboBox cmbFrmItem = new ComboBox(), cmbToItem = new ComboBox();
        public void PassValue(string id, string nm) { cmbFrmItem.Text = id; }
        public void PassValue1(string id, string nm) { cmbToItem.Text = id; }

        protected override void ShowReport()
        {
            Report.ItemQuantityForm rf = new Report.ItemQuantityForm();
            rf.IQDATA(cmbPOS, cmbGrp, cmbCat, cmbSize, Period, rbtnRpt[0].Checked ? "Group" : "Category", D1, D2, session, firm);
            rf.Show();
        }
    }
}
