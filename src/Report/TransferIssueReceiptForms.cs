/*
 * Three Windows Forms each show a Crystal Reports view of transfer rows for one location, session
 * and firm between two dates: an item-wise issue history with an optional item code range, an
 * issue list with HSN codes, and a receipt list with HSN codes. Every form is used in the same
 * order: the constructor builds its connection, the caller passes the filters through DATA, and
 * showing the form raises Load. Load reads a phone-based SNO text and, only when the firm's
 * attribute for that report is active, a report header. It then fills a DataTable and binds a
 * report file to the viewer. Any error is shown in a message box, and the connection is closed at
 * the end.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
namespace POS.Report
{
    /// <summary>
    /// Shows transfer issue rows for one location, session and firm between two dates, sorted by
    /// item code and then by reference number, and optionally limited to an item code range.
    /// </summary>
    public class TransferIssueHistoryForm : System.Windows.Forms.Form
    {
        #region ------------------Variables---------------------------
        /// <summary>
        /// Used only in the constructor, where CreateConnection is called on it before its SqlCon
        /// connection string is read.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's string. Every adapter in
        /// Load uses it, and Load's finally block closes it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Reused by every query in Load. Each query gets a new DataSet, so Tables[0] always holds
        /// that query's own result.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// The date strings are kept as the caller passed them. They go into the header text
        /// unchanged and are parsed by Convert.ToDateTime, using the current culture, for the query
        /// parameters.
        /// </summary>
        private string frmdate;
        private string todate;
        private string location;
        private string Header;
        /// <summary>
        /// The item code bounds come from the combo boxes' Text. If either one is null or empty,
        /// Load drops the code filter entirely, so a single bound has no effect.
        /// </summary>
        private string frmcode;
        private string tocode;
        private string session;
        private string firm;
        /// <summary>
        /// Holds the text of the Active column. Only the exact string "True" turns on the firm's
        /// report header.
        /// </summary>
        private string active;
        /// <summary>
        /// Passed to the report as RPHEAD. It is empty unless the attribute is active and a header
        /// row exists for the firm.
        /// </summary>
        private string rphead;
        /// <summary>
        /// Passed to the report as SNO. It is built from the Admin user's office phone, with a
        /// fixed fallback text when no such row exists.
        /// </summary>
        private string sno;
        private System.ComponentModel.IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        #endregion

        /// <summary>
        /// The connection is built before InitializeComponent, so it already exists when Load runs.
        /// No query runs in the constructor.
        /// </summary>
        public TransferIssueHistoryForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #region-----------------DataLoad Function-------------------
        /// <summary>
        /// Copies the filters into fields and must be called before the form is shown, because Load
        /// reads only these fields. The combo boxes are read once, here, so later changes to them
        /// do not reach the report.
        /// </summary>
        public void DATA(ComboBox cmbLoc, string fdate, string tdate, ComboBox fcode, ComboBox tcode, string ssn, string fm)
        {
            location = cmbLoc.Text;
            frmdate = fdate;
            todate = tdate;
            frmcode = fcode.Text;
            tocode = tcode.Text;
            session = ssn;
            firm = fm;
        }
        #endregion
        /// <summary>
        /// Runs on the form's Load event. It fetches the header and SNO text, picks one of two
        /// queries depending on whether both item codes were given, fills a table, and binds the
        /// report file to the viewer with four parameters.
        /// </summary>
        private void TransferHistoryForm_Load(object sender, EventArgs e)
        {
            try
            {
                #region-------------for AR-----------
                // Looks up whether this firm has the 'Transfer Issue History' attribute. With no
                // row, the attribute counts as off.
                string ar = "select Active from APOS_ARAttributes where Attributes='Transfer Issue History' and Firm=@Firm";
                da = new SqlDataAdapter(ar, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // Fill opens the closed connection for the query and closes it again afterwards,
                // so no explicit Open is needed.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is read if the firm has several.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // The comparison is exact and case-sensitive, so a stored "true" or "1" leaves the
                // header off.
                if (active == "True")
                {
                    // The header query is filtered by firm alone, and only its first row is used.
                    string a = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(a, con);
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
                #endregion
                // This query is not filtered by firm. The first Admin row returned supplies the
                // number.
                string si = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(si, con);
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
                // Built from the raw date strings, so the header shows the dates in whatever
                // format the caller used.
                Header = "ITEM TRANSFER ISSUE HISTORY FROM " + frmdate + " TO " + todate;
                // Both bounds must be non-empty for the range query to run. For example, a
                // from-code of "I100" with an empty to-code runs the unfiltered query.
                if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                {
                    // The ORDER BY splits each Item_Code at its first digit and sorts by the
                    // letters before it, then by the rest as an INT. For example, "AB12" gives
                    // PATINDEX 3, so the prefix is "AB" and the number is 12. That makes "AB2"
                    // sort before "AB10"; a code with no digit, or with letters after its digits,
                    // sorts by its prefix and the digits that follow it. Reference_No is split as
                    // the second key, and every reference number must contain a digit, with only
                    // digits from the first one on, or the query raises a conversion error.
                    string str = "SELECT APOS_Transfer_Issue.Location,APOS_Transfer_Issue.Turn_UOM,APOS_Transfer_Issue.Reference_No,APOS_Transfer_Issue.Date,APOS_Transfer_Issue.Remark,APOS_Transfer_Issue.Item_Code,APOS_Transfer_Issue.Item_Description,APOS_Transfer_Issue.UOM,APOS_Transfer_Issue.Rate,APOS_Transfer_Issue.Quantity,APOS_Transfer_Issue.Amount,APOS_Transfer_Issue.Tax_Code,APOS_Transfer_Issue.Item_Remark,APOS_Transfer_Issue.Cal_Vat,APOS_Transfer_Issue.Cal_Amt,APOS_Transfer_Issue.Pur_Cost,APOS_Transfer_Issue.Tax_Amt,APOS_Transfer_Issue.DiscPer,APOS_Transfer_Issue.DiscAmt,APOS_Transfer_Issue.NonTax_Amt,APOS_Transfer_Issue.VT,APOS_Transfer_Issue.VT_Value,APOS_Transfer_Issue.ST,APOS_Transfer_Issue.ST_Value,APOS_Transfer_Issue.MRP,APOS_Transfer_Issue.CessPer,APOS_Transfer_Issue.CessAmt,APOS_Transfer_Issue.RoundValue,APOS_Transfer_Issue.TIPartNo FROM APOS_Transfer_Issue where APOS_Transfer_Issue.Location=@Location and APOS_Transfer_Issue.Date between @FROMDATE and @TODATE and APOS_Transfer_Issue.TISTATUS<>'Cancelled' and APOS_Transfer_Issue.Session=@Session and APOS_Transfer_Issue.Firm=@Firm order by LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code))+'x')-1)), LEFT(APOS_Transfer_Issue.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Reference_No)-1), CONVERT(INT,SUBSTRING(APOS_Transfer_Issue.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Reference_No),LEN(APOS_Transfer_Issue.Reference_No)))";
                    // Every value is passed as a parameter. The dates are converted here, so an
                    // unparsable date string throws a FormatException, which is caught below and
                    // shown.
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // dt's columns are the SELECT list, and this table is the report's whole data
                    // source.
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cry = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The report file is loaded from a fixed absolute path on every form load. If
                    // the file is missing, the load throws and the message box shows the error.
                    cry.Load("C:\\ZENTETRA\\TransferIssueHistoryReport.rpt");
                    cry.SetDataSource(dt);
                    // The parameter names Header, FIRM, RPHEAD and SNO are matched by name against
                    // the report file, so renaming one on either side stops this step from
                    // working.
                    cry.SetParameterValue("Header", Header);
                    cry.SetParameterValue("FIRM", firm);
                    cry.SetParameterValue("RPHEAD", rphead);
                    cry.SetParameterValue("SNO", sno);
                    // Assigning ReportSource makes the viewer render the report. The
                    // ReportDocument is not kept in a field.
                    crystalReportViewer1.ReportSource = cry;
                }
                else
                {
                    // Both codes are split into prefix and number the same way as the sort. The
                    // range includes both ends, so I100 to I200 keeps codes I100 and I200.
                    string sqlstr = "SELECT APOS_Transfer_Issue.Location,APOS_Transfer_Issue.Turn_UOM,APOS_Transfer_Issue.Reference_No,APOS_Transfer_Issue.Date,APOS_Transfer_Issue.Remark,APOS_Transfer_Issue.Item_Code,APOS_Transfer_Issue.Item_Description,APOS_Transfer_Issue.UOM,APOS_Transfer_Issue.Rate,APOS_Transfer_Issue.Quantity,APOS_Transfer_Issue.Amount,APOS_Transfer_Issue.Tax_Code,APOS_Transfer_Issue.Item_Remark,APOS_Transfer_Issue.Cal_Vat,APOS_Transfer_Issue.Cal_Amt,APOS_Transfer_Issue.Pur_Cost,APOS_Transfer_Issue.Tax_Amt,APOS_Transfer_Issue.DiscPer,APOS_Transfer_Issue.DiscAmt,APOS_Transfer_Issue.NonTax_Amt,APOS_Transfer_Issue.VT,APOS_Transfer_Issue.VT_Value,APOS_Transfer_Issue.ST,APOS_Transfer_Issue.ST_Value,APOS_Transfer_Issue.MRP,APOS_Transfer_Issue.CessPer,APOS_Transfer_Issue.CessAmt,APOS_Transfer_Issue.RoundValue,APOS_Transfer_Issue.TIPartNo FROM APOS_Transfer_Issue where APOS_Transfer_Issue.Location=@Location and APOS_Transfer_Issue.Date between @FROMDATE and @TODATE and APOS_Transfer_Issue.TISTATUS<>'Cancelled' and (LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1) > LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) or (LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1) = LEFT(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code))+'x')-1)) >= CONVERT(INT,LEFT(SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@FROMCODE,PATINDEX('%[0-9]%',@FROMCODE+'0'),LEN(@FROMCODE))+'x')-1)))) and (LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1) < LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) or (LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1) = LEFT(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0')-1) and CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code))+'x')-1)) <= CONVERT(INT,LEFT(SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE)),PATINDEX('%[^0-9]%',SUBSTRING(@TOCODE,PATINDEX('%[0-9]%',@TOCODE+'0'),LEN(@TOCODE))+'x')-1)))) and APOS_Transfer_Issue.Session=@Session and APOS_Transfer_Issue.Firm=@Firm order by LEFT(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0')-1), CONVERT(INT,LEFT(SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code)),PATINDEX('%[^0-9]%',SUBSTRING(APOS_Transfer_Issue.Item_Code,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Item_Code+'0'),LEN(APOS_Transfer_Issue.Item_Code))+'x')-1)), LEFT(APOS_Transfer_Issue.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Reference_No)-1), CONVERT(INT,SUBSTRING(APOS_Transfer_Issue.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Reference_No),LEN(APOS_Transfer_Issue.Reference_No)))";
                    // For example, take a range from "A5" to "B3". Item "AZ9" has prefix "AZ",
                    // which is above "A" and below "B", so it is kept whatever its number. "A4" is
                    // dropped because its prefix equals "A" and 4 is below 5. "B7" is dropped
                    // because its prefix equals "B" and 7 is above 3. Prefixes compare as strings
                    // under the column's collation.
                    da = new SqlDataAdapter(sqlstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    // A bound with no digits, such as "B", takes its whole text as the prefix and
                    // 0 as the number, because the empty digit run converts to 0.
                    da.SelectCommand.Parameters.AddWithValue("@FROMCODE", frmcode);
                    da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cry = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cry.Load("C:\\ZENTETRA\\TransferIssueHistoryReport.rpt");
                    cry.SetDataSource(dt);
                    cry.SetParameterValue("Header", Header);
                    cry.SetParameterValue("FIRM", firm);
                    cry.SetParameterValue("RPHEAD", rphead);
                    cry.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cry;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                // Closes the connection whatever happened. It is normally already closed, because
                // Fill closes what it opened.
                con.Close();
            }
        }
        /// <summary>
        /// Disposes the designer components, then, on the disposing path, hands the viewer to
        /// ShownReport.Release before the base form disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a viewer that fills the form without refresh or close buttons, opens the form
        /// maximized, and attaches the Load handler that does all the data work. Without that
        /// handler no report would appear.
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(389, 293);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TransferIssueHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(389, 293);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "TransferIssueHistoryForm";
            this.Text = "ITEM TRANSFER ISSUE HISTORY";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TransferHistoryForm_Load);
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Lists transfer issue rows, each with its item's HSN from the purchase master, for one
    /// location, session and firm between two dates, ordered by reference number.
    /// </summary>
    public class TRANSFERISSUEDETAIL : System.Windows.Forms.Form
    {
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Rebuilt in the constructor from dlac's connection string. Every adapter in Load uses it,
        /// and the finally block closes it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        private SqlConnection mcon;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private string location;
        private string fromdt;
        private string todt;
        private string session;
        private string firm;
        /// <summary>
        /// SNO text from the Admin user's office phone, or a fixed fallback text when no such row
        /// exists.
        /// </summary>
        private string sno;
        private string header;
        private string active;
        /// <summary>
        /// Firm report header. It is filled only when the 'Transfer Issue' attribute reads exactly
        /// "True" and a header row exists; otherwise it is empty.
        /// </summary>
        private string rphead;
        private System.ComponentModel.IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Builds the connection before the designer controls, so it is ready when Load runs.
        /// </summary>
        public TRANSFERISSUEDETAIL()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Takes the location as a plain string. It must be called before the form is shown,
        /// because Load reads only these fields.
        /// </summary>
        public void DATA(string loc, string fdt, string tdt, string ssn, string fm)
        {
            this.location = loc;
            fromdt = fdt;
            todt = tdt;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Follows the same steps as the history form's Load in a different order: SNO first, then
        /// the attribute and header, then one query with no item code filter.
        /// </summary>
        private void TRANSFERISSUEDETAIL_Load(object sender, EventArgs e)
        {
            try
            {
                string si = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(si, con);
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
                // Uses the firm's 'Transfer Issue' attribute, which is separate from the history
                // report's attribute, so each report shows its header independently.
                string ar = "select Active from APOS_ARAttributes where Firm=@Firm and Attributes='Transfer Issue'";
                da = new SqlDataAdapter(ar, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
                    string a = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(a, con);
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
                // Uses the raw date strings, so the title shows the caller's date format.
                header = "TRANSFER ISSUE FROM " + fromdt + " TO " + todt;
                // The inner join keeps only issue rows whose item code has a purchase master row
                // at the same location. An item with more than one such row appears once per row.
                // Ordering is by reference number alone, split as in the history query, so the
                // rows of one reference stay together but their order within it is not fixed by
                // the query.
                string q = "SELECT  APOS_Transfer_Issue.Location, APOS_Transfer_Issue.Turn_UOM, APOS_Transfer_Issue.Reference_No, APOS_Transfer_Issue.Date,APOS_Transfer_Issue.Remark, APOS_Transfer_Issue.Item_Code, APOS_Transfer_Issue.Item_Description, APOS_Transfer_Issue.UOM, APOS_Transfer_Issue.Rate, APOS_Transfer_Issue.Quantity, APOS_Transfer_Issue.Tax_Code,APOS_Transfer_Issue.Amount,APOS_Transfer_Issue.Cal_Vat,APOS_Transfer_Issue.Cal_Amt,APOS_Transfer_Issue.Item_Remark,APOS_Transfer_Issue.Pur_Cost,APOS_Transfer_Issue.Tax_Amt,APOS_Transfer_Issue.NonTax_Amt,APOS_Transfer_Issue.DiscPer,APOS_Transfer_Issue.DiscAmt,APOS_Transfer_Issue.Firm,APOS_Transfer_Issue.Session,APOS_Transfer_Issue.VT,APOS_Transfer_Issue.VT_Value,APOS_Transfer_Issue.ST,APOS_Transfer_Issue.ST_Value,APOS_Transfer_Issue.CessPer,APOS_Transfer_Issue.CessAmt,APOS_Transfer_Issue.MRP,APOS_PurchaseMaster.HSN FROM  APOS_Transfer_Issue INNER JOIN APOS_PurchaseMaster on APOS_Transfer_Issue.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Transfer_Issue.Location=APOS_PurchaseMaster.Location where APOS_Transfer_Issue.Location=@Location and APOS_Transfer_Issue.Date between @FRMDATE and @TODATE and APOS_Transfer_Issue.TISTATUS<>'Cancelled' and APOS_Transfer_Issue.Session=@Session and APOS_Transfer_Issue.Firm=@Firm order by LEFT(APOS_Transfer_Issue.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Reference_No)-1), CONVERT(INT,SUBSTRING(APOS_Transfer_Issue.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Reference_No),LEN(APOS_Transfer_Issue.Reference_No)))";
                da = new SqlDataAdapter(q, con);
                // A null location is sent as SQL NULL. Under the default ANSI_NULLS setting,
                // Location = NULL matches no row, so the report comes out empty.
                da.SelectCommand.Parameters.AddWithValue("@Location", (object)location ?? DBNull.Value);
                // Unparsable date text throws a FormatException here, which the general catch
                // shows.
                da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdt));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                CrystalDecisions.CrystalReports.Engine.ReportDocument cry = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // This report takes its title as HEADER in upper case, unlike the history report's
                // Header.
                cry.Load("C:\\ZENTETRA\\TIREGISTER.rpt");
                cry.SetDataSource(dt);
                cry.SetParameterValue("SNO", sno);
                cry.SetParameterValue("FIRM", firm);
                cry.SetParameterValue("RPHEAD", rphead);
                cry.SetParameterValue("HEADER", header);
                // The viewer renders only after this assignment. Any earlier exception leaves the
                // viewer without a report.
                crystalReportViewer1.ReportSource = cry;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
            finally
            {
                // Runs after either catch, so the connection is closed on both the success and
                // error paths.
                con.Close();
            }
        }
        /// <summary>
        /// Disposes only the designer components, then the base form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Same layout as the history form, except that this viewer keeps its refresh button.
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TRANSFERISSUEDETAIL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "TRANSFERISSUEDETAIL";
            this.Text = "TRANSFER ISSUE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TRANSFERISSUEDETAIL_Load);
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// The receipt counterpart of the issue list. It uses the same filters, steps and report
    /// parameters, but reads the receipt table with its own status column and attribute.
    /// </summary>
    public class TRANSFERRECEIPTDETAIL : System.Windows.Forms.Form
    {
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Rebuilt in the constructor from dlac's connection string, used by every adapter in Load,
        /// and closed in the finally block.
        /// </summary>
        SqlConnection con = new SqlConnection();
        private SqlConnection mcon;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private string location;
        private string fromdt;
        private string todt;
        private string session;
        private string firm;
        private string sno;
        private string header;
        private string active;
        /// <summary>
        /// Receipt report header. It is set only when the 'Transfer Receipt' attribute reads
        /// exactly "True"; otherwise it is empty.
        /// </summary>
        private string rphead;
        private System.ComponentModel.IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        public TRANSFERRECEIPTDETAIL()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because Load reads only these fields.
        /// </summary>
        public void DATA(string loc, string fdt, string tdt, string ssn, string fm)
        {
            this.location = loc;
            fromdt = fdt;
            todt = tdt;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Runs on Load. It reads SNO, then the receipt attribute and header, then fills and binds
        /// the receipt register.
        /// </summary>
        private void TRANSFERRECEIPTDETAIL_Load(object sender, EventArgs e)
        {
            try
            {
                string si = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(si, con);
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
                // Uses the firm's 'Transfer Receipt' attribute, so the receipt header is switched
                // on separately from the issue reports.
                string ar = "select Active from APOS_ARAttributes where Firm=@Firm and Attributes='Transfer Receipt'";
                da = new SqlDataAdapter(ar, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
                    string a = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(a, con);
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
                header = "TRANSFER RECEIPT FROM " + fromdt + " TO " + todt;
                // Reads Tax_Structure where the issue list reads Tax_Code, and skips rows whose
                // TRSTATUS is 'Cancelled'. The join and the ordering behave as in the issue list,
                // including repeated rows for items with several master rows.
                string q = "SELECT  APOS_Transfer_Receipt.Location, APOS_Transfer_Receipt.Turn_UOM, APOS_Transfer_Receipt.Reference_No, APOS_Transfer_Receipt.Date,APOS_Transfer_Receipt.Remark, APOS_Transfer_Receipt.Item_Code, APOS_Transfer_Receipt.Item_Description, APOS_Transfer_Receipt.UOM, APOS_Transfer_Receipt.Rate, APOS_Transfer_Receipt.Quantity, APOS_Transfer_Receipt.Tax_Structure,APOS_Transfer_Receipt.Amount,APOS_Transfer_Receipt.Cal_Vat,APOS_Transfer_Receipt.Cal_Amt,APOS_Transfer_Receipt.Item_Remark,APOS_Transfer_Receipt.Pur_Cost,APOS_Transfer_Receipt.Tax_Amt,APOS_Transfer_Receipt.NonTax_Amt,APOS_Transfer_Receipt.DiscPer,APOS_Transfer_Receipt.DiscAmt,APOS_Transfer_Receipt.Firm,APOS_Transfer_Receipt.Session,APOS_Transfer_Receipt.VT,APOS_Transfer_Receipt.VT_Value,APOS_Transfer_Receipt.ST,APOS_Transfer_Receipt.ST_Value,APOS_Transfer_Receipt.CessPer,APOS_Transfer_Receipt.CessAmt,APOS_Transfer_Receipt.MRP,APOS_PurchaseMaster.HSN FROM  APOS_Transfer_Receipt INNER JOIN APOS_PurchaseMaster on APOS_Transfer_Receipt.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Transfer_Receipt.Location=APOS_PurchaseMaster.Location where APOS_Transfer_Receipt.Location=@Location and APOS_Transfer_Receipt.Date between @FRMDATE and @TODATE and APOS_Transfer_Receipt.TRSTATUS<>'Cancelled' and APOS_Transfer_Receipt.Session=@Session and APOS_Transfer_Receipt.Firm=@Firm order by LEFT(APOS_Transfer_Receipt.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Reference_No)-1), CONVERT(INT,SUBSTRING(APOS_Transfer_Receipt.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Receipt.Reference_No),LEN(APOS_Transfer_Receipt.Reference_No)))";
                da = new SqlDataAdapter(q, con);
                // As in the issue list, a null location becomes SQL NULL, which matches no row.
                da.SelectCommand.Parameters.AddWithValue("@Location", (object)location ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdt));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                CrystalDecisions.CrystalReports.Engine.ReportDocument cry = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Loaded from a fixed absolute path. If the file is missing, the load throws and
                // the error is shown in the message box.
                cry.Load("C:\\ZENTETRA\\TRREGISTER.rpt");
                cry.SetDataSource(dt);
                cry.SetParameterValue("SNO", sno);
                cry.SetParameterValue("FIRM", firm);
                cry.SetParameterValue("RPHEAD", rphead);
                // Parameters are matched by name against this report file, so they must keep these
                // exact names.
                cry.SetParameterValue("HEADER", header);
                crystalReportViewer1.ReportSource = cry;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Like the issue list's layout, but the refresh button is hidden and KeyPreview is not
        /// set.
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
            // TRANSFERRECEIPTDETAIL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TRANSFERRECEIPTDETAIL";
            this.Text = "TRANSFER RECEIPT REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TRANSFERRECEIPTDETAIL_Load);
            this.ResumeLayout(false);
        }
    }
}
