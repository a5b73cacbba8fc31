/*
 * Builds the group-wise sale report for one POS code, session and firm, either for a single day or
 * for a date range, optionally limited to a range of item groups. GETDATA copies the caller's
 * combo box texts and strings into fields. The Load handler then looks up the header switch,
 * header text and footer line, picks one of four query variants, and binds the result and four
 * text parameters to the same report file. The type value chooses the date filter, and the
 * presence of both group bounds chooses whether items are filtered by group.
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
    /// Report form configured through GETDATA; nothing is queried until the Load event fires on
    /// first display.
    /// </summary>
    public class GroupSaleForm : Form
    {
        /// <summary>
        /// Single adapter reused by every query in Load; AddParameter adds to whichever adapter is
        /// current, so each new adapter must be assigned before its parameters are added.
        /// </summary>
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        public string fgrp;
        public string tgrp;
        public string rate;
        public string date;
        public string date1;
        /// <summary>
        /// Expected to be "Daily" or "Periodically"; any other value skips the report query
        /// entirely, leaving the viewer blank.
        /// </summary>
        public string type;
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        public string Header;
        public string pos;
        public string rphead;
        public string active;
        public string cname;
        public string session;
        public string firm;
        IContainer components;
        public string sno;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        public GroupSaleForm()
        {
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads only the Text of the three combo boxes: cmb supplies the POS code, and cmb1 and
        /// cmb2 supply the lower and upper item groups. It must run before the form is shown, since
        /// Load reads every field set here.
        /// </summary>
        public void GETDATA(ComboBox cmb, ComboBox cmb1, ComboBox cmb2, string dt, string dt1, string tp,string ssn,string fm)
        {
            this.pos = cmb.Text;
            this.fgrp = cmb1.Text;
            this.tgrp = cmb2.Text;
            this.date = dt;
            this.date1 = dt1;
            this.type = tp;
            session = ssn;
            firm = fm;
        }

        private void AddParameter(string name, string value)
        {
            // Null becomes an empty string, so every parameter carries a value even when a field
            // was never set.
            this.da.SelectCommand.Parameters.AddWithValue(name, value ?? string.Empty);
        }

        private void GroupSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // This switch lookup and the header lookup below filter by POS code only, not by
                // firm, and the first matching row wins.
                this.da = new SqlDataAdapter("select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Group/Sale Report'", this.con);
                this.AddParameter("@pos", this.pos);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                // A missing attribute row counts as the switch being off.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.active = this.ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.active = "False";
                }
                // Only the exact text "True" pulls in the stored report header; otherwise RPHEAD
                // is empty.
                if (this.active == "True")
                {
                    string str2 = "select Report_Header from APOS_AllHeader where POS_Code=@pos";
                    this.da = new SqlDataAdapter(str2, this.con);
                    this.AddParameter("@pos", this.pos);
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
                // The first admin row's phone goes into the footer; the fixed text is used when
                // there is no admin row.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.sno = "Developed by TELRONO-" + this.ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    this.sno = "Developed by TELRONO-5550100100";
                }
                // Daily mode compares APOS_Billing.Date for equality with the single date, parsed
                // as day/month/year by style 103; date1 is ignored in this mode.
                if (this.type == "Daily")
                {
                    this.Header = "GROUP WISE SALE  REPORT ON " + this.date;
                    // Both bounds must be non-empty for the group filter; with either bound blank
                    // the report covers all groups. BETWEEN compares text inclusively under the
                    // column's collation, so groups "A" to "C" take in "B" and "Bakery" but not
                    // "Cakes".
                    if (!string.IsNullOrEmpty(this.fgrp) && !string.IsNullOrEmpty(this.tgrp))
                    {
                        // Items are joined on code and firm across purchase master, billing and
                        // item master. The group range tests the purchase master's Item_Group,
                        // while the report shows the item master's Item_Group. Bills with status
                        // Cancelled, Refund or Finished are dropped, and so are rows with a NULL
                        // status, because != never matches NULL.
                        this.da = new SqlDataAdapter("SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Short_Code, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_Billing.POS_Code=@pos and APOS_PurchaseMaster.Item_Group between @fgrp and @tgrp and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm", this.con);
                        this.AddParameter("@pos", this.pos);
                        this.AddParameter("@fgrp", this.fgrp);
                        this.AddParameter("@tgrp", this.tgrp);
                        this.AddParameter("@date", this.date);
                        this.AddParameter("@session", this.session);
                        this.AddParameter("@firm", this.firm);
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        // Each branch binds its own table and parameters to the same report file
                        // and then returns, so only one branch ever sets the viewer.
                        ReportDocument document = new ReportDocument();
                        document.Load("C:\\ZENTETRA\\GroupSaleReport.rpt");
                        document.SetDataSource(this.dt);
                        // ReportSource is assigned before the parameters are set; the parameters
                        // go onto the same document object the viewer already holds.
                        this.crystalReportViewer1.ReportSource = document;
                        document.SetParameterValue("Header", this.Header);
                        document.SetParameterValue("RPHEAD", this.rphead);
                        document.SetParameterValue("SNO", this.sno);
                        document.SetParameterValue("FIRM", this.firm);
                        // Returning inside try still runs the finally block that closes the
                        // connection.
                        return;
                    }
                    // Daily mode without a full group range uses the same query minus the
                    // Item_Group condition, so @fgrp and @tgrp are not added.
                    string str5 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Short_Code, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_Billing.POS_Code=@pos and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    this.da = new SqlDataAdapter(str5, this.con);
                    this.AddParameter("@pos", this.pos);
                    this.AddParameter("@date", this.date);
                    this.AddParameter("@session", this.session);
                    this.AddParameter("@firm", this.firm);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument document2 = new ReportDocument();
                    document2.Load("C:\\ZENTETRA\\GroupSaleReport.rpt");
                    document2.SetDataSource(this.dt);
                    this.crystalReportViewer1.ReportSource = document2;
                    document2.SetParameterValue("Header", this.Header);
                    document2.SetParameterValue("RPHEAD", this.rphead);
                    document2.SetParameterValue("SNO", this.sno);
                    document2.SetParameterValue("FIRM", this.firm);
                    return;
                }
                // Periodically mode uses an inclusive range from date to date1, with both ends
                // parsed as day/month/year.
                if (this.type == "Periodically")
                {
                    this.Header = "GROUP WISE SALE FROM " + this.date + " TO " + this.date1;
                    // This test is the negation of the Daily test, so here the variant without a
                    // group filter comes first.
                    if (string.IsNullOrEmpty(this.fgrp) || string.IsNullOrEmpty(this.tgrp))
                    {
                        string str6 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Short_Code, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_Billing.POS_Code=@pos  and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        this.da = new SqlDataAdapter(str6, this.con);
                        this.AddParameter("@pos", this.pos);
                        this.AddParameter("@date", this.date);
                        this.AddParameter("@date1", this.date1);
                        this.AddParameter("@session", this.session);
                        this.AddParameter("@firm", this.firm);
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        ReportDocument document3 = new ReportDocument();
                        document3.Load("C:\\ZENTETRA\\GroupSaleReport.rpt");
                        document3.SetDataSource(this.dt);
                        this.crystalReportViewer1.ReportSource = document3;
                        document3.SetParameterValue("Header", this.Header);
                        document3.SetParameterValue("RPHEAD", this.rphead);
                        document3.SetParameterValue("SNO", this.sno);
                        document3.SetParameterValue("FIRM", this.firm);
                        return;
                    }
                    // Both group bounds are present, so the query filters on the date range and on
                    // the inclusive item-group range.
                    string str7 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Short_Code, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_Billing.POS_Code=@pos and APOS_PurchaseMaster.Item_Group between @fgrp and @tgrp and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    this.da = new SqlDataAdapter(str7, this.con);
                    this.AddParameter("@pos", this.pos);
                    this.AddParameter("@fgrp", this.fgrp);
                    this.AddParameter("@tgrp", this.tgrp);
                    this.AddParameter("@date", this.date);
                    this.AddParameter("@date1", this.date1);
                    this.AddParameter("@session", this.session);
                    this.AddParameter("@firm", this.firm);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument document4 = new ReportDocument();
                    document4.Load("C:\\ZENTETRA\\GroupSaleReport.rpt");
                    document4.SetDataSource(this.dt);
                    this.crystalReportViewer1.ReportSource = document4;
                    document4.SetParameterValue("Header", this.Header);
                    document4.SetParameterValue("RPHEAD", this.rphead);
                    document4.SetParameterValue("SNO", this.sno);
                    document4.SetParameterValue("FIRM", this.firm);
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
                // Fill opens and closes a closed connection itself, so this close matters only if
                // the connection was left open.
                this.con.Close();
            }
        }

        /// <summary>
        /// Besides the designer components, the viewer is handed to ShownReport.Release when
        /// disposing, before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                ShownReport.Release(this.crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer fills the maximized form with the close and refresh buttons and the tool
        /// panel hidden. Load is wired here, so data binding waits until the form is first shown.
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
            this.crystalReportViewer1.Size = new Size(530, 429);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(530, 429);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "GroupSaleForm";
            this.Text = "GROUP SALE REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.GroupSaleForm_Load);
            this.ResumeLayout(false);
        }
    }
}
