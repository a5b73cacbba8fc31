/*
 * Shows a stock register report for a POS code and an item code range. The caller passes those
 * filters in through FIDATA. When the form loads, it picks one of four SQL queries based on which
 * filters are empty, fills a DataTable, and binds it to a Crystal Reports document shown in the
 * docked viewer. Each query joins item master rows to their billing, purchase entry and category
 * rows. A string built from the Admin row of PCS_INFO goes into the report's SNO parameter. FIDATA
 * has to run before the form is shown, because the Load handler reads the fields it sets.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    public class StockRegisterForm : Form
    {
        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();
        System.Data.SqlClient.SqlDataAdapter da;
        DataTable dt;
        System.Data.DataSet ds;
        /// <summary>
        /// Filter values copied by FIDATA; they stay null until FIDATA runs, while sno is rebuilt
        /// on every load from the PCS_INFO lookup.
        /// </summary>
        string fcode, tcode, pcode, sno;
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;

        public StockRegisterForm()
        {
            // The form builds its own SqlConnection from the connection string DataLAccess
            // prepares, so closing con in the Load handler leaves dlac's connection object
            // untouched.
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies each combo box's Text as it is at call time; an empty Text means that filter is
        /// not applied, and calling this after Load has run does not change the report already
        /// shown.
        /// </summary>
        public void FIDATA(ComboBox cmbPOSCode, ComboBox cmbFCode, ComboBox cmbTCode)
        {
            pcode = cmbPOSCode.Text;
            fcode = cmbFCode.Text;
            tcode = cmbTCode.Text;
        }

        private void StockRegisterForm_Load(object sender, EventArgs e)
        {
            try
            {
                string sql1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new System.Data.SqlClient.SqlDataAdapter(sql1, con);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first Admin row is used; when there is none, a fixed string is used
                // instead.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";

                }
                // Branch choice, for example: pcode "", fcode "100", tcode "200" runs sql2. If
                // FIDATA was never called, all three are null, and null == "" is false, so the
                // final branch runs with every parameter bound to "" through the ?? fallbacks.
                if (pcode == "")
                {
                    // The range query runs when either bound is non-empty; both are bound as
                    // given, so an empty bound takes part in the BETWEEN comparison as an empty
                    // string.
                    if (fcode == "" && tcode == "")
                    {
                        // The unfiltered and POS-filtered queries select POS_Code, while the two
                        // range-filtered queries omit it, yet all four bind to the same report
                        // file.
                        string sql = "SELECT APOS_Item_Master.Item_Code,APOS_Item_Master.POS_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description ";

                        da = new System.Data.SqlClient.SqlDataAdapter(sql, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument doc = new ReportDocument();
                        // Every branch loads the same report file; if it cannot be loaded, the
                        // exception reaches the general catch below and the viewer is left empty.
                        doc.Load(@"C:\ZENTETRA\StockRegisterrpt.rpt");
                        doc.SetDataSource(dt);
                        doc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = doc;
                    }
                    else
                    {
                        string sql2 = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description where APOS_Item_Master.Item_Code between @fcode and @tcode";

                        da = new System.Data.SqlClient.SqlDataAdapter(sql2, con);
                        da.SelectCommand.Parameters.AddWithValue("@fcode", fcode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@tcode", tcode ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument doc = new ReportDocument();
                        doc.Load(@"C:\ZENTETRA\StockRegisterrpt.rpt");
                        doc.SetDataSource(dt);
                        doc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = doc;
                    }
                }
                else if (fcode == "" && tcode == "")
                {
                    string sql3 = "SELECT APOS_Item_Master.Item_Code,APOS_Item_Master.POS_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description where APOS_Item_Master.POS_Code=@pcode";

                    da = new System.Data.SqlClient.SqlDataAdapter(sql3, con);
                    da.SelectCommand.Parameters.AddWithValue("@pcode", pcode ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument doc = new ReportDocument();
                    doc.Load(@"C:\ZENTETRA\StockRegisterrpt.rpt");
                    doc.SetDataSource(dt);
                    doc.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = doc;
                }
                else
                {
                    string sql4 = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description where APOS_Item_Master.Item_Code between @fcode and @tcode and APOS_Item_Master.POS_Code=@pcode";

                    da = new System.Data.SqlClient.SqlDataAdapter(sql4, con);
                    da.SelectCommand.Parameters.AddWithValue("@fcode", fcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@tcode", tcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@pcode", pcode ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument doc = new ReportDocument();
                    doc.Load(@"C:\ZENTETRA\StockRegisterrpt.rpt");
                    doc.SetDataSource(dt);
                    doc.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = doc;
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // SqlDataAdapter.Fill opens and closes a connection it finds closed, so this Close
                // covers every exit path, including one where an exception is thrown.
                con.Close();
            }
        }

        /// <summary>
        /// Disposes designer components, then passes the viewer to ShownReport.Release only on
        /// explicit disposal, before the base class disposes the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
        /// Designer layout: the viewer fills the form with its close and refresh buttons hidden,
        /// and the form opens maximized. The Load handler is wired here, so the report query runs
        /// when the form is first shown.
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
            // StockRegisterForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "StockRegisterForm";
            this.Text = "STOCK REGISTER REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.StockRegisterForm_Load);
            this.ResumeLayout(false);
        }
    }
}
