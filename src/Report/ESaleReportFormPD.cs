/*
 * Shows a sale report for a date range in the Crystal Reports viewer, built from billing rows of
 * one firm and session. A caller supplies from-date, terminal code, to-date, session and firm
 * through PDData before showing the form. The Load handler fetches the credit line, the heading
 * flag and the heading, then the billing rows, and binds them to a range report file loaded from a
 * fixed path. An empty terminal code widens the billing query to all terminals, and errors show
 * only the exception message.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS.Report
{
   public partial class ESaleReportFormPD : Form
    {
        /// <summary>
        /// Replaced in the constructor with a connection built from the shared access object's
        /// connection string; every query in Load goes through it and the finally block closes it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Scratch objects reassigned by each query in Load, so they hold only the latest result.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// PDData fills fdate, todate, poscode, session and firm; Load computes Header, Active,
        /// rpheader and sno, overwriting any value set from outside.
        /// </summary>
        public string fdate;
        public string todate;
        public string poscode;
        public string Header;
        public string Active;
        public string rpheader;
        public string session;
        public string firm;
        public string sno;

        public ESaleReportFormPD()
        {
            // CreateConnection must run before SqlCon is read for its connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the single-day form, tdate is kept here and becomes the upper bound of the date
        /// range; call this before Show, because Load reads every field it sets.
        /// </summary>
        public void PDData(string date, string pcode, string tdate,string ssn,string fm)
        {
            this.fdate = date;
            this.poscode = pcode;
            this.todate = tdate;
            this.session = ssn;
            this.firm = fm;
        }

        private void ESaleReportFormPd_Load(object sender, EventArgs e)
        {
            try
            {
                // The credit line passed as SNO comes from the first admin row's office phone
                // number, with a fixed fallback text when there is none; the order of the lookups
                // in this form does not matter because each query is independent.
                string s2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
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

                // Per-terminal, per-firm flag that switches the custom report heading on; a null
                // terminal code is sent as an empty string.
                String s = "select Active from APOS_ARAttributes where Attributes='Sale Report' and POS_Code=@poscode and Firm=@firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                // No flag row means the heading is off; if there are several rows, only the first
                // counts.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    Active = "False";
                }

                // Case-sensitive text test: a true bit value renders as True, while anything else,
                // including the empty text from a NULL, leaves rpheader empty.
                if (Active == "True")
                {
                    String s11 = "select Report_Header from APOS_ALLHeader where POS_Code=@poscode and Firm=@firm";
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

                // Built from the raw date texts, so fdate A and todate B give SALE FROM A TO B; a
                // null date contributes nothing to the text.
                this.Header = "SALE FROM " + fdate + " TO " + todate;
                // Only an empty string takes the all-terminal branch; a null poscode goes to the
                // filtered branch and is sent there as an empty code.
                if (poscode == "")
                {
                    // Both bounds are converted with style 103 (dd/mm/yyyy) to midnight of their
                    // day, and BETWEEN is inclusive, so a Date stored with a time after midnight
                    // on the to-date falls outside the range; only ITYPE 'N' rows are read.
                    String s1 = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT FROM  APOS_Billing  where  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='N' and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103)";
                    da = new SqlDataAdapter(s1, con);
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    dt = new DataTable();
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    ReportDocument myreport = new ReportDocument();
                    // Uses a different report file from the single-day form, at a fixed absolute
                    // path; its parameters must be named Header, RPHeader, FIRM and SNO.
                    myreport.Load("C:\\ZENTETRA\\ESaleReportPd.rpt");
                    myreport.SetDataSource(dt);
                    myreport.SetParameterValue("Header", this.Header);
                    myreport.SetParameterValue("RPHeader", rpheader);
                    myreport.SetParameterValue("FIRM", firm);
                    myreport.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = myreport;
                }
                else
                {
                    // Same query as the all-terminal branch, with an added POS_Code filter.
                    String s1 = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT FROM  APOS_Billing  where APOS_Billing.POS_Code=@poscode and  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='N' and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103)";
                    da = new SqlDataAdapter(s1, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    dt = new DataTable();
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    ReportDocument myreport = new ReportDocument();
                    myreport.Load("C:\\ZENTETRA\\ESaleReportPd.rpt");
                    myreport.SetDataSource(dt);
                    myreport.SetParameterValue("Header", this.Header);
                    myreport.SetParameterValue("RPHeader", rpheader);
                    myreport.SetParameterValue("FIRM", firm);
                    myreport.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = myreport;
                }
            }
            catch(SqlException q1)
            {
                // Only the message is shown, not the stack; after any failure the viewer stays
                // empty.
                MessageBox.Show(q1.Message);
            }
            catch(Exception q2)
            {
                MessageBox.Show(q2.Message);
            }
            finally
            {
                // Also covers failures between Open and Close above, where the connection would
                // otherwise stay open.
                con.Close();
            }
        }



    }
}
