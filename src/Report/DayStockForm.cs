/*
 * Shows a day stock report for one date. It lists items from the item master with their opening
 * balance and that day's summed transfer issues, transfer receipts and wastage, optionally limited
 * to a range of item codes. FTDData stores the inputs before the form is shown. The Load handler
 * runs a single query, binds the result to the Crystal Reports file and refreshes the viewer,
 * showing any error in a message box.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class DayStockForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// FTDData sets these fields. The Load query uses fromcode, tocode and date.
        /// </summary>
        public string fromcode;
        public string tocode;
        public string date;
        public string currdate;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public DayStockForm()
        {
            dlac.CreateConnection();
            // The form uses its own connection, built from the connection string of dlac.SqlCon
            // after CreateConnection has run.
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Inside this method, the string parameter dt hides the DataTable field dt. Its value is
        /// the report date, stored in date, which the query reads with style 103 as day/month/year.
        /// </summary>
        public void FTDData(String frmitem, string toitem, string dt, string cdate)
        {
            this.fromcode = frmitem;
            this.tocode = toitem;
            this.date = dt;
            this.currdate = cdate;
        }
        private void DayStockForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Each of the three tables is summed per item over the chosen date and left
                // joined, so every item appears once, with zero where it has no rows in a table.
                // Expr1 and Expr2 keep the three Quantity columns distinct. The item range is
                // applied only when both ends are given.
                string s1 = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Item_Category,APOS_Item_Master.Opening_Balance, ISNULL(APOS_Transfer_Issue.Quantity, 0) AS Quantity, ISNULL(APOS_Transfer_Receipt.Quantity, 0) AS Expr1, ISNULL(APOS_Wastage.Quantity, 0) AS Expr2 FROM APOS_Item_Master LEFT JOIN (SELECT Item_Code, SUM(CAST(Quantity as Float)) AS Quantity FROM APOS_Transfer_Issue where Date=Convert(DateTime,@date,103) GROUP BY Item_Code) AS APOS_Transfer_Issue ON APOS_Item_Master.Item_Code = APOS_Transfer_Issue.Item_Code LEFT JOIN (SELECT Item_Code, SUM(CAST(Quantity as Float)) AS Quantity FROM APOS_Transfer_Receipt where Date=Convert(DateTime,@date,103) GROUP BY Item_Code) AS APOS_Transfer_Receipt ON APOS_Item_Master.Item_Code = APOS_Transfer_Receipt.Item_Code LEFT JOIN (SELECT Item_Code, SUM(CAST(Quantity as Float)) AS Quantity FROM APOS_Wastage where Date=Convert(DateTime,@date,103) GROUP BY Item_Code) AS APOS_Wastage ON APOS_Item_Master.Item_Code = APOS_Wastage.Item_Code where (@fromcode='' or @tocode='' or APOS_Item_Master.Item_Code between @fromcode and @tocode)";

                da = new SqlDataAdapter(s1, con);
                // A null input becomes an empty string. For fromcode or tocode, an empty string
                // turns off the item range, because the WHERE clause accepts every item when
                // either end is empty.
                da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fromcode", fromcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@tocode", tocode ?? "");
                dt = new DataTable();
                // Fill opens con for the query and closes it again, since con starts closed.
                da.Fill(dt);
                ReportDocument crystalReport;
                crystalReport = new ReportDocument();
                crystalReport.Load("C:\\ZENTETRA\\DayStockReport.rpt");
                crystalReport.SetDataSource(dt);
                crystalReportViewer1.ReportSource=crystalReport;
                crystalReportViewer1.RefreshReport();
            }
            catch (SqlException es)
            {
                // Both catch blocks show only the message, and the form stays open.
                MessageBox.Show(es.Message);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }

        }

        /// <summary>
        /// When disposing is true, the designer components are disposed and the viewer is passed to
        /// ShownReport.Release before the base Form cleanup runs.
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
        /// Sets up the designer layout. The viewer fills a maximized fixed dialog with its close
        /// button and tool panel hidden, and Load is wired to DayStockForm_Load.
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
            // DayStockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DayStockForm";
            this.Text = "DAY STOCK REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DayStockForm_Load);
            this.ResumeLayout(false);
        }
    }
}
