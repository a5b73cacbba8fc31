/*
 * Builds a quantity-on-hand report for one firm and shows it in a Crystal Reports viewer that
 * fills the form. The constructor makes a connection from the string DataLAccess supplies, FIDATA
 * stores the filters, and the Load handler uses them in a fixed sequence. It maps the location to
 * a POS code, checks whether that code has the 'Quantity On Hand' attribute active to choose a
 * report header, reads the admin phone number for a footer line, then picks one of four item
 * queries by which filters are empty. The filled table and four parameters go to a report file
 * loaded from a fixed path.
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
    /// Shows quantity on hand per item of the firm from APOS_PurchaseMaster. The query runs in Load using
    /// fields set by FIDATA, so FIDATA must be called before the form is shown.
    /// </summary>
    public class QOHGrpForm : Form
    {
        /// <summary>
        /// Replaced in the constructor. Every adapter in Load shares this connection, and Fill
        /// opens and closes it around each query when it starts closed.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Each query in Load creates a new adapter and a new DataSet or DataTable in these fields,
        /// so only the last result stays referenced.
        /// </summary>
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;

        /// <summary>
        /// These fields are public, so a caller may also set them directly before the form loads.
        /// Load derives getpos, active, rphead, sno and header from the fields FIDATA fills.
        /// </summary>
        public string fromgrp;
        public string togrp;
        public string pcode;
        public string session;
        public string firm;
        public string date;
        public string sno;
        public string header;
        public string rphead;
        public string getpos;
        public string active;
        public string rpttype;

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public QOHGrpForm()
        {
            // CreateConnection must run before SqlCon is read. The form then builds its own
            // SqlConnection object from that connection string only.
            dlac.CreateConnection(); con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the arguments into fields without checking them. Inside, dt names the string
        /// argument, not the DataTable field of the same name, so the date lands in date.
        /// </summary>
        public void FIDATA(string poscode, string frmgrp, string tgrp, string ssn, string fm, string dt,string rtype)
        {
            pcode = poscode;
            fromgrp = frmgrp;
            togrp = tgrp;
            session = ssn;
            firm = fm;
            date = dt;
            rpttype = rtype;
        }

        /// <summary>
        /// The lookups run in this order because each feeds the next: the location gives getpos,
        /// getpos gives active, and active decides whether rphead is read.
        /// </summary>
        private void QOHGrpForm_Load(object sender, EventArgs e)
        {

            try
            {
                string Sql1 = ("select POS_Code from APOS_LocationAssign where Location=@Location");
                this.da = new SqlDataAdapter(Sql1, con);
                // A null pcode is bound as an empty string. If no row matches, getpos keeps its
                // prior value, which is null on a fresh form unless a caller set it.
                this.da.SelectCommand.Parameters.AddWithValue("@Location", pcode ?? "");
                this.ds = new DataSet();
                this.da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    getpos = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                }


                string Sql2 = ("select Active from APOS_ARAttributes where POS_Code=@POSCode and Attributes='Quantity On Hand'");
                this.da = new SqlDataAdapter(Sql2, con);
                // When getpos is still null it is bound as an empty string, which normally finds
                // no attribute row, so active becomes "False".
                this.da.SelectCommand.Parameters.AddWithValue("@POSCode", getpos ?? "");
                this.ds = new DataSet();
                this.da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else 
                {
                    active = "False";
                }

                // Only the exact text "True" counts as active. Any other text or casing, or a
                // missing attribute row, leaves rphead empty.
                if (active == "True")
                {
                    string Sql3 = ("select Report_Header from APOS_AllHeader where POS_Code=@POSCode");
                    this.da = new SqlDataAdapter(Sql3, con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POSCode", getpos ?? "");
                    this.ds = new DataSet();
                    this.da.Fill(ds);
                    // When several header rows exist for the POS code, only the first one returned
                    // is used.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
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


                // The first Admin row's phone number builds the footer line sno. A fixed text is
                // used when no Admin row exists.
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

                // A null date concatenates as empty, giving "Quantity ON HAND AS ON " with nothing
                // after it.
                header = "Quantity ON HAND AS ON " + date;



                // Only an empty string means all locations. A null pcode fails this test and takes
                // the location branch, where it is bound as an empty string.
                if (pcode == "")
                {
                    // Either group being empty drops the group filter. For example, fromgrp "A"
                    // with togrp "" lists every group, while "B" and "B" lists only B. A null
                    // group fails this test and is bound as an empty string in the BETWEEN.
                    if (fromgrp == "" || togrp == "")
                    {
                        string Sql10 = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group, FQOH, Free_Qty, QOH, Location FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Firm=@Firm";
                        this.da = new SqlDataAdapter(Sql10, con);
                        // firm has no null fallback. A null value leaves the parameter unsent, SQL
                        // Server rejects the query, and the catch shows that SqlException.
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        this.dt = new DataTable();
                        this.da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // A new ReportDocument is loaded in each branch. SetParameterValue fails
                        // on any of the four names the report file does not define, and the catch
                        // then shows the message.
                        cryrpt.Load(@"C:\ZENTETRA\QOHGrpreport.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);

                        this.crystalReportViewer1.ReportSource = cryrpt;
                    }
                    else
                    {
                        // BETWEEN includes both ends and compares Item_Group by the column's
                        // ordering, so a fromgrp that sorts after togrp returns no rows.
                        string Sql10 = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group, FQOH, Free_Qty, QOH, Location FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Item_Group between @FromGroup and @ToGroup and APOS_PurchaseMaster.Firm=@Firm";
                        this.da = new SqlDataAdapter(Sql10, con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        this.da.SelectCommand.Parameters.AddWithValue("@FromGroup", fromgrp ?? "");
                        this.da.SelectCommand.Parameters.AddWithValue("@ToGroup", togrp ?? "");
                        this.dt = new DataTable();
                        this.da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryrpt.Load(@"C:\ZENTETRA\QOHGrpreport.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);

                        this.crystalReportViewer1.ReportSource = cryrpt;
                    }

                }
                else
                {
                    if (fromgrp == "" || togrp == "")
                    {
                        string Sql10 = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group, FQOH, Free_Qty, QOH, Location FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                        this.da = new SqlDataAdapter(Sql10, con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        this.da.SelectCommand.Parameters.AddWithValue("@Location", pcode ?? "");
                        this.dt = new DataTable();
                        this.da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryrpt.Load(@"C:\ZENTETRA\QOHGrpreport.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);

                        this.crystalReportViewer1.ReportSource = cryrpt;
                    }
                    else
                    {
                        // This is the narrowest branch: it filters by location, group range and
                        // firm together.
                        string Sql10 = "SELECT Item_Code, Item_Description, UOM, Category, Item_Group, FQOH, Free_Qty, QOH, Location FROM APOS_PurchaseMaster where  APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Item_Group between @FromGroup and @ToGroup and APOS_PurchaseMaster.Firm=@Firm";
                        this.da = new SqlDataAdapter(Sql10, con);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        this.da.SelectCommand.Parameters.AddWithValue("@Location", pcode ?? "");
                        this.da.SelectCommand.Parameters.AddWithValue("@FromGroup", fromgrp ?? "");
                        this.da.SelectCommand.Parameters.AddWithValue("@ToGroup", togrp ?? "");
                        this.dt = new DataTable();
                        this.da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryrpt.Load(@"C:\ZENTETRA\QOHGrpreport.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);

                        this.crystalReportViewer1.ReportSource = cryrpt;
                    }
                }





            }



            catch (SqlException ex)
            {
                // Any failure, including a missing report file, leaves the viewer without a
                // report, and its message is shown, not rethrown.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close does no harm on a connection that is already closed, which is how Fill
                // leaves it after each query.
                con.Close();
            }

        }

        /// <summary>
        /// Releases the viewer through ShownReport only when disposing, then disposes the designer
        /// components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ShownReport.Release(crystalReportViewer1);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer over the maximized, fixed-border form and hides its close and refresh
        /// buttons, logo and tool panel. Load is hooked here, so the queries run when the form is
        /// first shown.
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
            // QOHGrpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "QOHGrpForm";
            this.Text = "QOH REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.QOHGrpForm_Load);
            this.ResumeLayout(false);

        }
    }
}
