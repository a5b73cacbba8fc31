/*
 * Shows an internal transfer report in a Crystal Reports viewer that fills the form. The caller
 * sets the reference number, location, session and firm through RDATA before the form loads. The
 * Load handler then runs several queries on one connection: it picks a report header and a footer
 * line, fills a table with the transfer rows, and binds that table and three parameters to a
 * report file loaded from disk. Any error during loading is shown in a message box, and the
 * connection is closed afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;


namespace POS.Report
{
    public class TransferInternalForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string referenceno;
        public string location;
        public string session;
        public string firm;
        public string active;
        public string rphead;
        public string sno;
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Builds the connection from the data access helper's connection string before the
        /// designer controls are created.
        /// </summary>
        public TransferInternalForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon .ConnectionString );
            InitializeComponent();
        }
        /// <summary>
        /// Only copies the values into fields, so it must be called before the form is shown,
        /// because Load reads them. The location is the combo box's current text, not its selected
        /// value.
        /// </summary>
        public void RDATA(string refno, ComboBox cmbLoc, string ssn, string fm)
        {
            referenceno = refno;
            location = cmbLoc.Text;
            session = ssn;
            firm = fm;
        }
        private void TransferInternalForm_Load(object sender, EventArgs e)
        {
            try
            {
                string stractive = "select Active from APOS_ARAttributes where Firm=@firm and Attributes='Transfer Internal'";
                da = new SqlDataAdapter(stractive, con);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // A firm with no attribute row is treated as inactive.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                string strrpheader;
                // The header is used only when Active reads exactly True. Any other text,
                // including an empty value, leaves the header empty.
                if (active == "True")
                {
                    strrpheader = "select Report_Header from APOS_AllHeader where Firm=@firm";
                    da = new SqlDataAdapter(strrpheader, con);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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
                string stradmno;
                stradmno = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(stradmno, con);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first admin row's phone number is used; with no admin row a fixed
                // fallback line is used instead.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100100";
                }
                string strextended;
                strextended = @"SELECT  From_Location, To_Location, Reference_No, Date, Received_By, Received_Name, Item_Code, Item_Description, UOM, Rate, Quantity, Amount, Tax_Code FROM  APOS_Transfer_Internal where Reference_No=@refno" +
                                " and From_Location=@location and Session=@session and Firm=@firm";
                da = new SqlDataAdapter(strextended, con);
                // Null values for these three fields are sent as DBNull so the parameter is still
                // supplied, but an SQL equality against NULL matches no rows.
                da.SelectCommand.Parameters.AddWithValue("@refno", (object)referenceno ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@location", (object)location ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@session", (object)session ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument oRpt = new ReportDocument();
                oRpt.Load("C:\\ZENTETRA\\TransferInternalReport.rpt");
                oRpt.SetDataSource(dt);
                // The names FIRM, RPHEAD and SNO must exist as parameters in the report file; a
                // failure here reaches the generic catch and is shown as a message.
                oRpt.SetParameterValue("FIRM", firm);
                oRpt.SetParameterValue("RPHEAD", rphead);
                oRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = oRpt;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after both success and failure.
                con.Close();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The viewer is passed to ShownReport only on explicit disposal, after the designer
            // components are disposed.
            if (disposing)
            {
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The viewer is docked to fill a maximized fixed dialog, and Load is wired to the handler
        /// last.
        /// </summary>
        private void InitializeComponent()
        {
            crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            crystalReportViewer1.ActiveViewIndex = -1;
            crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            crystalReportViewer1.Cursor = Cursors.Default;
            crystalReportViewer1.Dock = DockStyle.Fill;
            crystalReportViewer1.Location = new Point(0, 0);
            crystalReportViewer1.Name = "crystalReportViewer1";
            crystalReportViewer1.ShowCloseButton = false;
            crystalReportViewer1.ShowLogo = false;
            crystalReportViewer1.ShowRefreshButton = false;
            crystalReportViewer1.Size = new Size(331, 282);
            crystalReportViewer1.TabIndex = 0;
            crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "TransferInternalForm";
            this.Text = "TRANSFER INTERNAL REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(TransferInternalForm_Load);
            this.ResumeLayout(false);
        }
    }
}
