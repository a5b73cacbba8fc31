/*
 * Builds and shows a Crystal report of items with their images, drawn from purchase records joined
 * to the item master. A caller first passes a location, a group range, a session and a firm
 * through GRPDATA. When the form loads, it reads a footer text, finds the POS code for the
 * location, and fetches a report header only if the 'Group Image Item List' attribute is active
 * for that POS. It then runs one of four queries, depending on whether a location and both group
 * bounds were given, and binds the result to the viewer. Escape asks before closing the form.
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
using CrystalDecisions.CrystalReports;
using CrystalDecisions.Shared;

namespace POS.Report
{
    /// <summary>
    /// A maximized dialog form whose only control is a report viewer filling the client area; all
    /// data work happens in the Load handler.
    /// </summary>
    public class GROUPITEMLISTIMAGEFORM : Form
    {
       /// <summary>
       /// The form's own connection, built from the DataLAccess connection string and closed in
       /// Load's finally block.
       /// </summary>
       SqlConnection con;
       SqlDataAdapter da;
       DataTable dt;
       DataSet ds;
       DataSet dsRPTPATH;
       /// <summary>
       /// Created with the form; its CreateConnection must run before SqlCon is read in the
       /// constructor.
       /// </summary>
       DataLAccess dlac = new DataLAccess();

       public string papersize = "A4";

       /// <summary>
       /// This and the next four fields are filled by GRPDATA and read by Load; later edits to the
       /// source controls are not seen.
       /// </summary>
       public string fromgrp;
       public string togrp;
       public string pcode;
       public string session;
       public string firm;
       public string date;
       /// <summary>
       /// Footer text passed to the report as SNO, taken from the admin info row.
       /// </summary>
       public string sno;
       public string rtype;
       public string header;
       public string active;
       /// <summary>
       /// Header text passed as RPHEAD; it stays empty unless the POS attribute is active and a
       /// header row exists.
       /// </summary>
       public string rphead;
       /// <summary>
       /// POS code found for the chosen location; it stays null if no assignment row matches.
       /// </summary>
       public string getpos;
       /// <summary>
       /// Folder prefix joined to the .rpt file name; it must end with a backslash for that join to
       /// form a path.
       /// </summary>
       public string reportpath = "";

       private IContainer components;
       private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
     
        /// <summary>
        /// CreateConnection runs before the connection string is copied, so the form gets a fresh
        /// SqlConnection of its own.
        /// </summary>
        public GROUPITEMLISTIMAGEFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because Load reads these values. Note the
        /// order: session comes before firm here.
        /// </summary>
        public void GRPDATA(ComboBox poscode, TextBox frmgroup, TextBox togroup,string ssn,string fm)
        {
            pcode = poscode.Text;
            fromgrp = frmgroup.Text;
            togrp = togroup.Text;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Runs its lookups in a fixed order (footer, POS code, attribute, header), so each later
        /// query uses what the earlier ones set. Any error goes to a message box and leaves the
        /// viewer empty.
        /// </summary>
        private void GROUPITEMLISTIMAGEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first admin row is used; Office_PhoneNo is fetched but never read.
                string scont = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(scont, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // A NULL CPrintText turns into an empty string through ToString, so sno is
                    // empty, not null.
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Used only when no admin row exists at all.
                    sno = "Developed by Example Soft";
                }

                reportpath = @"C:\ZENTETRA\";

                string qryGetPos = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(qryGetPos, con);
                da.SelectCommand.Parameters.AddWithValue("@Location",pcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                // With no match, getpos keeps its earlier value, which is null on a first load.
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    getpos = ds.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
                }

                string qry = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Group Image Item List' and Firm=@Firm";
                da = new SqlDataAdapter(qry, con);
                // A null getpos is sent as DBNull; the equality test with NULL matches no rows, so
                // active falls back to "False".
                da.SelectCommand.Parameters.AddWithValue("@POS_Code",(object)getpos ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Firm",this.firm);
                ds = new DataSet();
                da.Fill(ds,"APOS_ARAttributes");
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // The text is compared exactly with "True"; any other value, including "true" or
                // "1", counts as inactive.
                if (active == "True")
                {
                    // Only the first header row for this POS and firm is used.
                    string qry1 = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(qry1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code",(object)getpos ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm",this.firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_AllHeader");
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

                // Fixed title passed as the HEADER parameter in every branch.
                header = "GROUP WISE ITEM LIST";

                // Chooses one of four queries. An empty location drops the location filter, and an
                // empty bound on either side drops the group filter.
                if ((string.IsNullOrEmpty(pcode)))
                {
                    // A range needs both bounds; if only one is given, the report covers all
                    // groups.
                    if (string.IsNullOrEmpty(fromgrp) || string.IsNullOrEmpty(togrp))
                    {
                        // Unfiltered apart from firm, so every location's purchase rows for the
                        // firm are listed.
                        string qryGetInfo = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Item_Group=APOS_Item_Master.Item_Group and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(qryGetInfo, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The report is bound only when rows came back; with none, the viewer
                        // stays blank and no message is shown.
                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument cryrpt = new ReportDocument();
                            cryrpt.Load(this.reportpath + "GroupWiseItemListImage.rpt");
                            cryrpt.SetDataSource(dt);
                            // These parameter names must match those defined in
                            // GroupWiseItemListImage.rpt, or setting them fails and the catch
                            // block shows the error.
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("HEADER", header);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                    else
                    {
                        // BETWEEN is inclusive and compares text, so from "A" to "C" takes "B" and
                        // "C" but not "Cold", which sorts after "C".
                        string qryGetInfo = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Item_Group=APOS_Item_Master.Item_Group and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Item_Group between @FRMGRP and @TOGRP and APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(qryGetInfo, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMGRP",fromgrp);
                        da.SelectCommand.Parameters.AddWithValue("@TOGRP",togrp);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument cryrpt = new ReportDocument();
                            cryrpt.Load(this.reportpath + "GroupWiseItemListImage.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("HEADER", header);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(fromgrp) || string.IsNullOrEmpty(togrp))
                    {
                        // The location text is matched directly against
                        // APOS_PurchaseMaster.Location.
                        string qryGetInfo = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Item_Group=APOS_Item_Master.Item_Group and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(qryGetInfo, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location",pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument cryrpt = new ReportDocument();
                            cryrpt.Load(this.reportpath + "GroupWiseItemListImage.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("HEADER", header);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                    else
                    {
                        // Applies both the location filter and the group range, each combined with
                        // the firm.
                        string qryGetInfo = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Item_Group=APOS_Item_Master.Item_Group and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Item_Group between @FRMGRP and @TOGRP and APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(qryGetInfo, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMGRP",fromgrp);
                        da.SelectCommand.Parameters.AddWithValue("@TOGRP",togrp);
                        da.SelectCommand.Parameters.AddWithValue("@Location",pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // As in the other branches, an empty result leaves the viewer without a
                        // report.
                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument cryrpt = new ReportDocument();
                            cryrpt.Load(this.reportpath + "GroupWiseItemListImage.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("HEADER", header);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                }

            }
            catch (SqlException sqlex)
            {
                // SQL errors show only their message, and the form stays open with an empty
                // viewer.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on error alike.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches the form even while the
        /// viewer has focus.
        /// </summary>
        private void GROUPITEMLISTIMAGEFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Cancel keeps the form open; either way, the handler returns without any further
                // handling.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        /// <summary>
        /// Disposes the designer components first, then hands the viewer to ShownReport.Release,
        /// and only then calls the base Dispose.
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
        /// Designer layout: the viewer is docked to fill the form, and the close, refresh, logo and
        /// tool panel are hidden. The Load and KeyDown handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GROUPITEMLISTIMAGEFORM));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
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
            this.crystalReportViewer1.Size = new Size(414, 318);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // GROUPITEMLISTIMAGEFORM
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(414, 318);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "GROUPITEMLISTIMAGEFORM";
            this.Text = "GROUP ITEM LIST IMAGE REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.GROUPITEMLISTIMAGEFORM_Load);
            this.KeyDown += new KeyEventHandler(this.GROUPITEMLISTIMAGEFORM_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
