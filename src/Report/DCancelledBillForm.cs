/*
 * Builds and shows the daily cancelled-bill report in a Crystal Reports viewer when the form
 * loads. Load reads a per-POS flag that decides whether a report header is shown, then reads the
 * admin office phone number for a footer line. It then fetches the cancelled bills for one date,
 * POS code, session and firm, and binds them with four report parameters. DPData must run before
 * the form is shown, because Load reads only the fields it sets. Any exception is shown in a
 * message box and leaves the viewer without a report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    public partial class DCancelledBillForm : Form
    {
        /// <summary>
        /// This initial connection is replaced in the constructor by one built from the DataLAccess
        /// connection string.
        /// </summary>
        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private System.Data.SqlClient.SqlDataAdapter da;
        private System.Data.DataTable dt;
        private System.Data.DataSet ds;
        public string cdate, poscode, Header, active, rphead, cname, session,firm,sno;

        public DCancelledBillForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the filters that Load reads. In the queries, null values become empty strings.
        /// </summary>
        public void DPData(string date, string pcode, string tdate,string ssn,string fm)
        {
            cdate = date;
            poscode = pcode;
            session = ssn;
            firm = fm;
        }
        private void DCancelledBillForm_Load(object sender, EventArgs e)
        {
            try
            {
                string str = "select Active from APOS_ARAttributes where POS_Code=@pcode and Attributes='Cancelled Bill Report' and Firm=@firm";
                da = new System.Data.SqlClient.SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@pcode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                ds = new System.Data.DataSet();
                da.Fill(ds);
                // Only the first row counts. With no matching row, the header is treated as
                // inactive.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // A bit column converts through ToString to "True" or "False". The comparison is
                // case-sensitive.
                if (active == "True")
                {
                    string str1 = "select Report_Header from APOS_AllHeader where POS_Code=@pcode and Firm=@firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(str1, con);
                    da.SelectCommand.Parameters.AddWithValue("@pcode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    ds = new System.Data.DataSet();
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
              
                // This query has no filter beyond the user level, so the first Admin row returned
                // supplies the number. With no Admin row, fixed footer text is used instead.
                string msno = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new System.Data.SqlClient.SqlDataAdapter(msno, con);
                ds = new System.Data.DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }
                Header = "Bill Cancelled Report on " + cdate;
                // Style 103 in Convert reads cdate as day/month/year text. Bill lines join on
                // Bill_No, so a bill with three items gives three rows, each repeating that bill's
                // Amount.
                string str3 = "SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_CustBill.Comments, APOS_SaleInfo.Company_Code, APOS_BillPrint.Date FROM APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_CustBill ON APOS_BillPrint.Bill_No = APOS_CustBill.Bill_No INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.Bill_Status='Cancelled' and APOS_BillPrint.Date=Convert(DateTime,@cdate,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                da = new System.Data.SqlClient.SqlDataAdapter(str3, con);
                da.SelectCommand.Parameters.AddWithValue("@cdate", cdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@pcode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new System.Data.DataTable();
                // The earlier Fill calls open and close the connection themselves. Here it is
                // opened and closed explicitly around the fill.
                con.Open();
                da.Fill(dt);
                con.Close();
                ReportDocument rd = new ReportDocument();
                // The report file is loaded from a fixed absolute path. Its parameter names must
                // match the four set below, or SetParameterValue throws and the catch shows the
                // message.
                rd.Load(@"C:\" + "ZENTETRA" + @"\" + "DCancelledBillReport.rpt");
                rd.SetDataSource(dt);
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("Header", Header);
                rd.SetParameterValue("RPHEAD", rphead);
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                // Database errors are caught first. Every other failure falls to the general
                // handler below.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
