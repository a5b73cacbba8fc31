/*
 * Builds a daily sale report when the form loads and shows it in the embedded report viewer. A
 * caller sets the filter fields first, normally through PDData, and then shows the form. The Load
 * handler reads those fields and looks up an optional report header and a credit line. It then
 * picks one of eight near-identical queries by customer mode, GST mode and whether a POS code is
 * given. The chosen query fills a DataTable, which becomes the data source of a report file loaded
 * from disk, with four text parameters set before the document goes to the viewer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class SaleReportForm : Form
    {
        /// <summary>
        /// Reassigned for every query in the Load handler, so da, ds and dt hold only the latest
        /// command and result: ds for the single-value lookups, dt for the rows bound to the
        /// report.
        /// </summary>
        SqlDataAdapter da;
        System.Data.DataTable dt;
        System.Data.DataSet ds;
        /// <summary>
        /// Day to report, kept as text; the SQL converts it with style 103, so it has to read day
        /// first, then month, then year.
        /// </summary>
        public string billdate;
        /// <summary>
        /// Null or empty selects every POS code in the bill queries; any other value restricts both
        /// the header lookup and the bill query to that code.
        /// </summary>
        public string poscode;
        /// <summary>
        /// Title passed as the Header parameter, set in Load to a mode label plus billdate as
        /// given; with chgst "GST" it becomes "SALE(GSTIN) ON " followed by the date text.
        /// </summary>
        public string Header;
        /// <summary>
        /// Text of the Active column from the 'Sale Report' attribute row, or "False" when no row
        /// exists.
        /// </summary>
        public string Active;
        /// <summary>
        /// Passed as RPHeader; empty unless the attribute is active and a header row exists.
        /// </summary>
        public string rpheader;
        public string session;
        public string firm;
        /// <summary>
        /// Credit line passed to the report as SNO, built in Load from the admin phone number.
        /// </summary>
        public string sno;
        /// <summary>
        /// The value "WOC" chooses the per-line billing query and SaleReport.rpt, ahead of any
        /// chgst setting; anything else falls through to the chgst cases.
        /// </summary>
        public string chcust;
        /// <summary>
        /// Used only when chcust is not "WOC": "ALL" keeps every customer, "GST" keeps customers
        /// with a non-empty Cust_TINNO, and any other value, null included, takes the NON GSTIN
        /// query.
        /// </summary>
        public string chgst;
        /// <summary>
        /// Copies the chosen filters into the fields that SaleReportForm_Load reads, so it has to
        /// run before the form is shown; values set after loading do not change the report. Header,
        /// rpheader, Active and sno are computed during Load, not here.
        /// </summary>
        public void PDData(string date,string pcode,string tdate,string cust,string ssn,string fm,string cgst)
        {
            this.billdate = date;
            this.poscode = pcode;
            this.chcust = cust;
            this.session = ssn;
            this.firm = fm;
            this.chgst = cgst;
        }
        /// <summary>
        /// Replaced in the constructor; never opened explicitly, because SqlDataAdapter.Fill opens
        /// a closed connection for the call and closes it again.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Creates the data access connection first only to copy its connection string, then builds
        /// the designer controls.
        /// </summary>
        public SaleReportForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Adds the same four parameters to any adapter's select command, so each query can name
        /// any of them; SQL that leaves one unused still receives it.
        /// </summary>
        private void AddParameters(SqlDataAdapter adapter)
        {
            // Null poscode, session or billdate become empty strings so the parameter still
            // carries a value; an empty poscode then matches only rows whose POS_Code is empty.
            adapter.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@firm", firm);
        }

        /// <summary>
        /// Runs once as the form loads; the lookups come first because rpheader and sno are passed
        /// into whichever report the later branches build.
        /// </summary>
        private void SaleReportForm_Load(object sender, EventArgs e)
        {
            string sql;
            try
            {
                // Only the first returned row is read; further rows for the same POS code and firm
                // are ignored.
                sql = "select Active from APOS_ARAttributes where Attributes='Sale Report' and POS_Code=@poscode and Firm=@firm";
                da = new SqlDataAdapter(sql, con);
                AddParameters(da);
                ds = new System.Data.DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    Active = "False";
                }

                // An exact, case-sensitive string comparison, so only the text True turns the
                // header on.
                if (Active == "True")
                {
                    sql = "select Report_Header from APOS_ALLHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(sql, con);
                    AddParameters(da);
                    ds = new System.Data.DataSet();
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


                // Takes no parameters and reads the first Admin row of the whole table, whatever
                // the firm or POS code.
                sql = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql, con);
                ds = new System.Data.DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // Fallback when no Admin row exists, so SNO is never empty.
                    this.sno = "Developed by TELRONO-0000000000";
                }
                // chcust is tested before chgst, so "WOC" wins even when chgst is also set.
                if (chcust == "WOC")
                {
                    // A null or empty POS code drops the POS_Code condition, so bills from every
                    // POS in the session and firm are listed.
                    if (String.IsNullOrEmpty(poscode))
                    {
                        Header = "SALE ON " + billdate;
                        // Reads APOS_Billing rows of item type I. The BETWEEN has the same
                        // converted day at both ends, so the range is that single instant. ORDER
                        // BY splits Bill_No at its first digit: the text prefix sorts first, then
                        // the digits as an integer, so INV9 comes before INV10, where plain text
                        // order would put INV10 first.
                        sql = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Special_DiscAmt FROM  APOS_Billing  where  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I' and APOS_Billing.Date between Convert(DateTime,@billdate,103) and Convert(DateTime,@billdate,103) order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddParameters(da);
                        dt = new System.Data.DataTable();
                        // Fill loads all matching rows into dt at once; an empty result still
                        // produces a report, only with no rows.
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rptdata = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The layout comes from a fixed path on the local disk; a missing file
                        // throws and lands in the general catch below.
                        rptdata.Load(@"C:\ZENTETRA\SaleReport.rpt");
                        rptdata.SetDataSource(dt);
                        // These names must match the parameters defined in the report file; the
                        // values are the lookups made above plus the firm from PDData.
                        rptdata.SetParameterValue("Header", Header);
                        rptdata.SetParameterValue("RPHeader", rpheader);
                        rptdata.SetParameterValue("FIRM", firm);
                        rptdata.SetParameterValue("SNO", sno);
                        // The viewer renders the document assigned here; exactly one branch of the
                        // chain assigns ReportSource on each load.
                        crystalReportViewer1.ReportSource = rptdata;
                    }
                    else
                    {
                        Header = "SALE ON " + billdate;
                        // Same as the all-POS query except for the added POS_Code condition.
                        sql = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Special_DiscAmt FROM  APOS_Billing  where APOS_Billing.POS_Code=@poscode and  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I' and APOS_Billing.Date between Convert(DateTime,@billdate,103) and Convert(DateTime,@billdate,103) order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rptdata = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rptdata.Load(@"C:\ZENTETRA\SaleReport.rpt");
                        rptdata.SetDataSource(dt);
                        rptdata.SetParameterValue("Header", Header);
                        rptdata.SetParameterValue("RPHeader", rpheader);
                        rptdata.SetParameterValue("FIRM", firm);
                        rptdata.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdata;
                    }

                }
                else if (chgst == "ALL")
                {
                    // Joins BillPrint to SaleInfo, Billing and Customer with inner joins, so a
                    // bill appears only when its POS code, bill number, session, firm and customer
                    // code all find matching rows.
                    if (String.IsNullOrEmpty(poscode))
                    {
                        Header = "SALE(ALL) ON " + billdate;
                        // APOS_Billing.Discount is renamed Expr1 and APOS_Billing.VAT becomes
                        // VAT1, so they do not collide with the BillPrint columns of the same
                        // names in the result table. The date is matched with = against the
                        // converted day.
                        sql = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value,APOS_SaleInfo.POS_Code, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rptdata = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // Every non-WOC branch loads this same WC report file, so each of its
                        // queries must supply the columns that layout binds.
                        rptdata.Load(@"C:\ZENTETRA\SaleReportWC.rpt");
                        rptdata.SetDataSource(dt);
                        rptdata.SetParameterValue("Header", Header);
                        rptdata.SetParameterValue("RPHeader", rpheader);
                        rptdata.SetParameterValue("FIRM", firm);
                        rptdata.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdata;
                    }
                    else
                    {
                        Header = "SALE(ALL) ON " + billdate;
                        // Adds the POS_Code condition on APOS_BillPrint; unlike the all-POS query,
                        // it does not select APOS_SaleInfo.POS_Code.
                        sql = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax ,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt FROM APOS_BillPrint  INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rptdata = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rptdata.Load(@"C:\ZENTETRA\SaleReportWC.rpt");
                        rptdata.SetDataSource(dt);
                        rptdata.SetParameterValue("Header", Header);
                        rptdata.SetParameterValue("RPHeader", rpheader);
                        rptdata.SetParameterValue("FIRM", firm);
                        rptdata.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdata;
                    }

                }
                else if (chgst == "GST")
                {
                    // Repeats the ALL queries with one extra condition on the customer's TIN.
                    if (String.IsNullOrEmpty(poscode))
                    {
                        Header = "SALE(GSTIN) ON " + billdate;
                        // Cust_TINNO<>'' keeps only customers with a non-empty TIN; a NULL TIN
                        // does not satisfy the comparison, so those customers are left out as
                        // well.
                        sql = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value,APOS_SaleInfo.POS_Code, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm  and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                       
                            da = new SqlDataAdapter(sql, con);
                        AddParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rptdata = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rptdata.Load(@"C:\ZENTETRA\SaleReportWC.rpt");
                        rptdata.SetDataSource(dt);
                        rptdata.SetParameterValue("Header", Header);
                        rptdata.SetParameterValue("RPHeader", rpheader);
                        rptdata.SetParameterValue("FIRM", firm);
                        rptdata.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdata;
                    }
                    else
                    {
                        
                        Header = "SALE(GSTIN) ON " + billdate;
                        // Same TIN filter as the all-POS GST query, limited to one POS code.
                        sql = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax ,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Cust_TINNO FROM APOS_BillPrint  INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm  and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rptdata = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rptdata.Load(@"C:\ZENTETRA\SaleReportWC.rpt");
                        rptdata.SetDataSource(dt);
                        rptdata.SetParameterValue("Header", Header);
                        rptdata.SetParameterValue("RPHeader", rpheader);
                        rptdata.SetParameterValue("FIRM", firm);
                        rptdata.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdata;
                    }

                }
                else
                {
                    // Reached for any chgst other than "ALL" or "GST", including null; these
                    // queries differ from the GST ones only in the TIN condition.
                    if (String.IsNullOrEmpty(poscode))
                    {
                        Header = "SALE(NON GSTIN) ON " + billdate;
                        sql = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value,APOS_SaleInfo.POS_Code, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm  and NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rptdata = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rptdata.Load(@"C:\ZENTETRA\SaleReportWC.rpt");
                        rptdata.SetDataSource(dt);
                        rptdata.SetParameterValue("Header", Header);
                        rptdata.SetParameterValue("RPHeader", rpheader);
                        rptdata.SetParameterValue("FIRM", firm);
                        rptdata.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdata;
                    }
                    else
                    {
                        Header = "SALE(NON GSTIN) ON " + billdate;
                        // Per-POS version of the query above, adding
                        // APOS_BillPrint.POS_Code=@poscode.
                        sql = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax ,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT as VAT1,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Cust_TINNO FROM APOS_BillPrint  INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm  and NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(sql, con);
                        AddParameters(da);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rptdata = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rptdata.Load(@"C:\ZENTETRA\SaleReportWC.rpt");
                        rptdata.SetDataSource(dt);
                        rptdata.SetParameterValue("Header", Header);
                        rptdata.SetParameterValue("RPHeader", rpheader);
                        rptdata.SetParameterValue("FIRM", firm);
                        rptdata.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdata;
                    }

                }
            }
            catch (SqlException ae)
            {
                // A SQL failure stops the remaining steps; the message is shown, and on first load
                // the viewer is left without a report.
                MessageBox.Show(ae.Message);
            }
            catch (Exception ae)
            {
                // Other failures, such as a missing report file or an unknown report parameter,
                // are reported the same way.
                MessageBox.Show(ae.Message);
            }
            finally
            {
                // Runs on every exit path; Close on a connection that Fill has already closed does
                // nothing.
                con.Close();
            }
        }
    }
}
