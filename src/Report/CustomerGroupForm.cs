/*
 * Shows a customer sales report for one POS code, firm and session over a date range, arranged
 * either by item group or by item category. A caller first copies its selections into the public
 * fields through GCData and then shows the form. The Load handler reads those fields and looks up
 * a footer text and an optional report header. It then picks one of four parameterised queries for
 * the chosen report type, fills a DataTable and binds it to a Crystal Reports document loaded from
 * a fixed folder. Every query uses the one connection built in the constructor, which Load closes
 * when it ends, and Escape closes the form after a confirmation.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class CustomerGroupForm : Form
    {
        /// <summary>
        /// Built from the helper's connection string rather than sharing the helper's connection
        /// object. The adapters below open and close it around each Fill when it is closed, and
        /// Load closes it in its finally block.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reused for every query in Load; each step replaces it with a new adapter for its own SQL
        /// text.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Holds the rows of whichever report query ran and becomes the data source of the report
        /// document.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Scratch set for the lookup queries; it is recreated before each lookup, so table index 0
        /// always belongs to the current query.
        /// </summary>
        DataSet ds;
        DataSet dsRPTPATH;
        /// <summary>
        /// Created with the form; the constructor calls CreateConnection on it only to read the
        /// resulting connection string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Folder the .rpt layouts are loaded from. File names are appended by plain string
        /// concatenation, so the trailing backslash is needed, e.g. reportpath plus
        /// CustomerGroupReport.rpt gives a full path inside this folder.
        /// </summary>
        public string reportpath = @"C:\ZENTETRA\";
        /// <summary>
        /// poscode through firm are inputs set by GCData. Header, active, rphead and sno are
        /// computed in Load and passed to the report as parameters. Load reads the inputs as they
        /// stand, so they must be set before the form is shown.
        /// </summary>
        public string poscode, gc, custcode, tocustcode, fdate, tdate, type, Header, session, firm, active, rphead, sno;
        /// <summary>
        /// Creates the helper's connection first so its connection string can seed this form's own
        /// SqlConnection; no query runs until the form loads.
        /// </summary>
        public CustomerGroupForm()
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // The report shown in the viewer is closed and disposed when the form closes.
            this.FormClosed += (s, ev) => ShownReport.Release(crystalReportViewer1);
        }

        /// <summary>
        /// Copies the current Text of the four combo boxes and the other arguments into fields,
        /// with no checks. An empty box becomes an empty string and later selects a broader query
        /// in Load. It must run before the form loads, since Load reads only these fields, and only
        /// a tp of Group or Category produces a report.
        /// </summary>
        public void GCData(ComboBox cmbPOS, ComboBox cmbGC, ComboBox cmbCust, ComboBox cmbToCust, string fromdate, string todate, string tp,string ssn,string fm)
        {
            poscode = cmbPOS.Text;
            gc = cmbGC.Text;
            // The From and To customer codes act as a range only when both are filled; with either
            // one empty, Load ignores both.
            custcode = cmbCust.Text;
            tocustcode = cmbToCust.Text;
            fdate = fromdate;
            tdate = todate;
            type = tp;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Runs when the form is first shown. The footer text sno and the header text rphead are
        /// worked out first, because every report built afterwards receives both as parameters. Any
        /// SQL, conversion or report-loading failure is shown in a message box and leaves the
        /// viewer without a report.
        /// </summary>
        private void CustomerGroupForm_Load(object sender, EventArgs e)
        {
            try
            {
                #region COMPANY SET UP DETAILS
                // Only the first returned row with User_Level Admin is used; if several exist,
                // which one comes first is left to the database.
                string cms = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(cms, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A NULL column reads as DBNull, whose ToString is empty, so sno is an empty
                    // string both for NULL and for blank text.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Fallback footer used only when no Admin row exists at all; an Admin row with
                    // empty text yields an empty footer instead.
                    sno = "Developed by Example Vendor-0000000000";
                }
                #endregion COMPANY SET UP DETAILS

                #region ALLOW PRINT REPORT HEADER
                // Reads a switch stored per POS code and firm for this report; it decides whether
                // the printed report gets a header line.
                string arpr = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Customer Group/Category Report' and Firm=@Firm";
                da = new SqlDataAdapter(arpr, con);
                // A null poscode becomes an empty string, so the parameter always carries a value.
                // An empty POS code then matches no row, and active ends up False.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The value is kept as text; only the exact, case-sensitive string True
                    // enables the header lookup below.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                if (active == "True")
                {
                    // Only the first header row for this POS code and firm is used. When none is
                    // found, the header stays blank.
                    string ded = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(ded, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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
                    // With the switch off or missing, RPHEAD is still passed to every report, just
                    // as an empty string.
                    rphead = "";
                }
                #endregion

                #region GROUP WISE

                // Two tests choose one of four queries: whether gc is empty, and whether both
                // customer codes are filled. The if blocks cover disjoint cases, so exactly one
                // query runs. Example: gc empty, From code filled and To code empty gives the
                // first query, covering all customers.
                if (type == "Group")
                {
                    // fdate and tdate enter the title exactly as the caller formatted them. A null
                    // fdate throws here, and the catch below reports it.
                    Header = "Customer Group Wise Sale from " + fdate.ToString() + " to " + tdate.ToString() + "";

                    if (string.IsNullOrEmpty(gc))
                    {
                        // No group and no complete customer range: bills of every customer not
                        // marked InActive, for this POS code, firm, session and date span.
                        if (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode))
                        {
                            // Joins each billing line to its item (by item code and POS code), its
                            // printed bill (by bill number, POS code and customer) and its
                            // customer. Because these are inner joins, a line missing any of those
                            // rows is left out. Cancelled, Refund and Finished bills are excluded,
                            // and BETWEEN includes both end dates.
                            string q = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Description, APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate," +
                                       "APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier," +
                                       " APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master " +
                                       "on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                                       "INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code " +
                                       "INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and " +
                                       "APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' " +
                                       "and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";

                            da = new SqlDataAdapter(q, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            // The date strings are parsed with the current culture. Text that does
                            // not parse throws a FormatException, which the general catch shows.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            // Fill opens the closed connection itself and closes it afterwards, so
                            // no explicit Open is needed.
                            da.Fill(dt);
                            // A new document is built for each run. Once it becomes the viewer's
                            // source, the handler registered in the constructor releases it when
                            // the form closes.
                            ReportDocument cry = new ReportDocument();
                            // Load throws if the layout file is not found under reportpath, and
                            // the catch turns that into a message box.
                            cry.Load(reportpath + "CustomerGroupReport.rpt");
                            cry.SetDataSource(dt);
                            // Parameter names must match those defined in the .rpt layout. GC is
                            // passed even when it is empty.
                            cry.SetParameterValue("Header", Header);
                            cry.SetParameterValue("GC", gc);
                            cry.SetParameterValue("FIRM", firm);
                            cry.SetParameterValue("RPHEAD", rphead);
                            cry.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cry;
                        }
                    }

                    if (string.IsNullOrEmpty(gc))
                    {
                        // No group, but both customer codes are given: the same query narrowed to
                        // Cust_Code between the two codes, with both ends included.
                        if (!string.IsNullOrEmpty(custcode) && !string.IsNullOrEmpty(tocustcode))
                        {
                            string w = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Description, APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate," +
                                       "APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier," +
                                       " APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master " +
                                       "on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                                       "INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code " +
                                       "INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Cust_Code between @FromCustCode and @ToCustCode " +
                                       "and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' " +
                                       "and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";

                            da = new SqlDataAdapter(w, con);
                            // These parameters are added in a different order from their place in
                            // the SQL text; SqlClient binds them by name, so the order does not
                            // matter.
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
                            ReportDocument cry = new ReportDocument();
                            cry.Load(reportpath + "CustomerGroupReport.rpt");
                            cry.SetDataSource(dt);
                            cry.SetParameterValue("Header", Header);
                            cry.SetParameterValue("GC", gc);
                            cry.SetParameterValue("FIRM", firm);
                            cry.SetParameterValue("RPHEAD", rphead);
                            cry.SetParameterValue("SNO", sno);
                            // Assigning ReportSource is the last step, so the viewer gets a report
                            // only after the data and every parameter are in place.
                            crystalReportViewer1.ReportSource = cry;
                        }
                    }

                    // A group is chosen, so the item master's Item_Group must equal gc. The else
                    // branch also adds the customer range when both codes are filled.
                    if (!string.IsNullOrEmpty(gc))
                    {
                        if (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode))
                        {
                            string eq = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Description, APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate," +
                                       "APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier," +
                                       " APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master " +
                                       "on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                                       "INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code " +
                                       "INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Group=@Item_Group and APOS_Billing.POS_Code=@POS_Code and " +
                                       "APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' " +
                                       "and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";

                            da = new SqlDataAdapter(eq, con);
                            // gc is bound as the group filter here, and it is also passed to the
                            // layout as the GC parameter.
                            da.SelectCommand.Parameters.AddWithValue("@Item_Group", gc);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cry = new ReportDocument();
                            cry.Load(reportpath + "CustomerGroupReport.rpt");
                            cry.SetDataSource(dt);
                            cry.SetParameterValue("Header", Header);
                            cry.SetParameterValue("GC", gc);
                            cry.SetParameterValue("FIRM", firm);
                            cry.SetParameterValue("RPHEAD", rphead);
                            cry.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cry;
                        }
                        else
                        {
                            // Group plus a full customer range is the narrowest of the four group
                            // queries.
                            string r = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Description, APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate," +
                                       "APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier," +
                                       " APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master " +
                                       "on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                                       "INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code " +
                                       "INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Group=@Item_Group and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Cust_Code between @FromCustCode and @ToCustCode " +
                                       "and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' " +
                                       "and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";

                            da = new SqlDataAdapter(r, con);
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
                            ReportDocument cry = new ReportDocument();
                            cry.Load(reportpath + "CustomerGroupReport.rpt");
                            cry.SetDataSource(dt);
                            cry.SetParameterValue("Header", Header);
                            cry.SetParameterValue("GC", gc);
                            cry.SetParameterValue("FIRM", firm);
                            cry.SetParameterValue("RPHEAD", rphead);
                            cry.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cry;
                        }
                    }
                }
                #endregion GROUP WISE

                #region CATEGORY WISE

                // Mirrors the group branch with the same four cases, but gc is matched against
                // Item_Category and the rows go to CustomerCategoryReport.rpt. If type is neither
                // Group nor Category, no query runs and the viewer stays empty.
                if (type == "Category")
                {
                    // Built like the group title, with the caller's date strings inserted
                    // unchanged.
                    Header = "Customer Category Wise Sale  from " + fdate.ToString() + " to " + tdate.ToString() + "";

                    if (string.IsNullOrEmpty(gc))
                    {
                        // No category and no complete customer range: all bills in the period for
                        // customers not marked InActive.
                        if (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode))
                        {
                            // Selects the same columns as the group queries, so both layouts
                            // receive a table of the same shape.
                            string t = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Description, APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate," +
                                       "APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier," +
                                       " APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master " +
                                       "on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                                       "INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code " +
                                       "INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and " +
                                       "APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' " +
                                       "and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";

                            da = new SqlDataAdapter(t, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cry = new ReportDocument();
                            // Category reports differ from group reports only in their filter
                            // column and this layout file.
                            cry.Load(reportpath + "CustomerCategoryReport.rpt");
                            cry.SetDataSource(dt);
                            cry.SetParameterValue("Header", Header);
                            cry.SetParameterValue("GC", gc);
                            cry.SetParameterValue("FIRM", firm);
                            cry.SetParameterValue("RPHEAD", rphead);
                            cry.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cry;
                        }
                    }

                    if (string.IsNullOrEmpty(gc))
                    {
                        // Both customer codes are filled, so only customers whose Cust_Code falls
                        // between them, inclusive, are reported.
                        if (!string.IsNullOrEmpty(custcode) && !string.IsNullOrEmpty(tocustcode))
                        {
                            string y = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Description, APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate," +
                                       "APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier," +
                                       " APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master " +
                                       "on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                                       "INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code " +
                                       "INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Cust_Code between @FromCustCode and @ToCustCode " +
                                       "and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' " +
                                       "and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";

                            da = new SqlDataAdapter(y, con);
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
                            ReportDocument cry = new ReportDocument();
                            cry.Load(reportpath + "CustomerCategoryReport.rpt");
                            cry.SetDataSource(dt);
                            cry.SetParameterValue("Header", Header);
                            cry.SetParameterValue("GC", gc);
                            cry.SetParameterValue("FIRM", firm);
                            cry.SetParameterValue("RPHEAD", rphead);
                            cry.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cry;
                        }
                    }

                    // A category is chosen; the inner test decides whether the customer range is
                    // applied as well.
                    if (!string.IsNullOrEmpty(gc))
                    {
                        if (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode))
                        {
                            string u = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Description, APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate," +
                                       "APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier," +
                                       " APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master " +
                                       "on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                                       "INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code " +
                                       "INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Category=@Item_Category and APOS_Billing.POS_Code=@POS_Code and " +
                                       "APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' " +
                                       "and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";

                            da = new SqlDataAdapter(u, con);
                            // Here gc holds a category, so it binds to @Item_Category rather than
                            // @Item_Group.
                            da.SelectCommand.Parameters.AddWithValue("@Item_Category", gc);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cry = new ReportDocument();
                            cry.Load(reportpath + "CustomerCategoryReport.rpt");
                            cry.SetDataSource(dt);
                            cry.SetParameterValue("Header", Header);
                            cry.SetParameterValue("GC", gc);
                            cry.SetParameterValue("FIRM", firm);
                            cry.SetParameterValue("RPHEAD", rphead);
                            cry.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cry;
                        }
                        else
                        {
                            // Category plus a full customer range applies every available filter
                            // at once.
                            string i = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Description, APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate," +
                                       "APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier," +
                                       " APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master " +
                                       "on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                                       "INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code " +
                                       "INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Category=@Item_Category and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Cust_Code between @FromCustCode and @ToCustCode " +
                                       "and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' " +
                                       "and APOS_Billing.Bill_Status<>'Finished' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";

                            da = new SqlDataAdapter(i, con);
                            // The category filter and both range ends are bound by name, like the
                            // other parameters.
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
                            ReportDocument cry = new ReportDocument();
                            cry.Load(reportpath + "CustomerCategoryReport.rpt");
                            cry.SetDataSource(dt);
                            cry.SetParameterValue("Header", Header);
                            cry.SetParameterValue("GC", gc);
                            cry.SetParameterValue("FIRM", firm);
                            cry.SetParameterValue("RPHEAD", rphead);
                            cry.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cry;
                        }
                    }
                }
                #endregion CATEGORY WISE
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Covers date parsing, a missing layout file, null inputs and report parameter
                // errors. Since the viewer is assigned only at the end of a branch, a failure
                // leaves it showing no report.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the shared connection whether or not a step failed; Close on a connection
                // that is already closed does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even while the report
        /// viewer has the focus.
        /// </summary>
        private void CustomerGroupForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Only OK closes the form; Cancel, or dismissing the box, leaves it open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    // Closing raises FormClosed, where the handler added in the constructor
                    // releases the report shown in the viewer.
                    this.Close();
                }
            }
        }
    }
}
