/*
 * Shows a customer ledger in a Crystal Reports viewer. A caller creates the form, passes the date
 * range, an optional customer code and the firm through Data, then shows it, and the Load handler
 * does all of the work. Load checks whether the firm's Customer Ledger attribute is active to
 * choose the report heading, and builds a footer line from the admin office phone. It then fills a
 * DataTable with settlement rows joined to customers and passes that table to the report file,
 * along with four report parameters. Any exception is shown in a message box, and the connection
 * is closed in the finally block.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class CustomerLedgerForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Data sets these fields before the form loads. The queries read fromdate and todate with
        /// style 103, so the text must be day/month/year.
        /// </summary>
        public string fromdate;
        public string todate;
        public string custcode;
        public string Header;
        public string Header1;
        public string session;
        public string firm;

        /// <summary>
        /// Load fills these three fields, and they supply the RPHEAD and SNO report parameters.
        /// </summary>
        public string active;
        public string rphead;
        public string sno;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public CustomerLedgerForm()
        {
            dlac.CreateConnection();
            // Only the connection string of dlac.SqlCon is copied, so opening and closing con here
            // works on a separate connection object. CreateConnection runs first because SqlCon is
            // read right after it.
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Data must be called before the form is shown, because the Load handler reads these
        /// fields. With a null firm, firm.Replace throws, and the general catch in Load reports
        /// that in a message box.
        /// </summary>
        public void Data(String fdate, String tdate, string ccode, string ssn, string fm)
        {
            this.fromdate = fdate;
            this.todate = tdate;
            this.custcode = ccode;
            this.session = ssn;
            this.firm = fm;
        }
        private void CustomerLedgerForm_Load(object sender, EventArgs e)
        {
            try
            {

                    // Doubling each single quote keeps a firm name that contains an apostrophe
                    // inside the SQL string literal. Fill opens con for this query and closes it
                    // again, since con is not open yet.
                    string a1 = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'", "''") + "' and Attributes='Customer Ledger'";
                    da = new SqlDataAdapter(a1, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    // If the firm has no attribute row, the ledger counts as inactive.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        this.active = ds.Tables[0].Rows[0]["Active"].ToString();
                    }
                    else
                    {
                        this.active = "False";
                    }
                    // Only the exact text True turns the report heading on. Any other stored
                    // value, or a missing header row, leaves rphead empty.
                    if (this.active == "True")
                    {
                        string mqs = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
                        da = new SqlDataAdapter(mqs, con);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            this.rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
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
                    // The admin's office phone is appended to a fixed prefix for the report
                    // footer. If several Admin rows exist, only the first one returned is used; if
                    // there are none, a fixed fallback number takes its place.
                    string s = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                    da = new SqlDataAdapter(s, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        this.sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                    }
                    else
                    {
                        this.sno = "Developed by TELRONO-5550100000";
                    }
                    // An empty custcode lists settlements for every customer. Any other value
                    // limits the rows to that one customer code.
                    if (custcode == "")
                    {
                        Header = "Customer Ledger from " + fromdate + " to " + todate;
                        // Every customer's settlements between the two dates, as in the one-customer
                        // branch below, leaving out CashHand settlements.
                        string s1 = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date,APOS_AR_CustSettlement.ACR,APOS_AR_CustSettlement.Member_Credit,APOS_AR_CustSettlement.MemParty_Credit,APOS_AR_CustSettlement.Staff_Credit,APOS_AR_CustSettlement.Paid_Coupon,APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Transfer_Amt,APOS_AR_CustSettlement.Location,APOS_Customer.Cust_Identifier FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer on APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code where APOS_AR_CustSettlement.Received_Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_AR_CustSettlement.Settlement_Mode!='CashHand'";

                        da = new SqlDataAdapter(s1, con);
                        // The ?? "" keeps a null field from leaving the parameter without a value.
                        // Style 103 in the query reads the text as day/month/year, and BETWEEN
                        // includes both end dates.
                        da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                        dt = new DataTable();
                        // The explicit Open and Close keep con open only for this Fill. If Fill
                        // throws, the finally block still closes it.
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        ReportDocument crystalReport;
                        crystalReport = new ReportDocument();
                        // The report file is loaded from a fixed absolute path. The parameter
                        // names Header, FIRM, RPHEAD and SNO must exist in that .rpt file for
                        // SetParameterValue to set them.
                        crystalReport.Load("C:\\ZENTETRA\\CustomerLedgerReport.rpt");
                        crystalReport.SetDataSource(dt);
                        crystalReport.SetParameterValue("Header", Header);
                        crystalReport.SetParameterValue("FIRM", firm);
                        crystalReport.SetParameterValue("RPHEAD", rphead);
                        crystalReport.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = crystalReport;
                    }
                    else
                    {
                        Header = "Customer Ledger from " + fromdate + " to " + todate;
                        // This query returns the same columns as the all-customers query, plus a
                        // Cust_Code filter, so both branches feed the same report layout.
                        string s1 = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date,APOS_AR_CustSettlement.ACR,APOS_AR_CustSettlement.Member_Credit,APOS_AR_CustSettlement.MemParty_Credit,APOS_AR_CustSettlement.Staff_Credit,APOS_AR_CustSettlement.Paid_Coupon,APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Transfer_Amt,APOS_AR_CustSettlement.Location,APOS_Customer.Cust_Identifier FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer on APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code where APOS_AR_CustSettlement.Cust_Code=@custcode and APOS_AR_CustSettlement.Received_Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_AR_CustSettlement.Settlement_Mode!='CashHand'";

                        da = new SqlDataAdapter(s1, con);
                        da.SelectCommand.Parameters.AddWithValue("@custcode", custcode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                        dt = new DataTable();
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        ReportDocument crystalReport;
                        crystalReport = new ReportDocument();
                        crystalReport.Load("C:\\ZENTETRA\\CustomerLedgerReport.rpt");
                        crystalReport.SetDataSource(dt);
                        crystalReport.SetParameterValue("Header", Header);
                        crystalReport.SetParameterValue("FIRM", firm);
                        crystalReport.SetParameterValue("RPHEAD", rphead);
                        crystalReport.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = crystalReport;
                    }
                
               


            }
            catch (SqlException ex)
            {
                // Database errors and all other errors are handled the same way: the message is
                // shown, and the form stays open without a report source.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs after success or failure, so con is closed even if an exception was
                // thrown while it was open.
                con.Close();
            }

        }

        /// <summary>
        /// When disposing is true, the designer components are disposed and the viewer is passed to
        /// ShownReport.Release, in that order, before the base Form cleanup runs.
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
        /// Sets up the designer layout. The viewer fills a maximized fixed dialog with its close
        /// button, refresh button and tool panel hidden, and Load is wired to
        /// CustomerLedgerForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerLedgerForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(532, 449);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CustomerLedgerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(532, 449);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CustomerLedgerForm";
            this.Text = "CUSTOMER LEDGER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerLedgerForm_Load);
            this.ResumeLayout(false);
        }
    }
}
