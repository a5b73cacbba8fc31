/*
 * Shows the purchase entry register for one location and date range in a Crystal Reports viewer.
 * TXTDATA stores the location and the two date strings, and the Load handler then uses them to
 * query APOS_PurchaseEntry. The rows and a footer text built from the admin phone number go to
 * PurEntryRegRpt.rpt.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class PurEntryRegForm : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        string Location, FDate, TDate, sno;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public PurEntryRegForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown. fdate and tdate are expected as dd/mm/yyyy
        /// text, the form that SQL Server style 103 in the query converts.
        /// </summary>
        public void TXTDATA(string location, string fdate, string tdate)
        {
            Location = location;
            FDate = fdate;
            TDate = tdate;
        }
        private void PurEntryRegForm_Load(object sender, EventArgs e)
        {
            try
            {
                string cmdy = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(cmdy, con);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first Admin row is used; with no Admin row a fixed footer text is used
                // instead.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }
                // BETWEEN includes both end dates. A date string not in style 103 form makes the
                // conversion fail, and the resulting SqlException is shown in a message box.
                string cmdt = "SELECT Reference_No, Date, Item_Code, Item_Description, UOM, Rate, Quantity, Amount, Tax, Supplier_Code, Supplier_Name, Location FROM APOS_PurchaseEntry where Location=@location and Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103)";
                da = new SqlDataAdapter(cmdt, con);
                da.SelectCommand.Parameters.AddWithValue("@location", Location ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fdate", FDate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@tdate", TDate ?? "");
                dt = new DataTable();
                da.Fill(dt);

                ReportDocument cryRpt = new ReportDocument();
                cryRpt.Load(@"C:\ZENTETRA\PurEntryRegRpt.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            finally
            {
                // Fill opens and closes a closed connection by itself; this Close makes sure it
                // ends closed whatever path Load took.
                con.Close();
            }
        }
    }
}
