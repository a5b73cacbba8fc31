/*
 * Shows a Crystal Reports view of stock items with their images, filtered by firm and optionally
 * by location and by a category range. The caller sets the filters through CATDATA before the form
 * is shown, because the Load handler reads pcode, fromcat, tocat and firm when it runs. Load runs
 * a chain of lookups on one shared connection. It reads the footer text, then the POS code
 * assigned to the location, then the per-POS flag that enables a custom header, then the header
 * itself. It then picks one of four item queries and binds the rows to the viewer. Escape asks
 * before closing, and Dispose hands the viewer to ShownReport.Release.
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
    public class CATEGORYITEMLISTIMAGEFORM : Form
    {
        /// <summary>
        /// dlac only supplies the connection string, and con is the connection that every adapter
        /// in Load shares.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds, dsRPTPATH;
        /// <summary>
        /// The filter values come from CATDATA, while sno, rphead, header and getpos are filled by
        /// Load and passed on as report parameters or later query values.
        /// </summary>
        public string fromcat, tocat, pcode, session, firm, date, sno, rtype, header,active,rphead,getpos;
        public string papersize = "A4";
        public string reportpath = "";
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public CATEGORYITEMLISTIMAGEFORM()
        {
            // CreateConnection has to run before SqlCon is read. con is a new SqlConnection built
            // from that string only, so this form opens and closes its own connection.
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the control text at call time, so later edits to those controls do not change the
        /// report. Empty text is kept as "" and later selects a wider query.
        /// </summary>
        public void CATDATA(ComboBox poscode, TextBox frmcategory, TextBox tocategory, string ssn,string fm)
        {
             pcode = poscode.Text;
                fromcat = frmcategory.Text;
                tocat = tocategory.Text;
                session = ssn;
                firm = fm;
        }

        private void CATEGORYITEMLISTIMAGEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first Admin row counts. A NULL or empty CPrintText gives an empty
                // footer, and only when there is no Admin row at all does the fixed fallback text
                // below apply.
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
                // Every .rpt file for this form is loaded from this folder.
                reportpath = "C:\\ZENTETRA\\";
                // Maps the chosen location and firm to a POS code. If no row matches, getpos keeps
                // whatever value it already had, which is null on a fresh form.
                string qryGetPos = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(qryGetPos, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    getpos = ds.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
                }

                string Att = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Category Image Item List' and Firm=@Firm";
                da = new SqlDataAdapter(Att, con);
                // A null getpos is turned into DBNull.Value so that the parameter is still sent
                // with the command.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)getpos ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds,"APOS_ARAttributes");
                // Only the first matching row is read. A missing row counts as disabled, and
                // rphead then stays empty.
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // This is an exact string compare, so only a value that renders as "True" turns on
                // the custom header lookup.
                if (active == "True")
                {
                    string getrhead = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(getrhead, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getpos);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds,"APOS_AllHeader");
                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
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

                // The same fixed title is passed to the report in all four branches below.
                header = "CATEGORY WISE ITEM LIST";

                    // There are four branches: location empty or set, crossed with the category
                    // range complete or not. For example, pcode "" with fromcat "A" and tocat ""
                    // runs the firm-only query. pcode set with "A" to "C" runs the last query with
                    // all three filters. A half-filled range is dropped rather than applied from
                    // one end.
                    if (string.IsNullOrEmpty(pcode))
                    {
                        if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                        {
                            // The inner join keeps only purchase rows that have an item master row
                            // matching on code, category, location and firm. That row supplies
                            // Rate, and PRDIMAGE carries the image column.
                            string s = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // With zero rows no report is bound and no message is shown, so the
                            // viewer stays blank.
                            if (dt.Rows.Count > 0)
                            {
                                // The parameter names must match those defined in the .rpt file,
                                // and an unknown name raises an error that the catch below shows.
                                ReportDocument cryRPT = new ReportDocument();
                                cryRPT.Load(reportpath + "CategoryWiseItemListImage.rpt");
                                cryRPT.SetDataSource(dt);
                                cryRPT.SetParameterValue("FIRM", firm);
                                cryRPT.SetParameterValue("RPHEAD", rphead);
                                cryRPT.SetParameterValue("HEADER", header);
                                cryRPT.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = cryRPT;
                            }
                        }
                        else
                        {
                            // BETWEEN is inclusive at both ends and compares the categories as
                            // text. So "A" to "C" keeps category "C" itself.
                            string s = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Category between @FRMCAT and @TOCAT and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMCAT", fromcat);
                            da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                ReportDocument cryRPT = new ReportDocument();
                                cryRPT.Load(reportpath + "CategoryWiseItemListImage.rpt");
                                cryRPT.SetDataSource(dt);
                                cryRPT.SetParameterValue("FIRM", firm);
                                cryRPT.SetParameterValue("RPHEAD", rphead);
                                cryRPT.SetParameterValue("HEADER", header);
                                cryRPT.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = cryRPT;
                            }

                        }

                    }
                    else
                    {
                        // The location is set but the range is incomplete, so only location and
                        // firm filter the rows.
                        if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                        {
                            string s = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                ReportDocument cryRPT = new ReportDocument();
                                cryRPT.Load(reportpath + "CategoryWiseItemListImage.rpt");
                                cryRPT.SetDataSource(dt);
                                cryRPT.SetParameterValue("FIRM", firm);
                                cryRPT.SetParameterValue("RPHEAD", rphead);
                                cryRPT.SetParameterValue("HEADER", header);
                                cryRPT.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = cryRPT;
                            }
                        }
                        else
                        {
                            // All three filters apply here: location, inclusive category range and
                            // firm.
                            string s = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Category between @FRMCAT and @TOCAT and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMCAT", fromcat);
                            da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            { 
                                ReportDocument cryRPT = new ReportDocument();
                                cryRPT.Load(reportpath + "CategoryWiseItemListImage.rpt");
                                cryRPT.SetDataSource(dt);
                                cryRPT.SetParameterValue("FIRM", firm);
                                cryRPT.SetParameterValue("RPHEAD", rphead);
                                cryRPT.SetParameterValue("HEADER", header);
                                cryRPT.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = cryRPT;
                            }
                        }
                    }
            }
            catch (SqlException se)
            {
                // Database errors, and also a missing .rpt file through the general catch, are
                // only shown in a message box. The form stays open with no report.
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection by itself, so this only ensures con is
                // closed on every path out of Load.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview, set in InitializeComponent, lets the form see Escape even while the viewer
        /// has focus. Pressing Cancel keeps the form open.
        /// </summary>
        private void CATEGORYITEMLISTIMAGEFORM_KeyDown(object sender, KeyEventArgs e)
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
        /// The viewer is passed to ShownReport.Release only on an explicit dispose, and before
        /// base.Dispose tears down the child controls.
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
        /// The viewer fills a maximized form. The Load and KeyDown wiring at the end is what makes
        /// the queries run and Escape work.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CATEGORYITEMLISTIMAGEFORM));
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
            this.crystalReportViewer1.Size = new Size(400, 325);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 325);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CATEGORYITEMLISTIMAGEFORM";
            this.Text = "CATEGORY ITEM LIST IMAGE REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.CATEGORYITEMLISTIMAGEFORM_Load);
            this.KeyDown += new KeyEventHandler(this.CATEGORYITEMLISTIMAGEFORM_KeyDown);
            this.ResumeLayout(false);
        }

    }
}
