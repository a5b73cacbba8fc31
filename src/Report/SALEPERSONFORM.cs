/*
 * Builds a sale-person sales report inside a Crystal Reports viewer from filter values passed in
 * by the calling screen. The caller constructs the form and then calls SETDATA, which stores the
 * POS code, sale-person range, dates, session, firm, POS mode and report type in fields. When the
 * form loads, SALEPERSONFORM_Load reads footer text, an enable flag and a header from the
 * database. It then picks one of sixteen query and .rpt combinations from the report type, the POS
 * mode and whether a person range was given. SetQueryParameters binds the stored fields to every
 * query, and Escape closes the form after a confirmation.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class SALEPERSONFORM : Form
    {
        #region DECLARATION
        /// <summary>
        /// Created in Load from the connection string that dlac builds, shared by every adapter in
        /// that method, and closed in the finally block.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned for each query in Load; only the adapter for the current query is kept.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Receives the billing rows of the chosen query and becomes the report's data source.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// ds is replaced by a new DataSet before each lookup query, so each lookup reads only its
        /// own result.
        /// </summary>
        DataSet ds, dsRPTPATH;
        /// <summary>
        /// pos, sperson, tperson, frmdate, todate, session, firm, def and rpttype come from
        /// SETDATA; sno, active, rphead and header are computed in Load.
        /// </summary>
        string pos, sperson, tperson, frmdate, todate, session, firm, active, rphead, sno, header, def, rpttype;
        /// <summary>
        /// CreateConnection must run before SqlCon is read, because Load copies the connection
        /// string from SqlCon right after that call.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Folder prefix that Load sets, and to which each branch appends its .rpt file name.
        /// </summary>
        string reportpath = "";
        #endregion
        #region  CONSTRUCTOR DEFINITION
        /// <summary>
        /// Only builds the viewer controls; the report needs SETDATA to have been called before the
        /// Load event fires.
        /// </summary>
        public SALEPERSONFORM()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be called after construction and before the form is shown, because Load reads these
        /// fields; the three ComboBoxes are read once here, so later changes in the calling screen
        /// are not seen.
        /// </summary>
        public void SETDATA(ComboBox p, ComboBox sper, ComboBox tper, string fdt, string tdt, string ssn, string fm, string pdef, string rpttp)
        {            
            // Text is the visible selection; an empty person box yields "", and Load treats that
            // as no person filter.
            pos = p.Text;
            sperson = sper.Text;
            tperson = tper.Text;
            // Both dates are strings that the queries convert with SQL Server style 103, so they
            // must be day-first text such as dd/MM/yyyy.
            frmdate = fdt;
            todate = tdt;
            session = ssn;
            firm = fm;
            // Only the exact value "Y" filters bills on APOS_BillPrint.POS_Code; every other
            // value, null included, filters on APOS_BillPrint.DPOS.
            def = pdef;
            // "SPIB", "SPBI" and "SPB" select specific reports; any other value, null included,
            // falls through to the bill summary report.
            rpttype = rpttp;
        }
        #endregion
        #region QUERY PARAMETERS
        /// <summary>
        /// Binds all seven fields to a command, whether or not its SQL text names them all, so each
        /// query in Load can call this one helper.
        /// </summary>
        private void SetQueryParameters(SqlCommand cmd)
        {
            // Null fields become empty strings so that each parameter has a value; an unset field
            // therefore matches only empty column values rather than raising an error.
            cmd.Parameters.AddWithValue("@pos", pos ?? string.Empty);
            cmd.Parameters.AddWithValue("@firm", firm ?? string.Empty);
            cmd.Parameters.AddWithValue("@frmdate", frmdate ?? string.Empty);
            cmd.Parameters.AddWithValue("@todate", todate ?? string.Empty);
            cmd.Parameters.AddWithValue("@session", session ?? string.Empty);
            cmd.Parameters.AddWithValue("@sperson", sperson ?? string.Empty);
            cmd.Parameters.AddWithValue("@tperson", tperson ?? string.Empty);
        }
        #endregion
        #region FORM EVENT HANDLING
        /// <summary>
        /// Wired to the form's Load event by the designer code, so it runs when the form is first
        /// shown. It loads the footer, the enable flag and the header, then runs exactly one report
        /// query and attaches the result to the viewer. Errors appear in a message box and leave
        /// the viewer empty.
        /// </summary>
        private void SALEPERSONFORM_Load(object sender, EventArgs e)
        {
            // A failure at any step skips all later steps, so a failed lookup also prevents the
            // report from being shown.
            try
            {
                // Builds the connection in dlac; its connection string is then copied into a
                // separately owned SqlConnection.
                this.dlac.CreateConnection();
                con = new SqlConnection();
                con.ConnectionString = this.dlac.SqlCon.ConnectionString;
                // Reads the footer text from the Admin row; no parameters are bound, because this
                // SQL uses none.
                string phnonqr = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(phnonqr, con);
                ds = new DataSet();
                // The adapter opens the closed connection for the fill and returns it to the
                // closed state, so no explicit Open is needed anywhere in Load.
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // Uses the first Admin row; a NULL column gives DBNull, whose ToString is "",
                    // so either branch of the conditional yields the same text.
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) == true ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Used only when no Admin row exists, so the SNO report parameter always
                    // receives some footer text.
                    sno = "Developed by Sample Vendor-0000000000";
                }
                // Every .rpt file used below is loaded from this folder, so each file must exist
                // there.
                reportpath = "C:\\ZENTETRA\\";
                // Checks whether the "Sale Person Wise Sales" attribute is enabled for this POS
                // and firm; that flag decides whether a custom report header is fetched.
                string at = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Sale Person Wise Sales' and Firm=@firm";
                da = new SqlDataAdapter(at, con);
                SetQueryParameters(da.SelectCommand);
                ds = new DataSet();
                da.Fill(ds);
                // The Active column is compared as text, so a bit column reads as "True" or
                // "False" here; with no row the flag counts as off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text "True" enables the header lookup; "False" and any other
                // value leave the header blank.
                if (active == "True")
                {
                    // Takes the first header row for the POS and firm; when several rows exist,
                    // which one comes first depends on the database.
                    string rpheaderquery = "select Report_Header from APOS_AllHeader where POS_Code=@pos and Firm=@firm";
                    da = new SqlDataAdapter(rpheaderquery, con);
                    SetQueryParameters(da.SelectCommand);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        // An enabled attribute with no header row also gives an empty header, as
                        // does a disabled attribute below.
                        rphead = "";
                    }
                }
                else
                {
                    rphead = "";
                }
                // Default title for the first three report types; the summary branch replaces it
                // with its own title.
                header = "SALE PERSON WISE SALE FROM " + frmdate + " TO " + todate;
                // SPIB and SPBI run the same four queries and differ only in the .rpt file they
                // load.
                if(rpttype== "SPIB")
                {
                // With "Y" the rows are limited by APOS_BillPrint.POS_Code; the else branch uses
                // the DPOS column instead.
                if (def == "Y")
                {
                    // The range filter applies only when both ends are filled in; if either end is
                    // empty, all sale persons are included.
                    if (string.IsNullOrEmpty(sperson) || string.IsNullOrEmpty(tperson))
                    {
                        // Returns item lines of settled, non-cancelled bills in the date range.
                        // The inner joins keep only lines whose item exists in APOS_PurchaseMaster
                        // for the same location and firm, and whose bill-level Sale_Person matches
                        // an AUTO_Employee Employee_Id.
                        string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.MRP, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,APOS_PurchaseMaster.BarCode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(qry, con);
                        SetQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        // An empty result still produces a report; the viewer then shows the
                        // headers with no rows.
                        da.Fill(dt);
                        // Each branch creates a new ReportDocument; it stays referenced by the
                        // viewer after Load returns.
                        ReportDocument objReports = new ReportDocument();
                        objReports.Load(reportpath + "SALEPERSONREPORT.rpt");
                        // The DataTable column names must match the fields the .rpt file expects,
                        // which is why the SELECT lists are fixed per report file.
                        objReports.SetDataSource(dt);
                        // FIRM, RPHEAD, Header and SNO must be declared as parameters in the .rpt
                        // file; they are set after the data source in every branch.
                        objReports.SetParameterValue("FIRM", firm);
                        objReports.SetParameterValue("RPHEAD", rphead);
                        objReports.SetParameterValue("Header", header);
                        objReports.SetParameterValue("SNO", sno);
                        // Assigning the report source displays it; before this the viewer is empty
                        // because ActiveViewIndex is -1 in the designer.
                        crystalReportViewer1.ReportSource = objReports;
                    }
                    else
                    {
                        // BETWEEN compares Sale_Person as the column type and includes both ends;
                        // for example, with codes compared as text, "E01" to "E05" includes "E03"
                        // but not "E10".
                        string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.MRP, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,APOS_PurchaseMaster.BarCode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sale_Person between @sperson and @tperson and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(qry, con);
                        SetQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument objReports = new ReportDocument();
                        objReports.Load(reportpath + "SALEPERSONREPORT.rpt");
                        objReports.SetDataSource(dt);
                        objReports.SetParameterValue("FIRM", firm);
                        objReports.SetParameterValue("RPHEAD", rphead);
                        objReports.SetParameterValue("Header", header);
                        objReports.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = objReports;
                    }
                }
                else
                {
                    // Non-"Y" mode: same report and joins, but bills are matched on DPOS rather
                    // than POS_Code.
                    if (string.IsNullOrEmpty(sperson) || string.IsNullOrEmpty(tperson))
                    {
                        // Identical to the POS_Code query except for the DPOS condition in the
                        // WHERE clause.
                        string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.MRP, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,APOS_PurchaseMaster.BarCode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id where APOS_BillPrint.DPOS=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(qry, con);
                        SetQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument objReports = new ReportDocument();
                        objReports.Load(reportpath + "SALEPERSONREPORT.rpt");
                        objReports.SetDataSource(dt);
                        objReports.SetParameterValue("FIRM", firm);
                        objReports.SetParameterValue("RPHEAD", rphead);
                        objReports.SetParameterValue("Header", header);
                        objReports.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = objReports;
                    }
                    else
                    {
                        // Combines the DPOS condition with the inclusive sale-person range.
                        string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.MRP, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,APOS_PurchaseMaster.BarCode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id where APOS_BillPrint.DPOS=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sale_Person between @sperson and @tperson and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(qry, con);
                        SetQueryParameters(da.SelectCommand);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument objReports = new ReportDocument();
                        objReports.Load(reportpath + "SALEPERSONREPORT.rpt");
                        objReports.SetDataSource(dt);
                        objReports.SetParameterValue("FIRM", firm);
                        objReports.SetParameterValue("RPHEAD", rphead);
                        objReports.SetParameterValue("Header", header);
                        objReports.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = objReports;
                    }
                }
            }
                else if(rpttype== "SPBI")
                {
                    // Same four-way split as SPIB: POS mode first, then whether a person range was
                    // given.
                    if (def == "Y")
                    {
                        if (string.IsNullOrEmpty(sperson) || string.IsNullOrEmpty(tperson))
                        {
                            // Same SQL as the matching SPIB case; only the layout file loaded
                            // below differs.
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.MRP, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,APOS_PurchaseMaster.BarCode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            // The bill-item layout receives the same columns as
                            // SALEPERSONREPORT.rpt, so both files must accept this SELECT list.
                            objReports.Load(reportpath + "SALEPERSONBILLITEMREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }
                        else
                        {
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.MRP, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,APOS_PurchaseMaster.BarCode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sale_Person between @sperson and @tperson and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            objReports.Load(reportpath + "SALEPERSONBILLITEMREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(sperson) || string.IsNullOrEmpty(tperson))
                        {
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.MRP, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,APOS_PurchaseMaster.BarCode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id where APOS_BillPrint.DPOS=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            objReports.Load(reportpath + "SALEPERSONBILLITEMREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }
                        else
                        {
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.MRP, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,APOS_PurchaseMaster.BarCode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id where APOS_BillPrint.DPOS=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sale_Person between @sperson and @tperson and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            objReports.Load(reportpath + "SALEPERSONBILLITEMREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }
                    }
                }
                else if(rpttype== "SPB")
                {                    
                    // SPB groups by the person stored on each billing line
                    // (APOS_Billing.SalePerson) and not by the bill-level Sale_Person, so a bill
                    // whose lines carry different persons splits across them.
                    if (def == "Y")
                    {
                        if (string.IsNullOrEmpty(sperson) || string.IsNullOrEmpty(tperson))
                        {
                            // Adds per-line commission percent and amount and drops the
                            // purchase-master join, so lines appear even without a matching item
                            // row; lines still need a matching employee.
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.SPCommPer,APOS_Billing.SPCommAmt,APOS_Billing.SalePerson, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN AUTO_EMPLOYEE on APOS_Billing.SalePerson = AUTO_Employee.Employee_Id where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled'  and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            objReports.Load(reportpath + "SALEPERSONCOMMISIONREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }
                        else
                        {
                            // The person range here tests APOS_Billing.SalePerson, the same column
                            // used by the employee join.
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.SPCommPer,APOS_Billing.SPCommAmt,APOS_Billing.SalePerson, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN AUTO_EMPLOYEE on APOS_Billing.SalePerson = AUTO_Employee.Employee_Id where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_Billing.SalePerson between @sperson and @tperson and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            objReports.Load(reportpath + "SALEPERSONCOMMISIONREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(sperson) || string.IsNullOrEmpty(tperson))
                        {
                            // DPOS variant of the commission query, with no person range.
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.SPCommPer,APOS_Billing.SPCommAmt,APOS_Billing.SalePerson, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN AUTO_EMPLOYEE on APOS_Billing.SalePerson = AUTO_Employee.Employee_Id where APOS_BillPrint.DPOS=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled'  and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            objReports.Load(reportpath + "SALEPERSONCOMMISIONREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }
                        else
                        {
                            // DPOS variant of the commission query, with the line-level person
                            // range.
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.SPCommPer,APOS_Billing.SPCommAmt,APOS_Billing.SalePerson, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN AUTO_EMPLOYEE on APOS_Billing.SalePerson = AUTO_Employee.Employee_Id where APOS_BillPrint.DPOS=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.SalePerson between @sperson and @tperson and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            objReports.Load(reportpath + "SALEPERSONCOMMISIONREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }
                    }
                }
                else
                {
                    // Overrides the title set before the type switch, so only this branch shows
                    // the bill summary title.
                    header = "SALE PERSON WISE BILL SUMMARY FROM " + frmdate + " TO " + todate;
                    // Same POS_Code or DPOS choice as the other report types.
                    if (def == "Y")
                    {
                        if (string.IsNullOrEmpty(sperson) || string.IsNullOrEmpty(tperson))
                        {
                            // Adds bill totals, settlement mode and customer data; the extra inner
                            // join drops bills whose Cust_Code has no APOS_Customer row. The ORDER
                            // BY sorts by the letters before the first digit and then by the
                            // number after them. Replacing Prefix with spaces keeps digits inside
                            // the prefix from being found: prefix "S1" and bill "S17" give "  7",
                            // a first digit at position 3, sort keys "S1" and 7, so "S19" comes
                            // before "S110". The text after the first digit must convert to INT.
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.SPCommPer,APOS_Billing.SPCommAmt,APOS_Billing.SalePerson, APOS_Billing.NetAmount, APOS_BillPrint.Bill_No as BPBILLNO, APOS_BillPrint.Sale_Person,APOS_BillPrint.Amount,APOS_BillPrint.Sett_Mode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled'  and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by  LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            // Rows arrive in bill-number order, so the report receives bills in
                            // numeric sequence rather than text order.
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            objReports.Load(reportpath + "SALEPERSONBILLSUMMARYREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }
                        else
                        {
                            // Summary query with the bill-level Sale_Person range; the ordering
                            // rule is the same as in the query above.
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.SPCommPer,APOS_Billing.SPCommAmt,APOS_Billing.SalePerson, APOS_Billing.NetAmount, APOS_BillPrint.Bill_No as BPBILLNO, APOS_BillPrint.Sale_Person,APOS_BillPrint.Amount,APOS_BillPrint.Sett_Mode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Sale_Person between @sperson and @tperson and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by  LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            objReports.Load(reportpath + "SALEPERSONBILLSUMMARYREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }                        
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(sperson) || string.IsNullOrEmpty(tperson))
                        {
                            // DPOS variant of the summary query with no person range.
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.SPCommPer,APOS_Billing.SPCommAmt,APOS_Billing.SalePerson, APOS_Billing.NetAmount, APOS_BillPrint.Bill_No as BPBILLNO, APOS_BillPrint.Sale_Person,APOS_BillPrint.Amount,APOS_BillPrint.Sett_Mode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id INNER JOIN  APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.DPOS=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled'  and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by  LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            objReports.Load(reportpath + "SALEPERSONBILLSUMMARYREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }
                        else
                        {
                            // DPOS variant of the summary query with the person range; the
                            // ordering rule is unchanged.
                            string qry = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate,APOS_Billing.SPCommPer,APOS_Billing.SPCommAmt,APOS_Billing.SalePerson, APOS_Billing.NetAmount, APOS_BillPrint.Bill_No as BPBILLNO, APOS_BillPrint.Sale_Person,APOS_BillPrint.Amount,APOS_BillPrint.Sett_Mode,AUTO_Employee.Employee_Id,AUTO_Employee.Employee_Name,AUTO_Employee.Mobile_No as EmpMobileNo,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN AUTO_EMPLOYEE on APOS_BillPrint.Sale_Person = AUTO_Employee.Employee_Id INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.DPOS=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sale_Person between @sperson and @tperson and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by  LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(qry, con);
                            SetQueryParameters(da.SelectCommand);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument objReports = new ReportDocument();
                            objReports.Load(reportpath + "SALEPERSONBILLSUMMARYREPORT.rpt");
                            objReports.SetDataSource(dt);
                            objReports.SetParameterValue("FIRM", firm);
                            objReports.SetParameterValue("RPHEAD", rphead);
                            objReports.SetParameterValue("Header", header);
                            objReports.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = objReports;
                        }
                    }
                }
            }
            catch (SqlException SEX)
            {
                // Database errors are caught first so their own message is shown; the form stays
                // open with an empty or partly set viewer.
                MessageBox.Show(SEX.Message.ToString());
            }
            catch (Exception EX)
            {
                // Any other failure, such as a missing .rpt file or a bad report parameter name,
                // is also shown only as its message.
                MessageBox.Show(EX.Message.ToString());
            }
            finally
            {
                // Runs on success and on failure; con is null only if the failure happened before
                // it was created.
                if (this.con != null)
                {
                    this.con.Close();
                }
            }
        }
        /// <summary>
        /// Wired to KeyDown by the designer code; KeyPreview is true there, so the form sees Escape
        /// even while the viewer has focus.
        /// </summary>
        private void SALEPERSONFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled; every other key passes on to the focused control.
            if (e.KeyCode == Keys.Escape)
            {
                // Closing needs OK in the confirmation box; Cancel leaves the report open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
        #endregion
    }
}
