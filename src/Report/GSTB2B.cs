/*
 * Shows one GST sales or credit-note summary in a Crystal Reports viewer, chosen by a type string.
 * The caller builds the form, passes the date range, type, HSN template code, session, firm and
 * POS code through DATA, and then shows it. When the form loads, the Load handler reads those
 * fields, looks up the firm's TIN and runs the query that matches the type. It binds the resulting
 * table to a .rpt template loaded from a fixed folder. Because the fields carry state from DATA to
 * Load, DATA has to run before the form is shown. Any error is shown in a message box, and the
 * connection is closed in every case.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS.Report
{
    public class GSTB2B : Form
    {
        /// <summary>
        /// Reused adapter: it first runs the TIN lookup, then is replaced by the adapter for the
        /// chosen report query.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Holds only the firm lookup result, in a table named AUTO_Firm.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Result rows of the chosen report query, handed to the template as its data source; a new
        /// table is made on every branch that runs.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Start of the date range, kept as the caller's string. The B2B, B2CL, B2CS and CDNR
        /// queries let SQL Server parse it as day/month/year (style 103). The HSN queries parse it
        /// in C# with Convert.ToDateTime under the current culture. The raw text is also printed in
        /// the header.
        /// </summary>
        private string frmdt;
        private IContainer components;
        /// <summary>
        /// This initial connection is replaced in the constructor by one built from the helper's
        /// connection string.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// End of the date range; parsed the same two ways as frmdt. BETWEEN includes both ends.
        /// </summary>
        private string todt;
        /// <summary>
        /// Picks the Load branch by exact, case-sensitive comparison with the literals there; any
        /// other value loads no report and leaves the viewer empty.
        /// </summary>
        private string type;
        private string firm;
        private string session;
        private string pcode;
        /// <summary>
        /// Suffix appended to the HSN template file names. DATA always overwrites it; a null suffix
        /// concatenates as empty, so "GSTHSNREPORT.rpt" would be loaded.
        /// </summary>
        private string hsnfrmt = "1";
        /// <summary>
        /// Title text passed to every template as the HEADER parameter; it is rebuilt in each
        /// branch from the type and the raw date strings.
        /// </summary>
        private string header;
        /// <summary>
        /// Firm TIN; it stays empty when the firm has no AUTO_Firm row. It is passed as GSTIN only
        /// to the B2CS and HSN templates.
        /// </summary>
        private string TIN = "";
        private CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// CreateConnection must run before SqlCon is read, because the connection string is copied
        /// from it. The form then uses its own SqlConnection rather than the helper's.
        /// </summary>
        public GSTB2B()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the arguments: no validation, parsing or query happens here. Note the order:
        /// session comes before firm, and firm before POS code. Swapped arguments are not detected
        /// and simply yield an empty report.
        /// </summary>
        public void DATA(string frm, string to, string tp, string frmt, string ssn, string fm, string pos)
        {
            frmdt = frm;
            todt = to;
            type = tp;
            hsnfrmt = frmt;
            firm = fm;
            session = ssn;
            pcode = pos;
        }

        /// <summary>
        /// Runs once when the form is first shown. It reads every field set by DATA, so values
        /// passed to DATA after this point have no effect.
        /// </summary>
        private void GSTB2B_Load(object sender, EventArgs e)
        {
            try
            {
                // Parameterised on firm name; only the first returned row is read, so duplicate
                // firm names resolve to whichever row the server returns first.
                string query = "select TIN_No from AUTO_Firm where Company_Name=@Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Firm");
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    TIN = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                }

                // The branches are separate ifs rather than else-ifs. Since the literals differ,
                // at most one branch matches a given type.
                if (type == "B2B")
                {
                    header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt + "";

                    // One row per billed item line: lines are joined to their bill header on bill
                    // number, POS code, session and firm, and to the customer by code. Lines whose
                    // customer code has no APOS_Customer row drop out of the inner join.
                    string strSQL = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code ";

                    // Keeps settled bills ('Bill' settlement type) whose status is not Cancelled,
                    // Refund or Finished, and excludes lines with ITYPE 'N'. It keeps only
                    // customers with a non-empty TIN; a NULL TIN also fails the <> test and is
                    // left out.
                    strSQL = strSQL + " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''";

                    da = new SqlDataAdapter(strSQL, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    // The ?? "" sends an empty string instead of a null for these fields; the date
                    // strings are converted on the server, not here.
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
                    dt = new DataTable();
                    // Fill opens the connection itself when it is closed and returns it to the
                    // closed state afterwards, so no explicit Open is needed.
                    da.Fill(dt);

                    ReportDocument rptD1 = new ReportDocument();
                    rptD1.Load(@"C:\ZENTETRA\GSTB2BREPORT.rpt");
                    // The template's field names must match the column names and aliases in the
                    // select, such as Expr1 to Expr6; renaming a column in the query breaks the
                    // binding.
                    rptD1.SetDataSource(dt);
                    rptD1.SetParameterValue("FIRM", firm);
                    rptD1.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rptD1;
                }
                if (type == "B2CL")
                {
                    header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt + "";

                    string strSQL = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code ";

                    // Selects bills of more than 250000. ISNUMERIC guards the float conversion, so
                    // a non-numeric Amount counts as 0 and is never included here; for example,
                    // "300000" is included and "abc" is not. NOT applies to the whole comparison,
                    // so only customers whose TIN equals the empty string match; a NULL TIN gives
                    // an unknown result and is excluded.
                    strSQL = strSQL + " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and (CASE WHEN IsNumeric(APOS_BillPrint.Amount)=1 THEN Convert(float,APOS_BillPrint.Amount) ELSE 0 END)>250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";

                    da = new SqlDataAdapter(strSQL, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument rptD1 = new ReportDocument();
                    // Same parameter set as B2B: FIRM and HEADER, but no GSTIN.
                    rptD1.Load(@"C:\ZENTETRA\GSTB2CLREPORT.rpt");
                    rptD1.SetDataSource(dt);
                    rptD1.SetParameterValue("FIRM", firm);
                    rptD1.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rptD1;
                }

                if (type == "B2CS")
                {
                    header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt + "";

                    string strSQL = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code ";

                    // Uses the same amount expression with a less-than test, so bills with
                    // non-numeric amounts (read as 0) land in this report. It uses the same
                    // empty-TIN customer filter as B2CL.
                    strSQL = strSQL + " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and (CASE WHEN IsNumeric(APOS_BillPrint.Amount)=1 THEN Convert(float,APOS_BillPrint.Amount) ELSE 0 END)<250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";

                    da = new SqlDataAdapter(strSQL, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument rptD1 = new ReportDocument();
                    rptD1.Load(@"C:\ZENTETRA\GSTB2CSREPORT.rpt");
                    rptD1.SetDataSource(dt);
                    rptD1.SetParameterValue("FIRM", firm);
                    rptD1.SetParameterValue("HEADER", header);
                    // Unlike B2B and B2CL, this template also receives the firm TIN looked up
                    // above.
                    rptD1.SetParameterValue("GSTIN", TIN);
                    crystalReportViewer1.ReportSource = rptD1;
                }

                if (type == "HSN")
                {
                    header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt + "";

                    // Selects item lines with the HSN and UOM taken from the purchase master. This
                    // query has no customer TIN filter, so registered and unregistered buyers are
                    // both included.
                    string strSQL = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount,APOS_Customer.Cust_TINNO ";

                    // Item lines join the purchase master on item code, location and firm; a line
                    // without a matching master row is dropped. The dates are compared directly
                    // against typed DateTime parameters instead of being converted on the server.
                    strSQL = strSQL + " FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";

                    da = new SqlDataAdapter(strSQL, con);
                    // Convert.ToDateTime uses the current culture; text it cannot parse throws a
                    // FormatException, which the general catch below shows.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    // Unlike the branches above, these values are passed without a ?? "" fallback.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument rptD1 = new ReportDocument();
                    // The template name ends with the format code. With the default "1" this loads
                    // C:\ZENTETRA\GSTHSNREPORT1.rpt. A code with no matching file makes Load
                    // throw, and the catch below shows that error.
                    rptD1.Load(@"C:\ZENTETRA\GSTHSNREPORT" + hsnfrmt + ".rpt");
                    rptD1.SetDataSource(dt);
                    rptD1.SetParameterValue("FIRM", firm);
                    rptD1.SetParameterValue("HEADER", header);
                    rptD1.SetParameterValue("GSTIN", TIN);
                    crystalReportViewer1.ReportSource = rptD1;
                }

                if (type == "HSN-B2B")
                {
                    header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt + "";

                    // The constant BInvoiceType column tags every row as 'B2B', so the template
                    // can show the category.
                    string strSQL = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount,APOS_Customer.Cust_TINNO,'B2B' as BInvoiceType ";

                    // Same joins as HSN, narrowed to customers with a non-empty TIN.
                    strSQL = strSQL + " FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>'' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";

                    da = new SqlDataAdapter(strSQL, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument rptD1 = new ReportDocument();
                    // The suffix pattern matches the HSN branch: a format code with no matching
                    // file makes Load throw.
                    rptD1.Load(@"C:\ZENTETRA\GSTHSNB2BREPORT" + hsnfrmt + ".rpt");
                    rptD1.SetDataSource(dt);
                    rptD1.SetParameterValue("FIRM", firm);
                    rptD1.SetParameterValue("HEADER", header);
                    rptD1.SetParameterValue("GSTIN", TIN);
                    crystalReportViewer1.ReportSource = rptD1;
                }

                if (type == "HSN-B2C")
                {
                    header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt + "";

                    // Tags every row with the constant 'B2C'.
                    string strSQL = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount,APOS_Customer.Cust_TINNO,'B2C' as BInvoiceType ";

                    // The NOT form keeps only customers whose TIN is the empty string, mirroring
                    // the B2CL and B2CS filter; a NULL TIN is excluded.
                    strSQL = strSQL + " FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>'' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";

                    da = new SqlDataAdapter(strSQL, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument rptD1 = new ReportDocument();
                    // Template chosen by the same suffix rule as the other HSN variants.
                    rptD1.Load(@"C:\ZENTETRA\GSTHSNB2CREPORT" + hsnfrmt + ".rpt");
                    rptD1.SetDataSource(dt);
                    rptD1.SetParameterValue("FIRM", firm);
                    rptD1.SetParameterValue("HEADER", header);
                    rptD1.SetParameterValue("GSTIN", TIN);
                    crystalReportViewer1.ReportSource = rptD1;
                }

                if (type == "HSN-(B2B & B2C)")
                {
                    header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt + "";

                    // Classifies each row. A non-empty TIN is checked first, so it gives 'B2B'
                    // whatever the amount. Otherwise an amount over 250000 gives 'B2CL', and
                    // anything else gives 'B2CS', including exactly 250000 and non-numeric amounts
                    // read as 0. For example: no TIN and "300000" gives B2CL; a TIN with "300000"
                    // gives B2B; a NULL TIN falls through to the amount test.
                    string strSQL = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount,APOS_Customer.Cust_TINNO,CASE WHEN APOS_Customer.Cust_TINNO<>'' THEN 'B2B' WHEN (CASE WHEN IsNumeric(APOS_BillPrint.Amount)=1 THEN Convert(float,APOS_BillPrint.Amount) ELSE 0 END)>250000 THEN 'B2CL' ELSE 'B2CS' END as BInvoiceType ";

                    // No customer filter is applied, so every qualifying line appears once, tagged
                    // by the CASE above.
                    strSQL = strSQL + " FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";

                    da = new SqlDataAdapter(strSQL, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument rptD1 = new ReportDocument();
                    // Template for the combined view, chosen by the format suffix.
                    rptD1.Load(@"C:\ZENTETRA\GSTHSNALLREPORT" + hsnfrmt + ".rpt");
                    rptD1.SetDataSource(dt);
                    rptD1.SetParameterValue("FIRM", firm);
                    rptD1.SetParameterValue("HEADER", header);
                    rptD1.SetParameterValue("GSTIN", TIN);
                    crystalReportViewer1.ReportSource = rptD1;
                }

                if (type == "CDNR")
                {
                    header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt + "";

                    // Reads credit-note item lines and their headers, including the original
                    // invoice number, date and amount, with full customer details and HSN/UOM from
                    // the purchase master.
                    string strSQL = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO ";

                    // APOS_SaleInfo and APOS_Item_Master contribute no columns. They only restrict
                    // rows to POS codes and items present there, and a line appears once for each
                    // matching row in them.
                    strSQL = strSQL + " FROM  APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code ";

                    // Unlike the sales branches, this filter has no settlement-type condition and
                    // no customer TIN condition.
                    strSQL = strSQL + " where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.POS_Code=@POS_Code and APOS_CreditPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_CreditPrint.Bill_Status!='Cancelled' and APOS_CreditPrint.Bill_Status!='Refund' and APOS_CreditPrint.Bill_Status!='Finished'";

                    da = new SqlDataAdapter(strSQL, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument rptD1 = new ReportDocument();
                    // Credit-note template; like B2B, it receives FIRM and HEADER but no GSTIN.
                    rptD1.Load(@"C:\ZENTETRA\GSTR1CDNR.rpt");
                    rptD1.SetDataSource(dt);
                    rptD1.SetParameterValue("FIRM", firm);
                    rptD1.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rptD1;
                }

            }
            catch (SqlException ex)
            {
                // Database errors from the lookup or the report query show only their message; the
                // form stays open with whatever report, if any, was already bound.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Catches everything else, such as a missing .rpt file, a Crystal parameter name
                // the template lacks, or an unparseable date in the HSN branches.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs on every path. Closing a connection that Fill has already closed does
                // nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Frees the designer container first, then passes the viewer to ShownReport.Release while
        /// it still exists, and finally lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Called only on an explicit dispose, not from a finalizer path.
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single docked viewer with its close button, logo and tool panel hidden. It
        /// sizes the dialog, maximises it on open and wires the Load event to GSTB2B_Load, which is
        /// what triggers the report query.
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(434, 344);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // GSTB2B
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(434, 344);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GSTB2B";
            this.Text = "GST OUTWARD REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GSTB2B_Load);
            this.ResumeLayout(false);

        }
    }
}
