/*
 * Builds the sales-register tax report shown in this form's Crystal Reports viewer. A caller first
 * passes the POS code, date range, report type, session and firm through STAXData, and then shows
 * the form. Its Load handler reads the header setting and a footer line from the database, then
 * fetches the non-excluded bills for one date or a date range and binds them, along with four
 * report parameters, to a report file loaded from a fixed path. Any error is shown in a message
 * box, and the connection is closed afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
namespace POS.Report
{
    public partial class SaleRegisterTaxFrom : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string, so this initial empty instance is never opened.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataRow dr;
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Filled by STAXData or by the Load handler, and read as report parameters, so they are
        /// only meaningful after Load has run.
        /// </summary>
        public string poscode, fdate, todate, cname, Company, Header,type,rphead,active,session,firm,sno;

        /// <summary>
        /// Must be called before the form is shown, because Load reads these fields; a null POS
        /// code, date or session is sent as an empty string.
        /// </summary>
        public void STAXData(string pcode, string date, string tdate, string tp,string ssn,string fm)
        {
            poscode = pcode;
            fdate = date;
            todate = tdate;
            type = tp;
            session = ssn;
            firm = fm;
        }
        public SaleRegisterTaxFrom()
        {
            // CreateConnection runs first so that SqlCon holds a connection string to copy.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SaleRegisterTaxFrom_Load(object sender, EventArgs e)
        {
            try
            {
                string ar = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Sale Register(Tax)' and Firm=@Firm";
                da = new SqlDataAdapter(ar, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // With no matching attribute row the header is treated as inactive, so RPHEAD ends
                // up empty.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // A bit column converts with ToString to "True" or "False", so only a true flag
                // triggers the header lookup.
                if (active == "True")
                {
                    string ah = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(ah, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead = "";
                    }
                }
                else
                {
                    rphead = "";
                }

                string pno = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(pno, con);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first admin row's phone number is used for the footer text passed as
                // SNO.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }

                // Any type other than "Daily" or "Periodically" leaves the viewer without a report
                // source.
                if (type == "Daily")
                {
                    Header = "SALE REGISTER(TAX) ON " + fdate;
                    // Style 103 makes SQL Server read @FromDate as dd/mm/yyyy, so a date entered
                    // as 05/03/2024 matches bills dated 5 March; cancelled, finished and refunded
                    // bills are left out.
                    string Q = ("SELECT Bill_No, SubTotal, Discount, Amount,Taxable_Amt, Date, Sales_Tax, Other_Tax FROM APOS_BillPrint " +
                               " where POS_Code=@POS_Code and Date =Convert(Date,@FromDate,103) and Bill_Status!='Cancelled' and Bill_Status!='Finished' and Bill_Status!='Refund' and Session=@Session and Firm=@Firm");
                    da = new SqlDataAdapter(Q, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // Fill would open and close the connection on its own; the explicit Open keeps
                    // it open for exactly this one query.
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\SaleRegisterTaxReport.rpt");
                    // The DataTable's column names have to match the fields the report file
                    // expects, and the four parameter names have to exist in the report.
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    this.crystalReportViewer1.ReportSource = cryRpt;
                }

                if (type == "Periodically")
                    {
                        Header = "SALE REGISTER(TAX) FROM " + fdate + " TO " + todate;
                        // BETWEEN includes both ends, so 01/03/2024 to 31/03/2024 covers every day
                        // in March, provided the Date column holds dates without times.
                        string W = ("SELECT Bill_No, SubTotal, Discount, Amount,Taxable_Amt, Date, Sales_Tax, Other_Tax FROM APOS_BillPrint " +
                        " where POS_Code=@POS_Code and Date between Convert(Date,@FromDate,103) and Convert(Date,@ToDate,103) and Bill_Status!='Cancelled' and Bill_Status!='Finished' and Bill_Status!='Refund' and Session=@Session and Firm=@Firm");

                        da = new SqlDataAdapter(W, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load(@"C:\ZENTETRA\SaleRegisterTaxReport.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryRpt;
                    } 
               
                
            }
           
            catch (SqlException sqlex)
            {
                // SqlException is caught before the general handler, so database errors show their
                // own message first; in either case the form still opens, with no report.
                MessageBox.Show(sqlex.Message);
            }

            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);

            }
            finally
            {
                // Closing here guarantees the connection is released even if a Fill or a report
                // call fails while it is open.
                con.Close();
            }
        }
        

        
    }
}
