/*
 * Shows the contents of the AUTO_State table in a Crystal Reports viewer. On load, it reads footer
 * text from the Admin row of PCS_INFO, then loads StateReport.rpt from a fixed folder. It binds
 * all state columns to the report and passes the footer as the SNO parameter. The rest of the flow
 * matches the settlement report form.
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
    public class StateForm : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataLAccess dlac = new DataLAccess();
        private DataSet ds;
        private DataSet dsRPTPATH;
        private DataTable dt;
        private string firm;
        private string reportpath = "";
        private string session;
        /// <summary>
        /// Footer text passed to the report as its SNO parameter.
        /// </summary>
        private string sno;
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;

        public StateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's firm and session strings in fields.
        /// </summary>
        public void FSDATA(string fm, string ssn)
        {
            firm = fm;
            session = ssn;
        }

        private void StateForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape even when the viewer has focus.
            if (e.KeyCode == Keys.Escape && MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void StateForm_Load(object sender, EventArgs e)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                da = new SqlDataAdapter("select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'", con);
                ds = new DataSet();
                // The adapter opens and closes the connection itself when it finds it closed.
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // An empty or DBNull CPrintText gives an empty footer.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Fallback footer used when no Admin row exists.
                    sno = "Developed by Example Soft-0000000000";
                }
                reportpath = "C:\\ZENTETRA\\";
                // Every column is selected, so the report's fields must match the table's current
                // columns.
                da = new SqlDataAdapter("select * from AUTO_State", con);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument reportDocument = new ReportDocument();
                // The report file must exist in this folder; if it is missing, Load throws and the
                // message is shown by the general catch.
                reportDocument.Load(reportpath + "StateReport.rpt");
                reportDocument.SetDataSource(dt);
                // The report must define a parameter named SNO.
                reportDocument.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = reportDocument;
            }
            catch (SqlException ex)
            {
                // On failure the message is shown and the viewer stays empty.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message);
            }
            finally
            {
                if (con != null) con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StateForm));
            crystalReportViewer1 = new CrystalReportViewer();
            SuspendLayout();
            crystalReportViewer1.ActiveViewIndex = -1;
            crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            crystalReportViewer1.Cursor = Cursors.Default;
            crystalReportViewer1.Dock = DockStyle.Fill;
            crystalReportViewer1.Location = new Point(0, 0);
            crystalReportViewer1.Name = "crystalReportViewer1";
            crystalReportViewer1.ShowCloseButton = false;
            crystalReportViewer1.ShowLogo = false;
            crystalReportViewer1.ShowRefreshButton = false;
            crystalReportViewer1.Size = new Size(375, 316);
            crystalReportViewer1.TabIndex = 0;
            crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(375, 316);
            Controls.Add(crystalReportViewer1);
            Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "StateForm";
            Text = "STATE REPORT";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(StateForm_Load);
            KeyDown += new KeyEventHandler(StateForm_KeyDown);
            ResumeLayout(false);
        }
    }
}
