/*
 * Shows a periodic sale report in a Crystal Reports viewer that fills the form. A caller sets the
 * filter values through PDData before the form loads. The Load handler then builds a footer text
 * and checks whether a custom report header is switched on for the POS code and firm. It picks one
 * of eight SQL queries by customer mode, GST mode and whether a POS code was given, and binds the
 * rows plus four text parameters to a report file. All queries share one connection built from the
 * data-access helper's connection string, and any error during loading is shown in a message box
 * instead of being thrown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS.Report
{
    public class SaleReportFormPD : System.Windows.Forms.Form
    {
        /// <summary>
        /// da and ds are reused by every lookup in the Load handler; each query replaces both with
        /// fresh objects, so no rows or parameters carry over from one query to the next.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// This empty connection is replaced in the constructor; only the replacement, built from
        /// the helper's connection string, is opened and closed by this form.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Holds the rows of whichever main query the Load handler chooses and becomes the report's
        /// data source.
        /// </summary>
        DataTable dt;
        DataSet ds;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// fdate, todate, poscode, session, firm, chcust and chgst are set by PDData. Header,
        /// Active, rpheader and sno are computed during Load and passed to the report as text.
        /// chcust and chgst are compared with fixed strings to choose the query.
        /// </summary>
        public string fdate, todate, poscode,Header,Active,rpheader,session,firm,sno,chcust,chgst;
        public SaleReportFormPD()
        {
            // The helper has to create its connection first, because the next line reads that
            // connection's string to build this form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the filters; nothing is queried until the Load event fires, so this has to
        /// be called before the form is shown. Both dates are expected as dd/mm/yyyy text, because
        /// every main query converts them with SQL style 103. An empty pcode means all POS codes.
        /// </summary>
        public void PDData(string date, string pcode, string tdate,string cust,string ssn,string fm,string cgst)
        {
            fdate = date;
            poscode = pcode;
            todate = tdate;
            chcust = cust;
            session = ssn;
            firm = fm;
            chgst=cgst;
           
        }
        /// <summary>
        /// Adds all five filter parameters to a freshly built adapter whether or not its query uses
        /// each one, and SQL Server ignores the ones a query never references. Null fields are sent
        /// as empty strings so every placeholder has a value. Each adapter is new, so the same
        /// parameter name is never added twice to one command.
        /// </summary>
        private void AddFilterParameters(SqlDataAdapter adapter)
        {
            adapter.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
        }
        /// <summary>
        /// Runs when the form loads: three lookup queries build the footer and header texts, then
        /// one main query is chosen and its rows are bound to the viewer. Any exception ends the
        /// handler early and is shown in full, and the finally block closes the connection even
        /// when a Fill or report call fails while it is open.
        /// </summary>
        private void SaleReportFormPD_Load(object sender, System.EventArgs e)
        {
            try
            {
                // This query has no parameters, and because the connection is closed at this point
                // Fill opens and closes it by itself.
                string sql2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql2, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first Admin row is read when several exist; its phone number is
                    // appended to the footer text passed to the report as SNO.
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // Fallback footer text used when no Admin row exists.
                    sno = "Developed by TELRONO-5550100123";
                }

                // Looks up whether the report header is switched on for this POS code and firm;
                // when no row matches, Active becomes "False" and no header is fetched.
                string sql3 = "select Active from APOS_ARAttributes where Attributes='Sale Report' and POS_Code=@poscode and Firm=@firm";
                da = new SqlDataAdapter(sql3, con);
                AddFilterParameters(da);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    Active = "False";
                }
                // The comparison is exact and case-sensitive. If Active is a bit column, ToString
                // on the boolean gives "True"; any other text or a missing row leaves rpheader
                // empty.
                if (Active == "True")
                {
                    // Only the first header row for this POS code and firm is used.
                    string sql4 = "select Report_Header from APOS_ALLHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(sql4, con);
                    AddFilterParameters(da);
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
                    // rpheader always ends up as a string, never null, on every path before it is
                    // passed to the report.
                    rpheader = "";
                }
                // Default title used by the WOC branch; each GST branch below overwrites it. The
                // two date strings are inserted exactly as passed to PDData, not reformatted.
                Header = "SALE FROM " + fdate + " TO " + todate + "";

                // chcust is tested first, so when it is "WOC" the value of chgst is ignored. This
                // branch reads APOS_Billing alone, with no customer join, and uses its own report
                // file; the other three branches join bill print, sale info, billing and customer
                // rows and share a second report file.
                if (chcust == "WOC")
                {
                    // An empty poscode chooses the query without a POS_Code condition, covering
                    // every POS. A null poscode is not equal to "", so it takes the filtered
                    // branch, where AddFilterParameters sends it as an empty string.
                    if (poscode == "")
                    {
                        // Keeps rows with ITYPE 'I' for the session and firm whose Date lies in
                        // the inclusive range. The ORDER BY splits Bill_No at its first digit: the
                        // text before it sorts first, then the remainder as an integer, so B2
                        // comes before B10, which plain text order would reverse. It expects every
                        // Bill_No to contain a digit and the part from that digit onward to
                        // convert to INT. VAT reaches the report under the name VAT1.
                        string sql = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1 FROM  APOS_Billing  where  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I' and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddFilterParameters(da);
                        dt = new DataTable();
                        // Fill leaves an already open connection open, so the explicit Close is
                        // needed here; if Fill throws, the finally block closes it instead.
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        // A new ReportDocument is built on each load: the table is bound first,
                        // then the four text parameters, then the document is handed to the
                        // viewer. SetParameterValue fails if the report file defines no parameter
                        // with that name.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument repDoc1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        repDoc1.Load(@"C:\ZENTETRA\SaleReportPd.rpt");
                        repDoc1.SetDataSource(dt);
                        repDoc1.SetParameterValue("Header", Header.ToString());
                        repDoc1.SetParameterValue("RPHeader", rpheader.ToString());
                        repDoc1.SetParameterValue("FIRM", firm.ToString());
                        repDoc1.SetParameterValue("SNO", sno.ToString());
                        crystalReportViewer1.ReportSource = repDoc1;
                    }
                    else
                    {
                        // Same as the all-POS query, with an added condition on
                        // APOS_Billing.POS_Code.
                        string sql = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1 FROM  APOS_Billing  where APOS_Billing.POS_Code=@poscode and  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I' and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddFilterParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        CrystalDecisions.CrystalReports.Engine.ReportDocument repDoc1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        repDoc1.Load(@"C:\ZENTETRA\SaleReportPd.rpt");
                        repDoc1.SetDataSource(dt);
                        repDoc1.SetParameterValue("Header", Header.ToString());
                        repDoc1.SetParameterValue("RPHeader", rpheader.ToString());
                        repDoc1.SetParameterValue("FIRM", firm.ToString());
                        repDoc1.SetParameterValue("SNO", sno.ToString());
                        crystalReportViewer1.ReportSource = repDoc1;
                    }
                }
                else if (chgst == "ALL")
                {
                    // ALL keeps every customer, but the INNER JOIN to APOS_Customer still drops
                    // any bill whose Cust_Code has no customer row.
                    Header = "SALE(ALL) FROM " + fdate + " TO " + todate + "";
                    if (poscode == "")
                    {
                        // Joins each bill print row to its sale info by POS code and firm, to its
                        // billing rows by bill number, POS code, session and firm, and to its
                        // customer by Cust_Code. A bill with several billing rows therefore
                        // appears once per billing row. The date filter and bill ordering use
                        // APOS_BillPrint columns, while the billing Discount and VAT are renamed
                        // Expr1 and VAT1 so they do not clash with the bill print columns of the
                        // same name.
                        string sql = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddFilterParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        CrystalDecisions.CrystalReports.Engine.ReportDocument repDoc1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        repDoc1.Load(@"C:\ZENTETRA\SaleReportPdWC.rpt");
                        repDoc1.SetDataSource(dt);
                        repDoc1.SetParameterValue("Header", Header.ToString());
                        repDoc1.SetParameterValue("RPHeader", rpheader.ToString());
                        repDoc1.SetParameterValue("FIRM", firm.ToString());
                        repDoc1.SetParameterValue("SNO", sno.ToString());
                        crystalReportViewer1.ReportSource = repDoc1;
                    }
                    else
                    {
                        // Same joins and ordering as the all-POS query, restricted to one POS code
                        // through APOS_BillPrint.POS_Code.
                        string sql = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddFilterParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        CrystalDecisions.CrystalReports.Engine.ReportDocument repDoc1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        repDoc1.Load(@"C:\ZENTETRA\SaleReportPdWC.rpt");
                        repDoc1.SetDataSource(dt);
                        repDoc1.SetParameterValue("Header", Header.ToString());
                        repDoc1.SetParameterValue("RPHeader", rpheader.ToString());
                        repDoc1.SetParameterValue("FIRM", firm.ToString());
                        repDoc1.SetParameterValue("SNO", sno.ToString());
                        crystalReportViewer1.ReportSource = repDoc1;
                    }
                }
                else if (chgst == "GST")
                {
                    // GST keeps only customers with a non-empty Cust_TINNO; a NULL value makes the
                    // <> test unknown, so those customers are left out as well.
                    Header = "SALE(GSTIN) FROM " + fdate + " TO " + todate + "";
                    if (poscode == "")
                    {
                        // Differs from the ALL query only by the Cust_TINNO<>'' condition.
                        string sql = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddFilterParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        CrystalDecisions.CrystalReports.Engine.ReportDocument repDoc1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        repDoc1.Load(@"C:\ZENTETRA\SaleReportPdWC.rpt");
                        repDoc1.SetDataSource(dt);
                        repDoc1.SetParameterValue("Header", Header.ToString());
                        repDoc1.SetParameterValue("RPHeader", rpheader.ToString());
                        repDoc1.SetParameterValue("FIRM", firm.ToString());
                        repDoc1.SetParameterValue("SNO", sno.ToString());
                        crystalReportViewer1.ReportSource = repDoc1;
                    }
                    else
                    {
                        string sql = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddFilterParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        CrystalDecisions.CrystalReports.Engine.ReportDocument repDoc1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        repDoc1.Load(@"C:\ZENTETRA\SaleReportPdWC.rpt");
                        repDoc1.SetDataSource(dt);
                        repDoc1.SetParameterValue("Header", Header.ToString());
                        repDoc1.SetParameterValue("RPHeader", rpheader.ToString());
                        repDoc1.SetParameterValue("FIRM", firm.ToString());
                        repDoc1.SetParameterValue("SNO", sno.ToString());
                        crystalReportViewer1.ReportSource = repDoc1;
                    }
                }
                else
                {
                    // Reached for any chgst value other than ALL or GST, including null.
                    Header = "SALE(NON GSTIN) FROM " + fdate + " TO " + todate + "";
                    if (poscode == "")
                    {
                        // NOT binds more loosely than <>, so it negates the whole comparison and
                        // this keeps customers whose Cust_TINNO equals ''. For a NULL Cust_TINNO
                        // the comparison is unknown and NOT leaves it unknown, so such customers
                        // appear in neither the GST nor this report, only in ALL.
                        string sql = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm and  NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddFilterParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        CrystalDecisions.CrystalReports.Engine.ReportDocument repDoc1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        repDoc1.Load(@"C:\ZENTETRA\SaleReportPdWC.rpt");
                        repDoc1.SetDataSource(dt);
                        repDoc1.SetParameterValue("Header", Header.ToString());
                        repDoc1.SetParameterValue("RPHeader", rpheader.ToString());
                        repDoc1.SetParameterValue("FIRM", firm.ToString());
                        repDoc1.SetParameterValue("SNO", sno.ToString());
                        crystalReportViewer1.ReportSource = repDoc1;
                    }
                    else
                    {
                        // Per-POS form of the non-GSTIN query, with the same NOT condition on
                        // Cust_TINNO.
                        string sql = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm  INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm and NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddFilterParameters(da);
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        CrystalDecisions.CrystalReports.Engine.ReportDocument repDoc1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        repDoc1.Load(@"C:\ZENTETRA\SaleReportPdWC.rpt");
                        repDoc1.SetDataSource(dt);
                        repDoc1.SetParameterValue("Header", Header.ToString());
                        repDoc1.SetParameterValue("RPHeader", rpheader.ToString());
                        repDoc1.SetParameterValue("FIRM", firm.ToString());
                        repDoc1.SetParameterValue("SNO", sno.ToString());
                        crystalReportViewer1.ReportSource = repDoc1;
                    }
                }

            }
            catch (SqlException ex)
            {
                // SqlException is caught before the general handler; both show ex.ToString(),
                // which includes the stack trace, and either way the viewer is left without a
                // report.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this can run on every
                // path, including the lookups that never opened the connection explicitly.
                con.Close();
            }
        }
        /// <summary>
        /// Only when disposing is true are the viewer handed to ShownReport.Release and the
        /// component container disposed; the base form is disposed on both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ShownReport.Release(crystalReportViewer1);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Dispose only disposes this container when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Builds the single viewer docked to fill the whole form, with its close button, refresh
        /// button, logo and tool panel hidden, and hooks up the Load handler that fetches the data;
        /// the form opens maximised as a fixed dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // SaleReportFormPD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SaleReportFormPD";
            this.Text = "SALE REPORT(PERIODICALLY)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SaleReportFormPD_Load);
            this.ResumeLayout(false);

        }
        #endregion


    }

}
