/*
 * Shows one purchase non-entry document, selected by location, reference number, session and firm,
 * in a Crystal Reports viewer. The caller sets the filters before the form is shown, because the
 * Load handler reads them. It can do this through LRData or by setting the public fields directly.
 * Load runs up to four queries in turn: whether the firm's Purchase Entry attribute is active, the
 * firm's report header when it is, the footer text, and the joined line and total rows. The last
 * result and three parameters are bound to a report file. The report document is kept in a field
 * so Dispose can close and release it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class PurchaseNonEntryForm : Form
    {
        /// <summary>
        /// The order matches the purchase report form: the data-access object builds its connection
        /// before its connection string is read.
        /// </summary>
        public PurchaseNonEntryForm()
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        public void LRData(string location, string referenceno, string ssn, string fm)
        {
            this.loc = location;
            this.refno = referenceno;
            this.session = ssn;
            this.firm = fm;
        }

        /// <summary>
        /// Each Fill opens and closes the connection itself. The da and ds fields are reused, with
        /// each query replacing the previous adapter and data set.
        /// </summary>
        private void PurchaseNonEntryForm_Load(object sender, EventArgs e)
        {
            try
            {
            
                    string msg = "select Active from APOS_ARAttributes where Firm=@Firm and Attributes='Purchase Entry'";
                    this.da = new SqlDataAdapter(msg, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds);
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        // The value is compared as text, so only text that is exactly "True" turns
                        // the header on. When no row exists, the flag is "False".
                        this.active = this.ds.Tables[0].Rows[0]["Active"].ToString();
                    }
                    else
                    {
                        this.active = "False";
                    }

                    // When the attribute is inactive, or the firm has no header row, RPHEAD is
                    // passed as an empty string rather than left null.
                    if (this.active == "True")
                    {
                        string msg2 = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                        this.da = new SqlDataAdapter(msg2, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        this.ds = new DataSet();
                        this.da.Fill(this.ds);
                        if (this.ds.Tables[0].Rows.Count > 0)
                        {
                            this.rphead = this.ds.Tables[0].Rows[0]["Report_Header"].ToString();
                        }
                        else
                        {
                            this.rphead = "";
                        }
                    }
                    else
                    {
                        this.rphead = "";
                    }

                    string msg3 = "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";
                    this.da = new SqlDataAdapter(msg3, this.con);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds);
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        this.sno = "Developed by TELRONO-" + this.ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                    }
                    else
                    {
                        this.sno = "Developed by TELRONO-0000000000";
                    }

                    // Lines are joined to their total row on Location, Reference_No, Session and
                    // Firm, and lines without a total row are left out. The Expr aliases keep the
                    // total's Amount, DiscPer and DiscAmt apart from the line columns. Unlike the
                    // purchase report, no status filter applies, so every joined line of the
                    // reference is shown.
                    string msg4 = "  SELECT APOS_PurchaseNonEntry.S_No, APOS_PurchaseNonEntry.Location, APOS_PurchaseNonEntry.Pur_EntryNo, APOS_PurchaseNonEntry.Reference_No, APOS_PurchaseNonEntry.Date, APOS_PurchaseNonEntry.Expiry_Date, APOS_PurchaseNonEntry.Free_Qty, APOS_PurchaseNonEntry.Batch_No, APOS_PurchaseNonEntry.Item_Code, APOS_PurchaseNonEntry.Item_Description, APOS_PurchaseNonEntry.UOM, APOS_PurchaseNonEntry.Rate,APOS_PurchaseNonEntry.Pur_Cost, APOS_PurchaseNonEntry.Quantity, APOS_PurchaseNonEntry.Amount,APOS_PurchaseNonEntry.Cal_Vat,APOS_PurchaseNonEntry.Cal_Amt, APOS_PurchaseNonEntry.Tax, APOS_PurchaseNonEntry.Supplier_Code, APOS_PurchaseNonEntry.Supplier_Name, APOS_PurchaseNonEntry.Employee_Code, APOS_PurchaseNonEntry.Employee_Name, APOS_PENonTotal.VAT, APOS_PENonTotal.Amount AS Expr1,APOS_PENonTotal.DiscPer as Expr3,APOS_PENonTotal.DiscAmt as Expr2,APOS_PENonTotal.Round_Value,APOS_PENonTotal.SchemeAmt,APOS_PENonTotal.CDDispAmt,APOS_PENonTotal.Other_Charge FROM APOS_PurchaseNonEntry INNER JOIN APOS_PENonTotal ON APOS_PurchaseNonEntry.Location = APOS_PENonTotal.Location and APOS_PurchaseNonEntry.Reference_No=APOS_PENonTotal.Reference_No and APOS_PurchaseNonEntry.Session=APOS_PENonTotal.Session and APOS_PurchaseNonEntry.Firm=APOS_PENonTotal.Firm where APOS_PurchaseNonEntry.Location=@Location and APOS_PurchaseNonEntry.Reference_No=@Reference_No and APOS_PurchaseNonEntry.Session=@Session and APOS_PurchaseNonEntry.Firm=@Firm";
                    this.da = new SqlDataAdapter(msg4, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.loc);
                    this.da.SelectCommand.Parameters.AddWithValue("@Reference_No", this.refno);
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument repdoc = new ReportDocument();
                    // The document is stored before Load runs, so a report that fails to load or
                    // bind is still closed and released by Dispose.
                    this.reportDoc = repdoc;
                    repdoc.Load("C:\\ZENTETRA\\PENonReport.rpt");
                    repdoc.SetDataSource(this.dt);
                    repdoc.SetParameterValue("FIRM", this.firm);
                    repdoc.SetParameterValue("RPHEAD", this.rphead);
                    repdoc.SetParameterValue("SNO", this.sno);
                    this.crystalReportViewer1.ReportSource = repdoc;
            }
            catch (SqlException ex)
            {
                // Failures show their message, and the viewer is left with no report source.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message);
            }
            finally
            {
                this.con.Close();
            }
        }

        // Disposal
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Closes and then disposes the kept report. Clearing the field makes any second
            // Dispose call skip this block.
            if (disposing && this.reportDoc != null)
            {
                this.reportDoc.Close();
                this.reportDoc.Dispose();
                this.reportDoc = null;
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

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
            // PurchaseNonEntryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PurchaseNonEntryForm";
            this.Text = "PURCHASE NON ENTRY";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PurchaseNonEntryForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private SqlDataAdapter da;

        private DataTable dt;

        private DataSet ds;

        private SqlConnection con = new SqlConnection();

        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// These fields are public, so callers can set the filters without LRData. Load reads them
        /// as they stand when it runs.
        /// </summary>
        public string loc;

        public string refno;

        public string session;

        public string firm;

        /// <summary>
        /// Holds the text of the Active column, or "False" when the firm has no matching row.
        /// </summary>
        public string active;

        public string rphead;

        public string sno;

        private IContainer components;

        private ReportDocument reportDoc;

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
