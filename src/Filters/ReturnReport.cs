/*
 * Lets the user pick a location and one saved reference number, then opens the return report
 * viewer for them. The reference list is filled after the base load, from the distinct
 * Reference_No values saved for the current firm. The report opens only when Need accepts the
 * reference box.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.ReturnReportForm (print one saved document).
    /// </summary>
    public class ReturnReport : ReportFilter
    {
        ComboBox cmbLoc;
        ComboBox cmbRefNo;

        public ReturnReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbRefNo = Combo("REFERENCE NO", null);
            Finish("PURCHASE RETURN REPORT");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillRef();
        }
        /// <summary>The firm's saved reference numbers.</summary>
        private void FillRef()
        {
            try
            {
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter("select distinct Reference_No from APOS_Return where Firm=@Firm", con);
                // A null firm is sent as an empty string, so the parameter always carries a value.
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                System.Data.DataTable t = new System.Data.DataTable();
                da.Fill(t);
                cmbRefNo.DataSource = t;
                cmbRefNo.DisplayMember = "Reference_No";
                // Binding a data source selects its first row, so index -1 clears that and no
                // reference starts out chosen.
                cmbRefNo.SelectedIndex = -1;
            }
            catch (Exception ee) { ee.ToString(); }
        }

        protected override void ShowReport()
        {
            if (!Need(cmbRefNo, "REFERENCE NO")) { return; }
            Report.ReturnReportForm rf = new Report.ReturnReportForm();
            rf.LRData(cmbLoc.Text, cmbRefNo.Text, session, firm);
            rf.Show();
        }
    }
}
