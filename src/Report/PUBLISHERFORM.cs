/*
 * Shows sold quantities per item for a date range, session and firm in a Crystal Reports viewer,
 * optionally limited to a range of publisher alias names. DATA stores the caller's filter values.
 * The Load handler first reads an admin office phone number to build the text passed as the SNO
 * report parameter. It then picks one of two parameterized queries joining stock master and
 * billing rows, fills a table and binds it to a report file loaded from disk. Errors from either
 * step are shown in a message box before any report reaches the viewer.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Linq;

namespace POS.Report
{
    public class PUBLISHERFORM : Form
    {
        #region DEFINE OBJECTS
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da = default(SqlDataAdapter);
        private DataTable dt = default(DataTable);
        /// <summary>
        /// Holds the single-table result of the admin phone lookup.
        /// </summary>
        private DataSet ds;
        private string fromdate;
        private string todate;
        private string frmpublish;
        private string topublish;
        private string firm;
        private string session;
        /// <summary>
        /// Set in the Load handler rather than by DATA, unlike the other filter fields.
        /// </summary>
        private string sno;
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;

        public PUBLISHERFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Only stores values, so call it before the form is shown. The dates are strings converted
        /// on the server with style 103, so they must be in day/month/year order.
        /// </summary>
        public void DATA(string dateFrm, string dateTo, string publishFrm, string publishTo, string fm,string getsession)
        {
            fromdate = dateFrm;
            todate = dateTo;
            frmpublish = publishFrm;
            topublish = publishTo;
            firm = fm;
            session=getsession;
        }
        private void PUBLISHERFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // With no ORDER BY, when several Admin rows exist, whichever row the server
                // returns first is used.
                string num="select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(num, con);
                ds = new DataSet();
                da.Fill(ds);
                // With no Admin row the fixed fallback text is used, so SNO is set before either
                // report branch runs.
                if (ds.Tables[0].Rows.Count>0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100100";
                }
                // Filtering by publisher needs both bounds. If either is null or empty, for
                // example from "A" with an empty to value, the range is ignored and all publishers
                // in the date range are listed.
                if (string.IsNullOrEmpty(frmpublish) || string.IsNullOrEmpty(topublish))
                {
                    // Style 103 in Convert reads the date strings as day/month/year, and BETWEEN
                    // includes both end values. The join matches on Location and Item_Code only.
                    string Search = "select APOS_PurchaseMaster.Alias_Name,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity from APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Location=APOS_Billing.Location and APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code where APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    da = new SqlDataAdapter(Search, con);
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", (object)fromdate ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@todate", (object)todate ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@session", (object)session ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@firm", (object)firm ?? DBNull.Value);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cr = new ReportDocument();
                    cr.Load("C:\\ZENTETRA\\PUBLISHERWISEREPORT.rpt");
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cr;
                }
                else
                {
                    // Alias_Name BETWEEN compares strings under the column's collation and
                    // includes both bounds. From "A" to "C" therefore keeps names starting with A
                    // or B and a name equal to "C", but not a longer name such as "CA".
                    string Search = "select APOS_PurchaseMaster.Alias_Name,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity from APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Location=APOS_Billing.Location and APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code where APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_PurchaseMaster.Alias_Name between @frmpublish and @topublish";
                    da = new SqlDataAdapter(Search, con);
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", (object)fromdate ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@todate", (object)todate ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@session", (object)session ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@firm", (object)firm ?? DBNull.Value);
                    // No DBNull fallback is needed for these two, because this branch runs only
                    // when both bounds are non-empty.
                    da.SelectCommand.Parameters.AddWithValue("@frmpublish", frmpublish);
                    da.SelectCommand.Parameters.AddWithValue("@topublish", topublish);
                    dt = new DataTable();
                    da.Fill(dt);
                    // The document is a local and not kept in a field, so the form holds no
                    // reference to it after Load.
                    ReportDocument cr = new ReportDocument();
                    cr.Load("C:\\ZENTETRA\\PUBLISHERWISEREPORT.rpt");
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cr;
                }

            }
            catch (SqlException SQLerr)
            {
                MessageBox.Show(SQLerr.Message);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                // Close does nothing on a connection that is already closed.
                con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The form holds no ReportDocument field, so the viewer is passed to
            // ShownReport.Release instead of closing a stored document as the pick slip form does.
            if (disposing)
            {
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses the same viewer and form layout as the pick slip form at a smaller default size,
        /// and wires the Load handler here.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.crystalReportViewer1.Size = new Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "PUBLISHERFORM";
            this.Text = "PUBLISHER WISE SALE REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.PUBLISHERFORM_Load);
            this.ResumeLayout(false);
        }
    }
}
