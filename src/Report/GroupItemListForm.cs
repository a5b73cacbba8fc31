/*
 * Shows a Crystal report of item-master rows joined to purchase rows for one location. A caller
 * sets the location, the group bounds, the firm and the session through GRPDATA before the form
 * loads. On load, it reads a footer text, checks whether the firm-wide 'Item List' attribute is
 * active, and picks a report header if so. It then queries either all groups or a group range for
 * the location and binds the result to GroupItemInfoReport.rpt. Escape asks before closing.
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


namespace POS.Report
{
    public class GroupItemListForm : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsRPTPATH;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// This field and the four after it are set only by GRPDATA.
        /// </summary>
        string location;
        string frmgrp;
        string togrp;
        string firm;
        string session;
        /// <summary>
        /// Starts empty, so a failed or skipped lookup still passes a string to the report.
        /// </summary>
        string sno="";
        /// <summary>
        /// Starts empty and is reset only when the attribute is inactive.
        /// </summary>
        string rphead = "";
        string reportpath = "";

        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// CreateConnection must run before SqlCon is read to build the form's own connection.
        /// </summary>
        public GroupItemListForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Call this before showing the form. The order is firm, then session, the reverse of the
        /// other report form's GRPDATA.
        /// </summary>
        public void GRPDATA(ComboBox loc, TextBox fgrp, TextBox tgrp, string fm, string ssn)
        {
            location = loc.Text;
            frmgrp = fgrp.Text;
            togrp = tgrp.Text;
            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// Unlike the image report, it has no POS lookup: the attribute and the header are looked
        /// up by firm alone.
        /// </summary>
        private void GroupItemListForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A NULL CPrintText becomes an empty string; only when no admin row exists is the
                // fallback text used.
                string scont = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(scont, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Soft";
                }

                reportpath = @"C:\ZENTETRA\";

                // Looked up per firm, not per POS, so one setting applies to all locations.
                string qryGetPos = "select Active from APOS_ARAttributes where Attributes='Item List' and Firm=@Firm";
                da = new SqlDataAdapter(qryGetPos, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The query variable is reused to hold the Active text, which is then compared
                    // exactly with "True".
                    qryGetPos = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    qryGetPos = "False";
                }

                if (qryGetPos == "True")
                {
                    // Takes the first header row for the firm, in whatever order the server
                    // returns rows.
                    string qryGetRepHeader = "select Report_Header from APOS_ALLHeader where Firm=@Firm";
                    da = new SqlDataAdapter(qryGetRepHeader, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    // With no header row, rphead keeps its current value, which is empty on a
                    // first load.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                }
                else
                {
                    rphead = "";
                }
                

                // Location is always filtered; the group range is applied only when both bounds
                // are non-empty.
                if (string.IsNullOrEmpty(frmgrp) || string.IsNullOrEmpty(togrp))
                {
                    string qry = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Item_Category,APOS_Item_Master.Description,APOS_Item_Master.Item_Group,APOS_Item_Master.UOM,APOS_Item_Master.BarCode,APOS_Item_Master.Purchase_Cost,APOS_Item_Master.Brand,APOS_Item_Master.Tax_Type,APOS_Item_Master.POS_Code,APOS_Item_Master.Tax,APOS_Item_Master.Rate,APOS_Item_Master.Active,APOS_PurchaseMaster.Item_Group as PMIGroup from APOS_Item_Master INNER JOIN APOS_PurchaseMaster on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Item_Group=APOS_PurchaseMaster.Item_Group and APOS_Item_Master.Location=APOS_PurchaseMaster.Location and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_Item_Master.Location=@Location and APOS_Item_Master.Firm=@Firm";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location",this.location);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // The report is bound even when the query returns no rows, so the viewer shows
                    // an empty report, not a blank one.
                    ReportDocument cryrpt = new ReportDocument();
                    cryrpt.Load(this.reportpath + "GroupItemInfoReport.rpt");
                    cryrpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryrpt;
                    // Parameters are set after the report is given to the viewer; the names must
                    // match those defined in the .rpt.
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("SNO", sno);
                }
                else
                {
                    // The inclusive text range is tested on the purchase group, which equals the
                    // item group through the join.
                    string strsql = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Item_Category,APOS_Item_Master.Description,APOS_Item_Master.Item_Group,APOS_Item_Master.UOM,APOS_Item_Master.BarCode,APOS_Item_Master.Purchase_Cost,APOS_Item_Master.Brand,APOS_Item_Master.Tax_Type,APOS_Item_Master.POS_Code,APOS_Item_Master.Tax,APOS_Item_Master.Rate,APOS_Item_Master.Active,APOS_PurchaseMaster.Item_Group as PMIGroup from APOS_Item_Master INNER JOIN APOS_PurchaseMaster on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Item_Group=APOS_PurchaseMaster.Item_Group and APOS_Item_Master.Location=APOS_PurchaseMaster.Location and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_Item_Master.Location=@Location and APOS_PurchaseMaster.Item_Group between @FRMGRP and @TOGRP and APOS_Item_Master.Firm=@Firm";
                    da = new SqlDataAdapter(strsql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location",this.location);
                    da.SelectCommand.Parameters.AddWithValue("@FRMGRP",this.frmgrp);
                    da.SelectCommand.Parameters.AddWithValue("@TOGRP",this.togrp);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryrpt = new ReportDocument();
                    cryrpt.Load(this.reportpath + "GroupItemInfoReport.rpt");
                    cryrpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryrpt;
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("SNO", sno);
                }
            }
            catch (SqlException sqlex)
            {
                // Errors show only their message; the viewer may stay empty.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview lets Escape reach the form first; Cancel keeps it open.
        /// </summary>
        private void GroupItemListForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        /// <summary>
        /// Designer components are disposed before the viewer is passed to ShownReport.Release.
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
        /// Designer layout: a docked viewer with its close, refresh, logo and tool panel hidden,
        /// plus the Load and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GroupItemListForm));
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
            this.crystalReportViewer1.Size = new Size(406, 301);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // GroupItemListForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(406, 301);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "GroupItemListForm";
            this.Text = "Group Wise Item List ";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.GroupItemListForm_Load);
            this.KeyDown += new KeyEventHandler(this.GroupItemListForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
