/*
 * Takes a location and dates and opens the purchase entry register. It sends the location text, D1
 * and D2, the same call shape as the internal transfer register screen.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.PurEntryRegForm (purchase entry register).
    /// </summary>
    public class TransactionRegister : ReportFilter
    {
        ComboBox cmbLoc;

        public TransactionRegister()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            Dates(false);
            Finish("TRANSACTION REGISTER REPORT");
        }

        protected override void ShowReport()
        {
            Report.PurEntryRegForm rf = new Report.PurEntryRegForm();
            rf.TXTDATA(cmbLoc.Text, D1, D2);
            rf.Show();
        }
    }
}
