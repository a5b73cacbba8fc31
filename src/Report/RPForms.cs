/*
 * Four Windows Forms windows fill a Crystal Reports viewer from SQL Server: an internal-transfer
 * register over a date range, a top-sale listing for one day or for a date span, and a
 * purchase-entry list that can be narrowed by location, supplier range and item range. Each form
 * builds its own SqlConnection from the connection string that DataLAccess prepares. The caller
 * passes filter values through a public setter method, which must run before the form is shown
 * because the Load handler reads them. Each Load first builds the SNO footer text from the admin
 * office phone in PCS_INFO, then fills a DataTable, binds it to a .rpt file loaded from a fixed
 * disk path and sets the report parameters. Exceptions are caught inside Load, so a failed query
 * or a missing report file leaves the viewer empty instead of stopping the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace POS.Report
{
    /// <summary>
    /// Shows APOS_Transfer_Internal rows whose Date falls between the two dates given to TXTDATA,
    /// rendered through TIRegRpt.rpt.
    /// </summary>
    public class TIRegForm : Form
    {
        private IContainer components;
        /// <summary>
        /// The empty connection created here is replaced in the constructor before any query can
        /// run, so Load always uses the DataLAccess connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Used only to obtain a connection string; the form runs its queries over its own con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Adapter, DataSet and DataTable are reassigned for each query in Load, so none of them
        /// keeps a result between queries.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        string loc;
        string FDate;
        string ToDate;
        /// <summary>
        /// Footer text passed to the report's SNO parameter; it is set in Load before the report is
        /// bound.
        /// </summary>
        string sno;
        public TIRegForm()
        {
            // CreateConnection has to run first so that dlac.SqlCon is ready when its
            // ConnectionString is read on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the values. Load reads FDate and ToDate later, so this must be called before
        /// the form is first shown. Both dates are text in day/month/year order, because the query
        /// converts them with SQL Server style 103.
        /// </summary>
        public void TXTDATA(string location,string frmdate,string todate)
        {
                loc = location;
                FDate = frmdate;
                ToDate = todate;

        }

        /// <summary>
        /// Runs once, when the form first loads: it reads the footer text, then the transfer rows,
        /// then binds both to the report.
        /// </summary>
        private void TIRegForm_Load(object sender, EventArgs e)
        {
            try
            {

                // The first admin row's phone number goes into the footer. If several rows match,
                // only row 0 is used.
                string query1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query1, con);
                ds = new DataSet();
                da.Fill(ds);
                // With no admin row, the else branch supplies a fixed footer, so sno is never null
                // when it reaches SetParameterValue.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }
                // BETWEEN includes both ends. If the from date is later than the to date, the
                // table stays empty and the report shows no rows.
                string query = "SELECT From_Location, To_Location, Reference_No, Date, Received_By, Received_Name, Item_Code, Item_Description, UOM, Rate, Quantity, Amount, Tax_Code FROM APOS_Transfer_Internal where Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103)";
                da = new SqlDataAdapter(query, con);
                // The ?? turns a null date into an empty string, so a value is always sent for the
                // parameter rather than a null that would leave it unbound.
                da.SelectCommand.Parameters.AddWithValue("@fdate", FDate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", ToDate ?? "");
                dt = new DataTable();
                // The connection is still closed at this point, so Fill opens it for the query and
                // closes it again afterwards.
                da.Fill(dt);
                ReportDocument rd = new ReportDocument();
                // The report file is read from a fixed absolute path. Its field definitions have
                // to match the thirteen selected column names for SetDataSource to fill them.
                rd.Load("C:\\ZENTETRA\\TIRegRpt.rpt");
                rd.SetDataSource(dt);
                // The report must define a parameter named SNO, or this call throws and is caught
                // below.
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (SqlException se)
            {
                // The exception text is kept only in this local, so after a failure the viewer has
                // no ReportSource.
                string str = se.ToString();
            }
            catch (Exception ae)
            {
                string st = ae.ToString();
            }
            finally
            {
                // Runs on success and on failure. Close on a connection that is already closed has
                // no effect, so this is harmless when Fill has closed it.
                con.Close();
            }
        }

        /// <summary>
        /// Disposes designer components, and when disposing also hands the viewer to
        /// ShownReport.Release before the base Form cleanup.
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

        #region Windows Form Designer generated code
        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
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
            this.crystalReportViewer1.ToolPanelWidth = 233;
            //
            // TIRegForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TIRegForm";
            this.Text = "TRANSFER INTERNAL REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TIRegForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
namespace POS.Report
{
    /// <summary>
    /// Lists one day's billed item lines for a POS code, session and firm, excluding cancelled and
    /// refunded bills, through TopSaleReport.rpt, with an optional header taken from
    /// APOS_AllHeader.
    /// </summary>
    public class TopSaleForm : Form
    {
        private IContainer components;
        SqlConnection con = new SqlConnection();
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// These fields are public, so callers can also set them directly instead of going through
        /// TOPData. Load reads poscode, fdate, session and firm.
        /// </summary>
        public string poscode;
        public string fdate;
        public string todate;
        /// <summary>
        /// Holds the Active flag text read in Load; only the exact string "True" enables the report
        /// header.
        /// </summary>
        public string active;
        public string rphead;
        public string session;
        public string firm;
        public string sno;

        public TopSaleForm()
        {
            // The connection string is taken from DataLAccess once, at construction, before the
            // designer controls are built.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores pcode, date, ssn and fm for Load; tdate is accepted but not assigned here. Call
        /// it before the form is shown.
        /// </summary>
        public void TOPData(string pcode,string date,string tdate,string ssn,string fm)
        {
            poscode = pcode;
            fdate = date;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Works in four steps: the Active flag, then the header when the flag is "True", then the
        /// footer text, then the billing rows, which are bound to the report with the FIRM, RPHEAD
        /// and SNO parameters.
        /// </summary>
        private void TopSaleForm_Load(object sender, EventArgs e)
        {
            try
            {

                // Looks up the per-POS setting row for the top/bottom item sale report; its Active
                // value decides whether a header is printed.
                string query = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Top/Bottom Item Sale Report'";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // For a bit column, ToString yields "True" or "False", which is what the
                    // comparison below expects.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    // A POS code with no setting row is treated as inactive, so the header stays
                    // blank.
                    active = "False";
                }
                // The comparison is exact and case-sensitive, so a value such as "true" or "1"
                // also leaves rphead empty.
                if (active == "True")
                {
                    string query1 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first header row for the POS code is used.
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead = "";
                    }
                }
                else
                {
                    // rphead is set on every path, so RPHEAD never receives a value left over from
                    // an earlier load.
                    rphead = "";
                }
                string query2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query2, con);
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
                // Rows are billing lines for the POS code on the single date fdate. SaleInfo is
                // joined on POS_Code alone, so each line appears once for every SaleInfo row of
                // that POS code. A Bill_Status of NULL fails both != tests and is excluded as
                // well.
                string query3 = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Billing.Quantity, APOS_Billing.Date, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code,APOS_Billing.NetAmount FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@fdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                da = new SqlDataAdapter(query3, con);
                // Every value except firm in SetParameterValue below is null-guarded with ??
                // before binding.
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                // The connection is opened explicitly here, so Fill leaves it open and the next
                // line closes it. The finally block closes it again on the error path.
                con.Open();
                da.Fill(dt);
                con.Close();
                ReportDocument rd = new ReportDocument();
                // The layout of TopSaleReport.rpt must match the seven selected columns.
                rd.Load("C:\\ZENTETRA\\TopSaleReport.rpt");
                rd.SetDataSource(dt);
                // The report must define FIRM, RPHEAD and SNO parameters, or the call throws into
                // the catch blocks below.
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("RPHEAD", rphead);
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (SqlException se)
            {
                // Errors leave only this local string, so the user sees an empty viewer.
                string str = se.ToString();
            }
            catch (Exception ae)
            {
                string st = ae.ToString();
            }
            finally
            {
                // Also reached after an exception thrown between Open and the explicit Close
                // above.
                con.Close();
            }
        }


        /// <summary>
        /// Disposes designer components before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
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
            // TopSaleForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TopSaleForm";
            this.Text = "TOP SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TopSaleForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
namespace POS.Report
{
    /// <summary>
    /// Works like the single-day top sale form, but selects billing lines whose Date lies between
    /// fdate and todate, through TopSaleReportPD.rpt.
    /// </summary>
    public class TopSalePDForm : Form
    {
        private IContainer components;
        SqlConnection con = new SqlConnection();
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string poscode;
        public string fdate;
        public string todate;
        public string rphead;
        public string active;
        public string session;
        public string firm;
        public string sno;
        /// <summary>
        /// The connection is built from DataLAccess's string before the designer controls are
        /// created.
        /// </summary>
        public TopSalePDForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores all five values, including tdate as todate, for Load to read. Call it before the
        /// form is shown.
        /// </summary>
        public void TOPData(string pcode, string date, string tdate,string ssn,string fm)
        {
            poscode = pcode;
            fdate = date;
            todate = tdate;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Same sequence as the single-day form: Active flag, optional header, footer text, then
        /// the billing rows over the date span.
        /// </summary>
        private void TopSalePDForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing setting row or any value other than "True" leaves rphead empty.
                string query = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Top/Bottom Item Sale Report'";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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
                // The case-sensitive string test decides whether the header query runs at all.
                if (active == "True")
                {
                    string query1 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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

                // The footer falls back to a fixed string when no admin row exists.
                string query2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query2, con);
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
                // BETWEEN is inclusive, so bills dated on either end date are counted. If fdate is
                // later than todate, no rows come back. NULL Bill_Status rows are excluded because
                // != against NULL is not true.
                string query3 = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Billing.Quantity, APOS_Billing.Date, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code,APOS_Billing.NetAmount FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                da = new SqlDataAdapter(query3, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                // Both ends of the range are bound as day/month/year text for the style-103
                // conversion.
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                // The explicit Open keeps the connection open through Fill. The finally block
                // still closes it if Fill throws.
                con.Open();
                da.Fill(dt);
                con.Close();
                ReportDocument rd = new ReportDocument();
                // The report file and parameter names must exist exactly as written, or the error
                // is swallowed and the viewer stays blank.
                rd.Load("C:\\ZENTETRA\\TopSaleReportPD.rpt");
                rd.SetDataSource(dt);
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("RPHEAD", rphead);
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (SqlException se)
            {
                string str = se.ToString();
            }
            catch (Exception ae)
            {
                string st = ae.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Disposes designer components before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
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
            // TopSalePDForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TopSalePDForm";
            this.Text = "TOP SALE REPORT(PERIODICALLY)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TopSalePDForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
namespace POS.Report
{
    /// <summary>
    /// Lists APOS_PurchaseEntry rows in a date range through TransClistReport.rpt. The rows can
    /// also be limited to one location, a supplier code range and an item code range, depending on
    /// which filters are filled in.
    /// </summary>
    public class TransClistForm : Form
    {
        private IContainer components;
        SqlConnection con = new SqlConnection();
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// The filters come in from/to pairs: supplier codes, item codes and dates. An empty string
        /// means the pair is not used.
        /// </summary>
        public string fromscode;
        public string tscode;
        public string loc;
        public string fromicode;
        public string ticode;
        public string fromdate;
        public string tdate;
        public string sno;
        public TransClistForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the seven filter values for Load. Call it before the form is shown, because Load
        /// chooses its query by comparing these fields with "".
        /// </summary>
        public void TCData(string location,string frmscode,string toscode,string frmicode,string toicode,string frmdate,string todate)
        {
            fromscode = frmscode;
            tscode = toscode;
            loc = location;
            fromicode = frmicode;
            ticode = toicode;
            fromdate = frmdate;
            tdate = todate;
        }
        /// <summary>
        /// Binds all seven parameters to whatever query the adapter holds. Parameters the query
        /// text doesn't reference are declared but not used, which lets every branch share this
        /// helper. Null fields are sent as empty strings.
        /// </summary>
        private void AddFilterParameters(SqlDataAdapter adapter)
        {
            adapter.SelectCommand.Parameters.AddWithValue("@loc", loc ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@fromscode", fromscode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@tscode", tscode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@fromicode", fromicode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@ticode", ticode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@tdate", tdate ?? "");
        }
        /// <summary>
        /// Builds the footer text, then runs exactly one of eight query branches, chosen by which
        /// filters are empty, and binds the result to the same report file.
        /// </summary>
        private void TransClistForm_Load(object sender, EventArgs e)
        {
            try
            {
                string query1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query1, con);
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

                // A range filter applies only when both of its ends are non-empty. With fromicode
                // set and ticode empty, for example, no branch matches and the viewer gets no
                // report. If TCData was never called, every field is null; null != "" is true, so
                // the fifth branch runs with every filter sent as "".
                if (loc == "" && fromscode == "" && tscode == "" && fromicode == "" && ticode == "")
                {
                    // No location, supplier or item filter: only the date range restricts the
                    // rows.
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where  Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load("C:\\ZENTETRA\\TransClistReport.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
                else if (loc == "" && fromscode == "" && tscode == "" && fromicode != "" && ticode != "")
                {
                    // Item codes are compared with BETWEEN, which includes both ends; when
                    // @fromicode sorts after @ticode, nothing is returned.
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Item_Code between @fromicode and @ticode and  Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load("C:\\ZENTETRA\\TransClistReport.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
                else if (loc == "" && fromscode != "" && tscode != "" && fromicode != "" && ticode != "")
                {
                    // Both the item range and the supplier range apply, with no location filter.
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Item_Code between @fromicode and @ticode and Supplier_Code between @fromscode and @tscode and  Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load("C:\\ZENTETRA\\TransClistReport.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
                else if (loc == "" && fromscode != "" && tscode != "" && fromicode == "" && ticode == "")
                {
                    // Only the supplier range and the dates apply.
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Supplier_Code between @fromscode and @tscode and  Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load("C:\\ZENTETRA\\TransClistReport.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
                else if (loc != "" && fromscode != "" && tscode != "" && fromicode != "" && ticode != "")
                {
                    // All filters apply: exact location, both code ranges and the date range.
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Location=@loc and Item_Code between @fromicode and @ticode and Supplier_Code between @fromscode and @tscode and  Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load("C:\\ZENTETRA\\TransClistReport.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
                else if (loc != "" && fromscode == "" && tscode == "" && fromicode != "" && ticode != "")
                {
                    // Location and item range, with no supplier filter.
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Location=@loc and Item_Code between @fromicode and @ticode and Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load("C:\\ZENTETRA\\TransClistReport.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
                else if (loc != "" && fromscode != "" && tscode != "" && fromicode == "" && ticode == "")
                {
                    // Location and supplier range, with no item filter.
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Location=@loc and Supplier_Code between @fromscode and @tscode and Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load("C:\\ZENTETRA\\TransClistReport.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
                else if (loc != "" && fromscode == "" && tscode == "" && fromicode == "" && ticode == "")
                {
                    // Location and dates only.
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Location=@loc and Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load("C:\\ZENTETRA\\TransClistReport.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException se)
            {
                // Any SQL or report error ends up only in this local, leaving the viewer without a
                // report.
                string str = se.ToString();
            }
            catch (Exception ae)
            {
                string st = ae.ToString();
            }
            finally
            {
                // Fill opened and closed the connection itself in every branch, so this Close only
                // matters if an exception left it open.
                con.Close();
            }
        }

        /// <summary>
        /// Disposes designer components before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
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
            this.crystalReportViewer1.ToolPanelWidth = 233;
            //
            // TransClistForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TransClistForm";
            this.Text = "TRANSACTION LIST REPORT";
            this.Load += new System.EventHandler(this.TransClistForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
