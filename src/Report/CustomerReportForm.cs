/*
 * Shows one of several customer reports in a Crystal Reports viewer that fills the form. A caller
 * first stores its choices through CRFDATA or CLRDATA, which copy text and checked states out of
 * the caller's controls into fields. The Load handler then reads those fields, picks a query and a
 * report file by the report code in gettext, fills a DataTable from SQL Server and binds it to a
 * new ReportDocument with the SNO and Firm parameters, plus Header for most reports. The footer
 * text passed as SNO is read from the Admin settings row on each load. Escape asks before closing,
 * and disposal passes the viewer to ShownReport.Release.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
namespace POS.Report
{
    /// <summary>
    /// Holds the report choices as plain fields between the setter call and the Load event, so the
    /// form must be built, given its choices and then shown, in that order. Each new instance runs
    /// its queries once, on first Show, and the viewer's refresh button is hidden.
    /// </summary>
    public class CustomerReportForm : Form
    {
         /// <summary>
         /// Built in Load from the connection string that DataLAccess exposes after
         /// CreateConnection. It is never opened here, because SqlDataAdapter.Fill opens a closed
         /// connection for the fill and closes it again; the finally block in Load closes it once
         /// more in case an error struck midway.
         /// </summary>
         SqlConnection con;
        /// <summary>
        /// Shared by every branch: da and dt are replaced with new instances for each query, and ds
        /// only holds the settings table read at the start of Load.
        /// </summary>
        SqlDataAdapter da; DataTable dt; DataSet ds;
        /// <summary>
        /// Used only to obtain a connection string; Load calls CreateConnection before reading
        /// SqlCon, and that order must stay.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Folder to which every report file name is appended directly, with no separator added, so
        /// the value must end with a path separator; it is assigned at the start of Load.
        /// </summary>
        string reportpath = "";
        DataSet dsRPTPATH;
        /// <summary>
        /// sno carries the footer text passed to every report as the SNO parameter. header is
        /// rebuilt for the membership and point reports and stays empty for the CRF and CPR
        /// reports, which never receive a Header parameter.
        /// </summary>
        string sno = "",header="";
        /// <summary>
        /// Snapshots of the caller's choices: gettext is the report code that Load switches on,
        /// custsource is set only by CRFDATA, the combo texts and dates only by CLRDATA, and firm
        /// and session by both setters.
        /// </summary>
        string gettext; string custsource; string cmbctype;string cmbcustcode, cmbfcardno, cmbtcardno;string fromdate, todate;string firm,session;
        /// <summary>
        /// Copied Checked states. Load tests detail and summary with two separate ifs, and customer
        /// and card the same way, so if both of a pair are true both queries run and the later
        /// viewer assignment wins; if neither is true, the point-report branch binds nothing and
        /// the viewer stays empty.
        /// </summary>
        bool rbtndetail, rbtnsummary, rbtncustomer, rbtncard;
        /// <summary>
        /// Designer container. InitializeComponent as written adds nothing to it, so it stays null,
        /// and Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The only control on the form, docked to fill it; every reached leaf of the decision tree
        /// in Load ends by assigning its ReportSource.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Only builds the controls. No report is chosen until CRFDATA or CLRDATA has stored the
        /// caller's choices, and that must happen before the form is shown, because Load reads the
        /// fields at that point.
        /// </summary>
        public CustomerReportForm()
        {
            // Creates the viewer and attaches the Load and KeyDown handlers, so the report query
            // runs on the first Show, not during construction.
            InitializeComponent();
        }
        /// <summary>
        /// Setter for the reports that need only a report code and a source. It keeps the trimmed
        /// text of the combo rather than the control, so later edits to the combo do not change a
        /// report already shown. It leaves the CLRDATA fields at their defaults, so a code other
        /// than CRF, CPR or CMSR reaches the point-report branch with every radio flag false and
        /// binds nothing.
        /// </summary>
        public void CRFDATA(string gettxt, ComboBox cmbCustSource,string fm,string ssn)
        {
            gettext = gettxt;
            // Trimming makes a combo that shows only spaces count as empty; for the CRF report
            // that means every source is listed instead of one.
            custsource = cmbCustSource.Text.Trim();
            firm = fm;
            session = ssn;
        }
        /// <summary>
        /// Setter for the loyalty point reports. It copies each radio button's Checked state and
        /// each combo's trimmed text at call time, and keeps the from and to dates as the caller's
        /// strings, which are parsed only when a query runs. It does not set custsource, so the
        /// CMSR branch, which calls custsource.Equals, needs CRFDATA instead.
        /// </summary>
        public void CLRDATA(string gettxt, RadioButton detail, RadioButton summary, ComboBox ctype, RadioButton customer, RadioButton tcard, ComboBox custcode, ComboBox fcardno, ComboBox tcardno, string fdt, string tdt,string fm,string ssn)
        {
            gettext = gettxt;
            rbtndetail = detail.Checked;
            rbtnsummary = summary.Checked;
            // An empty member type removes the Member_Type condition from the chosen query; any
            // other text must equal APOS_Customer.Member_Type to keep a row.
            cmbctype = ctype.Text.Trim();
            rbtncustomer =customer.Checked;
            rbtncard = tcard.Checked;
            // An empty customer code selects the queries without a Cust_Code condition, so the
            // report covers every active customer with an identifier and a matching bill.
            cmbcustcode = custcode.Text.Trim();
            // The card range is applied only when both ends are non-empty; with either end blank,
            // Load uses the queries that have no card condition.
            cmbfcardno = fcardno.Text.Trim();
            cmbtcardno = tcardno.Text.Trim();
            // Kept as text. Load parses both with Convert.ToDateTime under the current culture,
            // and text that does not parse throws FormatException, which the general catch in Load
            // shows in a message box.
            fromdate = fdt;
            todate = tdt;
            firm = fm;
            session = ssn;
        }
        /// <summary>
        /// Runs once when the form is first shown and does all the work. It reads the footer text,
        /// then walks a fixed decision tree on gettext and on the radio flags and combo texts,
        /// fills dt for each leaf it reaches and binds a new ReportDocument to the viewer. Any
        /// failure inside the try, SQL or otherwise, ends in a message box and leaves the form open
        /// with whatever was bound before the failure, if anything.
        /// </summary>
        private void CustomerReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before the next line, which reads SqlCon from the same object.
                dlac.CreateConnection();
                // A separate SqlConnection object is built from that string, so closing it in the
                // finally block acts on this object only, not on the one held by DataLAccess.
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                // Reads the settings for the Admin level. The query has no ORDER BY, so when
                // several rows match, the first row is whichever the server returns first.
                string qry_staff = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qry_staff, con);
                ds = new DataSet();
                // The table is named in the DataSet so the following lines can look it up by that
                // name.
                da.Fill(ds, "IXRORIO_INFO");
                // With no Admin row, the footer falls back to the fixed text below; with a row,
                // only its CPrintText column is used.
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // A DBNull or empty CPrintText becomes an empty string, because
                    // DBNull.ToString() returns empty. The footer then prints blank rather than
                    // falling back to the fixed text.
                    sno = String.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno ="Developed by Sample Systems-0000000000";
                }
                // Each report file name is appended to this folder. A missing file makes
                // ReportDocument.Load throw, and the general catch shows the message.
                reportpath = @"C:\ZENTETRA\";
                // Report codes are compared exactly and case-sensitively. CRF, CPR and CMSR each
                // have a branch; any other value, including a different casing of these three,
                // reaches the point-report branch at the bottom.
                if (gettext.Equals("CRF"))
                {
                    string qry = "";
                    // An empty source lists customers of every source; otherwise only rows whose
                    // Cust_Source equals the trimmed combo text are kept.
                    if (String.IsNullOrEmpty(custsource))
                    {
                        // Keeps customers whose status is not InActive and who have a non-blank
                        // name or mobile number; NULLIF turns an empty string into NULL, so both
                        // NULL and empty values fail the test. A NULL Cust_Status also drops the
                        // row, because a comparison with NULL is never true.
                        qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Source,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_EmailId,APOS_Customer.Value,APOS_Customer.Point from APOS_Customer where APOS_Customer.Cust_Status<>@Cust_Status and(NULLIF(Cust_Name, '') IS NOT NULL or NULLIF(Cust_MobileNo, '') IS NOT NULL)";
                    }
                    else
                    {
                        qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Source,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_EmailId,APOS_Customer.Value,APOS_Customer.Point from APOS_Customer where APOS_Customer.Cust_Source=@Cust_Source and APOS_Customer.Cust_Status<>@Cust_Status and(NULLIF(Cust_Name, '') IS NOT NULL or NULLIF(Cust_MobileNo, '') IS NOT NULL)";
                    }
                    da = new SqlDataAdapter(qry, con);
                    // Added in both cases. The all-sources query text has no @Cust_Source
                    // placeholder, and the extra value does not change its result.
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Source", custsource);
                    // InActive is the one customer status excluded. It is sent as a parameter, as
                    // Cancelled is in the bill queries, rather than written into the SQL text.
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument crystalrpt = new ReportDocument();
                    // The info report receives only SNO and Firm, with no Header. Parameter names
                    // passed to SetParameterValue must match parameter fields defined in the
                    // loaded file.
                    crystalrpt.Load(reportpath + "CustomerInfoReport.rpt");
                    crystalrpt.SetDataSource(dt);
                    crystalrpt.SetParameterValue("SNO", sno);
                    crystalrpt.SetParameterValue("Firm", firm);
                    // Assigning ReportSource is what displays the report. The ReportDocument lives
                    // only in this local variable and the viewer.
                    crystalReportViewer1.ReportSource = crystalrpt;
                }
                else if (gettext.Equals("CPR"))
                {
                    // Joins each customer that has an identifier to its bills. The LEFT JOIN would
                    // keep customers without bills, but the WHERE test on
                    // APOS_BillPrint.Bill_Status sees NULL for them and fails. The result
                    // therefore holds one row per non-cancelled bill of a customer who is not
                    // InActive. The bill's points are aliased BPoint so they do not clash with the
                    // customer's Point column. No date or firm filter applies here.
                    string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status  and APOS_BillPrint.Bill_Status<>@Bill_Status";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument crystalrpt = new ReportDocument();
                    // Like the info report, this one gets no Header parameter; the report file
                    // reads dt's columns by name, so aliases such as BPoint must match its fields.
                    crystalrpt.Load(reportpath + "CustomerPointReport.rpt");
                    crystalrpt.SetDataSource(dt);
                    crystalrpt.SetParameterValue("SNO", sno);
                    crystalrpt.SetParameterValue("Firm", firm);
                    crystalReportViewer1.ReportSource = crystalrpt;
                }
                else if (gettext.Equals("CMSR"))
                {
                    // Header is derived from the selection; for example, a source of Active gives
                    // "Active Membership Customer". custsource must have been set through CRFDATA,
                    // since the next line calls Equals on it and a null value would throw into the
                    // general catch.
                    header = custsource + " Membership Customer";
                    // Three cases. All lists every member; Active lists members whose loyalty
                    // effective date lies after today; any other value, not just one particular
                    // word, lists those whose date is today or earlier.
                    if (custsource.Equals("All"))
                    {
                        // Members are rows with a non-blank identifier, Member_Status 'Y' and a
                        // status other than InActive. The All case adds no date condition and uses
                        // its own report file.
                        string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_Customer.Cust_LoyalityEffDate,APOS_Customer.Member_Type,APOS_Customer.Member_Status from APOS_Customer where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Member_Status='Y' and APOS_Customer.Cust_Status<>@Cust_Status";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalrpt = new ReportDocument();
                        crystalrpt.Load(reportpath + "CustomerMembershipReport.rpt");
                        crystalrpt.SetDataSource(dt);
                        crystalrpt.SetParameterValue("SNO", sno);
                        // The membership reports are the first to receive Header, built from the
                        // source text above.
                        crystalrpt.SetParameterValue("Header", header);
                        crystalrpt.SetParameterValue("Firm", firm);
                        crystalReportViewer1.ReportSource = crystalrpt;
                    }
                    else if (custsource.Equals("Active"))
                    {
                        string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_Customer.Cust_LoyalityEffDate,APOS_Customer.Member_Type,APOS_Customer.Member_Status from APOS_Customer where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Member_Status='Y' and APOS_Customer.Cust_LoyalityEffDate>@MembershipDate and APOS_Customer.Cust_Status<>@Cust_Status";
                        da = new SqlDataAdapter(qry, con);
                        // The round trip through a dd/MM/yyyy string, parsed back with the current
                        // culture, drops the time of day, so the bound is today's midnight.
                        // Example: run at 15:30, a member whose effective date is today at 00:00
                        // is not greater than the bound, so that member is left out of Active and
                        // counted by the else case.
                        da.SelectCommand.Parameters.AddWithValue("@MembershipDate", Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")));
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalrpt = new ReportDocument();
                        // Active and the else case share this report file and differ only in their
                        // date condition.
                        crystalrpt.Load(reportpath + "CustomerMembershipSourceReport.rpt");
                        crystalrpt.SetDataSource(dt);
                        crystalrpt.SetParameterValue("SNO", sno);
                        crystalrpt.SetParameterValue("Header", header);
                        crystalrpt.SetParameterValue("Firm", firm);
                        crystalReportViewer1.ReportSource = crystalrpt;
                    }
                    else
                    {
                        // Mirrors the Active query with <= instead of >, so the two cases split
                        // between them all members whose effective date is not NULL. A NULL
                        // Cust_LoyalityEffDate fails both comparisons and appears only under All.
                        string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_Customer.Cust_LoyalityEffDate,APOS_Customer.Member_Type,APOS_Customer.Member_Status from APOS_Customer where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Member_Status='Y' and APOS_Customer.Cust_LoyalityEffDate<=@MembershipDate and APOS_Customer.Cust_Status<>@Cust_Status";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@MembershipDate", Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")));
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalrpt = new ReportDocument();
                        crystalrpt.Load(reportpath + "CustomerMembershipSourceReport.rpt");
                        crystalrpt.SetDataSource(dt);
                        crystalrpt.SetParameterValue("SNO", sno);
                        crystalrpt.SetParameterValue("Header", header);
                        crystalrpt.SetParameterValue("Firm", firm);
                        crystalReportViewer1.ReportSource = crystalrpt;
                    }
                }
                else
                {
                    // Point-report branch, reached for any code other than the three above. The
                    // header repeats the date strings exactly as the caller passed them, before
                    // any parsing; with from A and to B it reads "Customer Loyalty Point
                    // Received/Redeem From A To B".
                    header = "Customer Loyalty Point Received/Redeem From " + fromdate + " To " + todate;
                    // Detail and summary use the same query texts and differ only in the report
                    // files. The two ifs are independent, so with both flags true both would run
                    // and the summary report would be the one left bound.
                    if (rbtndetail)
                    {
                        // The customer and card filters are also independent ifs; with both true,
                        // the card query runs second and its report replaces the customer one.
                        if (rbtncustomer)
                        {
                            // Four variants follow from two choices, customer code empty or set
                            // and member type empty or set; each set value adds one equality
                            // condition to the common query.
                            if (String.IsNullOrEmpty(cmbcustcode))
                            {
                                if (String.IsNullOrEmpty(cmbctype))
                                {
                                    // Common form of every point query: bills joined to customers
                                    // with an identifier, excluding InActive customers and
                                    // Cancelled bills, limited to bills dated within the range,
                                    // inclusive at both ends, and belonging to the given firm.
                                    // Because the WHERE clause tests bill columns, customers
                                    // without a matching bill produce no row.
                                    string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and  APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(qry, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    // Parsed here, once per query. An unparsable date throws
                                    // before Fill, so the point query never runs, and the general
                                    // catch shows the message.
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    // Unlike the info and membership reports, the point reports
                                    // use firm both as a filter on APOS_BillPrint.Firm and as a
                                    // report parameter.
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    ReportDocument crystalrpt = new ReportDocument();
                                    // All four customer-filter variants of the detailed report
                                    // bind this same file.
                                    crystalrpt.Load(reportpath + "CustomerPointDetailedReport.rpt");
                                    crystalrpt.SetDataSource(dt);
                                    crystalrpt.SetParameterValue("SNO", sno);
                                    crystalrpt.SetParameterValue("Header", header);
                                    crystalrpt.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = crystalrpt;
                                }
                                else
                                {
                                    // Same as the unfiltered query plus the Member_Type equality,
                                    // so only bills of customers of that member type remain.
                                    string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and  APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(qry, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    ReportDocument crystalrpt = new ReportDocument();
                                    crystalrpt.Load(reportpath + "CustomerPointDetailedReport.rpt");
                                    crystalrpt.SetDataSource(dt);
                                    crystalrpt.SetParameterValue("SNO", sno);
                                    crystalrpt.SetParameterValue("Header", header);
                                    crystalrpt.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = crystalrpt;
                                }
                            }
                            else if (String.IsNullOrEmpty(cmbctype))
                            {
                                string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and  APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Code=@Cust_Code and APOS_BillPrint.Firm=@Firm";
                                da = new SqlDataAdapter(qry, con);
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // Matched by equality against APOS_Customer.Cust_Code, so the
                                // trimmed combo text must equal the stored code.
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbcustcode);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument crystalrpt = new ReportDocument();
                                crystalrpt.Load(reportpath + "CustomerPointDetailedReport.rpt");
                                crystalrpt.SetDataSource(dt);
                                crystalrpt.SetParameterValue("SNO", sno);
                                crystalrpt.SetParameterValue("Header", header);
                                crystalrpt.SetParameterValue("Firm", firm);
                                crystalReportViewer1.ReportSource = crystalrpt;
                            }
                            else
                            {
                                string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and  APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Code=@Cust_Code and APOS_BillPrint.Firm=@Firm";
                                da = new SqlDataAdapter(qry, con);
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbcustcode);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument crystalrpt = new ReportDocument();
                                crystalrpt.Load(reportpath + "CustomerPointDetailedReport.rpt");
                                crystalrpt.SetDataSource(dt);
                                crystalrpt.SetParameterValue("SNO", sno);
                                crystalrpt.SetParameterValue("Header", header);
                                crystalrpt.SetParameterValue("Firm", firm);
                                crystalReportViewer1.ReportSource = crystalrpt;
                            }
                        }
                        // Card filter. The range is used only if both the from and to card numbers
                        // are set; one blank end drops the range altogether rather than leaving it
                        // open at that end.
                        if (rbtncard)
                        {
                            // For example, from set and to blank runs the same query as both
                            // blank, covering every customer with an identifier.
                            if (String.IsNullOrEmpty(cmbfcardno) || String.IsNullOrEmpty(cmbtcardno))
                            {
                                if (String.IsNullOrEmpty(cmbctype))
                                {
                                    string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(qry, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    ReportDocument crystalrpt = new ReportDocument();
                                    // The card-filtered detail uses its own report file, separate
                                    // from the customer-filtered one.
                                    crystalrpt.Load(reportpath + "CustomerCardPointDetailedReport.rpt");
                                    crystalrpt.SetDataSource(dt);
                                    crystalrpt.SetParameterValue("SNO", sno);
                                    crystalrpt.SetParameterValue("Header", header);
                                    crystalrpt.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = crystalrpt;
                                }
                                else
                                {
                                    string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(qry, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    ReportDocument crystalrpt = new ReportDocument();
                                    crystalrpt.Load(reportpath + "CustomerCardPointDetailedReport.rpt");
                                    crystalrpt.SetDataSource(dt);
                                    crystalrpt.SetParameterValue("SNO", sno);
                                    crystalrpt.SetParameterValue("Header", header);
                                    crystalrpt.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = crystalrpt;
                                }
                            }
                            else if (String.IsNullOrEmpty(cmbctype))
                            {
                                // Adds Cust_Identifier BETWEEN the two card numbers, inclusive at
                                // both ends; if from is greater than to, BETWEEN matches nothing
                                // and the report is empty.
                                string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Identifier between @FromCardNo and @ToCardNo and APOS_BillPrint.Firm=@Firm";
                                da = new SqlDataAdapter(qry, con);
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // Passed as the trimmed combo strings; AddWithValue types both
                                // parameters from those string values.
                                da.SelectCommand.Parameters.AddWithValue("@FromCardNo", cmbfcardno);
                                da.SelectCommand.Parameters.AddWithValue("@ToCardNo", cmbtcardno);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument crystalrpt = new ReportDocument();
                                crystalrpt.Load(reportpath + "CustomerCardPointDetailedReport.rpt");
                                crystalrpt.SetDataSource(dt);
                                crystalrpt.SetParameterValue("SNO", sno);
                                crystalrpt.SetParameterValue("Header", header);
                                crystalrpt.SetParameterValue("Firm", firm);
                                crystalReportViewer1.ReportSource = crystalrpt;
                            }
                            else
                            {
                                string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Identifier between @FromCardNo and @ToCardNo and APOS_BillPrint.Firm=@Firm";
                                da = new SqlDataAdapter(qry, con);
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                da.SelectCommand.Parameters.AddWithValue("@FromCardNo", cmbfcardno);
                                da.SelectCommand.Parameters.AddWithValue("@ToCardNo", cmbtcardno);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument crystalrpt = new ReportDocument();
                                crystalrpt.Load(reportpath + "CustomerCardPointDetailedReport.rpt");
                                crystalrpt.SetDataSource(dt);
                                crystalrpt.SetParameterValue("SNO", sno);
                                crystalrpt.SetParameterValue("Header", header);
                                crystalrpt.SetParameterValue("Firm", firm);
                                crystalReportViewer1.ReportSource = crystalrpt;
                            }
                        }
                    }
                    // Summary block, built the same way as the detail block above and using the
                    // same eight query texts; only the customer and card report files differ.
                    if (rbtnsummary)
                    {
                        if (rbtncustomer)
                        {
                            if (String.IsNullOrEmpty(cmbcustcode))
                            {
                                if (String.IsNullOrEmpty(cmbctype))
                                {
                                    string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and  APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(qry, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    ReportDocument crystalrpt = new ReportDocument();
                                    // The summary file receives the same one-row-per-bill table as
                                    // the detailed report.
                                    crystalrpt.Load(reportpath + "CustomerPointSummaryReport.rpt");
                                    crystalrpt.SetDataSource(dt);
                                    crystalrpt.SetParameterValue("SNO", sno);
                                    crystalrpt.SetParameterValue("Header", header);
                                    crystalrpt.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = crystalrpt;
                                }
                                else
                                {
                                    string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and  APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(qry, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    ReportDocument crystalrpt = new ReportDocument();
                                    crystalrpt.Load(reportpath + "CustomerPointSummaryReport.rpt");
                                    crystalrpt.SetDataSource(dt);
                                    crystalrpt.SetParameterValue("SNO", sno);
                                    crystalrpt.SetParameterValue("Header", header);
                                    crystalrpt.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = crystalrpt;
                                }
                            }
                            else if (String.IsNullOrEmpty(cmbctype))
                            {
                                // Same text as the detailed single-customer query, applying the
                                // customer code and no member type.
                                string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Code=@Cust_Code and APOS_BillPrint.Firm=@Firm";
                                da = new SqlDataAdapter(qry, con);
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbcustcode);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument crystalrpt = new ReportDocument();
                                crystalrpt.Load(reportpath + "CustomerPointSummaryReport.rpt");
                                crystalrpt.SetDataSource(dt);
                                crystalrpt.SetParameterValue("SNO", sno);
                                crystalrpt.SetParameterValue("Header", header);
                                crystalrpt.SetParameterValue("Firm", firm);
                                crystalReportViewer1.ReportSource = crystalrpt;
                            }
                            else
                            {
                                string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Code=@Cust_Code and APOS_BillPrint.Firm=@Firm";
                                da = new SqlDataAdapter(qry, con);
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbcustcode);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument crystalrpt = new ReportDocument();
                                crystalrpt.Load(reportpath + "CustomerPointSummaryReport.rpt");
                                crystalrpt.SetDataSource(dt);
                                crystalrpt.SetParameterValue("SNO", sno);
                                crystalrpt.SetParameterValue("Header", header);
                                crystalrpt.SetParameterValue("Firm", firm);
                                crystalReportViewer1.ReportSource = crystalrpt;
                            }
                        }
                        // Card summary, under the same range rule: both ends must be set for the
                        // range to apply.
                        if (rbtncard)
                        {
                            if (String.IsNullOrEmpty(cmbfcardno) || String.IsNullOrEmpty(cmbtcardno))
                            {
                                if (String.IsNullOrEmpty(cmbctype))
                                {
                                    string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(qry, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    ReportDocument crystalrpt = new ReportDocument();
                                    crystalrpt.Load(reportpath + "CustomerCardPointSummaryReport.rpt");
                                    crystalrpt.SetDataSource(dt);
                                    crystalrpt.SetParameterValue("SNO", sno);
                                    crystalrpt.SetParameterValue("Header", header);
                                    crystalrpt.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = crystalrpt;
                                }
                                else
                                {
                                    string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(qry, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    ReportDocument crystalrpt = new ReportDocument();
                                    crystalrpt.Load(reportpath + "CustomerCardPointSummaryReport.rpt");
                                    crystalrpt.SetDataSource(dt);
                                    crystalrpt.SetParameterValue("SNO", sno);
                                    crystalrpt.SetParameterValue("Header", header);
                                    crystalrpt.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = crystalrpt;
                                }
                            }
                            else if (String.IsNullOrEmpty(cmbctype))
                            {
                                string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Identifier between @FromCardNo and @ToCardNo and APOS_BillPrint.Firm=@Firm";
                                da = new SqlDataAdapter(qry, con);
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                da.SelectCommand.Parameters.AddWithValue("@FromCardNo", cmbfcardno);
                                da.SelectCommand.Parameters.AddWithValue("@ToCardNo", cmbtcardno);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument crystalrpt = new ReportDocument();
                                // Card summary file. When both the customer and card flags are
                                // set, it is bound after the customer summary and is the one left
                                // showing.
                                crystalrpt.Load(reportpath + "CustomerCardPointSummaryReport.rpt");
                                crystalrpt.SetDataSource(dt);
                                crystalrpt.SetParameterValue("SNO", sno);
                                crystalrpt.SetParameterValue("Header", header);
                                crystalrpt.SetParameterValue("Firm", firm);
                                crystalReportViewer1.ReportSource = crystalrpt;
                            }
                            else
                            {
                                string qry = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Identifier between @FromCardNo and @ToCardNo and APOS_BillPrint.Firm=@Firm";
                                da = new SqlDataAdapter(qry, con);
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                da.SelectCommand.Parameters.AddWithValue("@FromCardNo", cmbfcardno);
                                da.SelectCommand.Parameters.AddWithValue("@ToCardNo", cmbtcardno);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument crystalrpt = new ReportDocument();
                                crystalrpt.Load(reportpath + "CustomerCardPointSummaryReport.rpt");
                                crystalrpt.SetDataSource(dt);
                                crystalrpt.SetParameterValue("SNO", sno);
                                crystalrpt.SetParameterValue("Header", header);
                                crystalrpt.SetParameterValue("Firm", firm);
                                crystalReportViewer1.ReportSource = crystalrpt;
                            }
                        }
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // Listed before the general catch, as C# requires of the more specific type. Both
                // handlers only show the message, so a failed query leaves the form open without a
                // new report.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // con stays null if CreateConnection or the connection constructor threw, so it is
                // checked before Close; closing a connection that is already closed has no effect.
                if (con != null)
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Receives Escape even when the viewer has focus, because InitializeComponent sets
        /// KeyPreview; other keys are ignored here.
        /// </summary>
        private void CustomerReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // OK closes the form; Cancel, or dismissing the box, leaves it open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Disposes the designer components when there are any, then, on an explicit dispose,
        /// passes the viewer to ShownReport.Release before the base Form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Runs only when disposing is true, that is on Dispose() rather than from a
                // finalizer, where other managed objects may already have been collected.
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a single viewer docked to fill a maximised fixed dialog, with its close
        /// button, refresh button, logo and tool panel hidden. KeyPreview is turned on, and the
        /// Load and KeyDown handlers are attached here, which is what runs the report query on
        /// first Show.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerReportForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(430, 377);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CustomerReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(430, 377);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CustomerReportForm";
            this.Text = "CUSTOMER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerReportForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
