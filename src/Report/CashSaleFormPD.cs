/*
 * Shows a cash sale report for a date range in a Crystal Reports viewer. DPData stores the from
 * and to dates, POS code, session, firm and report type in public fields, and the Load handler
 * reads them, so DPData has to be called before the form is shown. Load checks whether the firm's
 * report header is enabled and reads its text, then builds a footer from the admin office phone
 * number. It then loads the paid bills between the two dates into a table bound to one of two
 * report files, picked by type. Errors are shown in a message box, and the connection is closed
 * before Load returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;

namespace POS.Report
{
	public class CashSaleFormPD : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Reused across every query in Load. Each lookup assigns a fresh adapter and DataSet.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        public string fromdate; 
        public string poscode;
        public string todate;
        public string Header;
        public string rphead;
        public string active;
        public string session;
        public string firm;
        public string type;
        public string sno;
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Builds this form's own SqlConnection from the connection string of dlac.SqlCon, then
        /// lays out the viewer.
        /// </summary>
        public CashSaleFormPD()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// date is the start and tdate the end of the range, both as dd/mm/yyyy text for SQL Server
        /// style 103. If the start is later than the end, BETWEEN matches no rows and the report
        /// comes out empty.
        /// </summary>
        public void DPData(string date, string pcode,string tdate,string ssn,string fm,string tp)
        {
            fromdate = date;
            poscode = pcode;
            todate=tdate;
            session = ssn;
            firm = fm;
            type = tp;
        }

		/// <summary>
		/// Builds the report once when the form loads. Both catches only show the message, and the
		/// finally block closes the connection even when a fill throws after con.Open.
		/// </summary>
		private void CashSaleFormPD_Load(object sender, EventArgs e)
		{
            try
            {
                // Both dates are inserted as given, so null values leave gaps, as in "CASH SALE
                // FROM  TO ".
                Header = "CASH SALE FROM " + fromdate + " TO " + todate;
                string str = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Cash/Credit Sale Report' and Firm=@firm";
                da = new SqlDataAdapter(str, con);
                // A null POS code becomes an empty string, while firm is added unchanged.
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // A missing attribute row means the header feature is off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Any text other than exactly "True" skips the header query and leaves rphead
                // empty.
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
                        // When more than one header matches, the first returned row is used.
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
                // Reads the first Admin row regardless of POS code or firm. Without such a row, a
                // fixed number string is appended instead.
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
                // Both branches run the same filtered query, so type only decides which report
                // file renders the rows. Any value other than "Bill" uses the date report layout.
                if (type == "Bill")
                {
                    // BETWEEN is inclusive at both ends, so bills dated on either bound are
                    // included. Rows must also be Paid and match the session, POS code and firm.
                    String str3 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(str3, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    // The fill is wrapped in an explicit open and close. If Fill throws here, the
                    // finally block still closes the connection.
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryrpt.Load(@"C:\ZENTETRA\CashSaleReportPD.rpt");
                    // The four parameter names set below must be defined in the loaded report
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
                    String str4 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(str4, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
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
            finally
            {
                // Closing a SqlConnection that is already closed does nothing, so this is safe to
                // run after both the success path and the failure path.
                con.Close();
            }           
		}
		/// <summary>
		/// Only when disposing is true, releases the designer components and hands the viewer to
		/// ShownReport.Release. The base Dispose then runs in every case.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashSaleFormPD));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(549, 432);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CashSaleFormPD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(549, 432);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CashSaleFormPD";
            this.Text = "CASH SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CashSaleFormPD_Load);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
