/*
 * Takes a POS code, one required group and dates, then opens the daily or periodic group-wise
 * viewer.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.GroupWiseReportForm (daily) and Report.GroupWisePDForm (periodic).
    /// </summary>
    public class GroupWiseReport : ReportFilter
    {
        ComboBox cmbPOS, cmbGroup;

        public GroupWiseReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            cmbGroup = Combo("GROUP", GroupSql);
            Dates(true);
            Finish("GROUP WISE REPORT");
        }

        protected override void ShowReport()
        {
            // The group must pass Need before any form is built; on failure nothing opens.
            if (!Need(cmbGroup, "GROUP")) { return; }
            // Both forms take GroupData with identical arguments, so Daily chooses only the form
            // type.
            if (Daily)
            {
                Report.GroupWiseReportForm rf = new Report.GroupWiseReportForm();
                rf.GroupData(cmbPOS.Text, D1, D2, cmbGroup.Text, session, firm);
                rf.Show();
            }
            else
            {
                Report.GroupWisePDForm rp = new Report.GroupWisePDForm();
                rp.GroupData(cmbPOS.Text, D1, D2, cmbGroup.Text, session, firm);
                rp.Show();
            }
        }
    }
}
