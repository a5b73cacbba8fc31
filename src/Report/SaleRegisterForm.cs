/*
 * Shows the sale register for one bill date in a Crystal Reports viewer. A caller first passes the
 * filter values through DPDTData and then shows the form. The Load handler reads those fields,
 * looks up an optional report header and a credits line, and queries the matching bills. It binds
 * the bills and four parameters to a report file loaded from a fixed path. All queries share one
 * connection, and any exception ends in a message box while the form stays open.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace POS.Report
{
    public partial class SaleRegisterForm : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// billdate, poscode, frmbillno, tobillno, session and firm are set by DPDTData; active,
        /// rphead, Header and sno are computed during Load.
        /// </summary>
        public string billdate, poscode, frmbillno, tobillno, active, rphead, firm, session, Header, sno;
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Must be called before the form is first shown, because Load reads these fields only
        /// once, when the form appears.
        /// </summary>
        public void DPDTData(string date, string pcode, string frmbill, string tobill, string tdate, string ssn, string fm)
        {
            billdate = date;
            poscode = pcode;
            frmbillno = frmbill;
            tobillno = tobill;
            session = ssn;
            firm = fm;
        }
        public SaleRegisterForm()
        {
            // The connection string from dlac.SqlCon goes to a new SqlConnection that replaces the
            // one from the field initializer, so this form opens and closes its own connection
            // object.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SaleRegisterForm_Load(object sender, EventArgs e)
        {
            try
            {
                // This reads the Sale Register flag for this POS code and firm. Only an Active
                // value whose text is "True" enables the custom header, and a SQL bit value of 1
                // converts to that. A missing row counts as "False", so rphead becomes empty.
                string q1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Sale Register' and Firm=@firm";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                // Fill opens the closed connection and closes it again itself, so these lookups
                // need no explicit Open.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                if (active == "True")
                {
                    string q1a = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(q1a, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {

                        // When several header rows match, only the first one is used.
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

                string CS;
                // Builds the SNO parameter text from the office phone in the first Admin row of
                // PCS_INFO, or uses a fixed text when there is no such row.
                CS = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(CS, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }
                Header = "SALE REGISTER ON " + billdate;

                string query;
                // Selects bills of one POS code, session and firm on the single date, with bill
                // numbers inside the inclusive BETWEEN range, and skips the Cancelled and Finished
                // statuses. Style 103 makes SQL Server read @billdate as day/month/year text. The
                // join returns one row for each matching APOS_SaleInfo row, so a POS code with two
                // sale info rows lists every bill twice.
                query = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt,APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt, APOS_BillPrint.Amount, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code, APOS_BillPrint.Date FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.Bill_No between @frmbillno and @tobillno and APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@frmbillno", frmbillno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@tobillno", tobillno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                dt = new DataTable();
                // The connection is opened around this Fill and closed right after it. If Fill
                // throws, the finally block closes it instead.
                con.Open();
                da.Fill(dt);
                con.Close();
                CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The report file comes from a fixed path. A missing or unreadable file throws,
                // and the message is shown with no report in the viewer.
                cryrpt.Load(@"C:\ZENTETRA\SaleRegisterReport.rpt");
                cryrpt.SetDataSource(dt);
                // These names must match the parameters defined in the .rpt file.
                cryrpt.SetParameterValue("FIRM", firm);
                cryrpt.SetParameterValue("RPHEAD", rphead);
                cryrpt.SetParameterValue("Header", Header);
                cryrpt.SetParameterValue("SNO", sno);
                this.crystalReportViewer1.ReportSource = cryrpt;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors and other failures are only shown to the user, and the form stays
                // open without a report.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the connection is not left open after Load.
                // Closing a connection that is already closed has no effect.
                con.Close();
            }
        }
    }
}
