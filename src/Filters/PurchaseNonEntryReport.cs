/*
 * Prints one saved non-entry purchase, chosen by reference number with no lookup. The references
 * are loaded in OnLoad, after the base fill has set firm. OK warns and stops while the reference
 * is blank.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Filter screen for Report.PurchaseNonEntryForm (print one saved document).
    /// </summary>
    public class PurchaseNonEntryReport : ReportFilter
    {
        ComboBox cmbLoc;
        ComboBox cmbRefNo;

        public PurchaseNonEntryReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbLoc = Combo("LOCATION", LocSql, true);
            cmbRefNo = Combo("REFERENCE NO", null);
            Finish("PURCHASE NON ENTRY REPORT");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad so that firm is already read from the owner's title; the ??
            // "" below covers a failed read.
            FillRef();
        }
        /// <summary>The firm's saved reference numbers.</summary>
        private void FillRef()
        {
            try
            {
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter("select distinct Reference_No from APOS_PurchaseNonEntry where Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                System.Data.DataTable t = new System.Data.DataTable();
                da.Fill(t);
                cmbRefNo.DataSource = t;
                cmbRefNo.DisplayMember = "Reference_No";
                // Nothing is preselected, so Need refuses to run until a reference is chosen or
                // typed.
                cmbRefNo.SelectedIndex = -1;
            }
            catch (Exception ee) { ee.ToString(); }
        }

        protected override void ShowReport()
        {
            if (!Need(cmbRefNo, "REFERENCE NO")) { return; }
            Report.PurchaseNonEntryForm rf = new Report.PurchaseNonEntryForm();
            rf.LRData(cmbLoc.Text, cmbRefNo.Text, session, firm);
            rf.Show();
        }
    }
}
