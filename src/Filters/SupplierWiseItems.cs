/*
 * Collects a location and a supplier code range, with F1 lookups through ListofUser that use the
 * location as context, then opens the supplier item list. Lookup results land by method number:
 * PassValue1 and PassValue5 fill the from and to supplier boxes, and PassValue2 and PassValue4
 * both fill txtFItem.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.SupplierItemListForm.
    /// </summary>
    public class SupplierWiseItems : ReportFilter
    {
        ComboBox cmbLoc;
        public ComboBox cmbFSupp, cmbTSupp;
        /// <summary>ListofUser's item lookups for this screen fill this; the viewer takes no item range.</summary>
        public TextBox txtFItem = new TextBox();

        public SupplierWiseItems()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbFSupp = Combo("FROM SUPP (F1)", SuppSql);
            cmbTSupp = Combo("TO SUPP (F1)", SuppSql);
            OnF1(cmbFSupp, () => Help(new ListofUser(this), "Help on From Supplier Wise Code", cmbLoc));
            OnF1(cmbTSupp, () => Help(new ListofUser(this), "Help on To Supplier Wise Code", cmbLoc));
            Finish("SUPPLIER WISE ITEM REPORT");
        }

        public void PassValue1(string id, string nm) { cmbFSupp.Text = id; }
        public void PassValue5(string id, string nm) { cmbTSupp.Text = id; }
        public void PassValue2(string id, string nm) { txtFItem.Text = id; }
        public void PassValue4(string id, string nm) { txtFItem.Text = id; }

        protected override void ShowReport()
        {
            // The viewer takes TextBoxes for the supplier range, so the combo texts are copied
            // into new ones that are not placed on the form. The location combo goes as it is.
            TextBox fs = new TextBox(), ts = new TextBox();
            fs.Text = cmbFSupp.Text;
            ts.Text = cmbTSupp.Text;
            Report.SupplierItemListForm rf = new Report.SupplierItemListForm();
            rf.SUPPDATA(cmbLoc, fs, ts, firm, session);
            rf.Show();
        }
    }
}
