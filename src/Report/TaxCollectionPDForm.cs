/*
 * Builds a tax collection report for a date range and shows it in the docked Crystal viewer. The
 * caller passes POS code, dates, session and firm through TXTDATA, and the Load handler then reads
 * settings from the database. These are whether a report header is active for this POS code and
 * firm, which summary style is chosen, the admin phone number for the credit line, and the
 * selected state. The state and the summary style pick a report file and a query, and an empty POS
 * code drops the terminal filter. Errors are shown in a message box, and the connection is closed
 * at the end.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.Odbc;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class TaxCollectionPDForm : Form
    {
        #region DECLARATION
        /// <summary>
        /// Rows of whichever bill query the load handler runs, bound to the report as its data
        /// source.
        /// </summary>
        System.Data.DataTable dt;
        /// <summary>
        /// Replaced in the constructor with a connection built from the data access layer's
        /// connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Set by TXTDATA. fdate and tdate stay as text and are converted either by SQL Server with
        /// style 103 (dd/mm/yyyy) or by Convert.ToDateTime, depending on the branch taken.
        /// </summary>
        string pcode, fdate, tdate;
        /// <summary>
        /// active holds the attribute flag as text; rphead is the header text sent as the RPHEAD
        /// parameter.
        /// </summary>
        string active, rphead, cname;
        string session, firm, taxreport, header;
        /// <summary>
        /// state selects the state block below; sno becomes the credit line sent as the SNO
        /// parameter.
        /// </summary>
        string state, sno;
        #endregion

        public TaxCollectionPDForm()
        {
            // The connection is prepared here, before Load can run; if CreateConnection throws,
            // construction fails and the form is never shown.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because Load reads these fields. An empty POS
        /// code means all terminals in most branches below.
        /// </summary>
        public void TXTDATA(string poscode, string frmdate, string todate, string ssn, string fm)
        {
            pcode = poscode;
            fdate = frmdate;
            tdate = todate;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Runs once when the form first shows. Each query assigns new objects to the shared da and
        /// ds fields, so nothing from an earlier query carries into the next.
        /// </summary>
        private void TaxCollectionPDForm_Load(object sender, EventArgs e)
        {
            try
            {


                #region CHECK ATTRIBUTES
                // The attribute row for this POS code and firm decides whether a report header is
                // looked up at all.
                string attrb = "select Active from APOS_ARAttributes where POS_Code=@POS_Code" +
                " and Attributes='Tax Collection Report' and Firm=@Firm";
                da = new SqlDataAdapter(attrb, con);
                // A null POS code is sent as empty text, so the parameter always carries a value.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A bit column converts to the text "True" or "False", which is what the
                    // header check below compares against.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    // No attribute row means the header stays off.
                    active = "False";
                }
                // Only the first row of this table is read; its text chooses between the summary
                // report and the per-bill report below.
                string TAXREPORT = "select Tax from AUTO_Tax";
                da = new SqlDataAdapter(TAXREPORT, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Tax");
                if (ds.Tables["AUTO_Tax"].Rows.Count > 0)
                {
                    taxreport = ds.Tables["AUTO_Tax"].Rows[0]["Tax"].ToString();
                }
                else
                {
                    // Any value other than "VS SUMMARY", including this default, leads to the
                    // per-bill branch.
                    taxreport = "NVS SUMMARY";
                }



                // Header text is looked up only when the attribute is active; every other outcome,
                // including no matching header row, sends an empty RPHEAD.
                if (active == "True")
                {
                    string hed = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(hed, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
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
                string commm = "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(commm, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The credit line ends with the admin phone number from the first admin row;
                    // without an admin row a fixed fallback line is used instead.
                    sno = "Developed by DevStudio-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by DevStudio-0000000000";
                }

                string stes = "select State from APOS_ChooseState";
                da = new SqlDataAdapter(stes, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_ChooseState");
                // If the table has no row, state stays null, neither state block below matches,
                // and the viewer is left without a report.
                if (ds.Tables["APOS_ChooseState"].Rows.Count > 0)
                {
                    state = ds.Tables["APOS_ChooseState"].Rows[0]["State"].ToString();
                }
                #endregion


                #region UP TAX NONIVS
                // The state text must match exactly; a state other than the two checked in this
                // method produces no report.
                if (state == "UP-UTTAR PRADESH")
                {
                    // "VS SUMMARY" selects the periodic report, whose query also returns VT and ST
                    // columns; any other value uses the per-bill report.
                    if (taxreport == "VS SUMMARY")
                    {
                        if (string.IsNullOrEmpty(pcode))
                        {
                            // This join matches bill number and session only. Convert with style
                            // 103 reads the date text as dd/mm/yyyy, so fdate and tdate must
                            // arrive in that form.
                            string com = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished'  and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(com, con);
                            // Dates go to the server as text; the conversion to DateTime happens
                            // inside the query.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", tdate ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            // The report document stays referenced by the viewer after this method
                            // returns.
                            ReportDocument cryrpt = new ReportDocument();
                            // This state loads APTAXPERIODICR, while the other state's summary
                            // branch loads APTAXPERIODIC.
                            cryrpt.Load(@"C:\ZENTETRA\APTAXPERIODICR.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("FromDate", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                        else
                        {
                            string com = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished'  and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(com, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", tdate ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument cryrpt = new ReportDocument();
                            cryrpt.Load(@"C:\ZENTETRA\APTAXPERIODICR.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("FromDate", "FROM DATE : " + fdate + " To DATE : " + tdate);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }

                    }
                    else
                    {
                        // Built once here and shared by both per-bill branches of this state.
                        header = "FROM DATE : " + fdate + " TO DATE : " + tdate;
                        if (string.IsNullOrEmpty(pcode))
                        {
                            // This join also matches POS code and firm, so each bill line is
                            // paired only with the bill from the same terminal and firm. The dates
                            // are compared against typed DateTime parameters.
                            string coms = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, " +
                                           "APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, " +
                                           "APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, " +
                                           "APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, " +
                                           "APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage," +
                                           "APOS_Billing.NetAmount, APOS_Billing.VAT AS Expr1, " +
                                           "APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3 FROM  " +
                                           "APOS_BillPrint INNER JOIN APOS_Billing " +
                                           "on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and " +
                                           "APOS_BillPrint.POS_Code = APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session " +
                                           "and APOS_BillPrint.Firm = APOS_Billing.Firm " +
                                           "where APOS_BillPrint.Date " +
                                           "between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";


                            da = new SqlDataAdapter(coms, con);
                            // Convert.ToDateTime parses with the current culture rather than SQL
                            // style 103; date text that does not parse throws FormatException,
                            // which the general catch below shows.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument cryrpt = new ReportDocument();
                            cryrpt.Load(@"C:\ZENTETRA\TaxCollectionPDRpt.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("Header", header);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                        else
                        {
                            // Filters on the POS code and also returns Item_Code; the join matches
                            // bill number, POS code, session and firm.
                            string coms = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount," +
                                           "APOS_Billing.NetAmount,APOS_Billing.Item_Code, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, " +
                                           "APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, " +
                                           "APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr1, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3 FROM  APOS_BillPrint INNER JOIN " +
                                          "APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code = APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.POS_Code=@POS_Code and " +
                                          "APOS_BillPrint.Date " +
                                          "between @FromDate and @ToDate and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                            da = new SqlDataAdapter(coms, con);

                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            // Same culture-based parsing as the all-terminal branch above, so both
                            // branches take the same date format.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument cryrpt = new ReportDocument();
                            cryrpt.Load(@"C:\ZENTETRA\TaxCollectionPDRpt.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("Header", header);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                }
                #endregion

                #region UK TAX AND NONIVS
                // Checked as a separate if rather than else; since the two state texts differ, at
                // most one state block runs.
                if (state == "UK-UTTARAKHAND")
                {
                    if (taxreport == "VS SUMMARY")
                    {
                        if (string.IsNullOrEmpty(pcode))
                        {
                            // Same query as the summary branch of the other state; only the report
                            // file loaded below differs.
                            string com = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(com, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", tdate ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument cryrpt = new ReportDocument();
                            // This state's summary report file is APTAXPERIODIC.
                            cryrpt.Load(@"C:\ZENTETRA\APTAXPERIODIC.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("FromDate", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                        else
                        {
                            string com = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(com, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", tdate ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument cryrpt = new ReportDocument();
                            cryrpt.Load(@"C:\ZENTETRA\APTAXPERIODIC.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("FromDate", "FROM DATE : " + fdate + " To DATE : " + tdate);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }

                    }
                    else
                    {
                        // Built once here and shared by both per-bill branches of this state.
                        header = "FROM DATE : " + fdate + " TO DATE : " + tdate;
                        // Only an exact empty string counts as all terminals here. A null POS code
                        // goes to the filtered branch, where it is sent as empty text and matches
                        // only bills whose POS code is empty.
                        if (pcode == "")
                        {
                            // Unlike the other state's per-bill query, this join matches bill
                            // number and session only, and the dates are converted in SQL with
                            // style 103 instead of being parsed in .NET.
                            string coms = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, " +
                                           "APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, " +
                                           "APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, " +
                                           "APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, " +
                                           "APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage," +
                                           "APOS_Billing.NetAmount, APOS_Billing.VAT AS Expr1, " +
                                           "APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3 FROM  " +
                                           "APOS_BillPrint INNER JOIN APOS_Billing " +
                                           "on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session " +
                                           "where APOS_BillPrint.Date " +
                                           "between Convert(DateTime,@FromDate,103) and " +
                                           "Convert(DateTime,@ToDate,103) and " +
                                           "APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                            da = new SqlDataAdapter(coms, con);
                            // Dates go to the server as text here, so they must be in dd/mm/yyyy
                            // form for style 103.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", tdate ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument cryrpt = new ReportDocument();
                            cryrpt.Load(@"C:\ZENTETRA\TaxCollectionPDRpt.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("Header", header);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                        else
                        {
                            // Adds the POS code filter and Item_Code to the all-terminal query
                            // above, with the same two-column join and the same text date
                            // conversion.
                            string coms = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_Billing.NetAmount,APOS_Billing.Item_Code, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, " +
                                           "APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr1, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3 FROM  APOS_BillPrint INNER JOIN " +
                                          "APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session where APOS_BillPrint.Date " +
                                          "between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Bill_Status!='Cancelled' and " +
                                          "APOS_BillPrint.Bill_Status!='Refund'  and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                            da = new SqlDataAdapter(coms, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", tdate ?? "");
                            // The null fallback keeps the parameter set when the branch above was
                            // skipped because pcode was null.
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument cryrpt = new ReportDocument();
                            cryrpt.Load(@"C:\ZENTETRA\TaxCollectionPDRpt.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("Header", header);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                }
                #endregion

            }
            catch (SqlException sq)
            {
                // SQL errors from any of the setting or bill queries are shown as their raw
                // message, and the viewer is left without a report.
                MessageBox.Show(sq.Message);
            }
            catch (Exception er)
            {
                // Other errors, such as a date that does not parse or a report file that fails to
                // load, are shown the same way.
                MessageBox.Show(er.Message);
            }
            finally
            {
                // con is never null here because the constructor set it. Fill closes a connection
                // it opened itself, so this call matters only if the connection was left open.
                con.Close();
            }
        }

    }
}
