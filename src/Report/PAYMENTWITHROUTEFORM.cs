/*
 * Shows the route-wise pending payment report. A caller passes filters through DATA; when the form
 * loads, the Load handler reads the print footer text, picks one of four settlement queries from
 * the date flag and the route, fills a table and binds it to a Crystal report in the full-window
 * viewer. DATA must run before the form is shown, because Load only reads the fields DATA sets.
 * All database work shares one connection, built in Load and closed in its finally block. Escape
 * reaches the form through KeyPreview, asks for confirmation and closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class PAYMENTWITHROUTEFORM : Form
    {
        /// <summary>
        /// Built in Load from the connection string DataLAccess produces. Each adapter's Fill opens
        /// and closes it around the query, and the finally block closes it again in case a step
        /// failed midway.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reused for every query: each branch creates a new adapter and a new table, so nothing
        /// carries over from the footer lookup.
        /// </summary>
        SqlDataAdapter da;
        System.Data.DataTable dt;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// ds receives the PCS_INFO lookup under that table name.
        /// </summary>
        DataSet ds, dsRPTPATH;
        /// <summary>
        /// Apart from reportpath, sno and header, which Load computes, these hold the filters
        /// copied in by DATA and are null until DATA runs.
        /// </summary>
        String reportpath = "",firm,session,sno,pmtrt,wod,frmdt,todt,header;
        public PAYMENTWITHROUTEFORM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's filters. pt is the route, and empty means all routes. wd is the date
        /// flag, and only the exact text WD turns on the date range. fdt and tdt are the range
        /// bounds as text, parsed later with Convert.ToDateTime. fm goes to the Firm parameter and
        /// ssn to the Session parameter. It only assigns fields, so it must be called before the
        /// form loads.
        /// </summary>
        public void DATA(string pt,string wd,string fdt,string tdt,string fm,string ssn)
        {
            wod = wd;
            frmdt = fdt;
            todt = tdt;
            firm = fm;
            session = ssn;
            pmtrt = pt;
        }
        /// <summary>
        /// Runs once when the form first loads. Any exception, such as a date string
        /// Convert.ToDateTime cannot parse or a report file that cannot be loaded, ends in a
        /// message box and leaves the viewer without a report.
        /// </summary>
        private void PAYMENTROUTEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The connection is created here rather than in the constructor, so a failure to
                // build it lands in this method's catch blocks.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                // Reads the footer text from the Admin row of PCS_INFO; if several rows match,
                // only the first is used.
                String selet = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(selet, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A DBNull cell becomes an empty string through ToString, so a null or empty
                    // CPrintText gives an empty footer, not the fallback text.
                    sno = (String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString());
                }
                else 
                {
                    // The fixed fallback footer is used only when no Admin row exists at all.
                    sno = "Developed by Example Soft-5550100001";
                }
                // Every branch loads its report file from this folder, so the file must exist
                // there at run time.
                reportpath = "C:\\ZENTETRA\\";
                // This is an exact, case-sensitive match. Any other value, including null when
                // DATA was never called, takes the branch with no date filter.
                if (wod == "WD")
                {
                    // pmtrt is appended as is, so with an empty route the header ends in a dash
                    // with nothing after it.
                    header = "PENDING PAYMENT FROM " + frmdt + " TO " + todt + " OF ROUTE -" + pmtrt;
                    // An empty or null route drops the Cust_Route condition, so settlements from
                    // every route appear. Otherwise only customers whose Cust_Route equals pmtrt
                    // are listed.
                    if (String.IsNullOrEmpty(pmtrt))
                    {
                        // Joins settlements to customers by Cust_Code and to printed bills by
                        // invoice number, session and firm, so a settlement without a matching
                        // customer or bill row drops out. Cancelled settlements and cancelled
                        // bills are excluded, and only types AR and ARBILL are kept. BETWEEN keeps
                        // rows on both boundary dates. The customer table's name comes back a
                        // second time as Expr1, beside the settlement's own Cust_Name.
                        String sqr = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_BillPrint.Bill_No,APOS_BillPrint.Amount,APOS_BillPrint.Date,APOS_Customer.Title,APOS_Customer.Cust_Name as Expr1 FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer ON APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_BillPrint ON APOS_AR_CustSettlement.PInvoiceNo=APOS_BillPrint.Bill_No and APOS_AR_CustSettlement.Session=APOS_BillPrint.Session and APOS_AR_CustSettlement.Firm=APOS_BillPrint.Firm where APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AR' or APOS_AR_CustSettlement.Type='ARBILL') and APOS_AR_CustSettlement.Received_Date between @FRMDT and @TODT";
                        da = new SqlDataAdapter(sqr, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        // The bounds are parsed in C# with the current culture, so the text passed
                        // to DATA must follow that culture's date format. They reach SQL Server as
                        // DateTime values, not text.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        // FIRM, SNO and HEADER must match parameter names defined in the report
                        // file; otherwise SetParameterValue throws and the catch shows the
                        // message.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rpt.Load(reportpath + "PAYMENTROUTEREPORT.rpt");
                        rpt.SetDataSource(dt);
                        rpt.SetParameterValue("FIRM", firm);
                        rpt.SetParameterValue("SNO", sno);
                        rpt.SetParameterValue("HEADER", header);
                        // The viewer keeps this document. The form's Dispose hands the viewer to
                        // ShownReport.Release.
                        crystalReportViewer1.ReportSource = rpt;
                    }
                    else
                    {
                        // Same query as the all-routes case, plus the Cust_Route test on the
                        // customer table.
                        String sqr = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_BillPrint.Bill_No,APOS_BillPrint.Amount,APOS_BillPrint.Date,APOS_Customer.Title,APOS_Customer.Cust_Name as Expr1 FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer ON APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_BillPrint ON APOS_AR_CustSettlement.PInvoiceNo=APOS_BillPrint.Bill_No and APOS_AR_CustSettlement.Session=APOS_BillPrint.Session and APOS_AR_CustSettlement.Firm=APOS_BillPrint.Firm where APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AR' or APOS_AR_CustSettlement.Type='ARBILL') and APOS_Customer.Cust_Route=@CROUTE and APOS_AR_CustSettlement.Received_Date between @FRMDT and @TODT";
                        da = new SqlDataAdapter(sqr, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@CROUTE", pmtrt);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rpt.Load(reportpath + "PAYMENTROUTEREPORT.rpt");
                        rpt.SetDataSource(dt);
                        rpt.SetParameterValue("FIRM", firm);
                        rpt.SetParameterValue("SNO", sno);
                        rpt.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rpt;
                    }
                }
                else
                {
                    // Without the date range, the header carries only the route.
                    header = "PENDING PAYMENT FROM OF ROUTE -" + pmtrt;
                    if (String.IsNullOrEmpty(pmtrt))
                    {
                        // There is no Received_Date condition here, so settlements from the whole
                        // session are listed, and frmdt and todt are not read on this path.
                        String sqr = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_BillPrint.Bill_No,APOS_BillPrint.Amount,APOS_BillPrint.Date,APOS_Customer.Title,APOS_Customer.Cust_Name as Expr1 FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer ON APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_BillPrint ON APOS_AR_CustSettlement.PInvoiceNo=APOS_BillPrint.Bill_No and APOS_AR_CustSettlement.Session=APOS_BillPrint.Session and APOS_AR_CustSettlement.Firm=APOS_BillPrint.Firm where APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AR' or APOS_AR_CustSettlement.Type='ARBILL')";
                        da = new SqlDataAdapter(sqr, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rpt.Load(reportpath + "PAYMENTROUTEREPORT.rpt");
                        rpt.SetDataSource(dt);
                        rpt.SetParameterValue("FIRM", firm);
                        rpt.SetParameterValue("SNO", sno);
                        rpt.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rpt;
                    }
                    else
                    {
                        // Covers the whole session for one route: the customer route test applies,
                        // with no date bounds.
                        String sqr = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Cust_CurrRecptAmt, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Cheque_No,  APOS_AR_CustSettlement.CBank_Name, APOS_AR_CustSettlement.Transfer_Amt, APOS_AR_CustSettlement.TBank_Name, APOS_AR_CustSettlement.ACR, APOS_AR_CustSettlement.Member_Credit, APOS_AR_CustSettlement.MemParty_Credit, APOS_AR_CustSettlement.Staff_Credit, APOS_AR_CustSettlement.Paid_Coupon, APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Wallet, APOS_AR_CustSettlement.Offer, APOS_AR_CustSettlement.VAT, APOS_AR_CustSettlement.Round_Value, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Type, APOS_AR_CustSettlement.POS_Code, APOS_AR_CustSettlement.Location, APOS_AR_CustSettlement.Firm, APOS_AR_CustSettlement.Session, APOS_AR_CustSettlement.Narration, APOS_AR_CustSettlement.DR, APOS_AR_CustSettlement.CR, APOS_AR_CustSettlement.SPReturn, APOS_AR_CustSettlement.PInvoiceNo,APOS_BillPrint.Bill_No,APOS_BillPrint.Amount,APOS_BillPrint.Date,APOS_Customer.Title,APOS_Customer.Cust_Name as Expr1 FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer ON APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_BillPrint ON APOS_AR_CustSettlement.PInvoiceNo=APOS_BillPrint.Bill_No and APOS_AR_CustSettlement.Session=APOS_BillPrint.Session and APOS_AR_CustSettlement.Firm=APOS_BillPrint.Firm where APOS_AR_CustSettlement.Firm=@Firm and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Cancelled' and (APOS_AR_CustSettlement.Type='AR' or APOS_AR_CustSettlement.Type='ARBILL') and APOS_Customer.Cust_Route=@CROUTE";
                        da = new SqlDataAdapter(sqr, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@CROUTE", pmtrt);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rpt.Load(reportpath + "PAYMENTROUTEREPORT.rpt");
                        rpt.SetDataSource(dt);
                        rpt.SetParameterValue("FIRM", firm);
                        rpt.SetParameterValue("SNO", sno);
                        rpt.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rpt;
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Both catch blocks only show the message. The form stays open, and the viewer is
                // empty if the failure came before ReportSource was set.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // con is still null if CreateConnection or the SqlConnection constructor threw,
                // and the null check keeps the finally block from throwing in that case. Closing
                // an already closed connection has no effect.
                if (con != null)
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// This handler fires even when the viewer has focus, because the form sets KeyPreview.
        /// Only Escape is handled; other keys pass through untouched.
        /// </summary>
        private void PAYMENTWITHROUTEFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Choosing Cancel leaves the form open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
