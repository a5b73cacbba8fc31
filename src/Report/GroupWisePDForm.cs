/*
 * Shows sales of a single item group for one POS code, session and firm across a date range. The
 * caller passes the filters to GroupData before showing the form. The Load handler builds the
 * title, checks the header switch, fetches the header text and footer line, then runs the main
 * query. It binds that table and four text parameters to the report file in the viewer. Each query
 * replaces the shared adapter before its parameters are added.
 */
namespace POS.Report
{
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class GroupWisePDForm : Form
    {
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;

        /// <summary>
        /// Must be called before display since Load reads these fields; the dates are
        /// day/month/year text, and gcode must equal an Item_Group value exactly because the query
        /// uses equality.
        /// </summary>
        public void GroupData(string pcode, string date, string tdate, string gcode,string ssn,string fm)
        {
            this.poscode = pcode;
            this.fdate = date;
            this.todate = tdate;
            this.groupcode = gcode;
            session = ssn;
            firm = fm;
        }
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        public string poscode;
        public string fdate;
        public string todate;
        public string groupcode;
        public string Header;
        public string pos;
        public string active;
        public string rphead;
        public string session;
        public string firm;
        IContainer components;
        public string sno;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public GroupWisePDForm()
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        private void AddParameter(string name, string value)
        {
            // Null becomes an empty string, so every parameter is supplied with a value.
            this.da.SelectCommand.Parameters.AddWithValue(name, value ?? string.Empty);
        }

        private void GroupWisePDForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The title is built from the raw date texts, so it shows them exactly as the
                // caller passed them.
                this.Header = "Group Wise Sale From " + this.fdate + " To " + this.todate;
                this.pos = this.poscode;
                // The header switch comes from the 'Category Wise Sale Report' attribute for this
                // POS code; neither this lookup nor the header lookup filters by firm.
                this.da = new SqlDataAdapter("select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Category Wise Sale Report'", this.con);
                this.AddParameter("@poscode", this.poscode);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.active = this.ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.active = "False";
                }
                // Only the exact text "True" enables the stored header; a missing row or any other
                // value leaves RPHEAD empty.
                if (this.active == "True")
                {
                    string str2 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    this.da = new SqlDataAdapter(str2, this.con);
                    this.AddParameter("@poscode", this.poscode);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds);
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        this.rphead = this.ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        this.rphead = "";
                    }
                }
                else
                {
                    this.rphead = "";
                }
                string str3 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                this.da = new SqlDataAdapter(str3, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                // The first admin row's phone forms the footer, with the fixed text used when no
                // admin row exists.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.sno = "Developed by TELRONO-" + this.ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    this.sno = "Developed by TELRONO-5550100100";
                }
                // Billing rows match the purchase master by item code and firm, and the item
                // master by item code only, with the item master limited to the same POS code.
                // @poscode appears twice in the SQL but is added once, which is enough for a named
                // parameter. Cancelled, Refund, Finished and NULL statuses are excluded, and the
                // date range is inclusive.
                this.da = new SqlDataAdapter("SELECT  APOS_PurchaseMaster.Item_Code AS Expr1, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.Date FROM APOS_PurchaseMaster INNER JOIN APOS_Billing ON APOS_PurchaseMaster.Item_Code = APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Billing.POS_Code=@poscode and APOS_Item_Master.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_Item_Master.Item_Group=@groupcode and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm", this.con);
                this.AddParameter("@poscode", this.poscode);
                this.AddParameter("@fdate", this.fdate);
                this.AddParameter("@todate", this.todate);
                this.AddParameter("@groupcode", this.groupcode);
                this.AddParameter("@session", this.session);
                this.AddParameter("@firm", this.firm);
                this.dt = new DataTable();
                // The connection is opened and closed explicitly around Fill; if Fill throws, the
                // finally block closes it.
                this.con.Open();
                this.da.Fill(this.dt);
                this.con.Close();
                ReportDocument document = new ReportDocument();
                // FIRM, Header, RPHEAD and SNO must match parameter names defined in this report
                // file, or loading fails into the message box path.
                document.Load("C:\\ZENTETRA\\GroupWiseReportPD.rpt");
                document.SetDataSource(this.dt);
                document.SetParameterValue("FIRM", firm);
                document.SetParameterValue("Header", this.Header);
                document.SetParameterValue("RPHEAD", this.rphead);
                document.SetParameterValue("SNO", this.sno);
                this.crystalReportViewer1.ReportSource = document;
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

        /// <summary>
        /// When disposing, designer components are released first, then the viewer is passed to
        /// ShownReport.Release, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer fills the maximized form with its close and refresh buttons hidden. Load is
        /// subscribed here, so data binding waits until the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.crystalReportViewer1.Size = new Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "GroupWisePDForm";
            this.Text = "GROUP WISE REPORT(PERIODICALLY)";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.GroupWisePDForm_Load);
            this.ResumeLayout(false);
        }
    }
}
