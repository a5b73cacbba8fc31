namespace POS.Report
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using CrystalDecisions.Windows.Forms;
    using System.Data.SqlClient;

    public class PHYSTOCKFORM : Form
    {
        private SqlCommand cmd;
        private IContainer components;
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataLAccess dlac = new DataLAccess();
        private DataSet ds;
        private DataTable dt;
        private string frmdate;
        private string header;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private string location;
        private string loctype;
        private string todate;
        private string firm;
        private string session;

        public PHYSTOCKFORM()
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        public void DATA(ComboBox loc, string fdate, string tdate, string type, string fm, string ssn)
        {
            this.location = loc.Text;
            this.frmdate = fdate;
            this.todate = tdate;
            this.loctype = type;
            this.firm = fm;
            this.session = ssn;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ShownReport.Release(this.crystalReportViewer1);
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            base.SuspendLayout();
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
            base.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            base.ClientSize = new System.Drawing.Size(331, 282);
            base.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.Name = "PHYSTOCKFORM";
            this.Text = "PHYSICAL STOCK REPORT";
            base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            base.Load += new System.EventHandler(this.PHYSTOCKFORM_Load);
            base.ResumeLayout(false);
        }

        private void PHYSTOCKFORM_Load(object sender, EventArgs e)
        {
            try
            {
                this.header = "PHYSICAL STOCK RECORD FROM " + this.frmdate + " TO " + this.todate;
                if (this.loctype == "ALL")
                {
                    this.da = new SqlDataAdapter("select POS_Code,Help_On,Item_Code,Item_Description,Item_Category,Unit,MRP,QOH,Phy_QOH,Date,Time,Location,Firm,Session from APOS_Physical_Stock where Date between @FRMDATE and @TODATE and Firm=@Firm and Session=@Session", this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@FRMDATE", this.frmdate);
                    this.da.SelectCommand.Parameters.AddWithValue("@TODATE", this.todate);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument document = new ReportDocument();
                    document.Load(@"C:\ZENTETRA\PHYSTOCKREPORT.rpt");
                    document.SetDataSource(this.dt);
                    document.SetParameterValue("HEADER", this.header);
                    document.SetParameterValue("FIRM", this.firm);
                    this.crystalReportViewer1.ReportSource = document;
                }
                else
                {
                    string str2 = "select POS_Code,Help_On,Item_Code,Item_Description,Item_Category,Unit,MRP,QOH,Phy_QOH,Date,Time,Location,Firm,Session from APOS_Physical_Stock where Location=@Location and  Date between @FRMDATE and @TODATE and Firm=@Firm and Session=@Session";
                    this.da = new SqlDataAdapter(str2, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.location);
                    this.da.SelectCommand.Parameters.AddWithValue("@FRMDATE", this.frmdate);
                    this.da.SelectCommand.Parameters.AddWithValue("@TODATE", this.todate);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument document2 = new ReportDocument();
                    document2.Load(@"C:\ZENTETRA\PHYSTOCKREPORT.rpt");
                    document2.SetDataSource(this.dt);
                    document2.SetParameterValue("HEADER", this.header);
                    document2.SetParameterValue("FIRM", this.firm);
                    this.crystalReportViewer1.ReportSource = document2;
                }
            }
            catch (SqlException exception)
            {
                MessageBox.Show(exception.Message);
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message);
            }
            finally
            {
                this.con.Close();
            }
        }
    }
}
