/*
 * Asks for a party code with an F1 lookup, a date-wise flag and a date range. It will not open the
 * ledger viewer while the code is blank.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.PARTYLEDGERFORM (ledger of one customer or supplier).
    /// </summary>
    public class PARTYLEDGER : ReportFilter
    {
        /// <summary>
        /// Never placed on the form; it only fills the list argument of the party lookup.
        /// </summary>
        ComboBox cmbPOS = new ComboBox();
        public TextBox txtPARTY;
        string party;
        CheckBox chkDate;

        public PARTYLEDGER()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            txtPARTY = Entry("PARTY CODE (F1)");
            chkDate = Field("DATE WISE", new CheckBox());
            Dates(false);
            OnF1(txtPARTY, () => Help(new ListofUser(this), "PARTY LEDGER HELP", cmbPOS));
            Finish("PARTY LEDGER");
        }

        /// <summary>
        /// party keeps the picked name and stays null if the code was typed by hand.
        /// </summary>
        public void PassValue(string id, string nm) { txtPARTY.Text = id; party = nm; }

        protected override void ShowReport()
        {
            if (!Need(txtPARTY, "PARTY")) { return; }
            Report.PARTYLEDGERFORM rf = new Report.PARTYLEDGERFORM();
            rf.DATA(D1, D2, party, txtPARTY.Text, chkDate.Checked ? "Y" : "N", session, firm);
            rf.Show();
        }
    }
}
