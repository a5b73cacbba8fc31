/*
 * Gathers pending-payment report options and opens the report form with them. Call DATA before
 * Print, or firm and session are passed as null.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Pending payment report options: debtors or creditors, optional date range and
    /// reconciliation state, printed by PAYMENTROUTEFORM.
    /// </summary>
    public partial class PAYMENTROUTE : Form
    {
        private string firm, session;

        public PAYMENTROUTE()
        {
            InitializeComponent();
            // The lists are filled in code with the first entry selected, so Print starts with
            // DEBTOR and ALL chosen.
            cmbParty.Items.AddRange(new object[] { "DEBTOR", "CREDITOR" });
            cmbParty.SelectedIndex = 0;
            cmbRecon.Items.AddRange(new object[] { "ALL", "Y", "N" });
            cmbRecon.SelectedIndex = 0;
        }

        public void DATA(string fm, string ssn)
        {
            firm = fm;
            session = ssn;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Report.PAYMENTROUTEFORM f = new Report.PAYMENTROUTEFORM();
            // The report gets "WD" only when With Date is ticked, yet both dates are always sent
            // as midnight values. The reconciliation combo box itself is passed, not its text.
            f.DATA(cmbParty.Text, chkWithDate.Checked ? "WD" : "", dtpFrom.Value.Date.ToString(), dtpTo.Value.Date.ToString(), cmbRecon, firm, session);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
