/*
 * Builds the item issue filter: a location list preselected to its first row, and from/to item
 * lists, each with an F1 lookup given the location list. The controls go to the issue viewer with
 * the date range, session and firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ItemIssueForm.
    /// </summary>
    public class ItemIssue : ReportFilter
    {
        ComboBox cmbLoc;
        public ComboBox cmbFICode, cmbTICode;

        public ItemIssue()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbFICode = Combo("FROM ITEM (F1)", ItemSql);
            cmbTICode = Combo("TO ITEM (F1)", ItemSql);
            Dates(false);
            OnF1(cmbFICode, () => Help(new ListofUser(this), "Help II From Item Code", cmbLoc));
            OnF1(cmbTICode, () => Help(new ListofUser(this), "Help II To Item Code", cmbLoc));
            Finish("ITEM ISSUE REPORT");
        }

        /// <summary>
        /// Takes the lookup's code; the name argument is ignored.
        /// </summary>
        public void PassFCode(string id, string nm) { cmbFICode.Text = id; }
        public void PassTCode(string id, string nm) { cmbTICode.Text = id; }

        protected override void ShowReport()
        {
            Report.ItemIssueForm rf = new Report.ItemIssueForm();
            rf.DATA(cmbLoc, D1, D2, cmbFICode, cmbTICode, session, firm);
            rf.Show();
        }
    }
}
