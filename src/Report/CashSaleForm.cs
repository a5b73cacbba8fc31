/*
 * Shows a one-day cash sale report in a Crystal Reports viewer that fills the form. A caller first
 * passes the date, POS code, session, firm and report type through DPData, which only stores them
 * in public fields. The Load handler then reads those fields, so DPData must run before the form
 * is shown. Load runs three lookup queries to build the title, the optional firm report header and
 * the footer text. It then queries the paid bills for that day and binds them, with four report
 * parameters, to one of two report files chosen by the type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;

namespace POS.Report
{
    public class CashSaleForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Shared by every query in Load. Each step assigns a fresh adapter and result set instead
        /// of reusing the previous ones.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string billdate;
        public string poscode;
        public string Header;
        public string active;
        public string rphead;
        public string session;
        public string firm;
        public string type;
        public string sno;
        /// <summary>
        /// The constructor replaces this with a connection built from the DataLAccess connection
        /// string, so this initial empty connection is not the one the queries use.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Only the connection string of dlac.SqlCon is reused, so this form works on its own
        /// SqlConnection object rather than on dlac's.
        /// </summary>
        public CashSaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the report inputs without checking them. The date is expected as day/month/year
        /// text because the queries convert it with SQL Server style 103. Nothing is queried until
        /// the form's Load event.
        /// </summary>
        public void DPData(string date, string pcode, string ssn, string fm, string tp)
        {
            billdate = date;
            poscode = pcode;
            session = ssn;
            firm = fm;
            type = tp;
        }
        /// <summary>
        /// Builds the report when the form first loads. Any exception goes to a message box, and
        /// the viewer is then left without a report source.
        /// </summary>
        private void CashSaleForm_Load(object sender, EventArgs e)
        {
            try
            {                
                // The date text is used as given, so a null billdate yields just "CASH SALE ON ".
                Header = "CASH SALE ON " + billdate;
                string str = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Cash/Credit Sale Report' and Firm=@firm";
                da = new SqlDataAdapter(str, con);
                // A null POS code is sent as an empty string, while firm is passed unchanged.
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // With no matching attribute row, the header feature counts as inactive.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text "True" turns on the firm's report header. Any other value,
                // including a missing row, leaves RPHEAD empty.
                if (active == "True")
                {
                    string str1 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";                    
                    da = new SqlDataAdapter(str1, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // If several headers match the POS code and firm, only the first row is
                        // used.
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
                // This query is not filtered by POS code or firm. The first Admin row's office
                // phone number goes into the SNO footer text.
                string str2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(str2, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by ExampleSoft-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by ExampleSoft-0000000000";
                }
                // type selects both the query text and the report file. Any value other than
                // "Bill", including null, takes the second branch.
                if (type == "Bill")
                {
                    // Style 103 reads @billdate as dd/mm/yyyy, so the day comes first. Only Paid
                    // bills for the given session, POS code and firm are selected, each joined to
                    // APOS_SaleInfo on POS code and firm.
                    String str3 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet, APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(str3, con);
                    da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    // The earlier lookups let the adapter open and close the connection itself.
                    // Here it is opened explicitly and closed right after the fill.
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryrpt.Load(@"C:\ZENTETRA\CashSaleReport.rpt");
                    // The parameter names set below must match those defined in the loaded report
                    // file.
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("Header", Header);
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryrpt;
                }
                else 
                {
                    // BETWEEN uses @billdate for both bounds, so it selects the same single day as
                    // the equality in the Bill branch but feeds a different report layout.
                    String str4 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet, APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.Date between Convert(DateTime,@billdate,103) and Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(str4, con);
                    da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    con.Open();
                    da.Fill(dt);                   
                    con.Close();
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryrpt.Load(@"C:\ZENTETRA\CASHSALEDATEREPORT.rpt");
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("Header", Header);
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryrpt;
                }                
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Disposes the designer components, then passes the viewer to ShownReport.Release, before
        /// the base form disposal. Neither step runs when disposing is false.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            if(disposing)
            {
                ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashSaleForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(460, 422);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CashSaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(460, 422);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CashSaleForm";
            this.Text = "CASH SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CashSaleForm_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
