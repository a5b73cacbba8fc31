/*
 * Collects a location, free-text supplier and item ranges and dates for the transaction check
 * list. F1 on each of the four boxes opens ListofUser with its own help text and the location as
 * context. The pick returns through the matching method, PassValue through PassValue3, in the same
 * order as the boxes.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.TransClistForm.
    /// </summary>
    public class TransactionChecklist : ReportFilter
    {
        ComboBox cmbLoc;
        public TextBox txtfrmsupplier, txttoSupplier, txtfrmItem, txttoItem;

        public TransactionChecklist()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            txtfrmsupplier = Entry("FROM SUPP (F1)");
            txttoSupplier = Entry("TO SUPP (F1)");
            txtfrmItem = Entry("FROM ITEM (F1)");
            txttoItem = Entry("TO ITEM (F1)");
            Dates(false);
            OnF1(txtfrmsupplier, () => Help(new ListofUser(this), "From Supplier Code Help For CheckList", cmbLoc));
            OnF1(txttoSupplier, () => Help(new ListofUser(this), "To Supplier Code Help For CheckList", cmbLoc));
            OnF1(txtfrmItem, () => Help(new ListofUser(this), "From Item Code Help For CheckList", cmbLoc));
            OnF1(txttoItem, () => Help(new ListofUser(this), "To Item Code Help For CheckList", cmbLoc));
            Finish("TRANSACTION CHECKLIST REPORT");
        }

        public void PassValue(string id, string nm) { txtfrmsupplier.Text = id; }
        public void PassValue1(string id, string nm) { txttoSupplier.Text = id; }
        public void PassValue2(string id, string nm) { txtfrmItem.Text = id; }
        public void PassValue3(string id, string nm) { txttoItem.Text = id; }

        protected override void ShowReport()
        {
            Report.TransClistForm rf = new Report.TransClistForm();
            rf.TCData(cmbLoc.Text, txtfrmsupplier.Text, txttoSupplier.Text, txtfrmItem.Text, txttoItem.Text, D1, D2);
            rf.Show();
        }
    }
}
