/*
 * Shows a reprint of one saved order or estimate in a Crystal Reports viewer. A caller passes the
 * order number, date, POS code, layout type, firm, session and heading through ORDERNO. The Load
 * handler later reads those fields to look up the firm's address and a contact line, then picks
 * one of six branches by layout type and heading. Each branch fills a DataTable from joined order
 * tables, binds it to a .rpt file loaded from a fixed path, sets that report's parameters and
 * hands it to the viewer. The form owns its own SqlConnection built from DataLAccess's connection
 * string, and each query in turn overwrites the adapter, data set and table fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
	public class ReOrderForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The constructor discards this empty connection before any query runs, so every query
		/// uses the connection built there.
		/// </summary>
		private SqlConnection con = new SqlConnection();
		DataLAccess DLAcess = new DataLAccess();
		/// <summary>
		/// Shared by every query in the Load handler. Each step assigns a new adapter, DataSet or
		/// DataTable, so none of them carries data over from an earlier step.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter da;
		private System.Data.DataTable dt;
		private System.Data.DataSet ds;

		/// <summary>
		/// ORDERNO and the first two queries of the Load handler fill these. The address fields
		/// stay null when the firm has no PCS_Info row.
		/// </summary>
		public string orderno,orderdate,pcode,otype,firm,ordertype,add,add1,city,state,country,pin,contact,TIN,Header,sno,session,header;
		/// <summary>
		/// Copies the two combo boxes' current text and the other arguments into fields. It has to
		/// run before the form is shown, because the Load handler reads them then. A null fm makes
		/// firm.Replace throw, which ends in the generic catch's message box.
		/// </summary>
		public void ORDERNO(System.Windows.Forms.ComboBox comboText,string date,System.Windows.Forms.ComboBox cmbPOS,string type,string fm,string ssn,string head)
		{
			orderno = comboText.Text;
			orderdate = date;
			pcode = cmbPOS.Text;
			otype = type;
			firm = fm;
			session=ssn;
			header = head;
		}
		
		public ReOrderForm()
		{
			// CreateConnection runs first so that SqlCon can be read on the next line. The form
			// then keeps its own SqlConnection with the same connection string instead of using
			// that object.
			DLAcess.CreateConnection();
			con = new SqlConnection(DLAcess.SqlCon.ConnectionString);
			// Runs after the connection is set up. It also subscribes ReOrderForm_Load, which is
			// what starts the report query when the form first loads.
			InitializeComponent();
		}
		/// <summary>
		/// Runs when the form first loads. It reads the firm's address, builds the developer line,
		/// then runs the branch for otype, and for A4 and A5 also for header. The resulting report
		/// goes to the viewer, and any error is reported in a message box.
		/// </summary>
		private void ReOrderForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				string Select,Select1,Select2;
				//ADD SHOP ADDRESS
				Select = "select Address,Address1,City,State,Country,PinCode,Office_PhoneNo,TIN_No from PCS_Info where Company_Name='"+firm.Replace("'","''")+"'";
				// Fill opens and closes the still-closed connection by itself, so the first two
				// queries need no explicit Open. firm has its single quotes doubled because it is
				// spliced into the SQL text, so a firm named A'B becomes A''B.
				da = new System.Data.SqlClient.SqlDataAdapter(Select,con);
				ds = new DataSet();
				da.Fill(ds);
				// Only the first matching row is used. With no row, add through TIN stay null and
				// string concatenation treats them as empty, so the A4 estimate's Address
				// parameter becomes just ", ".
				if(ds.Tables[0].Rows.Count>0)
				{
					add = ds.Tables[0].Rows[0]["Address"].ToString();
					add1= ds.Tables[0].Rows[0]["Address1"].ToString();
					city= ds.Tables[0].Rows[0]["City"].ToString();
					state = ds.Tables[0].Rows[0]["State"].ToString();
					country = ds.Tables[0].Rows[0]["Country"].ToString();
					pin = ds.Tables[0].Rows[0]["PinCode"].ToString();
					contact = ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
					TIN = ds.Tables[0].Rows[0]["TIN_No"].ToString();
				}

				//ADD DEVELOPED BY LINE
				Select1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
				// Takes the phone number from the first Admin row of PCS_INFO; this query has no
				// firm filter.
				da = new System.Data.SqlClient.SqlDataAdapter(Select1,con);
				ds = new DataSet();
				da.Fill(ds);
				if(ds.Tables[0].Rows.Count>0)
				{
					sno= "Developed by TELRONO-"+ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
				}
				else
				{
					// Used when there is no Admin row, so SNO is never left null for the layouts
					// that receive it.
					sno = "Developed by TELRONO-9000000000";
				}

				// Branches are chosen by exact, case-sensitive comparison, so "a4" or a value with
				// a trailing space falls through to the final else layout.
				if(otype=="A4")
				{
					// Only within A4 does header choose between two different queries and reports.
					// In A5 both headers use the same query and OrderA5.rpt and differ only in
					// parameter text.
					if(header=="ESTIMATE")
					{
						// The line-item discount is aliased Expr2 so it stays apart from the
						// order-level APOS_OrderPrint.Discount in the result table. This query
						// filters on order number, date, firm and session but not on POS code, and
						// joins APOS_OrderPrint without POS_Code.
						Select2 = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code,"+
							" APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity,"+
							" APOS_OrderBooking.Rate, "+
							"APOS_OrderBooking.NetAmount, "+
							"APOS_OrderBooking.Discount as Expr2,"+
							" APOS_OrderBooking.Date,"+
							"APOS_OrderBooking.SubTotal,"+
							"APOS_OrderPrint.Discount, "+
							"APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,"+
							"APOS_CustOrder.Address, "+
							"APOS_CustOrder.Mobile_No, "+
							"APOS_OrderBooking.POS_Code, "+
							"APOS_OrderBooking.Item_Rate, "+
							"APOS_Item_Master.UOM,"+ 
							"APOS_Item_Master.Short_Code,"+ 
							"APOS_SaleInfo.Company_Name,"+
							"APOS_SaleInfo.Company_Code, "+
							"APOS_OrderPrint.Delivery_Message,"+ 
							"APOS_OrderPrint.Billing_Instruction,"+
							"APOS_CustOrder.Cust_Name,"+
							"APOS_CustOrder.OB_Date,"+
							"APOS_CustOrder.OB_Time,"+
							"APOS_CustOrder.OD_Date,"+
							"APOS_CustOrder.OD_Time "+
							" FROM APOS_OrderBooking INNER JOIN APOS_Item_Master "+
							" ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and"+
							" APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN "+
							" APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code"+
							" INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and"+
							" APOS_OrderBooking.Session = APOS_OrderPrint.Session "+
							" INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@OrderNo and"+
							" APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and"+
							" APOS_OrderBooking.Firm='"+firm.Replace("'","''")+"' and APOS_OrderBooking.Session=@Session";
						da = new System.Data.SqlClient.SqlDataAdapter(Select2,con);
						// ?? "" sends an empty string instead of null. A null value would leave
						// the parameter without a value and the command would fail to run.
						da.SelectCommand.Parameters.AddWithValue("@OrderNo",orderno ?? "");
						// Style 103 in the SQL makes SQL Server read @OrderDate as day/month/year
						// text, so orderdate must arrive in dd/mm/yyyy form.
						da.SelectCommand.Parameters.AddWithValue("@OrderDate",orderdate ?? "");
						da.SelectCommand.Parameters.AddWithValue("@Session",session ?? "");
						dt=new DataTable();
						// The connection is opened just around this Fill and closed straight
						// after. If Fill throws, the finally block closes it.
						con.Open();
						da.Fill(dt);
						con.Close();
						// The names passed to SetParameterValue have to match the parameters
						// defined in the loaded .rpt file.
						ReportDocument rptdoc= new ReportDocument();
						rptdoc.Load("C:\\ZENTETRA\\ReprintEstimateReport.rpt");
						rptdoc.SetDataSource(dt);
						rptdoc.SetParameterValue("Header",header);
						rptdoc.SetParameterValue("Address",add+", "+add1);
						rptdoc.SetParameterValue("Phone","Contact No. "+contact);
						rptdoc.SetParameterValue("SNO",sno);
						// Assigning ReportSource is what makes the viewer show the report; it is
						// the handler's only output.
						crystalReportViewer1.ReportSource=rptdoc;
					}
					else
					{
						string Select3 ;
						// Unlike the estimate query, this one also filters on @POSCode and joins
						// APOS_OrderPrint on POS_Code, so only lines booked at the chosen POS are
						// shown.
						Select3="SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code,"+
							" APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity,"+
							"APOS_OrderBooking.SubTotal,"+
							"APOS_OrderPrint.Discount, "+
							"APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,"+
							"APOS_CustOrder.Address, "+
							"APOS_CustOrder.Mobile_No, "+
							"APOS_OrderBooking.Rate,"+ 
							"APOS_OrderBooking.NetAmount,"+
							" APOS_OrderBooking.Date,"+
							"APOS_OrderBooking.POS_Code, "+
							"APOS_Item_Master.UOM,"+ 
							"APOS_SaleInfo.Company_Name,"+
							"APOS_SaleInfo.Company_Code, "+
							"APOS_OrderPrint.Delivery_Message,"+ 
							"APOS_OrderPrint.Billing_Instruction,"+
							"APOS_CustOrder.Cust_Name,"+
							"APOS_CustOrder.OB_Date,"+
							"APOS_CustOrder.OB_Time,"+
							"APOS_CustOrder.OD_Date,"+
							"APOS_CustOrder.OD_Time "+
							"FROM APOS_OrderBooking INNER JOIN APOS_Item_Master"+
							" ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and"+
							" APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN "+
							" APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code"+
							" INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and"+
							" APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and"+
							" APOS_OrderBooking.Session = APOS_OrderPrint.Session"+
							" INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No"+
							" and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@OrderNo and"+
							" APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POSCode and"+
							" APOS_OrderBooking.Firm='"+firm.Replace("'","''")+"' and APOS_OrderBooking.Session=@Session";
						da = new System.Data.SqlClient.SqlDataAdapter(Select3,con);
						da.SelectCommand.Parameters.AddWithValue("@OrderNo",orderno ?? "");
						da.SelectCommand.Parameters.AddWithValue("@OrderDate",orderdate ?? "");
						da.SelectCommand.Parameters.AddWithValue("@POSCode",pcode ?? "");
						da.SelectCommand.Parameters.AddWithValue("@Session",session ?? "");
						dt=new DataTable();
						con.Open();
						da.Fill(dt);
						con.Close();
						ReportDocument rptdoc= new ReportDocument();
						rptdoc.Load("C:\\ZENTETRA\\ReprintOrderReport.rpt");
						rptdoc.SetDataSource(dt);
						// This layout receives SNO as its only parameter.
						rptdoc.SetParameterValue("SNO",sno);
						crystalReportViewer1.ReportSource=rptdoc;
					}
				}
				else if(otype=="A5")        
				{
					if(header=="ESTIMATE")
					{
						string Select4 ;
						// Returns more columns than the A4 queries, including service charge, the
						// taxable and non-taxable split, and per-line VAT and discount aliased
						// Expr1 and Expr2 to keep them apart from the order-level VAT and
						// Discount. The WHERE clause has no session filter, so matching rows from
						// every session for that order number, date, POS and firm are returned.
						Select4="SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code,"+
							" APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity,"+
							"APOS_OrderBooking.Rate, "+
							"APOS_OrderBooking.NetAmount, "+
							" APOS_OrderBooking.Date, "+
							" APOS_OrderBooking.POS_Code,"+
							"APOS_Item_Master.UOM,"+ 
							"APOS_SaleInfo.Company_Name,"+
							"APOS_OrderBooking.SubTotal, "+
							"APOS_OrderPrint.Discount, "+
							"APOS_OrderPrint.VAT,"+
							"APOS_OrderPrint.Advance_Amt, "+
							"APOS_SaleInfo.Company_Code,"+ 
							"APOS_OrderPrint.Delivery_Message,"+
							"APOS_OrderPrint.Billing_Instruction,"+
							"APOS_CustOrder.Cust_Name,"+
							"APOS_CustOrder.OB_Date,"+
							"APOS_CustOrder.OB_Time,"+
							"APOS_CustOrder.OD_Date,"+
							"APOS_CustOrder.OD_Time,"+
							"APOS_CustOrder.Address,"+
							"APOS_CustOrder.Mobile_No,"+
							"APOS_OrderPrint.Service_ChargePer,APOS_OrderPrint.Service_ChargeAmt,APOS_OrderPrint.Order_Type,APOS_OrderPrint.Firm,APOS_OrderPrint.Location,"+
							"APOS_OrderPrint.Session,"+
							"APOS_OrderPrint.Amount,"+
							"APOS_OrderBooking.Item_Rate,APOS_OrderBooking.NonTax_Amt,APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage,"+
							"APOS_OrderBooking.VAT_Percentage,APOS_OrderBooking.VAT AS Expr1,APOS_OrderBooking.Discount AS Expr2,"+
							" APOS_SaleInfo.Bill_Footer,"+
							" APOS_SaleInfo.Other_Info "+
							"FROM APOS_OrderBooking INNER JOIN APOS_Item_Master "+
							"ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and"+
							" APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo "+
							"ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN "+
							"APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and "+
							"APOS_OrderBooking.Session = APOS_OrderPrint.Session INNER JOIN "+
							"APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No"+
							" and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where"+
							"  APOS_OrderBooking.POS_Code=@POSCode and"+
							" APOS_OrderBooking.Order_No=@OrderNo and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103)"+ 
							" and APOS_OrderBooking.Firm='"+firm.Replace("'","''")+"'";
						da = new System.Data.SqlClient.SqlDataAdapter(Select4,con);
						// No @Session parameter is added because this query text has no @Session
						// placeholder.
						da.SelectCommand.Parameters.AddWithValue("@POSCode",pcode ?? "");
						da.SelectCommand.Parameters.AddWithValue("@OrderNo",orderno ?? "");
						da.SelectCommand.Parameters.AddWithValue("@OrderDate",orderdate ?? "");
						dt=new DataTable();
						con.Open();
						da.Fill(dt);
						con.Close();
						ReportDocument rptdoc=new ReportDocument();
						rptdoc.Load("C:\\ZENTETRA\\OrderA5.rpt");
						rptdoc.SetDataSource(dt);
						rptdoc.SetParameterValue("Header",header);
						// Parts are joined with spaces here. For example, add "12 Main Rd" and
						// add1 "Block B" give "12 Main Rd Block B", while the order branch below
						// gives "12 Main Rd, Block B".
						rptdoc.SetParameterValue("Address",add+" "+add1);
						// Address1 holds city, state and country. The Country parameter repeats
						// country, followed by the pin after a hyphen.
						rptdoc.SetParameterValue("Address1",city+" "+state+" "+country);
						rptdoc.SetParameterValue("Country",country+"-"+pin);
						rptdoc.SetParameterValue("Phone","Contact No.-"+contact);
						// This branch labels the value GSTIN, while the order branch labels the
						// same TIN_No value as TIN No.
						rptdoc.SetParameterValue("TIN","GSTIN No. "+TIN);
						rptdoc.SetParameterValue("SNO",sno);
						crystalReportViewer1.ReportSource=rptdoc;
					}
					else
					{
						string Select5 ;
						// Same text as the A5 estimate query; only the parameter formatting below
						// differs.
						Select5="SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code,"+
							" APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity,"+
							"APOS_OrderBooking.Rate, "+
							"APOS_OrderBooking.NetAmount, "+
							" APOS_OrderBooking.Date, "+
							" APOS_OrderBooking.POS_Code,"+
							"APOS_Item_Master.UOM,"+ 
							"APOS_SaleInfo.Company_Name,"+
							"APOS_OrderBooking.SubTotal, "+
							"APOS_OrderPrint.Discount, "+
							"APOS_OrderPrint.VAT,"+
							"APOS_OrderPrint.Advance_Amt, "+
							"APOS_SaleInfo.Company_Code,"+ 
							"APOS_OrderPrint.Delivery_Message,"+
							"APOS_OrderPrint.Billing_Instruction,"+
							"APOS_CustOrder.Cust_Name,"+
							"APOS_CustOrder.OB_Date,"+
							"APOS_CustOrder.OB_Time,"+
							"APOS_CustOrder.OD_Date,"+
							"APOS_CustOrder.OD_Time,"+
							"APOS_CustOrder.Address,"+
							"APOS_CustOrder.Mobile_No,"+
							"APOS_OrderPrint.Service_ChargePer,APOS_OrderPrint.Service_ChargeAmt,APOS_OrderPrint.Order_Type,APOS_OrderPrint.Firm,APOS_OrderPrint.Location,"+
							"APOS_OrderPrint.Session,"+
							"APOS_OrderPrint.Amount,"+
							"APOS_OrderBooking.Item_Rate,APOS_OrderBooking.NonTax_Amt,APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage,"+
							"APOS_OrderBooking.VAT_Percentage,APOS_OrderBooking.VAT AS Expr1,APOS_OrderBooking.Discount AS Expr2,"+
							" APOS_SaleInfo.Bill_Footer,"+
							" APOS_SaleInfo.Other_Info "+
							"FROM APOS_OrderBooking INNER JOIN APOS_Item_Master "+
							"ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and"+
							" APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo "+
							"ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN "+
							"APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and "+
							"APOS_OrderBooking.Session = APOS_OrderPrint.Session INNER JOIN "+
							"APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No"+
							" and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where"+
							"  APOS_OrderBooking.POS_Code=@POSCode and"+
							" APOS_OrderBooking.Order_No=@OrderNo and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103)"+ 
							" and APOS_OrderBooking.Firm='"+firm.Replace("'","''")+"'";
						da = new System.Data.SqlClient.SqlDataAdapter(Select5,con);
						da.SelectCommand.Parameters.AddWithValue("@POSCode",pcode ?? "");
						da.SelectCommand.Parameters.AddWithValue("@OrderNo",orderno ?? "");
						da.SelectCommand.Parameters.AddWithValue("@OrderDate",orderdate ?? "");
						dt=new DataTable();
						con.Open();
						da.Fill(dt);
						con.Close();
						ReportDocument rptdoc=new ReportDocument();
						rptdoc.Load("C:\\ZENTETRA\\OrderA5.rpt");
						rptdoc.SetDataSource(dt);
						// Passes header, not Header, which is a separate field. Field names are
						// case-sensitive and nothing in this form assigns Header.
						rptdoc.SetParameterValue("Header",header);
						rptdoc.SetParameterValue("Address",add+", "+add1);
						// Here Address1 holds only city and state, separated by a comma, with no
						// country.
						rptdoc.SetParameterValue("Address1",city+", "+state);
						rptdoc.SetParameterValue("Country",country+"-"+pin);
						// The same Office_PhoneNo value is labelled a mobile number here and a
						// contact number in the estimate branch.
						rptdoc.SetParameterValue("Phone","Mobile No. "+contact);
						rptdoc.SetParameterValue("TIN","TIN No. "+TIN);
						rptdoc.SetParameterValue("SNO",sno);
						crystalReportViewer1.ReportSource=rptdoc;
					}
				}
				else if(otype=="T1")
				{
					string Select6 ;
					// Same columns and joins as the A5 queries, with the @Session filter added to
					// the WHERE clause.
					Select6="SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code,"+
						" APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity,"+
						"APOS_OrderBooking.Rate, "+
						"APOS_OrderBooking.NetAmount, "+
						" APOS_OrderBooking.Date, "+
						" APOS_OrderBooking.POS_Code,"+
						"APOS_Item_Master.UOM,"+ 
						"APOS_SaleInfo.Company_Name,"+
						"APOS_OrderBooking.SubTotal, "+
						"APOS_OrderPrint.Discount, "+
						"APOS_OrderPrint.VAT,"+
						"APOS_OrderPrint.Advance_Amt, "+
						"APOS_SaleInfo.Company_Code,"+ 
						"APOS_OrderPrint.Delivery_Message,"+
						"APOS_OrderPrint.Billing_Instruction,"+
						"APOS_CustOrder.Cust_Name,"+
						"APOS_CustOrder.OB_Date,"+
						"APOS_CustOrder.OB_Time,"+
						"APOS_CustOrder.OD_Date,"+
						"APOS_CustOrder.OD_Time,"+
						"APOS_CustOrder.Address,"+
						"APOS_CustOrder.Mobile_No,"+
						"APOS_OrderPrint.Service_ChargePer,APOS_OrderPrint.Service_ChargeAmt,APOS_OrderPrint.Order_Type,APOS_OrderPrint.Firm,APOS_OrderPrint.Location,"+
						"APOS_OrderPrint.Session,"+
						"APOS_OrderPrint.Amount,"+
						"APOS_OrderBooking.Item_Rate,APOS_OrderBooking.NonTax_Amt,APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage,"+
						"APOS_OrderBooking.VAT_Percentage,APOS_OrderBooking.VAT AS Expr1,APOS_OrderBooking.Discount AS Expr2,"+
						" APOS_SaleInfo.Bill_Footer,"+
						" APOS_SaleInfo.Other_Info "+
						"FROM APOS_OrderBooking INNER JOIN APOS_Item_Master "+
						"ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and"+
						" APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo "+
						"ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN "+
						"APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and "+
						"APOS_OrderBooking.Session = APOS_OrderPrint.Session INNER JOIN "+
						"APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No"+
						" and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where"+
						"  APOS_OrderBooking.POS_Code=@POSCode and"+
						" APOS_OrderBooking.Order_No=@OrderNo and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103)"+ 
						" and APOS_OrderBooking.Firm='"+firm.Replace("'","''")+"' and APOS_OrderBooking.Session=@Session";
					da = new System.Data.SqlClient.SqlDataAdapter(Select6,con);
					da.SelectCommand.Parameters.AddWithValue("@POSCode",pcode ?? "");
					da.SelectCommand.Parameters.AddWithValue("@OrderNo",orderno ?? "");
					da.SelectCommand.Parameters.AddWithValue("@OrderDate",orderdate ?? "");
					da.SelectCommand.Parameters.AddWithValue("@Session",session ?? "");
					dt=new DataTable();
					con.Open();
					da.Fill(dt);
					con.Close();
					ReportDocument rptdoc= new ReportDocument();
					rptdoc.Load("C:\\ZENTETRA\\OT1.rpt");  
					rptdoc.SetDataSource(dt);
					// OT1.rpt gets only the raw firm name as FIRM, with no SNO, header or address
					// parameters.
					rptdoc.SetParameterValue("FIRM",firm);
					crystalReportViewer1.ReportSource=rptdoc;
				}
				else
				{
					string Select7;
					// Fallback layout for any otype other than A4, A5 or T1. It has no session filter
					// in the WHERE clause.
					Select7="SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code,"+
						" APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity,"+
						"APOS_OrderBooking.SubTotal,"+
						"APOS_OrderPrint.Discount, "+
						"APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,"+
						"APOS_CustOrder.Address, "+
						"APOS_CustOrder.Mobile_No, "+
						"APOS_OrderBooking.Rate,"+ 
						"APOS_OrderBooking.NetAmount,"+
						" APOS_OrderBooking.Date,"+
						"APOS_OrderBooking.POS_Code, "+
						"APOS_Item_Master.UOM,"+ 
						"APOS_SaleInfo.Company_Name,"+
						"APOS_SaleInfo.Company_Code, "+
						"APOS_OrderPrint.Delivery_Message,"+ 
						"APOS_OrderPrint.Billing_Instruction,"+
						"APOS_CustOrder.Cust_Name,"+
						"APOS_CustOrder.OB_Date,"+
						"APOS_CustOrder.OB_Time,"+
						"APOS_CustOrder.OD_Date,"+
						"APOS_CustOrder.OD_Time "+
						"FROM APOS_OrderBooking INNER JOIN APOS_Item_Master"+
						" ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and"+
						" APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN "+
						" APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code"+
						" INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and"+
						" APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and"+
						" APOS_OrderBooking.Session = APOS_OrderPrint.Session"+
						" INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No"+
						" and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@OrderNo and"+
						" APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POSCode and"+
						" APOS_OrderBooking.Firm='"+firm.Replace("'","''")+"'";
					// Matches the A4 order query except for the WHERE clause. APOS_OrderPrint and
					// APOS_CustOrder are still joined on Session, so only rows whose session
					// matches across those tables appear.
					da = new System.Data.SqlClient.SqlDataAdapter(Select7,con);
					da.SelectCommand.Parameters.AddWithValue("@OrderNo",orderno ?? "");
					da.SelectCommand.Parameters.AddWithValue("@OrderDate",orderdate ?? "");
					da.SelectCommand.Parameters.AddWithValue("@POSCode",pcode ?? "");
					dt=new DataTable();
					con.Open();
					da.Fill(dt);
					con.Close();
					ReportDocument rptdoc=new ReportDocument();
					// Uses the same layout as the A4 order branch and passes only SNO.
					rptdoc.Load("C:\\ZENTETRA\\ReprintOrderReport.rpt");
					rptdoc.SetDataSource(dt);
					rptdoc.SetParameterValue("SNO",sno);
					crystalReportViewer1.ReportSource=rptdoc;
				}
			}
			catch(SqlException ex)
			{
				// Both catches show the exception's message. On any failure the viewer is left
				// without a report.
				MessageBox.Show(ex.Message);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// Closes the connection whichever way the handler ends. Closing an already closed
				// SqlConnection does nothing, so the earlier Close calls do not conflict with this
				// one.
				con.Close();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// InitializeComponent never adds anything to this container, so it stays null in this
		/// form.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// When disposing, it releases the designer components and then passes the viewer to
		/// ShownReport.Release before the base form disposes its controls.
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
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Docks the viewer to fill the form and hides its close button, refresh button, logo and
		/// tool panel. It also opens the form maximized and wires the Load event that produces the
		/// report.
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
			// ReOrderForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.ClientSize = new System.Drawing.Size(331, 282);
			this.Controls.Add(this.crystalReportViewer1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ReOrderForm";
			this.Text = "REPRINT ORDER/ESTIMATE";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.ReOrderForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
