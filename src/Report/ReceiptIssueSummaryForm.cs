/*
 * Builds a receipt and issue summary from daily stock rows joined to item master data and shows it
 * in a docked Crystal Reports viewer. A caller passes item range combo boxes, a company header, a
 * date range and a firm to GETDATA, which only copies them. The Load handler then reads the admin
 * phone number for a footer line and builds the title from the dates. It runs one of two queries
 * depending on whether both item bounds are filled, and passes the result and three parameters to
 * a report loaded from a fixed path.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CrystalDecisions.Shared;
using System.Drawing.Printing;
using System.Data.SqlClient;


namespace POS.Report
{
    /// <summary>
    /// GETDATA must be called before the form is shown, because the fields Load reads are private
    /// and nothing else fills them.
    /// </summary>
    public class ReceiptIssueSummaryForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;

        /// <summary>
        /// Header and sno are built in Load, and the rest come from GETDATA.
        /// </summary>
        private string Header;
        private string CMPHeader;
        private string frmdate;
        private string todate;
        private string frmitem;
        private string toitem;
        private string firm;
        private string sno;

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public ReceiptIssueSummaryForm()
        {
            dlac.CreateConnection(); con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Reads each combo's Text at the time of the call, so later edits in the calling form do
        /// not change the report. A null combo throws here.
        /// </summary>
        public void GETDATA(ComboBox cmbfrm, ComboBox cmbto, string cmp, string frmdt, string todt,string fm)
        {
            frmitem = cmbfrm.Text;
            toitem = cmbto.Text;
            CMPHeader = cmp;
            frmdate = frmdt;
            todate = todt;
            firm = fm;
        }
        private void ReceiptIssueSummaryForm_Load(object sender, EventArgs e)
        {

            try
            {
                string Sql = ("select Office_PhoneNo from PCS_INFO where User_Level='Admin'");
                this.da = new SqlDataAdapter(Sql, con);
                this.ds = new DataSet();
                this.da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100100";
                }

                // The dates go into the title exactly as given, the same text the query converts.
                Header = "RECEIPT ISSUE REPORT FROM " + frmdate + " TO " + todate;

                // IsNullOrEmpty is used, so a null or empty bound drops the item filter. For
                // example, "I001" with an empty to-item lists every item.
                if (string.IsNullOrEmpty(frmitem) || string.IsNullOrEmpty(toitem))
                {
                    // The join matches on both item code and firm, so stock rows only pair with
                    // master rows of the same firm. A stock row with no master row is left out,
                    // and both date bounds are inclusive.
                    string Sql10 = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,POS_Code,APOS_PurchaseMaster.Item_Group from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm where AUTO_STOCK.StockDate between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and AUTO_STOCK.Firm=@Firm";
                    this.da = new SqlDataAdapter(Sql10, con);
                    // Style 103 in Convert reads the text as dd/mm/yyyy, day first. Text that is
                    // not a valid date in that form makes SQL Server raise a conversion error,
                    // which is caught below.
                    this.da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdate ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    // A null firm leaves the parameter unsent, so SQL Server rejects the query and
                    // the catch shows the message.
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    this.dt = new DataTable();
                    this.da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The three parameter names must exist in the report file, or
                    // SetParameterValue throws and the viewer stays empty.
                    cryrpt.Load(@"C:\ZENTETRA\ReceiptIssueSummaryReport.rpt");
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("CMPHeader", CMPHeader);
                    cryrpt.SetParameterValue("Header", Header);
                    cryrpt.SetParameterValue("SNO", sno);
                    this.crystalReportViewer1.ReportSource = cryrpt;
                }
                else
                {
                    // Item_Code BETWEEN includes both ends, so a from-item that sorts after the
                    // to-item returns no rows.
                    string Sql10 = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,POS_Code,APOS_PurchaseMaster.Item_Group from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm where AUTO_STOCK.Item_Code between @FromItem and @ToItem and AUTO_STOCK.StockDate between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and AUTO_STOCK.Firm=@Firm";
                    this.da = new SqlDataAdapter(Sql10, con);
                    // Both bounds are known non-empty here, so they are bound without a fallback.
                    this.da.SelectCommand.Parameters.AddWithValue("@FromItem", frmitem);
                    this.da.SelectCommand.Parameters.AddWithValue("@ToItem", toitem);
                    this.da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdate ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    this.dt = new DataTable();
                    this.da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryrpt.Load(@"C:\ZENTETRA\ReceiptIssueSummaryReport.rpt");
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("CMPHeader", CMPHeader);
                    cryrpt.SetParameterValue("Header", Header);
                    cryrpt.SetParameterValue("SNO", sno);
                    this.crystalReportViewer1.ReportSource = cryrpt;
                }

            }



            catch (SqlException ex)
            {
                // Any failure leaves the viewer without a report, and its message is shown.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill already closes the connection after each query, so this Close usually finds
                // it closed.
                con.Close();
            }

        }

        /// <summary>
        /// Disposes the designer components first, then releases the viewer through ShownReport,
        /// then the base form.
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
        /// Same viewer setup as the quantity-on-hand form, except the form font here is bold. Load
        /// is hooked here, so the queries run on first show.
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
            // ReceiptIssueSummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ReceiptIssueSummaryForm";
            this.Text = "RECEIPT/ISSUE SUMMARY REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReceiptIssueSummaryForm_Load);
            this.ResumeLayout(false);

        }
    }
}
