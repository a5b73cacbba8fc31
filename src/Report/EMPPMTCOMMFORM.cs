/*
 * Shows one employee's completed payment and commission entries for a session and firm in a
 * Crystal report viewer. PMTCOMMDATA must run before the form loads, because Load reads the
 * employee, session and firm it stores. Load reads the print text, queries the entries in date
 * order and binds them to the report file; disposing the form releases the shown document through
 * ShownReport.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS.Report
{
    /// <summary>
    /// Payments and commissions of one employee in the session (AUTO_EMPPMTCOMM), printed with EMPPMTCOMMREPORT.rpt.
    /// </summary>
    public partial class EMPPMTCOMMFORM : Form
    {
        private SqlConnection con;
        private DataLAccess dlac = new DataLAccess();
        private string firm, session, empid;
        private string reportpath = "C:\\ZENTETRA\\";

        public EMPPMTCOMMFORM()
        {
            InitializeComponent();
        }

        public void PMTCOMMDATA(TextBox txtemp, string ssn, string fm)
        {
            // The text is read once here, so later edits to the box do not change the report.
            empid = txtemp.Text.Trim();
            session = ssn;
            firm = fm;
        }

        private void EMPPMTCOMMFORM_Load(object sender, EventArgs e)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                // Stays empty when PCS_INFO has no Admin row; otherwise the first such row's
                // CPrintText becomes the report's SNO parameter.
                string sno = "";
                SqlDataAdapter da = new SqlDataAdapter("select CPrintText from PCS_INFO where User_Level='Admin'", con);
                DataTable info = new DataTable();
                da.Fill(info);
                if (info.Rows.Count > 0)
                {
                    sno = info.Rows[0]["CPrintText"].ToString();
                }
                da = new SqlDataAdapter("select PmtCommNo,EmpId,EmpName,PmtCommDate,PmtCommType,PmtCommAmt,PmtCommSettMode,PmtCommRemark from AUTO_EMPPMTCOMM where EmpId=@EmpId and PmtCommStatus='Completed' and PmtCommSession=@Session and PmtCommFirm=@Firm order by PmtCommDate", con);
                da.SelectCommand.Parameters.AddWithValue("@EmpId", empid ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                ReportDocument rd = new ReportDocument();
                rd.Load(reportpath + "EMPPMTCOMMREPORT.rpt");
                rd.SetDataSource(dt);
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // con is still null if creating the connection failed, so it is checked before
                // closing.
                if (con != null) con.Close();
            }
        }

        private void EMPPMTCOMMFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even while the viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
