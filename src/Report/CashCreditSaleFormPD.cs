/*
 * Shows cash and credit sales for a point of sale over a date range in a Crystal Reports viewer.
 * DPData stores the start date, end date, POS code, session and firm, and the Load handler reads
 * them. On load, the handler builds the caption, checks the firm-specific Active flag to decide
 * whether to fetch a header, and reads a footer line. It then selects bills between the two dates
 * and binds them to a separate report file with Header, RPHEAD, FIRM and SNO parameters. Errors
 * are shown in a message box.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using System;
using System.Data;
using System.Net.NetworkInformation;


namespace POS.Report
{
    public partial class CashCreditSaleFormPD : Form
    {
        /// <summary>
        /// Rebuilt in the constructor from dlac's connection string; every adapter in the Load
        /// handler uses it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public CashCreditSaleFormPD()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public string fromdate, poscode, todate,Header,rphead,active;
        public string session, firm;
        public string sno;
        /// <summary>
        /// Stores date as fromdate and tdate as todate. Both should be dd/mm/yyyy to suit the style
        /// 103 conversion in the query.
        /// </summary>
        public void DPData(string date, string pcode,string tdate,string ssn, string fm, string tp)
        {
            fromdate = date;
            poscode = pcode;
            todate = tdate;
            session = ssn;
            firm = fm;
        }
        private void CashCreditSaleFormPD_Load(object sender, EventArgs e)
        {
            try
            {
                // Built before any query, so the caption is set even if a later lookup fails. For
                // example, dates a and b give "CASH/CREDIT SALE FROM a TO b".
                Header = "CASH/CREDIT SALE FROM " + fromdate + " TO " + todate;
                // The header is fetched only when this POS and firm have a flag whose text is
                // exactly True; a missing row counts as False.
                string actvcmd = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Cash/Credit Sale Report' and Firm=@firm";
                da = new SqlDataAdapter(actvcmd, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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
                if (active == "True")
                {
                    string headcmd = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(headcmd, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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
                // Reads the first Admin row of PCS_INFO regardless of POS or firm, with fixed text
                // used when there is no such row.
                string phcmd = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(phcmd, con);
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
                // Same columns and join as the single-day report. BETWEEN keeps bills on both the
                // from and to dates, and only Cancelled bills are excluded.
                string cmd = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Round_Value,APOS_BillPrint.Paid_Coupon, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm ";
                da = new SqlDataAdapter(cmd, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                dt = new DataTable();
                // Opened explicitly, so Fill leaves it open and the next line closes it once the
                // rows are read.
                con.Open();
                da.Fill(dt);
                con.Close();
                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Uses a different layout file from the single-day form, loaded from a fixed
                // absolute path.
                cryRpt.Load(@"C:\ZENTETRA\CashCreditSaleReportPD.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("Header", Header);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException se)
            {
                // Database errors are shown here and other errors in the next handler; the viewer
                // is left without a new report.
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
