/*
 * Shows a Crystal Reports stock check list for one location. It is built from bill lines joined to
 * the item master row with the same item code and location. A caller first passes the item range,
 * date text, company name and location through GETDATA. The Load handler then reads those fields,
 * fetches a footer phone number, queries the bills and hands the table and three text parameters
 * to the report in the viewer. An empty start or end item widens the query to every item at the
 * location, and any error ends in a message box with no report shown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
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
    public class StockItemCheckListForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data access helper's
        /// connection string; each adapter below opens and closes it during Fill.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Set by GETDATA and read in the Load handler, so GETDATA has to run before the form is
        /// first shown.
        /// </summary>
        public string frmitem;
        public string toitem;
        public string date;
        /// <summary>
        /// Header and sno are built in the Load handler; location filters both queries, and a null
        /// location is sent as an empty string.
        /// </summary>
        public string cmpnm, Header, location, sno;

        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;

        public StockItemCheckListForm()
        {
            // CreateConnection is called before SqlCon is read on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the combo texts and strings into the fields without checking them; the date text
        /// only feeds the report title.
        /// </summary>
        public void GETDATA(ComboBox cmbfrmItem, ComboBox cmbtoItem, string dt, string cmp, ComboBox cmbloc)
        {
            frmitem = cmbfrmItem.Text;
            toitem = cmbtoItem.Text;
            date = dt;
            cmpnm = cmp;
            location = cmbloc.Text;
        }

        private void StockItemCheckListForm_Load(object sender, EventArgs e)
        {
            try
            {
                // With no ORDER BY, when several Admin rows exist the first row returned supplies
                // the footer number; with no row a fixed placeholder string is used.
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

                Header = "Stock Check List as on " + date;
                // Empty text in either combo selects the location-only query. Null fields are not
                // equal to "", so if GETDATA was never called the range branch runs with both
                // bounds sent as empty strings.
                if (frmitem == "" || toitem == "")
                {
                    string sql1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Opening_Balance, APOS_Billing.Bill_No, APOS_PurchaseMaster.FQOH, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Date, APOS_PurchaseMaster.Location, APOS_Billing.Rate, APOS_Billing.Item_Code AS Expr3, APOS_Billing.Item_Description AS Expr4 " +
        "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location where APOS_Billing.Location=@location";
                    da = new SqlDataAdapter(sql1, con);
                    // The ?? "" keeps a null out of AddWithValue, since a parameter with a null
                    // value makes SqlClient fail the command as not supplied.
                    da.SelectCommand.Parameters.AddWithValue("@location", location ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    // The report file comes from a fixed absolute path; a missing file throws, and
                    // the catch below shows the message.
                    cryRpt.Load("C:\\ZENTETRA\\StockItemCheckListReport.rpt");
                    cryRpt.SetDataSource(dt);
                    // The names Header, CMPHeader and SNO must match parameters defined in the
                    // loaded report file, or SetParameterValue throws.
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("CMPHeader", cmpnm);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // Same columns and join as the branch above, plus an inclusive Item_Code range
                    // on the bill side; for example, the range A100 to A200 keeps A100 and A200
                    // themselves.
                    string sql1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Opening_Balance, APOS_Billing.Bill_No, APOS_PurchaseMaster.FQOH, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Date, APOS_PurchaseMaster.Location, APOS_Billing.Rate, APOS_Billing.Item_Code AS Expr3, APOS_Billing.Item_Description AS Expr4 " +
        "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location where APOS_Billing.Item_Code between @frmitem and @toitem and APOS_Billing.Location=@location";
                    da = new SqlDataAdapter(sql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@frmitem", frmitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@toitem", toitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@location", location ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\ZENTETRA\\StockItemCheckListReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("CMPHeader", cmpnm);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex)
            {
                // SqlException must come before the general catch, which C# requires; both only
                // show the message and leave the viewer without a report source.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close on an already closed SqlConnection does nothing, so this is harmless after
                // Fill has closed the connection it opened.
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
                // The viewer is passed to ShownReport.Release only on the disposing path, before
                // base.Dispose disposes the controls.
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer fills the maximized form, with its close and refresh buttons and tool panel
        /// hidden. The Load handler is attached here, so the report is built once, when the form is
        /// first shown.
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
            // StockItemCheckListForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "StockItemCheckListForm";
            this.Text = "STOCK ITEM CHECK LIST REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.StockItemCheckListForm_Load);
            this.ResumeLayout(false);
        }
    }
}
