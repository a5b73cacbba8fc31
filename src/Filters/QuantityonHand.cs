/*
 * Collects a location, an item code range with F1 lookups and a single as-of date, with four ways
 * to group the report. Category and Group open their own viewers. Item Code and Location share one
 * viewer, which receives the radio text to tell them apart.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.QOHCodeForm (by item code or location), Report.QOHCatForm and Report.QOHGrpForm.
    /// </summary>
    public class QuantityonHand : ReportFilter
    {
        ComboBox cmbLoc;
        public ComboBox cmbfrmcode, cmbtocode;
        RadioButton[] rbtnBy;
        DateTimePicker dtpDate;

        public QuantityonHand()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnBy = Radios("Item Code", "Location", "Category", "Group");
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbfrmcode = Combo("FROM CODE (F1)", ItemSql);
            cmbtocode = Combo("TO CODE (F1)", ItemSql);
            dtpDate = Date("DATE");
            OnF1(cmbfrmcode, () => Help(new ListofUser(this), "From Code Help for Quantity on Hand", cmbLoc));
            OnF1(cmbtocode, () => Help(new ListofUser(this), "To Code Help for Quantity on Hand", cmbLoc));
            Finish("QUANTITY ON HAND REPORT");
        }

        public void PassValue(string id, string nm) { cmbfrmcode.Text = id; }
        public void PassValue1(string id, string nm) { cmbtocode.Text = id; }

        protected override void ShowReport()
        {
            // Index 2 is tested first, then 3; indices 0 and 1 fall through to the code viewer.
            if (rbtnBy[2].Checked)
            {
                Report.QOHCatForm rc = new Report.QOHCatForm();
                rc.FIDATA(cmbLoc.Text, cmbfrmcode.Text, cmbtocode.Text, session, firm, dtpDate.Text, "Category");
                rc.Show();
            }
            else if (rbtnBy[3].Checked)
            {
                Report.QOHGrpForm rg = new Report.QOHGrpForm();
                rg.FIDATA(cmbLoc.Text, cmbfrmcode.Text, cmbtocode.Text, session, firm, dtpDate.Text, "Group");
                rg.Show();
            }
            else
            {
                Report.QOHCodeForm rf = new Report.QOHCodeForm();
                // Sends "Item Code" when the first radio is checked, otherwise "Location".
                rf.FIDATA(cmbLoc.Text, cmbfrmcode.Text, cmbtocode.Text, session, firm, dtpDate.Text, rbtnBy[0].Checked ? "Item Code" : "Location");
                rf.Show();
            }
        }
    }
}
