/*
 * Loads the supplier list into a Crystal report and shows it in the docked viewer when the form
 * opens. The load handler first reads the admin row's print text for the report's SNO parameter.
 * It then fills a table with six supplier columns, binds it to the report file and gives the
 * report to the viewer. Pressing Escape asks for confirmation before the form closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class SupplierRForm : Form
    {
        #region DECLARATION
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataSet dsRPTPATH;

        /// <summary>
        /// Text for the report's SNO parameter, set during load from the admin row or from a fixed
        /// fallback line.
        /// </summary>
        string sno;
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Folder of the .rpt files; the file name is appended directly, so the value must end with
        /// a backslash.
        /// </summary>
        string reportpath = "";
        string firm, session;
        #endregion

        public SupplierRForm()
        {
            InitializeComponent();
        }
        //--------------- END -----------------//


        public void FSDATA(string fm, string ssn)
        {
            // Stores the caller's firm and session; call this before the form is shown so the
            // fields are set when Load runs.
            firm = fm;
            session = ssn;
        }

        //------------ FORM LOAD ------------//
        private void SupplierRForm_Load(object sender, EventArgs e)
        {
            try
            {
                // CreateConnection must run first because the connection string is read from
                // dlac.SqlCon; if either line throws, con stays null, which the finally block
                // checks.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                string comms = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(comms, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // A null CPrintText converts through DBNull to an empty string, so SNO becomes
                    // empty rather than null.
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by DevStudio-0000000000";
                }

                reportpath = @"C:\ZENTETRA\";

                string c = "select Supplier_Code,Supplier_Name,Address,MobileNo,Fax,EmailId from APOS_Supplier_Master";
                da = new SqlDataAdapter(c, con);
                dt = new DataTable();
                // Fill opens a closed connection itself and closes it again afterwards, so no
                // explicit Open is needed before these queries.
                da.Fill(dt);

                ReportDocument cryrpt = new ReportDocument();
                cryrpt.Load(reportpath + "SupplierReport.rpt");
                cryrpt.SetDataSource(dt);
                cryrpt.SetParameterValue("SNO", sno);
                // Any error while loading the .rpt file, binding data or setting SNO is caught
                // below and shown as a message, and the viewer then shows no report.
                crystalReportViewer1.ReportSource = cryrpt;

            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message);
            }
            catch (Exception s)
            {
                MessageBox.Show(s.Message);
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
        }
        //------------- END --------------//

        //------------ PRESS ESC KEY --------------//
        private void SupplierRForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even while the report
            // viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
            else return;
        }
        //------------ END ------------//

    }
}
