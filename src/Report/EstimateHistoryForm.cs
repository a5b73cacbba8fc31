/*
 * Shows a Crystal Reports estimate history for one POS code, session and firm over a date range,
 * with an optional estimate-number range. The caller creates the form, calls IUData to store the
 * filters, and may set sno before the form loads. On Load, the APOS_ARAttributes flag decides
 * whether a report header is fetched. Then the order bookings are queried into a DataTable, which
 * is bound to the report together with the header strings.
 */
#define TRACE
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS.Report
{
	public class EstimateHistoryForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Replaced in the constructor by a connection built from dlac's connection string.
		/// </summary>
		SqlConnection con = new SqlConnection();
		DataLAccess dlac = new DataLAccess();
		/// <summary>
		/// The adapter, DataSet and DataTable are reassigned for each query in Load; only the last
		/// DataTable feeds the report.
		/// </summary>
		SqlDataAdapter da;
		DataTable dt;
		DataSet ds;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		
		/// <summary>
		/// Filters copied in by IUData; header, active and rphead are computed during Load.
		/// </summary>
		public string header, poscode, frmestimate, toestimate, fromdate, todate, type, session, firm, CMPHeader, active, rphead;
        /// <summary>
        /// Passed unchanged as the report's SNO parameter; stays empty unless the caller assigns it
        /// before Load.
        /// </summary>
        public string sno = "";
        private System.ComponentModel.IContainer components;
		
		public EstimateHistoryForm()
		{
			// The connection must exist before con can copy its connection string.
			dlac.CreateConnection();
			con = new SqlConnection(dlac.SqlCon.ConnectionString);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Must be called before the form loads, because Load reads these fields; dt and dt1 must
		/// be text that Convert.ToDateTime can parse.
		/// </summary>
		public void IUData(string pos,string festimate,string testimate,string dt,string dt1,string typ,string ssn,string fm)
		{
			poscode=pos;
			frmestimate=festimate;
			toestimate=testimate;
			fromdate=dt;
			todate=dt1;
			type=typ;
			session=ssn;
			firm=fm;
		}
		/// <summary>
		/// Runs once when the form first loads; every failure is caught and shown in a message box,
		/// leaving the viewer empty.
		/// </summary>
		private void EstimateHistoryForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				string st1 = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Bill History Report'";
				da = new SqlDataAdapter(st1, con);
				// A null poscode is sent as DBNull, so the lookup matches no row and active falls
				// back to "False".
				da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? DBNull.Value);
				ds = new DataSet();
				da.Fill(ds);
				// A missing attribute row counts as inactive.
				if (ds.Tables[0].Rows.Count > 0)
				{
					active = ds.Tables[0].Rows[0]["Active"].ToString();
				}
				else
				{
					active = "False";
				}
				// Exact, case-sensitive text match; a bit column converts to "True" or "False"
				// through ToString.
				if (active == "True")
				{
					string st = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
					da = new SqlDataAdapter(st, con);
					da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? DBNull.Value);
					ds = new DataSet();
					da.Fill(ds);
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
				// Built from the raw date strings, so the report title shows them exactly as they
				// were passed in.
				header = "ESTIMATE HISTORY FROM " + fromdate + " TO " + todate + "";
				// If either estimate bound is missing, the Order_No range filter is dropped
				// entirely.
				if (string.IsNullOrEmpty(frmestimate) || string.IsNullOrEmpty(toestimate))
				{
					// Inner joins drop bookings that have no customer row or no purchase-master
					// row for the same item and firm. The ORDER BY sorts first by the prefix
					// before the first digit, then by the numeric remainder as an integer, so EST9
					// comes before EST10.
					string str = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Quantity, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Session, APOS_OrderBooking.Firm, APOS_OrderBooking.Date, APOS_OrderBooking.Order_Status, APOS_OrderBooking.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_State, APOS_Customer.Cust_PhoneNo, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_Address, APOS_OrderBooking.SubTotal, APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.Rate, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.Discount, APOS_OrderBooking.Item_Rate,APOS_OrderBooking.VAT, APOS_OrderBooking.Taxable_Amt, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Tax_Code, APOS_OrderBooking.MRP, APOS_OrderBooking.ST, APOS_OrderBooking.ST_Value, APOS_OrderBooking.VT_Value, APOS_OrderBooking.VT,APOS_PurchaseMaster.HSN FROM APOS_OrderBooking  INNER JOIN APOS_Customer on APOS_OrderBooking.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_PurchaseMaster ON APOS_OrderBooking.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_OrderBooking.Firm=APOS_PurchaseMaster.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between @FromDate and @ToDate and APOS_OrderBooking.Order_Status<>'Cancelled' and APOS_OrderBooking.Order_Status<>'Refund' and APOS_OrderBooking.Order_Status<>'Finished' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm Order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No),LEN(APOS_OrderBooking.Order_No)))";
					da = new SqlDataAdapter(str, con);
					da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
					// Convert.ToDateTime uses the current culture; an unparseable string throws
					// FormatException, which the general catch reports.
					da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
					da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
					da.SelectCommand.Parameters.AddWithValue("@Session", session);
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					// The report file is loaded from a fixed local path. The parameter names below
					// must match the parameters defined in that report file.
					CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					cryRpt.Load(@"C:\ZENTETRA\EstimateHistoryReport.rpt");
					cryRpt.SetDataSource(dt);
					cryRpt.SetParameterValue("Header", header);
					cryRpt.SetParameterValue("FIRM", firm);
					cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
					crystalReportViewer1.ReportSource = cryRpt;
				}
				else
				{
					// Same query as the other branch, plus Order_No between the two bounds. The
					// bounds are compared as strings, not by their numeric parts.
					string str = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Quantity, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Session, APOS_OrderBooking.Firm, APOS_OrderBooking.Date, APOS_OrderBooking.Order_Status, APOS_OrderBooking.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_State, APOS_Customer.Cust_PhoneNo, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_Address, APOS_OrderBooking.SubTotal, APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.Rate, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.Discount, APOS_OrderBooking.Item_Rate,APOS_OrderBooking.VAT, APOS_OrderBooking.Taxable_Amt, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Tax_Code, APOS_OrderBooking.MRP, APOS_OrderBooking.ST, APOS_OrderBooking.ST_Value, APOS_OrderBooking.VT_Value, APOS_OrderBooking.VT,APOS_PurchaseMaster.HSN FROM APOS_OrderBooking  INNER JOIN APOS_Customer on APOS_OrderBooking.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_PurchaseMaster ON APOS_OrderBooking.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_OrderBooking.Firm=APOS_PurchaseMaster.Firm where APOS_OrderBooking.Order_No between @FromBill and @ToBill and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between @FromDate and @ToDate and APOS_OrderBooking.Order_Status<>'Cancelled' and APOS_OrderBooking.Order_Status<>'Refund' and APOS_OrderBooking.Order_Status<>'Finished' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm Order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No),LEN(APOS_OrderBooking.Order_No)))";
					da = new SqlDataAdapter(str, con);
					da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
					// AddWithValue sends the bounds as text parameters, so the range follows the
					// column's text ordering.
					da.SelectCommand.Parameters.AddWithValue("@FromBill", frmestimate);
					da.SelectCommand.Parameters.AddWithValue("@ToBill", toestimate);
					da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
					da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
					da.SelectCommand.Parameters.AddWithValue("@Session", session);
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					dt = new DataTable();
					da.Fill(dt);
					CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					cryRpt.Load(@"C:\ZENTETRA\EstimateHistoryReport.rpt");
					cryRpt.SetDataSource(dt);
					cryRpt.SetParameterValue("Header", header);
					cryRpt.SetParameterValue("FIRM", firm);
					cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
					crystalReportViewer1.ReportSource = cryRpt;
				}
			}
			catch (SqlException sql)
			{
				// SQL errors are listed separately but handled the same way as all other errors.
				MessageBox.Show(sql.Message);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// Fill opens and closes the connection itself when it starts closed, so this Close
				// only matters if something left con open.
				con.Close();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal, not during finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			if(disposing)
			{
				// Runs after the components are disposed and before the base form is torn down.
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
			this.crystalReportViewer1.Size = new System.Drawing.Size(395, 342);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// EstimateHistoryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(395, 342);
			this.Controls.Add(this.crystalReportViewer1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Name = "EstimateHistoryForm";
			this.ShowIcon = false;
			this.Text = "ESTIMATE HISTORY REPORT";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.EstimateHistoryForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
