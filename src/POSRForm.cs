/*
 * On load, reads a print text from the Admin row of PCS_INFO and the firm's SaleInfo rows, then
 * binds them to POSReport.rpt in the viewer. Call FSDATA before showing the form, since the query
 * filters on the stored firm. Escape closes the form.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Prints the point-of-sale settings of the firm (SaleInfo) with POSReport.rpt.
    /// </summary>
    public partial class POSRForm : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private string firm, session;
        /// <summary>
        /// Report files are loaded from this fixed folder, so POSReport.rpt must exist there.
        /// </summary>
        private string reportpath = "C:\\ZENTETRA\\";

        public POSRForm()
        {
            InitializeComponent();
        }

        public void FSDATA(string fm, string ssn)
        {
            firm = fm;
            session = ssn;
        }

        private void POSRForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The connection is built inside the try, so a failure here reaches the message
                // box and leaves con null, which the finally block checks.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                string sno = "";
                SqlDataAdapter da = new SqlDataAdapter("select CPrintText from PCS_INFO where User_Level='Admin'", con);
                DataTable info = new DataTable();
                da.Fill(info);
                // With no Admin row, SNO stays an empty string. With several rows, only the first
                // is used.
                if (info.Rows.Count > 0)
                {
                    sno = info.Rows[0]["CPrintText"].ToString();
                }
                da = new SqlDataAdapter("select POS_Code,POS_Description,POS_Type,Bill_Type,Copies,Default_SettlementMode,Company_Name,Bill_Printing from APOS_SaleInfo where Firm=@Firm order by POS_Code", con);
                // A null firm becomes an empty string, which matches only rows whose Firm is
                // empty.
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                ReportDocument rd = new ReportDocument();
                rd.Load(reportpath + "POSReport.rpt");
                rd.SetDataSource(dt);
                // The SaleInfo rows feed the report body, and the print text fills its SNO
                // parameter.
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (con != null) con.Close();
            }
        }

        private void POSRForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even while the viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
