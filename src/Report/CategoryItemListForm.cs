/*
 * Shows a Crystal Reports item master listing for one location, optionally narrowed to a category
 * range. CATDATA must be called before the form is shown, because the Load handler reads the
 * copied location, category and firm values. Load fetches the footer text and, when the firm's
 * "Item List" flag is on, a report header. It then runs one of two joined queries and binds the
 * result to the viewer. The viewer is bound even when no rows come back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public class CategoryItemListForm : Form
    {
        private DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds, dsRPTPATH;
        DataTable dt;
        string location, frmcat, tocat, firm, session;
        /// <summary>
        /// These start as "" so that rphead stays empty when the header flag is on but no header
        /// row exists.
        /// </summary>
        string sno = "", rphead = "", reportpath = "";
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public CategoryItemListForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// The argument order is firm then session, which is the reverse of
        /// CATEGORYITEMLISTIMAGEFORM.CATDATA. Swapping them would quietly filter by the session
        /// value.
        /// </summary>
        public void CATDATA(ComboBox loc, TextBox fcat,TextBox tcat, string fm, string ssn)
        {
            location = loc.Text;
            frmcat = fcat.Text;
            tocat = tcat.Text;
            firm = fm;
            session = ssn;
        }

        private void CategoryItemListForm_Load(object sender, EventArgs e)
        {
            try
            {
               
                string SQUR = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(SQUR, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString());
                }
                else
                {
                    sno = "Developed by Sample Soft-5550100000";
                }
                
                reportpath = "C:\\ZENTETRA\\";
                // This flag is looked up per firm only, with no POS code. Att is reused afterwards
                // to hold the flag's text.
                string Att = "select Active from APOS_ARAttributes where Attributes='Item List' and Firm=@Firm";
                da = new SqlDataAdapter(Att, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // Fill is called without a table name, so the result is read back as Tables[0].
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Att = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    Att = "False"; 
                }
                if (Att == "True")
                {
                    // Only the firm filters this query, and the first row returned is used. The
                    // query sets no order among several headers.
                    string getrhead = "select Report_Header from APOS_ALLHeader where Firm=@Firm";
                    da = new SqlDataAdapter(getrhead, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                }
                else
                {
                    rphead = ""; 
                }
                // If either end of the range is empty, no category filter is applied. The location
                // filter applies in both branches.
                if(string.IsNullOrEmpty(frmcat) || string.IsNullOrEmpty(tocat))
                {
                    string s = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Item_Category," +
                        "APOS_Item_Master.Description,APOS_Item_Master.Item_Group,APOS_Item_Master.UOM,APOS_Item_Master.BarCode," +
                        "APOS_Item_Master.Purchase_Cost,APOS_Item_Master.Brand,APOS_Item_Master.Tax_Type,APOS_Item_Master.POS_Code,APOS_Item_Master.Tax,APOS_Item_Master.Rate,APOS_Item_Master.Active,APOS_PurchaseMaster.Category from APOS_Item_Master INNER JOIN APOS_PurchaseMaster"
                        + " on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Item_Category=APOS_PurchaseMaster.Category"
                        + " and APOS_Item_Master.Location=APOS_PurchaseMaster.Location and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm"
                        + " where APOS_Item_Master.Location=@Location and APOS_Item_Master.Firm=@Firm";
               
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                
                
                    // The report is bound even when dt has no rows, so the viewer then shows an
                    // empty report rather than staying blank.
                    ReportDocument cryRPT = new ReportDocument();
                    cryRPT.Load(reportpath + "CategoryItemInfoReport.rpt");
                    cryRPT.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRPT;
                    cryRPT.SetParameterValue("RPHEAD", rphead);
                    cryRPT.SetParameterValue("FIRM", firm);
                    cryRPT.SetParameterValue("SNO", sno);
                }
                else
                {
                    // BETWEEN on the purchase category is inclusive at both ends and compares as
                    // text. For example, "A" to "C" includes "C".
                    string s = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Item_Category," +
                        "APOS_Item_Master.Description,APOS_Item_Master.Item_Group,APOS_Item_Master.UOM,APOS_Item_Master.BarCode," +
                        "APOS_Item_Master.Purchase_Cost,APOS_Item_Master.Brand,APOS_Item_Master.Tax_Type,APOS_Item_Master.POS_Code,APOS_Item_Master.Tax,APOS_Item_Master.Rate,APOS_Item_Master.Active,APOS_PurchaseMaster.Category from APOS_Item_Master INNER JOIN APOS_PurchaseMaster"
                        + " on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Item_Category=APOS_PurchaseMaster.Category"
                        + " and APOS_Item_Master.Location=APOS_PurchaseMaster.Location and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm"
                        + " where APOS_Item_Master.Location=@Location and APOS_PurchaseMaster.Category between @FRMCAT and @TOCAT and APOS_Item_Master.Firm=@Firm";
                  
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@FRMCAT", frmcat);
                    da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    
                
                
                    ReportDocument cryRPT = new ReportDocument();
                    cryRPT.Load(reportpath + "CategoryItemInfoReport.rpt");
                    cryRPT.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRPT;
                    cryRPT.SetParameterValue("RPHEAD", rphead);
                    cryRPT.SetParameterValue("FIRM", firm);
                    cryRPT.SetParameterValue("SNO", sno);
                }
              
            }
            catch (SqlException se)
            {
                // Any failure is only shown in a message box, and the form stays open with no
                // report.
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill manages the connection when it is closed, so this just guarantees con ends
                // up closed.
                con.Close();
            }
        }

        /// <summary>
        /// Escape is caught even when the viewer has focus, because KeyPreview is on. Cancel keeps
        /// the form open.
        /// </summary>
        private void CategoryItemListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The viewer goes to ShownReport.Release only on an explicit dispose, before base.Dispose
        /// removes the controls.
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
        /// The layout matches the image form except that the refresh button is hidden. The Load
        /// wiring is what triggers the report.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CategoryItemListForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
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
            this.crystalReportViewer1.Size = new Size(419, 324);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(419, 324);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CategoryItemListForm";
            this.Text = "Category Wise Item List";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.CategoryItemListForm_Load);
            this.KeyDown += new KeyEventHandler(this.CategoryItemListForm_KeyDown);
            this.ResumeLayout(false);
        }

    }
}
