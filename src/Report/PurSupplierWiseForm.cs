/*
 * Builds a supplier-wise purchase report in a Crystal Reports viewer for one firm and session. A
 * caller first passes the filters to PSW_DATA, which stores them in public fields. The form's Load
 * handler then reads three lookups in turn: whether the report header is active, the header text,
 * and the admin phone number. It runs one of four purchase queries, picked by whether a location
 * and supplier codes were given. The resulting table and four text parameters are bound to a
 * report file and shown in the viewer. Every database call shares the single connection built in
 * the constructor.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public class PurSupplierWiseForm : Form
    {
        /// <summary>
        /// Reused by every query in the Load handler; each step replaces the adapter, table or set,
        /// so only the last result stays in these fields.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// The instance made here is replaced in the constructor by one using the data access
        /// helper's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// These filter and display values are filled by PSW_DATA and the Load handler. Any value
        /// PSW_DATA has not set stays null, and a null location or supplier code counts as empty
        /// when the Load handler picks its query.
        /// </summary>
        public string location, SFCode, STCode, FDate, TDate, session, firm, active, rphead, header, sno;

        public string purchasetype = "";
        public PurSupplierWiseForm()
        {
            // The connection string is read from the helper after CreateConnection runs, so that
            // call has to come first.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads these fields as
        /// soon as the form first appears. The combo box's text is trimmed and copied here, so
        /// later changes to the combo do not affect the report.
        /// </summary>
        public void PSW_DATA(string loc,string SuppFCode,string SuppTCode,string FromDate,string ToDate,ComboBox purtype,string ssn,string fm)
        {
            location = loc;
            SFCode = SuppFCode;
            STCode = SuppTCode;
            FDate = FromDate;
            TDate = ToDate;
            purchasetype = purtype.Text.Trim();
            session = ssn;
            firm = fm;
        }

        private void PurSupplierWiseForm_Load(object sender, EventArgs e)
        {
            try
            {

                // Looks up the 'Purchase Supplier Wise' flag for this firm. If no row is found,
                // active falls back to "False", which means no custom header is used.
                string query = "select Active from APOS_ARAttributes where  Attributes='Purchase Supplier Wise' and Firm=@Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // If several rows match, only the first row's value is used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A bit column turns into "True" or "False" through ToString, which is the
                    // exact text compared below.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                //for header

                if (active == "True")
                {
                    string qrp = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(qrp, con);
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

                // Takes the first admin row's office phone number for the footer credit text. With
                // no admin row, a fixed string of zeros is used instead.
                string querys = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(querys, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = "Developed by Examplesoft-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString() + "";
                }
                else
                {
                    sno = "Developed by Examplesoft-0000000000";
                }

                // The dates are inserted just as the caller passed them, so the title shows the
                // same text format the caller used.
                header = "SUPPLIER WISE PURCHASE FROM " + FDate + " TO " + TDate;

                // Four cases follow. With no location, one of the first two queries runs; with a
                // location, a Location equality filter is added. In each case a supplier-code
                // range filter is added whenever at least one supplier code is non-empty. All four
                // select the same columns and bind the report in the same way.
                if (string.IsNullOrEmpty(location))
                {
                    if (string.IsNullOrEmpty(SFCode) && string.IsNullOrEmpty(STCode))
                    {
                        // The inner join on Reference_No, Session and Firm drops purchase lines
                        // that have no matching total row. Expr1 carries the total amount and
                        // repeats on each item line of that entry. In SQL, <> also leaves out rows
                        // whose PESTATUS is NULL, along with those marked Cancelled.
                        string query1 = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Item_Code, " +
                                              "APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, " +
                                              "APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1 " +
                                              "FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm " +
                                              "where APOS_PurchaseEntry.Date between @FromDate and @ToDate and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        // Convert.ToDateTime parses the stored strings using the current culture.
                        // Text that cannot be parsed throws and is caught below. BETWEEN includes
                        // both end dates.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(TDate));
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The report file is loaded from a fixed absolute path. Its parameter
                        // names must be exactly FIRM, RPHEAD, HEADER and SNO.
                        ReportDocument cryrpt = new ReportDocument();
                        cryrpt.Load("C:\\ZENTETRA\\PurSupplierWiseRpt.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("HEADER", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;

                    }
                    else
                    {
                        // Supplier_Code BETWEEN compares text under the column's collation and
                        // includes both ends. For example, a range from S001 to S010 covers S005.
                        string query1 = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Item_Code, " +
                                              "APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, " +
                                              "APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1 " +
                                              "FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm " +
                                              "where APOS_PurchaseEntry.Supplier_Code between @FromSuppCode and @ToSuppCode and APOS_PurchaseEntry.Date between @FromDate and @ToDate and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        // A null code here would be a parameter with no value. This branch runs
                        // when at least one code is non-empty, so the other code may be null or
                        // empty.
                        da.SelectCommand.Parameters.AddWithValue("@FromSuppCode", SFCode);
                        da.SelectCommand.Parameters.AddWithValue("@ToSuppCode", STCode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(TDate));
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = new ReportDocument();
                        cryrpt.Load("C:\\ZENTETRA\\PurSupplierWiseRpt.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("HEADER", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;
                    }
                }
                else
                {
                    // Same as the first case, but only purchase lines whose Location equals the
                    // given location are kept.
                    if (string.IsNullOrEmpty(SFCode) && string.IsNullOrEmpty(STCode))
                    {
                        string query1 = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Item_Code, " +
                                              "APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, " +
                                              "APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1 " +
                                              "FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm " +
                                              "where APOS_PurchaseEntry.Location = @Location and APOS_PurchaseEntry.Date between @FromDate and @ToDate and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(TDate));
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = new ReportDocument();
                        cryrpt.Load("C:\\ZENTETRA\\PurSupplierWiseRpt.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("HEADER", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;

                    }
                    else
                    {
                        // Uses all filters together: the supplier-code range, the exact location,
                        // the date range, non-cancelled status, the purchase type, the session and
                        // the firm.
                        string query1 = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date, APOS_PurchaseEntry.Item_Code, " +
                        "APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, " +
                        "APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1 " +
                        "FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm " +
                        "where APOS_PurchaseEntry.Supplier_Code between @FromSuppCode and @ToSuppCode and APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Date between @FromDate and @ToDate and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromSuppCode", SFCode);
                        da.SelectCommand.Parameters.AddWithValue("@ToSuppCode", STCode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(TDate));
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        // A new table is made for each run, so rows from an earlier query never
                        // mix into the report data.
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument cryrpt = new ReportDocument();
                        cryrpt.Load("C:\\ZENTETRA\\PurSupplierWiseRpt.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("HEADER", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;
                    }
                }
            }
            catch (SqlException sqe)
            {
                MessageBox.Show(sqe.Message);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
            finally
            {
                // Fill opens a closed connection itself and closes it again afterwards. This Close
                // also covers the case where an exception left the connection open.
                con.Close();
            }

        }

        /// <summary>
        /// Designer components are disposed first, then the viewer is handed to
        /// ShownReport.Release, and only after that is the base form disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
        /// Sets the viewer to fill the whole form, which opens maximized. The Load handler is wired
        /// here, so it runs once when the form is first shown.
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
            // PurSupplierWiseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PurSupplierWiseForm";
            this.Text = "PURCHASE SUPPLIER WISE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PurSupplierWiseForm_Load);
            this.ResumeLayout(false);

        }
    }
}
