/*
 * Lists items whose expiry date falls in a date range at one location, shown in the Crystal
 * Reports viewer. DATA stores the location, an optional item-code range, the date range, session
 * and firm, and must run before the form is shown. The Load handler then reads a firm-wide heading
 * flag, the heading, the credit line and the item rows, and binds them to a report file loaded
 * from a fixed path. The item-code filter applies only when both ends of the item range are given.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class EXPIREDITEMFORM : Form
    {
        /// <summary>
        /// Rebuilt in the constructor from the shared access object's connection string; it is
        /// closed in finally.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Private fields, so DATA is the only way to set the inputs from outside; active, rphead,
        /// header and sno are computed by Load.
        /// </summary>
        string location;
        string fitem;
        string titem;
        string fdt;
        string tdt;
        string session;
        string firm;
        string active;
        string rphead;
        string header;
        string sno;

        public EXPIREDITEMFORM()
        {
            // CreateConnection runs first so that SqlCon is available when its connection string
            // is copied.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the form is shown, because the Load handler reads every field it sets.
        /// </summary>
        public void DATA(string loc,string frmitem,string toitem,string frmdt,string todt,string ssn,string fm)
        {
            location = loc;
            fitem = frmitem;
            titem = toitem;
            fdt = frmdt;
            tdt = todt;
            this.session = ssn;
            this.firm = fm;
        }

        private void EXPIREDITEMFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Unlike the sale reports, the flag lookup here filters by firm only, with no
                // terminal filter.
                String s = "select Active from APOS_ARAttributes where  Attributes='Expired Item' and Firm=@firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // Case-sensitive text test: only the text True, which is how a true bit value
                // renders, turns the heading on.
                if (active == "True")
                {
                    // Every heading row of the firm matches; only the first one returned is used,
                    // and with no ORDER BY the server decides which row comes first.
                    String s11 = "select Report_Header from APOS_AllHeader where  Firm=@firm";
                    da = new SqlDataAdapter(s11, con);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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
                // Credit line for the SNO parameter, taken from the first admin row's phone
                // number, with a fixed fallback text when there is none.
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


                // Built from the raw date texts, so a null date contributes nothing to the
                // heading.
                header = "EXPIRED ITEM LIST FROM " + fdt + " TO " + tdt;
                // If either end is null or empty, the item range is dropped entirely: for example,
                // frmitem A100 with an empty toitem lists every item in the date range.
                if(string.IsNullOrEmpty(fitem) || string.IsNullOrEmpty(titem))
                {
                    // DISTINCT collapses rate rows that agree on all four columns, while rows that
                    // differ in MRP or expiry each still appear. There is no explicit Open,
                    // because Fill opens and closes the connection itself when it finds it closed.
                    String s1 = "select distinct Item_Code,Item_Description,MRP,Expiry_Date from APOS_TempRate where Expiry_Date between Convert(DateTime,@fdt,103) and Convert(DateTime,@tdt,103) and Location=@location and Firm=@firm order by Item_Code";
                    da = new SqlDataAdapter(s1, con);
                    da.SelectCommand.Parameters.AddWithValue("@fdt", fdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@tdt", tdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@location", location ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument myreport = new ReportDocument();
                    // Fixed absolute report path; its parameters are named HEADER, RPHEAD, FIRM
                    // and SNO, spelled differently from the sale reports.
                    myreport.Load("C:\\ZENTETRA\\EXPIREDITEMREPORT.rpt");
                    myreport.SetDataSource(dt);
                    myreport.SetParameterValue("HEADER", header);
                    myreport.SetParameterValue("RPHEAD", rphead);
                    myreport.SetParameterValue("FIRM", firm);
                    myreport.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = myreport;
                }
                else
                {
                    // Both BETWEEN ranges are inclusive; if Item_Code is a text column, it is
                    // compared in string order, so A10 falls between A1 and A9.
                    String s1 = "select distinct Item_Code,Item_Description,MRP,Expiry_Date from APOS_TempRate where Expiry_Date between Convert(DateTime,@fdt,103) and Convert(DateTime,@tdt,103) and Item_Code between @fitem and @titem and Location=@location and Firm=@firm order by Item_Code";
                    da = new SqlDataAdapter(s1, con);
                    da.SelectCommand.Parameters.AddWithValue("@fdt", fdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@tdt", tdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fitem", fitem);
                    da.SelectCommand.Parameters.AddWithValue("@titem", titem);
                    da.SelectCommand.Parameters.AddWithValue("@location", location ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument myreport = new ReportDocument();
                    myreport.Load("C:\\ZENTETRA\\EXPIREDITEMREPORT.rpt");
                    myreport.SetDataSource(dt);
                    myreport.SetParameterValue("HEADER", header);
                    myreport.SetParameterValue("RPHEAD", rphead);
                    myreport.SetParameterValue("FIRM", firm);
                    myreport.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = myreport;
                }             
            }
            catch(SqlException q1)
            {
                // Shows only the message; the viewer stays empty after any failure.
                MessageBox.Show(q1.Message);
            }
            catch(Exception q2)
            {
                MessageBox.Show(q2.Message);
            }
            finally
            {
                // Close has no effect if Fill already closed the connection, so this runs on every
                // path without a check.
                con.Close();
            }
        }

    }
}
