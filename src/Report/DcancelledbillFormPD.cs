/*
 * Shows the cancelled-bill report for one POS code, firm and session over a date range in a
 * full-window Crystal Reports viewer. The caller stores the filters with DPData and then shows the
 * form. The Load handler reads those fields and runs three small lookups: the header switch, the
 * report header text and the footer line. It then runs the main query and hands the resulting
 * table plus four text parameters to the report file. Every query reuses the same da field and
 * connection, so each step replaces the adapter built by the step before.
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

    /// <summary>
    /// Form whose filter fields are filled by DPData before display; data only reaches the viewer
    /// during the Load event.
    /// </summary>
    public class DCancelledBillFormPD : Form
    {
        /// <summary>
        /// Single adapter shared by every query in Load; AddParameter always adds to whichever
        /// adapter was assigned last, so it must follow the creation of each new adapter.
        /// </summary>
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        public string cdate;
        public string poscode;
        public string todate;
        

        /// <summary>
        /// Must be called before the form is shown, because Load reads these fields; the dates are
        /// expected as day/month/year text since the query converts them with SQL Server style 103.
        /// </summary>
        public void DPData(string date, string pcode, string tdate,string ssn,string fm)
        {
            this.cdate = date;
            this.poscode = pcode;
            this.todate = tdate;
            session = ssn;
            firm = fm;

        }
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        public string Header;
        public string rphead;
        public string active;
        public string cname;
        public string session;
        public string firm;
        IContainer components;
        public string sno;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public DCancelledBillFormPD()
        {
            // CreateConnection prepares dlac.SqlCon; only its connection string is reused, so this
            // form works on its own connection object.
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        private void AddParameter(string name, string value)
        {
            // Null becomes an empty string so every parameter is sent with a value; AddWithValue
            // types the parameter from the .NET string.
            this.da.SelectCommand.Parameters.AddWithValue(name, value ?? string.Empty);
        }

        private void DCancelledBillFormPD_Load(object sender, EventArgs e)
        {
            try
            {
                this.da = new SqlDataAdapter("select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Cancelled Bill Report' and Firm=@firm", this.con);
                this.AddParameter("@poscode", this.poscode);
                this.AddParameter("@firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                // No attribute row for this POS code and firm means the header switch is treated
                // as off.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.active = this.ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.active = "False";
                }
                // Only the exact text "True" turns on the stored report header; any other value,
                // including a missing row, leaves RPHEAD empty.
                if (this.active == "True")
                {
                    string str2 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    this.da = new SqlDataAdapter(str2, this.con);
                    this.AddParameter("@poscode", this.poscode);
                    this.AddParameter("@firm", this.firm);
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
                // The footer line uses the office phone of the first admin row; with no admin row
                // the fixed footer text is used instead.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.sno = "Developed by TELRONO-" + this.ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    this.sno = "Developed by TELRONO-5550100100";
                }
                this.Header = "Bill Cancelled Report from " + cdate + " to " + todate;
                // Selects cancelled bills for the inclusive date range, POS code, session and
                // firm. Each bill repeats once per billing line and per sale-info row for its POS
                // code, so a bill with three lines and one sale-info row gives three rows carrying
                // the same Amount.
                this.da = new SqlDataAdapter("SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_CustBill.Comments, APOS_SaleInfo.Company_Code, APOS_BillPrint.Date FROM APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_CustBill ON APOS_BillPrint.Bill_No = APOS_CustBill.Bill_No INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.Bill_Status='Cancelled' and APOS_BillPrint.Date between Convert(DateTime,@cdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm", this.con);
                this.AddParameter("@cdate", this.cdate);
                this.AddParameter("@todate", this.todate);
                this.AddParameter("@poscode", this.poscode);
                this.AddParameter("@session", this.session);
                this.AddParameter("@firm", this.firm);
                this.dt = new DataTable();
                // Fill would open and close a closed connection by itself; if Fill throws here,
                // the finally block still closes it.
                this.con.Open();

                da.Fill(dt);
                this.con.Close();
                ReportDocument document = new ReportDocument();
                // The report file is read from a fixed absolute path, and the names FIRM, RPHEAD,
                // Header and SNO must match parameters defined in it, otherwise an exception leads
                // to the message box below.
                document.Load("C:\\ZENTETRA\\DCancelledBillReportPD.rpt");
                document.SetDataSource(this.dt);
                document.SetParameterValue("FIRM", firm);
                document.SetParameterValue("RPHEAD", this.rphead);
                document.SetParameterValue("Header", this.Header);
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
        /// Besides the designer components, the viewer is passed to ShownReport.Release when
        /// disposing, before the base form releases its controls.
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
            this.Name = "DCancelledBillFormPD";
            this.Text = "CANCELLED BILL REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.DCancelledBillFormPD_Load);
            this.ResumeLayout(false);
        }
    }
}
