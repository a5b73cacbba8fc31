/*
 * Shows the sale register for a range of bill dates in a Crystal Reports viewer. Before the form
 * is shown, a caller passes the bill range, date range, POS code, session and firm through
 * DPDTData. On Load it reads the Sale Register flag to decide whether to fetch a report header and
 * builds a credits line. It then fills a table with the matching bills and hands the table and
 * four parameters to a report file at a fixed path. Every exception is caught and shown in a
 * message box.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace POS.Report
{
    public partial class SaleRegisterPDForm : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The filter fields are set by DPDTData, while active, rphead, Header and sno are filled
        /// in during Load.
        /// </summary>
        public string frmbillNo, tobillNo, poscode, frmdate, todate, active, rphead, session, firm, Header, sno;
        public SaleRegisterPDForm()
        {
            // Gives this form its own SqlConnection built from the connection string of
            // dlac.SqlCon, replacing the instance from the field initializer.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Call this before showing the form, because Load reads these fields once, when the form
        /// first appears.
        /// </summary>
        public void DPDTData(string fdate, string pcode, string frmbill, string tbill, string tdate, string ssn, string fm)
        {
            frmbillNo = frmbill;
            tobillNo = tbill;
            poscode = pcode;
            frmdate = fdate;
            todate = tdate;
            session = ssn;
            firm = fm;
        }
        private void SaleRegisterPDForm_Load(object sender, EventArgs e)
        {
            try
            {
                // This reads the Sale Register flag for this POS code and firm. A header is
                // fetched only when Active reads as the text "True". No row, or any other value,
                // leaves rphead empty.
                string q1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Sale Register' and Firm=@firm";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                // With the connection closed, Fill opens it and closes it again, so the three
                // lookups need no Open call.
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
                        // When more than one header row matches, only the first one is used.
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
                // Builds the SNO parameter from the first Admin office phone, or from a fixed text
                // when PCS_INFO has no Admin row.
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
                // With frmdate "01/02/2020" and todate "28/02/2020" this yields "SALE REGISTER
                // FROM 01/02/2020 TO 28/02/2020".
                Header = "SALE REGISTER FROM " + frmdate + " TO " + todate;
                string query;
                // Both the bill-number and the date conditions use BETWEEN, so both ends are
                // included. Style 103 parses @frmdate and @todate as day/month/year text. Bills
                // with Cancelled or Finished status are left out. Each bill appears once for every
                // APOS_SaleInfo row that shares its POS code.
                query = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt, APOS_BillPrint.Amount, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code, APOS_BillPrint.Date FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.Bill_No between @frmbillNo and @tobillNo and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@frmbillNo", frmbillNo ?? "");
                da.SelectCommand.Parameters.AddWithValue("@tobillNo", tobillNo ?? "");
                da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                dt = new DataTable();
                // This Fill opens and closes the connection explicitly. If the Fill fails, the
                // finally block performs the close.
                con.Open();
                da.Fill(dt);
                con.Close();

                CrystalDecisions.CrystalReports.Engine.ReportDocument dpdtrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The report file is loaded from a fixed path, and a load failure ends in the
                // message box with an empty viewer.
                dpdtrpt.Load(@"C:\ZENTETRA\SaleRegisterReportPD.rpt");
                dpdtrpt.SetDataSource(dt);
                // Each name has to match a parameter defined in SaleRegisterReportPD.rpt.
                dpdtrpt.SetParameterValue("RPHEAD", rphead);
                dpdtrpt.SetParameterValue("FIRM", firm);
                dpdtrpt.SetParameterValue("SNO", sno);
                dpdtrpt.SetParameterValue("Header", Header);
                this.crystalReportViewer1.ReportSource = dpdtrpt;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Both catch blocks only display the message, so a failed load leaves the form
                // open and empty instead of closing it.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the connection whether Load succeeds or fails. The call has no effect
                // when the connection is already closed.
                con.Close();
            }
        }
    }
}
