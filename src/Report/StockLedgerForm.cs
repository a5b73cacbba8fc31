/*
 * Shows a Crystal Reports item stock ledger for bills dated within a day/month/year text range,
 * which can be narrowed to an inclusive item code range. GETDATA stores the combo texts, date
 * strings and company name. The Load handler then reads them, fetches the footer number, runs one
 * of two queries and binds the result and three text parameters to the viewer. The title quotes
 * both date strings exactly as given. Query or report failures end in a message box with no report
 * shown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    /// <summary>
    /// Item stock ledger report. Each row pairs one bill line with one purchase entry of the same
    /// item, taking the item master row of the bill's location and firm. Rows come back ordered by
    /// bill date.
    /// </summary>
    public class StockLedgerForm : Form
    {
        /// <summary>
        /// Replaced in the constructor with a connection from the helper's connection string; each
        /// Fill opens and closes it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Set by GETDATA and read in the Load handler; unlike a location-based report, no location
        /// value is taken here.
        /// </summary>
        public string frmitem;
        public string toitem;
        /// <summary>
        /// Kept as text and converted in SQL with style 103, so both must read day/month/year; text
        /// SQL Server cannot convert makes Fill throw, and the message is shown.
        /// </summary>
        public string frmdate;
        public string todate;
        public string cmpnm, Header, sno;

        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;

        public StockLedgerForm()
        {
            // CreateConnection is called before SqlCon is read on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the values without checking them; nothing is queried until Load fires, so this
        /// must be called before the form is shown.
        /// </summary>
        public void GETDATA(ComboBox cmbFrmItem, ComboBox cmbToItem, string fdt, string tdt, string cmp)
        {
            frmitem = cmbFrmItem.Text;
            toitem = cmbToItem.Text;
            frmdate = fdt;
            todate = tdt;
            cmpnm = cmp;
        }

        private void StockLedgerForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The first Admin row returned supplies the footer number; with no row a fixed
                // placeholder string is used instead.
                string sqlsno = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sqlsno, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by SoftVendor-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by SoftVendor-0000000000";
                }

                // Null date fields concatenate as empty text, so the title still builds, with
                // blank ends.
                Header = "Item Stock Ledger Report from " + frmdate + " To " + todate;

                // Empty text in either item combo drops the item filter. Null fields are not equal
                // to "", so without GETDATA the range branch runs with empty bounds.
                if (frmitem == "" || toitem == "")
                {
                    // The bill join matches code, location and firm, while the purchase entry join
                    // matches code only. An item with 3 bill lines in range and 2 purchase entries
                    // gives 3 × 2 = 6 rows. Only the bill date is range-checked; purchase dates
                    // come back unfiltered as Expr2.
                    string sql1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Opening_Balance, APOS_Billing.Bill_No, APOS_PurchaseMaster.FQOH, APOS_Billing.Quantity, APOS_Billing.NetAmount, " +
                                    "APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Billing.Date, APOS_PurchaseEntry.Date AS Expr2 FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Location=APOS_Billing.Location and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN " +
                                    "APOS_PurchaseEntry on APOS_PurchaseMaster.Item_Code=APOS_PurchaseEntry.Item_Code where APOS_Billing.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) order by APOS_Billing.Date";
                    da = new SqlDataAdapter(sql1, con);
                    // The ?? "" avoids a null parameter value, which SqlClient would reject as not
                    // supplied.
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    // A fixed absolute path is used; if the file is missing, Load throws and the
                    // catch below shows the error.
                    cryRpt.Load("C:\\ZENTETRA\\StockLedgerReport.rpt");
                    cryRpt.SetDataSource(dt);
                    // Header, CMPHeader and SNO must exist as parameters in the report file, or
                    // SetParameterValue throws.
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("CMPHeader", cmpnm);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // Same join and date filter as above, plus an inclusive range on the master
                    // item code; the range A100 to A200 keeps both end codes.
                    string sql1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Opening_Balance, APOS_Billing.Bill_No, APOS_PurchaseMaster.FQOH, APOS_Billing.Quantity, APOS_Billing.NetAmount, " +
                                    "APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Billing.Date, APOS_PurchaseEntry.Date AS Expr2 FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Location=APOS_Billing.Location and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN " +
                                    "APOS_PurchaseEntry on APOS_PurchaseMaster.Item_Code=APOS_PurchaseEntry.Item_Code where APOS_PurchaseMaster.Item_Code between @frmitem and @toitem and APOS_Billing.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) order by APOS_Billing.Date";
                    da = new SqlDataAdapter(sql1, con);
                    // Both item bounds and both dates go in as strings; the dates become DateTime
                    // only inside the SQL Convert calls.
                    da.SelectCommand.Parameters.AddWithValue("@frmitem", frmitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@toitem", toitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\ZENTETRA\\StockLedgerReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("CMPHeader", cmpnm);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex)
            {
                // SqlException is listed before the general catch, as C# requires; both only show
                // the message, and ReportSource stays unset because it is assigned last.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Harmless after Fill, because closing a closed SqlConnection does nothing.
                con.Close();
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
                // The viewer goes to ShownReport.Release only when disposing, and before the base
                // form disposes its controls.
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer is docked to fill a maximized fixed dialog with its close and refresh buttons
        /// and tool panel hidden. Load is wired here, so the query runs once, on first show.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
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
            // 
            // StockLedgerForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "StockLedgerForm";
            this.Text = "STOCK LEDGER REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.StockLedgerForm_Load);
            this.ResumeLayout(false);
        }
    }
}
