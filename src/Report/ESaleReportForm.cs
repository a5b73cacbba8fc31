/*
 * Shows a one-day sale report in the Crystal Reports viewer, built from billing rows of one firm
 * and session. A caller passes the day, terminal code, session and firm through PDData and then
 * shows the form. The Load handler reads those fields, runs up to four queries on one connection,
 * and hands the billing table plus four text parameters to a report file loaded from a fixed path.
 * The optional report heading depends on an on/off flag row, and an empty terminal code widens the
 * billing query to every terminal.
 */
using CrystalDecisions.CrystalReports.Engine;
using POS;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
namespace POS.Report
{
    public partial class ESaleReportForm : Form
    {
        /// <summary>
        /// Replaced in the constructor with a connection built from the shared access object's
        /// connection string; Load reuses it for every query and closes it in finally.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Reused scratch objects: each query in Load assigns a fresh adapter and a fresh DataSet
        /// or DataTable, so they hold only the most recent result.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// PDData fills billdate, poscode, session and firm; Load computes Header, Active, rpheader
        /// and sno and overwrites whatever a caller put in them.
        /// </summary>
        public string billdate;
        public string poscode;
        public string Header;
        public string Active;
        public string rpheader;
        public string session;
        public string firm;
        public string sno;


        public ESaleReportForm()
        {
            // CreateConnection runs first so that SqlCon exists when its connection string is
            // copied into the form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads the fields set
        /// here; only date, pcode, ssn and fm are kept.
        /// </summary>
        public void PDData(string date, string pcode, string tdate, string ssn,string fm)
        {
            billdate = date;
            poscode = pcode;          
            this.session = ssn;
            this.firm = fm;
        }

        private void ESaleReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up the per-terminal, per-firm flag that decides whether the custom report
                // heading is printed; a null terminal code is sent as an empty string.
                String s = "select Active from APOS_ARAttributes where Attributes='Sale Report' and POS_Code=@poscode and Firm=@firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                // With no flag row the heading is treated as switched off; with several rows only
                // the first one is read.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    Active = "False";
                }

                // Case-sensitive text test: a bit column's true value renders as True, so any
                // other text, including the empty text a NULL gives, leaves the heading empty.
                if (Active == "True")
                {
                    String s11="select Report_Header from APOS_ALLHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(s11, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rpheader = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rpheader = "";
                    }
                }
                else
                {
                    rpheader = "";
                }
                // Builds the credit line passed to the report as SNO from the first admin row's
                // office phone number, with a fixed fallback text when no admin row exists.
                string s2="select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s2, con);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by ExampleSoft-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by ExampleSoft-0000000000";
                }

                // Only an empty string selects the all-terminal query; a null poscode fails this
                // test and goes to the filtered query, where it is sent as an empty code.
                if (poscode == "")
                {
                     Header = "SALE ON " + billdate;
                    // Style 103 reads @billdate as dd/mm/yyyy, and with the same value as both
                    // bounds BETWEEN keeps only rows whose Date equals that converted value, which
                    // is midnight of the given day; only ITYPE 'N' rows are included.
                    String s1 = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT FROM  APOS_Billing  where  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='N' and APOS_Billing.Date between Convert(DateTime,@billdate,103) and Convert(DateTime,@billdate,103)";
                    da = new SqlDataAdapter(s1, con);
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                    dt = new DataTable();
                    // Opened here and closed right after the fill; if Fill throws, the finally
                    // block still closes it.
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    // The report file is read from a fixed absolute path, and the parameter names
                    // Header, RPHeader, FIRM and SNO must match the parameters defined in that
                    // file.
                    ReportDocument myreport = new ReportDocument();
                    myreport.Load("C:\\ZENTETRA\\ESaleReport.rpt");
                    myreport.SetDataSource(dt);
                    myreport.SetParameterValue("Header", Header);
                    myreport.SetParameterValue("RPHeader", rpheader);
                    myreport.SetParameterValue("FIRM", firm);
                    myreport.SetParameterValue("SNO", sno);
                    // Assigning ReportSource is what makes the viewer render; the Dispose override
                    // in the designer part passes this viewer to ShownReport.Release.
                    crystalReportViewer1.ReportSource = myreport;
                }
                else
                {
                    Header = "SALE ON " + billdate;
                    // Same columns and conditions as the all-terminal query, plus a POS_Code
                    // filter.
                    String s1 = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT FROM  APOS_Billing  where APOS_Billing.POS_Code=@poscode and  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='N' and APOS_Billing.Date between Convert(DateTime,@billdate,103) and Convert(DateTime,@billdate,103)";
                    da = new SqlDataAdapter(s1, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                    dt = new DataTable();
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    ReportDocument myreport = new ReportDocument();
                    myreport.Load("C:\\ZENTETRA\\ESaleReport.rpt");
                    myreport.SetDataSource(dt);
                    myreport.SetParameterValue("Header", Header);
                    myreport.SetParameterValue("RPHeader", rpheader);
                    myreport.SetParameterValue("FIRM", firm);
                    myreport.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = myreport;
                }
            }
            catch(SqlException q1)
            {
                // Any failure, such as a date text that style 103 cannot convert or a missing
                // report file, shows the full exception text including the stack and leaves the
                // viewer empty.
                MessageBox.Show(q1.ToString());
            }
            catch(Exception q2)
            {
                MessageBox.Show(q2.ToString());
            }
            finally
            {
                // Close on an already closed connection has no effect, so this runs on every path
                // without a check.
                con.Close();
            }
        }
    }
}
