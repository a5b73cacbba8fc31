/*
 * Offers an Issue or Receipt choice, a location and dates. It opens either the transfer issue
 * detail viewer or the transfer receipt detail viewer, passing both the same location text, dates,
 * session and firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.TRANSFERISSUEDETAIL (issues) and Report.TRANSFERRECEIPTDETAIL (receipts).
    /// </summary>
    public class TransferRegister : ReportFilter
    {
        ComboBox cmbLoc;
        RadioButton[] rbtnBy;

        public TransferRegister()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbtnBy = Radios("Issue", "Receipt");
            cmbLoc = Combo("LOCATION", LocSql, true);
            Dates(false);
            Finish("TRANSFER REGISTER");
        }

        protected override void ShowReport()
        {
            // Only a checked Issue radio opens the issue viewer; any other state, including
            // neither radio being checked, opens the receipt viewer.
            if (rbtnBy[0].Checked)
            {
                Report.TRANSFERISSUEDETAIL rf = new Report.TRANSFERISSUEDETAIL();
                rf.DATA(cmbLoc.Text, D1, D2, session, firm);
                rf.Show();
            }
            else
            {
                Report.TRANSFERRECEIPTDETAIL rp = new Report.TRANSFERRECEIPTDETAIL();
                rp.DATA(cmbLoc.Text, D1, D2, session, firm);
                rp.Show();
            }
        }
    }
}
