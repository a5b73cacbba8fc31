/*
 * Takes a location and the dates set up by Dates(false), and opens the tax computation viewer with
 * them, the session and the firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.TAXCOMPUTATIONFORM (sales tax set against purchase tax).
    /// </summary>
    public class SPTAX : ReportFilter
    {
        ComboBox cmbLoc;

        public SPTAX()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            Dates(false);
            Finish("SALE PURCHASE TAX");
        }

        protected override void ShowReport()
        {
            Report.TAXCOMPUTATIONFORM rf = new Report.TAXCOMPUTATIONFORM();
            rf.TAXDATA(cmbLoc.Text, D1, D2, session, firm);
            rf.Show();
        }
    }
}
