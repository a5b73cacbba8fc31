/*
 * Shows a sales summary for one point of sale in a Crystal Reports viewer, arranged by item group
 * or by item category. The caller first fills the public filter fields, usually through GCData,
 * and then shows the form. Its Load handler reads those fields, looks up a footer text and an
 * optional report header, and picks one of four SQL filters for the chosen report type. It then
 * fills a DataTable and binds it, with five parameters, to a report file loaded from reportpath.
 * The connection, adapter, DataSet and DataTable fields are reused by each query in turn, any
 * exception during loading is shown in a message box, and Escape asks before closing the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;


namespace POS.Report
{
    public partial class CustomerSummaryForm : Form
    {
        /// <summary>
        /// The one connection shared by every query in the Load handler. Each adapter's Fill opens
        /// it when it is closed and closes it again afterwards, and the finally block in Load
        /// closes it once more at the end.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Replaced by a new adapter for each query in Load, so it holds only the command of the
        /// query that ran last.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Holds the rows of the report query. A new table is created in each branch, so the report
        /// binds only the rows of that branch's query.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Reused for the three lookup queries (footer text, Active flag, report header). Each
        /// lookup assigns a fresh DataSet before filling it, so no earlier table leaks into the
        /// next Tables[0].
        /// </summary>
        DataSet ds = null;
        DataSet dsRPTPATH;
      
        /// <summary>
        /// Its CreateConnection must run before SqlCon is read, and the constructor calls it first.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
     
        /// <summary>
        /// Filter values are read only by the Load handler. Load fires when the form is first
        /// shown, so they must be set before Show or ShowDialog. An empty gc or customer code
        /// selects a wider query rather than raising an error.
        /// </summary>
        public string poscode;
        public string gc;
        public string custcode;
        public string tocustcode;
        /// <summary>
        /// Both dates are kept as text. They go verbatim into the report title and are parsed with
        /// Convert.ToDateTime only for the query parameters. A string that cannot be parsed throws
        /// inside Load, and the general catch shows the error.
        /// </summary>
        public string fdate;
        public string tdate;
        /// <summary>
        /// Picks the report file and the column that gc is matched against. Only the exact,
        /// case-sensitive values "Group" and "Category" produce a report; any other value leaves
        /// the viewer empty.
        /// </summary>
        public string type;
        /// <summary>
        /// The report title, rebuilt in Load from fdate and tdate and passed to the report's Header
        /// parameter.
        /// </summary>
        public string Header;
        public string session;
        public string firm;
        /// <summary>
        /// Folder the .rpt files are loaded from. The file name is appended with no separator, so
        /// the value must end with a backslash.
        /// </summary>
        public string reportpath = @"C:\ZENTETRA\";
        /// <summary>
        /// Text of the Active column for this POS and firm, or "False" when no row matches. Only
        /// the exact text "True" switches on the custom report header.
        /// </summary>
        public string active;
        /// <summary>
        /// Passed to the report as RPHEAD. It is empty unless active is "True" and a header row
        /// exists.
        /// </summary>
        public string rphead;
        /// <summary>
        /// Passed to the report as SNO. It holds the Admin row's print text or a built-in default.
        /// </summary>
        public string sno;
      
        /// <summary>
        /// Builds the connection before InitializeComponent, so con already exists when the Load
        /// handler later runs.
        /// </summary>
        public CustomerSummaryForm()
        {
            dlac.CreateConnection();
            // A separate SqlConnection is created from the copied connection string, so opening or
            // closing con does not touch dlac's own SqlCon object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies the Text of each combo box, not a selected value, so a typed entry passes through
        /// unchanged and an unselected box gives an empty string. Those empty strings drive the
        /// branch choice in Load. The dates, type, session and firm are stored exactly as given.
        /// </summary>
        public void GCData(ComboBox cmbPOS,ComboBox cmbGC,ComboBox cmbCust,ComboBox cmbToCust, string fromdate, string todate, string tp,string ssn,string fm)
        {
            poscode = cmbPOS.Text;
            gc = cmbGC.Text;
            custcode = cmbCust.Text;
            tocustcode = cmbToCust.Text;
            fdate = fromdate;
            tdate = todate;
            type = tp;
            session = ssn;
            firm = fm;
           
        }
        /// <summary>
        /// Runs once as the form loads. It makes three lookups (footer text, Active flag, report
        /// header), then one report query whose WHERE clause depends on type, gc and the two
        /// customer codes. It ends by handing a loaded ReportDocument to the viewer.
        /// </summary>
        private void CustomerSummaryReport_Load(object sender, EventArgs e)
        {
            try
            {
                
                // Only the first Admin row is used, and only its CPrintText column is read.
                string strSNo = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(strSNo, con);
                ds = new DataSet();
                // The table is named in Fill so that the next lines can reach it as
                // Tables["IXRORIO_INFO"].
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // A NULL column comes back as DBNull, whose ToString is "". So a null or empty
                    // CPrintText gives an empty footer, and the default text below is used only
                    // when no Admin row exists at all.
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Fixed fallback footer, used only when the Admin query returns no rows.
                    sno = "Developed by Example Systems-5550100000";
                }


                // Checks whether the custom report header is switched on for this report name, POS
                // and firm. If several rows match, only the first is read.
                string strsql = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Customer Group/Category Report' and Firm=@Firm";
                da = new SqlDataAdapter(strsql, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // For a bit column the text is "True" or "False". A NULL value gives "",
                    // which, like "False", leaves the header off.
                    active = (ds.Tables[0].Rows[0]["Active"].ToString());
                }
                else
                {
                    active = "False";
                }

                // Exact, case-sensitive comparison, so text such as "true" or "1" also leaves
                // rphead empty.
                if (active == "True")
                {
                    // First matching header row for this POS and firm. It is fetched only when the
                    // Active flag allows it.
                    string StrRH = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(StrRH, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = (ds.Tables[0].Rows[0]["Report_Header"].ToString());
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


                // Four query shapes per type. gc empty with either customer code empty gives no
                // extra filter. gc empty with both codes gives a customer range. gc set gives a
                // group filter, plus the range when both codes are present. Example: gc "",
                // custcode "C1", tocustcode "" takes the first branch, and the one-sided code is
                // ignored.
                if (type == "Group")
                {
                    // A customer range needs both ends. If only one code is filled, the report
                    // covers every customer of the POS.
                    if (string.IsNullOrEmpty(gc) && (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode)))
                    {
                        Header = "Customer Group Wise Sale from " + fdate + " to " + tdate;
                        // Inner joins drop billing rows that lack a matching item-master row,
                        // bill-print row or customer row. A billing row pairs with every
                        // bill-print row sharing its bill number, POS and customer code. Bills
                        // marked Cancelled, Refund or Finished are left out, and so are customers
                        // whose status is InActive.
                        string strsql1 = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where  APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(strsql1, con);

                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        // The date range uses BETWEEN, which includes both end values.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                        // Passed as a parameter rather than written into the SQL. It removes all
                        // bills of inactive customers, whatever their bill status.
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        da.Fill(dt);

                        // A new ReportDocument is made for each run and handed to the viewer,
                        // which keeps a reference to it through ReportSource.
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "CustomerGroupSummary.rpt");
                        // The data source is set before the parameter values. The report reads its
                        // fields from this table's columns, so renaming a column in the SELECT
                        // changes what the report receives.
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        // GC is passed even when empty, so in this branch the report receives an
                        // empty string.
                        cryRpt.SetParameterValue("GC", gc);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        // The report is shown only once this assignment runs. Because it comes
                        // last, a failure in any earlier step leaves the viewer without a report
                        // from this load.
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else if (string.IsNullOrEmpty(gc) && !string.IsNullOrEmpty(custcode) && !string.IsNullOrEmpty(tocustcode))
                    {
                        Header = "Customer Group Wise Sale from " + fdate + " to " + tdate;
                        string strsql1 = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where  APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Cust_Code between @FromCustCode and @ToCustCode and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(strsql1, con);

                        // SqlClient matches parameters by name, so the order they are added in
                        // does not need to follow their order in the SQL text.
                        da.SelectCommand.Parameters.AddWithValue("@FromCustCode", custcode);
                        da.SelectCommand.Parameters.AddWithValue("@ToCustCode", tocustcode);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // Same report file as the unfiltered branch. Only the row set differs.
                        cryRpt.Load(reportpath + "CustomerGroupSummary.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("GC", gc);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else if (!string.IsNullOrEmpty(gc))
                    {
                        // As in the outer test, one empty customer code drops the customer range
                        // completely.
                        if (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode))
                        {
                            Header = "Customer Group Wise Sale from " + fdate + " to " + tdate;
                            // In the Group report, gc is matched against Item_Group. Other item
                            // groups are removed before the report sees the rows.
                            string strsql1 = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Group=@Item_Group and APOS_Billing.POS_Code=@POS_Code  and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                            da = new SqlDataAdapter(strsql1, con);
                            // The same gc text is also passed to the report as GC below, so the
                            // report can show which group was chosen.
                            da.SelectCommand.Parameters.AddWithValue("@Item_Group", gc);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(reportpath + "CustomerGroupSummary.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("GC", gc);
                            cryRpt.SetParameterValue("FIRM", firm);
                            cryRpt.SetParameterValue("RPHEAD", rphead);
                            cryRpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryRpt;
                        }
                        else
                        {
                            // Group filter and customer range together: the narrowest Group query.
                            Header = "Customer Group Wise Sale from " + fdate + " to " + tdate;
                            // Matches the previous query plus the Cust_Code range, with both end
                            // codes included.
                            string strsql1 = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Group=@Item_Group and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Cust_Code between @FromCustCode and @ToCustCode and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                            da = new SqlDataAdapter(strsql1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Group", gc);
                            da.SelectCommand.Parameters.AddWithValue("@FromCustCode", custcode);
                            da.SelectCommand.Parameters.AddWithValue("@ToCustCode", tocustcode);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            // Every Group branch loads this same file, so only the filters differ
                            // between the four Group queries.
                            cryRpt.Load(reportpath + "CustomerGroupSummary.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("GC", gc);
                            cryRpt.SetParameterValue("FIRM", firm);
                            cryRpt.SetParameterValue("RPHEAD", rphead);
                            cryRpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryRpt;
                        }
                    }
                }
                // A separate if rather than else-if. Since type cannot equal both strings, at most
                // one of the two report blocks runs.
                if (type == "Category")
                {
                    // Same four-way choice as the Group block. Only the title text, the report
                    // file and the column that gc is matched against differ.
                    if (string.IsNullOrEmpty(gc) && (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode)))
                    {
                        // The title wording is the only sign in the header of which report type
                        // was run.
                        Header = "Customer Category Wise Sale from " + fdate + " to " + tdate;
                        // Same columns and joins as the Group queries, so both report files
                        // receive the same table shape.
                        string strsql1 = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where  APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(strsql1, con);

                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument cryRpt = new ReportDocument();
                        // The Category branches load a different report file from the same folder.
                        cryRpt.Load(reportpath + "CustomerCategorySummary.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("GC", gc);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else if (string.IsNullOrEmpty(gc) && !string.IsNullOrEmpty(custcode) && !string.IsNullOrEmpty(tocustcode))
                    {
                        // Both customer codes present and no category: adds the inclusive
                        // Cust_Code range.
                        Header = "Customer Category Wise Sale from " + fdate + " to " + tdate;
                        string strsql1 = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Cust_Code between @FromCustCode and @ToCustCode and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(strsql1, con);

                        // Parameter names match those of the Group range query, so the same filter
                        // values mean the same range in both report types.
                        da.SelectCommand.Parameters.AddWithValue("@FromCustCode", custcode);
                        da.SelectCommand.Parameters.AddWithValue("@ToCustCode", tocustcode);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "CustomerCategorySummary.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("GC", gc);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else if (!string.IsNullOrEmpty(gc))
                    {
                        // Category chosen. One empty customer code again drops the range.
                        if (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode))
                        {
                            Header = "Customer Category Wise Sale from " + fdate + " to " + tdate;
                            // Here gc is matched against Item_Category rather than Item_Group. The
                            // same chosen text filters a different column depending on type.
                            string strsql1 = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Category=@Item_Category and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                            da = new SqlDataAdapter(strsql1, con);
                            // Same value as gc, under the parameter name that the category filter
                            // uses.
                            da.SelectCommand.Parameters.AddWithValue("@Item_Category", gc);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(reportpath + "CustomerCategorySummary.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("GC", gc);
                            cryRpt.SetParameterValue("FIRM", firm);
                            cryRpt.SetParameterValue("RPHEAD", rphead);
                            cryRpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryRpt;
                        }
                        else
                        {
                            // Category filter and customer range together: the narrowest Category
                            // query.
                            Header = "Customer Category Wise Sale from " + fdate + " to " + tdate;
                            string strsql1 = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Category=@Item_Category and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Cust_Code between @FromCustCode and @ToCustCode and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                            da = new SqlDataAdapter(strsql1, con);
                            // All three filter values bind by name, alongside the POS, date,
                            // status, firm and session parameters shared with every other branch.
                            da.SelectCommand.Parameters.AddWithValue("@Item_Category", gc);
                            da.SelectCommand.Parameters.AddWithValue("@FromCustCode", custcode);
                            da.SelectCommand.Parameters.AddWithValue("@ToCustCode", tocustcode);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(reportpath + "CustomerCategorySummary.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("GC", gc);
                            cryRpt.SetParameterValue("FIRM", firm);
                            cryRpt.SetParameterValue("RPHEAD", rphead);
                            cryRpt.SetParameterValue("SNO", sno);
                            // The last branch, like the others, ends by giving the loaded report
                            // to the viewer.
                            crystalReportViewer1.ReportSource = cryRpt;
                        }
                    }
                }
            }
            catch (SqlException sqe)
            {
                // Database errors, such as a failed connection or a bad column name, show their
                // message. Load then ends, the form stays open, and the viewer has no report from
                // this load.
                MessageBox.Show(sqe.Message);
            }
            catch (Exception ex)
            {
                // Catches every other failure, for example a date string Convert.ToDateTime cannot
                // parse or a report file that fails to load from reportpath.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every exit from Load, after success or after either catch. Calling Close
                // on a SqlConnection that is already closed raises no error.
                con.Close();
            }
        }

       

        /// <summary>
        /// The form sees key presses before the viewer does because KeyPreview is set in
        /// InitializeComponent, so Escape works even while the viewer has focus.
        /// </summary>
        private void CustomerSummaryForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Only OK closes the form. Cancel, or closing the message box, leaves the report
                // open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // Closing the form runs Dispose, which also releases the viewer.
                    this.Close();
                }
            }
        }
    }
}
