/*
 * Lists cancelled sale return bills for one day or a date range in a Crystal Reports viewer. The
 * caller sets the POS code, dates, report type, session and firm through STAXData before the form
 * loads. The Load handler first decides whether a custom report header applies. It then builds the
 * footer text, runs the cancelled-bill query for the chosen type and binds the result to
 * ReturnCancelReport.rpt. The two report branches differ only in the date condition and the header
 * wording. Errors show in a message box, and the connection is closed in finally.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;



namespace POS.Report
{
    /// <summary>
    /// Summary description for SaleReturnCancelFrom.
    /// </summary>
    public class SaleReturnCancelFrom : System.Windows.Forms.Form
    {
        SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private System.Data.DataTable dt;
        private System.Data.DataSet ds;
        private DataRow dr;
        public string poscode;
        public string fdate, todate, cname, Company, Header, type,rphead,active,session,firm,sno;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Must run before the form is shown, since Load reads these fields. The dates are expected
        /// as dd/mm/yyyy text, because the queries convert them with SQL Server style 103. tp must
        /// be exactly Daily or Periodically; any other value builds no report and leaves the viewer
        /// empty.
        /// </summary>
        public void STAXData(string pcode, string date, string tdate, string tp,string ssn,string fm)
        {
            poscode = pcode;
            fdate = date;
            todate = tdate;
            type = tp;
            session = ssn;
            firm = fm;
        }

		public SaleReturnCancelFrom()
		{
            // CreateConnection has to run first so that SqlCon exists; only its connection string
            // is copied into this form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
           
			InitializeComponent();
		}

		/// <summary>
		/// Wired to this form's Load event in InitializeComponent.
		/// </summary>
		private void SaleRegisterTaxFrom_Load(object sender, System.EventArgs e)
		{
            
            try
            {
                // The Active flag of the 'Sale Register(Tax)' attribute, for this POS and firm,
                // decides whether a custom header is looked up. When no row is found, the flag
                // counts as off. A null firm makes Replace throw, and the general catch reports
                // it.
                string ssqll1 = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Sale Register(Tax)' and Firm='" + firm.Replace("'", "''") + "'";
                da = new SqlDataAdapter(ssqll1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                ds = new System.Data.DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                { active = "False"; }
                string ssqll = "";
                // Only the exact text True turns the header on. Any other text, such as true or 1,
                // leaves rphead empty.
                if (active == "True")
                {
                    ssqll = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(ssqll, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    ds = new System.Data.DataSet();
                    da.Fill(ds);
                    // Only the first header row for the POS and firm is used; with no row, the
                    // header is blank.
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
                // The footer comes from the first Admin row's phone number, or falls back to the
                // fixed text below when no such row exists.
                string ss = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(ss, con);
                ds = new System.Data.DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = "Developed by Demosoft-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Demosoft-5550100000";
                }
                // The Daily header shows fdate exactly as passed, so its format is the caller's.
                if (type == "Daily")
                {
                    Header = "SALE RETURN CANCELLED ON " + fdate;
                    // Reads only CreditPrint bills whose status is Cancelled, for this session and
                    // firm, on the one converted date. APOS_Credit is joined on bill number alone,
                    // so each bill yields one row per credit line, and the bill-level columns
                    // repeat on each of those rows.
                    string ssqlA = "SELECT  APOS_Credit.SubTotal, APOS_CreditPrint.Bill_No,APOS_CreditPrint.Discount,APOS_CreditPrint.Freight,APOS_Credit.Discount as Expr1,APOS_Credit.VAT_Percentage,APOS_Credit.CessPer,APOS_Credit.CessAmt,APOS_CreditPrint.VAT, APOS_CreditPrint.Amount, APOS_Credit.Other_Tax, APOS_Credit.Sales_Tax,APOS_Credit.Item_Code,APOS_CreditPrint.Date,APOS_Credit.Tax_Code,APOS_CreditPrint.Taxable_Amt,APOS_CreditPrint.NonTax_Amt, APOS_CreditPrint.Bill_Status,APOS_CreditPrint.Round_Value,APOS_CreditPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_CreditPrint INNER JOIN APOS_SaleInfo ON APOS_CreditPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_CreditPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Credit ON APOS_CreditPrint.Bill_No = APOS_Credit.Bill_No INNER JOIN APOS_Customer ON APOS_CreditPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_CreditPrint.Date= Convert(DateTime,@FDate,103) and APOS_CreditPrint.Bill_Status='Cancelled'  and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(ssqlA, con);
                    da.SelectCommand.Parameters.AddWithValue("@FDate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    dt = new System.Data.DataTable();
                    con.Open();
                    // Fill runs between an explicit Open and Close; the finally block closes the
                    // connection again if Fill throws.
                    da.Fill(dt);
                    con.Close();
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryst = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryst.Load(@"C:\RTLREPORTS\ReturnCancelReport.rpt");
                    cryst.SetDataSource(dt);
                    cryst.SetParameterValue("FIRM", firm);
                    cryst.SetParameterValue("Header", Header);
                    cryst.SetParameterValue("RPHeader", rphead);
                    cryst.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryst;
                }
                // Checked separately from Daily, but the two values exclude each other, so at most
                // one branch runs.
                if (type == "Periodically")
                {
                    Header = "SALE RETURN CANCELLED FROM " + fdate + " TO " + todate + "";
                    // BETWEEN includes both end dates. If fdate is later than todate, no row
                    // qualifies and the report comes out empty.
                    string SSqlC = "SELECT  APOS_Credit.SubTotal, APOS_CreditPrint.Bill_No,APOS_CreditPrint.Discount,APOS_CreditPrint.Freight,APOS_Credit.Discount as Expr1,APOS_Credit.VAT_Percentage,APOS_Credit.CessPer,APOS_Credit.CessAmt,APOS_CreditPrint.VAT, APOS_CreditPrint.Amount, APOS_Credit.Other_Tax, APOS_Credit.Sales_Tax,APOS_Credit.Item_Code,APOS_CreditPrint.Date,APOS_Credit.Tax_Code,APOS_CreditPrint.Taxable_Amt,APOS_CreditPrint.NonTax_Amt, APOS_CreditPrint.Bill_Status,APOS_CreditPrint.Round_Value,APOS_CreditPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_CreditPrint INNER JOIN APOS_SaleInfo ON APOS_CreditPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_CreditPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Credit ON APOS_CreditPrint.Bill_No = APOS_Credit.Bill_No INNER JOIN APOS_Customer ON APOS_CreditPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_CreditPrint.Date between  Convert(DateTime,@FDate,103) and Convert(DateTime,@ToDate,103) and APOS_CreditPrint.Bill_Status='Cancelled' and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(SSqlC, con);
                    da.SelectCommand.Parameters.AddWithValue("@FDate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    dt = new System.Data.DataTable();
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryst = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // Uses the same template and parameter names as the Daily branch; only the
                    // data and the header text differ.
                    cryst.Load(@"C:\RTLREPORTS\ReturnCancelReport.rpt");
                    cryst.SetDataSource(dt);
                    cryst.SetParameterValue("FIRM", firm);
                    cryst.SetParameterValue("Header", Header);
                    cryst.SetParameterValue("RPHeader", rphead);
                    cryst.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryst;
                }
               
            }
            catch (SqlException ex)
            {
                // After either catch the viewer keeps no report source, and the form stays open
                // with an empty view.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
            // SaleReturnCancelFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SaleReturnCancelFrom";
            this.Text = "RETURN CANCELLED REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SaleRegisterTaxFrom_Load);
            this.ResumeLayout(false);

        }
		#endregion

		private System.ComponentModel.IContainer components;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
      

   
		
	}
}
