/*
 * Shows the settlement master list in a Crystal Reports viewer. On load, it reads footer text from
 * the Admin row of PCS_INFO and fills a table from APOS_Settlement_Master. It then loads
 * SettlementReport.rpt from a fixed folder, binds the table to the report and passes the footer as
 * the SNO parameter. FSDATA lets the caller store firm and session strings.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    public class SettlementRForm : Form
    {
        /// <summary>
        /// Created in the load handler, not in the constructor.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataLAccess dlac = new DataLAccess();
        private DataSet ds;
        private DataSet dsRPTPATH;
        private DataTable dt;
        private string firm;
        private string reportpath = "";
        private string session;
        private string sno;
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;

        public SettlementRForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's firm and session strings in fields.
        /// </summary>
        public void FSDATA(string fm, string ssn)
        {
            this.firm = fm;
            this.session = ssn;
        }

        private void SettlementRForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape even when the viewer has focus.
            if (e.KeyCode == Keys.Escape && MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void SettlementRForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.dlac.CreateConnection();
                this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
                this.da = new SqlDataAdapter("select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'", this.con);
                this.ds = new DataSet();
                // The adapter opens and closes the connection itself when it finds it closed.
                this.da.Fill(this.ds, "PCS_INFO");
                if (this.ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // An empty or DBNull CPrintText gives "", so the footer is blank in that case.
                    this.sno = string.IsNullOrEmpty(this.ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : this.ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Fallback footer used when no Admin row exists.
                    this.sno = "Developed by Example Soft-0000000000";
                }
                this.reportpath = "C:\\ZENTETRA\\";
                this.da = new SqlDataAdapter("Select Settlement_Code,Description, Settlement_Mode,Commision from APOS_Settlement_Master", this.con);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                ReportDocument reportDocument = new ReportDocument();
                // The report file must exist in this folder; if it is missing, Load throws and the
                // message is shown by the general catch.
                reportDocument.Load(this.reportpath + "SettlementReport.rpt");
                // The selected column names must match the fields the report expects.
                reportDocument.SetDataSource(this.dt);
                // The report must define a parameter named SNO.
                reportDocument.SetParameterValue("SNO", this.sno);
                this.crystalReportViewer1.ReportSource = reportDocument;
            }
            catch (SqlException ex)
            {
                // On any failure the message is shown and the viewer stays empty.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message);
            }
            finally
            {
                // Closing the connection again after Fill has already closed it has no effect.
                if (this.con != null)
                {
                    this.con.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                // The viewer is passed to Report.ShownReport.Release when the form is disposed.
                Report.ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettlementRForm));
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(455, 383);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(455, 383);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "SettlementRForm";
            this.Text = "SETTLEMENT HEAD REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.SettlementRForm_Load);
            this.KeyDown += new KeyEventHandler(this.SettlementRForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
