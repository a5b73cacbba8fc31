/*
 * Shows purchase-entry lines (item code, description, quantity, amount) for one location, firm and
 * session over a date range, optionally narrowed to an item-code range. The caller stores the
 * filters with SummaryData before the form is shown. The Load handler then reads those public
 * fields, runs one of two queries into a DataTable, and hands it to a report file with a firm and
 * a title parameter; the full-window viewer displays the result. Any failure is shown in a message
 * box and leaves the viewer without a report.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Net.NetworkInformation;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class ITEMPURCHASEFORM : Form
    {

        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        public string poscode,sdate,todate,fromcode,tocode;
        public string rphead,active,session,firm;
        public string header;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The form gets its own connection from the string dlac holds after CreateConnection has
        /// run. This replaces the empty connection from the field declaration, and nothing is
        /// opened here.
        /// </summary>
        public ITEMPURCHASEFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the values and queries nothing. Call it before the form is shown, or Load
        /// finds every filter still null.
        /// </summary>
        public void SummaryData(string pcode,string date,string tdate,string ficode,string ticode,string ssn,string fm)
        {
            poscode=pcode;
            sdate=date;
            todate=tdate;
            fromcode=ficode;
            tocode=ticode;
            session=ssn;
            firm=fm;
        }


        private void ITEMPURCHASEFORM_Load(object sender, EventArgs e)
        {
            try
            {  
                header="ITEM WISE PURCHASE FROM "+sdate+" TO "+todate;
                // An empty bound on either side drops the code filter entirely, so one bound on
                // its own is ignored.
                if(string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                {
                // Style 103 makes the server read the date texts as day/month/year, so sdate and
                // todate must be in that form whatever the client culture is.
                string itempurchase="select Item_Code,Item_Description,Quantity,Amount from APOS_PurchaseEntry where Location=@Location and Date between Convert(DateTime,@FROMDATE,103) and Convert(DateTime,@TODATE,103) and Firm=@Firm and Session=@Session";
                da=new SqlDataAdapter(itempurchase,con);
                da.SelectCommand.Parameters.AddWithValue("@Location", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@FROMDATE", sdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@TODATE", todate ?? "");
                // firm must be set before Load, since Replace is called on it directly.
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm.Replace("'", "''").Replace("''", "'"));
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                dt=new DataTable();
                da.Fill(dt);
               
                ReportDocument cryrpt = new ReportDocument();
                cryrpt.Load("C:\\ZENTETRA\\ITEMPURCHASEREPORT.rpt");
                cryrpt.SetDataSource(dt);
                cryrpt.SetParameterValue("FIRM", firm);
                cryrpt.SetParameterValue("HEADER", header);
                crystalReportViewer1.ReportSource = cryrpt;
                }
                else
                {
                    // The code range compares text character by character, so bounds AB1 and AB3
                    // also take in AB10, which sorts between them.
                    string itempurchase = "select Item_Code,Item_Description,Quantity,Amount from APOS_PurchaseEntry where Location=@Location and Item_Code between @FROMCODE and @TOCODE and Date between Convert(DateTime,@FROMDATE,103) and Convert(DateTime,@TODATE,103) and Firm=@Firm and Session=@Session";
                    da = new SqlDataAdapter(itempurchase, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FROMCODE", fromcode);
                    da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", sdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm.Replace("'", "''").Replace("''", "'"));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryrpt = new ReportDocument();
                    cryrpt.Load("C:\\ZENTETRA\\ITEMPURCHASEREPORT.rpt");
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cryrpt;
                }
            }
            catch (SqlException sqlex)
            {
                // The user sees the full exception text, stack trace included. The SqlException
                // catch has to stay ahead of the general one.
                MessageBox.Show(sqlex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Fill opens and closes the connection on its own when it finds it closed; this
                // Close keeps it closed on every exit path.
                con.Close();
            }

        }
        
    }
}
