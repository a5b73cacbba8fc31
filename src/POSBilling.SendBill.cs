/*
 * Sends the current sale bill, and any open coupons it issued, to the number in txtContactNo as
 * PDF files. getPrintClear reads layout names for this POS code and firm, picks one of three bill
 * queries by layout, fills the report and its first subreport from that query, sets parameters,
 * exports a PDF under path, passes it to WHATSAPPAUTOMATION or SMSWHATSAPP according to
 * defmsgtype, then deletes it. The coupon then goes through the same export, send and delete steps
 * with its own query and layout. Inputs and results are shared through form fields such as con,
 * date, session, firm, btype, coupontype, da and dt.
 */
#define TRACE
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using POS.CLASS;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using Path = System.IO.Path;
using File = System.IO.File;
namespace POS
{
    public partial class POSBilling: Form
	{
		#region Print and Clear Code
		/// <summary>
		/// Renders the sale bill and, when enabled, the coupon for the bill in txtBillNo. Each
		/// document is exported to PDF, sent to txtContactNo, then deleted. The bill goes out only
		/// when wanoprntsalebill is "Y". The coupon goes out only when wanoprntcoupon and calcou
		/// are "Y" and couponprint is "True". Any failure shows a message box and calls getClear.
		/// The connection is closed on every path.
		/// </summary>
		void getPrintClear()
		{
			// One try wraps every query, export and send, so the first failure stops all later
			// steps. If the bill step throws, the coupon step is not attempted at all. On success
			// the method returns without calling getClear. Only the two catch blocks call it.
			try
			{
				// The row is keyed by POS code and firm only. Every bill from the same POS and
				// firm therefore gets the same bill and coupon layouts, unless sformat overrides
				// the bill layout further down.
				string str6 = "select Bill_Type,Coupon_Type,ED from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
				// da and ds are form fields, not locals. Each query below replaces da, so when
				// this method ends da holds the last adapter it built, not this one.
				da = new SqlDataAdapter(str6, con);
				da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				// A fresh DataSet is made so the row count below reflects only this query. Reusing
				// one would append to rows left by an earlier fill.
				ds = new DataSet();
				// Passing "APOS_SaleInfo" to Fill names the created table, and that name is what
				// lets the lookups below find it. Without a table name the adapter would name it
				// "Table".
				da.Fill(ds, "APOS_SaleInfo");
				// When no SaleInfo row exists for this POS code and firm, btype and coupontype
				// keep whatever values they held before this call.
				if (0 < ds.Tables["APOS_SaleInfo"].Rows.Count)
				{
					// Only row 0 is read, so any further matching rows are ignored. A NULL
					// Bill_Type becomes "" through ToString. That empty btype later falls into the
					// last branch and loads reportpath + ".rpt".
					btype = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Type"].ToString();
					coupontype = ds.Tables["APOS_SaleInfo"].Rows[0]["Coupon_Type"].ToString();
				}
				// String == is an ordinal, case-sensitive comparison, so a value of "y" does not
				// enable sending. A null flag compares false and skips all three bill branches,
				// while the coupon step below is still checked on its own.
				if (wanoprntsalebill == "Y")
				{
					// When sformat is "Y", billformat overrides the layout read from SaleInfo.
					// That makes billformat the name of the .rpt file loaded below.
					if (sformat == "Y")
					{
						btype = billformat;
					}
					// This is called after btype is final, so it sees the layout that will
					// actually be loaded.
					BillTypeConfigure();
					// The layout name chooses the query shape. The GA4 query adds BarCode,
					// Company_Code and Cust_EmailId. It leaves out the Cashier, point,
					// payment-mode and trade-discount columns that the other two queries carry, so
					// a GA4 layout cannot bind those fields.
					if (btype == "GA4-B1" || btype == "GA4-B2")
					{
						// The consignee lookup filters on the same five keys as the main bill
						// query below. Only the first matching row's ConsCustCode is used.
						string str43 = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and Date=@Date and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
						da = new SqlDataAdapter(str43, con);
						da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
						// Convert.ToDateTime parses date with the current culture. An unparsable
						// value throws FormatException, which the generic catch reports.
						da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
						da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
						da.SelectCommand.Parameters.AddWithValue("@Session", session);
						da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
						// A new DataSet keeps a previous bill's consignee code from being read
						// when this bill has no BillPrint row.
						dsCONS = new DataSet();
						da.Fill(dsCONS, "APOS_BillPrint");
						// The consignee table is rebuilt only when a BillPrint row is found.
						// Otherwise dtConsignee and consigneeoutput keep their previous contents.
						if (0 < dsCONS.Tables["APOS_BillPrint"].Rows.Count)
						{
							// A new table is built whenever a BillPrint row exists. The previous
							// consignee row is therefore dropped even when the customer lookup
							// below then finds nothing.
							dtConsignee = new DataTable();
							// row stays null unless a customer row is found, and it is only used
							// inside that branch.
							DataRow row = null;
							// The table has fifteen string columns. Each value assigned below has
							// already been turned into text by ToString, so DBNull never reaches
							// these columns from the copied fields.
							dtConsignee.Columns.Add("Cust_Code", typeof(string));
							dtConsignee.Columns.Add("Title", typeof(string));
							dtConsignee.Columns.Add("Cust_Name", typeof(string));
							dtConsignee.Columns.Add("Cust_Address", typeof(string));
							dtConsignee.Columns.Add("Cust_Locality", typeof(string));
							dtConsignee.Columns.Add("Cust_City", typeof(string));
							dtConsignee.Columns.Add("Cust_State", typeof(string));
							dtConsignee.Columns.Add("Cust_StateCode", typeof(string));
							dtConsignee.Columns.Add("Cust_Country", typeof(string));
							dtConsignee.Columns.Add("Cust_Pincode", typeof(string));
							dtConsignee.Columns.Add("Cust_MobileNo", typeof(string));
							dtConsignee.Columns.Add("Cust_EmailId", typeof(string));
							dtConsignee.Columns.Add("Cust_PANNo", typeof(string));
							dtConsignee.Columns.Add("Cust_AADHAR", typeof(string));
							dtConsignee.Columns.Add("Cust_TINNO", typeof(string));
							// The string is reset before the += appends below. Without this, the
							// previous bill's consignee address would be prefixed to this one.
							consigneeoutput = "";
							string str44 = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
							// This adapter replaces the one that read ConsCustCode, so it carries
							// only the single @Cust_Code parameter.
							da = new SqlDataAdapter(str44, con);
							// A NULL ConsCustCode is sent as an empty string.
							da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
							dsConsignee = new DataSet();
							// The customer rows go into a table named "APOS_BillPrint" inside
							// dsConsignee, and every lookup below uses that same name. If one side
							// is renamed, Tables[...] returns null and the next .Rows access
							// throws.
							da.Fill(dsConsignee, "APOS_BillPrint");
							// No consignee row is added when the customer code finds nothing.
							// dtConsignee then has its columns but no rows.
							if (0 < dsConsignee.Tables["APOS_BillPrint"].Rows.Count)
							{
								// Builds one address string from the consignee's fields.
								// DBNull.ToString() gives "", so NULL columns count as empty.
								// Whitespace-only values pass IsNullOrEmpty and become an empty
								// segment that still carries its separator. Example: "12 Main Rd",
								// "Ring Rd", "Pune", "MH", "27", "India", "411001" gives "12 Main
								// Rd, Ring Rd, Pune, MH- 27\n, India - 411001". An empty state or
								// state code each emit "\n" instead.
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim());
								// Each separator belongs to the piece that follows it. If the
								// address is empty but the locality is not, the string therefore
								// starts with ", ".
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n");
								// When both state and state code are empty, two newlines are
								// written in a row. The address then has a blank line before the
								// country.
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim());
								// The pin code gets " - " with a space on both sides, while the
								// state code above gets "- " with no leading space.
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim());
								row = dtConsignee.NewRow();
								// The code is taken from the BillPrint row, because the customer
								// query does not select Cust_Code.
								row["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
								// Title and Cust_Name are copied as stored, without Trim, unlike
								// the address pieces joined above.
								row["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
								row["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
								// Cust_Locality is not assigned, so it stays DBNull in this row.
								// The locality appears only inside the combined Cust_Address.
								row["Cust_Address"] = consigneeoutput;
								// City, state, state code and country appear both inside the
								// combined Cust_Address and in their own columns. The copies in
								// their own columns are untrimmed.
								row["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
								row["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
								row["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
								row["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
								row["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
								row["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
								row["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
								row["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
								row["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
								// DataRow lookups by name are case-insensitive when only one
								// column matches. That is why "Cust_TINNo" and "Cust_Pincode"
								// resolve against Cust_TINNO and Cust_PinCode.
								row["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
								// At most one row is ever added, since only row 0 of each lookup
								// is read.
								dtConsignee.Rows.Add(row);
							}
						}
						// Every join is INNER. A bill line whose item has no matching
						// PurchaseMaster row is dropped from the printed bill. The same holds when
						// there is no Item_Master or SaleInfo row for the same Location, POS_Code
						// or Firm. APOS_Customer is joined on Cust_Code alone.
						string str45 = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.BarCode, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_Locality,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " + " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
						// A new adapter brings a new, empty parameter collection, so all five
						// parameters are added again. Leaving one out makes the server reject the
						// query with a SqlException naming the missing parameter.
						da = new SqlDataAdapter(str45, con);
						// The bill number is trimmed here and in every file name below. Spaces
						// around the typed number change neither the lookup nor the PDF name.
						da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
						da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
						da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
						da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
						da.SelectCommand.Parameters.AddWithValue("@Session", session);
						// dt and dsHSNBILL are form fields. They are recreated because Fill
						// appends rows, and reusing them would mix in lines from an earlier bill.
						dt = new DataTable();
						dsHSNBILL = new DataSet();
						// The same adapter is filled twice, so the query runs twice. The main
						// report and the HSN subreport each get their own copy of the rows.
						da.Fill(dt);
						da.Fill(dsHSNBILL);
						// Each branch makes its own ReportDocument and releases it with Close and
						// Dispose at the end of that branch.
						ReportDocument reportDocument = new ReportDocument();
						// The layout file name is btype plus ".rpt" in reportpath. Each branch's
						// btype must match a file there.
						reportDocument.Load(reportpath + btype + ".rpt");
						// Subreports[0] must exist in the loaded layout. If it does not, the
						// exception lands in the generic catch and no bill is sent.
						reportDocument.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
						// The subreport source is set before the main one. Both sources hold the
						// same columns and rows from one query.
						reportDocument.SetDataSource(dt);
						// PQRPATH uses the bill's own QR image only when that file exists and
						// showdefqr is "N". Otherwise it falls back to DEFBANKPQR.jpg in
						// reportpath. The folder is path when qronnetworkpath is "N" and
						// networkpath otherwise. The file name is built by plain concatenation, so
						// the chosen folder must end with a separator. For POS code P1 and session
						// 2425 the name is "P1-" + the replaced bill number + "-2425PQR.jpg".
						reportDocument.SetParameterValue("PQRPATH", ((File.Exists((((qronnetworkpath.Equals("N")) ? path : networkpath) + getposcode + "-" + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg")) && showdefqr.Equals("N")) ? ((((qronnetworkpath.Equals("N")) ? path : networkpath) + getposcode + "-" + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg")) : (reportpath + "DEFBANKPQR.jpg")));
						// Header and CMPNAME both receive firm. Each parameter name set here has
						// to match a parameter defined in the loaded layout.
						reportDocument.SetParameterValue("Header", firm);
						reportDocument.SetParameterValue("CMPNAME", firm);
						// CSNAME, and SNO below, take comsname and sno, which are form fields that
						// this method reads but never sets.
						reportDocument.SetParameterValue("CSNAME", comsname);
						// Every sent bill is marked ORIGINAL.
						reportDocument.SetParameterValue("BILLCOPY", "ORIGINAL");
						reportDocument.SetParameterValue("SNO", sno);
						// The export uses plain concatenation, but the File.Delete below uses
						// Path.Combine. Both name the same file only when path ends with a
						// separator. "dd-MMMM-yyyy" writes the full month name in the current
						// culture, for example "05-March-2024".
						reportDocument.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf");
						// This is an exact, case-sensitive match on "Whats App Automation". Any
						// other defmsgtype value goes through SMSWHATSAPP.SendSms with the same
						// PDF.
						if (defmsgtype.Equals("Whats App Automation"))
						{
							// The automation sender gets the txtContactNo control itself rather
							// than its text. The other sender gets the trimmed text. In both cases
							// the PDF must already be on disk, which the export above ensures.
							WHATSAPPAUTOMATION.SendSaleBillSms(path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", txtContactNo, defmsgtype, firm, session);
						}
						else
						{
							// SendSms also receives custname, msgwbill, imagepath and filetype.
							// These are form fields that this method does not set, and the coupon
							// send below passes the same values.
							SMSWHATSAPP.SendSms(txtContactNo.Text.Trim().ToString(), custname, msgwbill, imagepath, path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
						}
						// The file is removed right after sending. If a send call throws, control
						// jumps to the catch blocks. In that case this delete and the
						// Close/Dispose below are skipped, and the PDF stays in path.
						File.Delete(Path.Combine(path, REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf"));
						// Close releases the loaded layout and Dispose frees the document. Both
						// run only when the export, the send and the delete all succeeded.
						reportDocument.Close();
						reportDocument.Dispose();
					}
					else if (btype == "GA5-B1" || btype == "GA5-B2")
					{
						// The consignee lookup repeats the GA4 steps exactly, with the same keys
						// and the same single-row rule.
						string str46 = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and Date=@Date and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
						da = new SqlDataAdapter(str46, con);
						da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
						da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
						da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
						da.SelectCommand.Parameters.AddWithValue("@Session", session);
						da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
						dsCONS = new DataSet();
						da.Fill(dsCONS, "APOS_BillPrint");
						// When this bill has no BillPrint row, dtConsignee and consigneeoutput
						// keep whatever an earlier bill or branch left in them.
						if (0 < dsCONS.Tables["APOS_BillPrint"].Rows.Count)
						{
							dtConsignee = new DataTable();
							DataRow row2 = null;
							dtConsignee.Columns.Add("Cust_Code", typeof(string));
							dtConsignee.Columns.Add("Title", typeof(string));
							dtConsignee.Columns.Add("Cust_Name", typeof(string));
							dtConsignee.Columns.Add("Cust_Address", typeof(string));
							dtConsignee.Columns.Add("Cust_Locality", typeof(string));
							dtConsignee.Columns.Add("Cust_City", typeof(string));
							dtConsignee.Columns.Add("Cust_State", typeof(string));
							dtConsignee.Columns.Add("Cust_StateCode", typeof(string));
							dtConsignee.Columns.Add("Cust_Country", typeof(string));
							dtConsignee.Columns.Add("Cust_Pincode", typeof(string));
							dtConsignee.Columns.Add("Cust_MobileNo", typeof(string));
							dtConsignee.Columns.Add("Cust_EmailId", typeof(string));
							dtConsignee.Columns.Add("Cust_PANNo", typeof(string));
							dtConsignee.Columns.Add("Cust_AADHAR", typeof(string));
							dtConsignee.Columns.Add("Cust_TINNO", typeof(string));
							consigneeoutput = "";
							string str47 = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
							da = new SqlDataAdapter(str47, con);
							da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
							dsConsignee = new DataSet();
							da.Fill(dsConsignee, "APOS_BillPrint");
							// The address pieces are joined with the same separators, trims and
							// newline rules as in the GA4 branch.
							if (0 < dsConsignee.Tables["APOS_BillPrint"].Rows.Count)
							{
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n");
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim());
								row2 = dtConsignee.NewRow();
								row2["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
								row2["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
								row2["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
								// The combined address goes into Cust_Address, and Cust_Locality
								// is again left unset.
								row2["Cust_Address"] = consigneeoutput;
								row2["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
								row2["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
								row2["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
								row2["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
								row2["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
								row2["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
								row2["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
								row2["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
								row2["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
								// As in the GA4 branch, the lookup by "Cust_TINNo" resolves
								// against the Cust_TINNO column because DataRow name lookup
								// ignores case when only one column matches.
								row2["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
								dtConsignee.Rows.Add(row2);
							}
						}
						// This follows the GA4 flow step for step. Only the column list differs,
						// so a change to one branch has to be copied into the others.
						string str48 = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_Locality,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " + " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
						// Only the query text changes from GA4. The parameters, the double fill
						// and the report steps below are the same.
						da = new SqlDataAdapter(str48, con);
						da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
						da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
						da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
						da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
						da.SelectCommand.Parameters.AddWithValue("@Session", session);
						dt = new DataTable();
						dsHSNBILL = new DataSet();
						// Two fills of one adapter give two independent copies of the bill rows,
						// one for the main report and one for the subreport.
						da.Fill(dt);
						da.Fill(dsHSNBILL);
						ReportDocument reportDocument2 = new ReportDocument();
						// The .rpt name comes from btype, so GA5-B1 and GA5-B2 each need their own
						// layout file in reportpath.
						reportDocument2.Load(reportpath + btype + ".rpt");
						// Subreports[0] is the first subreport in the layout's collection. Which
						// section that is depends on the .rpt file.
						reportDocument2.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
						reportDocument2.SetDataSource(dt);
						// The QR image is chosen by the same rule as in the GA4 branch: the bill's
						// own image when it exists and showdefqr is "N", otherwise the default
						// bank image.
						reportDocument2.SetParameterValue("PQRPATH", ((File.Exists((((qronnetworkpath.Equals("N")) ? path : networkpath) + getposcode + "-" + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg")) && showdefqr.Equals("N")) ? ((((qronnetworkpath.Equals("N")) ? path : networkpath) + getposcode + "-" + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg")) : (reportpath + "DEFBANKPQR.jpg")));
						reportDocument2.SetParameterValue("Header", firm);
						reportDocument2.SetParameterValue("CMPNAME", firm);
						reportDocument2.SetParameterValue("CSNAME", comsname);
						// The copy label is fixed here as well, so every PDF sent from this method
						// carries the same label.
						reportDocument2.SetParameterValue("BILLCOPY", "ORIGINAL");
						reportDocument2.SetParameterValue("SNO", sno);
						// The PDF lands in path under the same name the GA4 branch uses. Only one
						// bill branch runs per call, so the two never compete for the file.
						reportDocument2.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf");
						if (defmsgtype.Equals("Whats App Automation"))
						{
							// defmsgtype is read through Equals, so it must not be null. A null
							// value throws after the PDF is written and lands in the generic
							// catch.
							WHATSAPPAUTOMATION.SendSaleBillSms(path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", txtContactNo, defmsgtype, firm, session);
						}
						else
						{
							SMSWHATSAPP.SendSms(txtContactNo.Text.Trim().ToString(), custname, msgwbill, imagepath, path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
						}
						// File.Delete does not throw when the file is already gone, but the folder
						// part of the path must exist.
						File.Delete(Path.Combine(path, REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf"));
						// The document is closed only on success, the same as in the GA4 branch.
						reportDocument2.Close();
						reportDocument2.Dispose();
					}
					else
					{
						// Every btype not matched above lands here: other layout names, an empty
						// name, or null. A null btype joins as "" in the file name, so reportpath
						// + ".rpt" is what gets loaded.
						string str49 = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and Date=@Date and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
						da = new SqlDataAdapter(str49, con);
						da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
						da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
						da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
						da.SelectCommand.Parameters.AddWithValue("@Session", session);
						da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
						dsCONS = new DataSet();
						da.Fill(dsCONS, "APOS_BillPrint");
						// The consignee steps match the two branches above. Only the local row
						// name differs.
						if (0 < dsCONS.Tables["APOS_BillPrint"].Rows.Count)
						{
							dtConsignee = new DataTable();
							DataRow row3 = null;
							dtConsignee.Columns.Add("Cust_Code", typeof(string));
							dtConsignee.Columns.Add("Title", typeof(string));
							dtConsignee.Columns.Add("Cust_Name", typeof(string));
							dtConsignee.Columns.Add("Cust_Address", typeof(string));
							dtConsignee.Columns.Add("Cust_Locality", typeof(string));
							dtConsignee.Columns.Add("Cust_City", typeof(string));
							dtConsignee.Columns.Add("Cust_State", typeof(string));
							dtConsignee.Columns.Add("Cust_StateCode", typeof(string));
							dtConsignee.Columns.Add("Cust_Country", typeof(string));
							dtConsignee.Columns.Add("Cust_Pincode", typeof(string));
							dtConsignee.Columns.Add("Cust_MobileNo", typeof(string));
							dtConsignee.Columns.Add("Cust_EmailId", typeof(string));
							dtConsignee.Columns.Add("Cust_PANNo", typeof(string));
							dtConsignee.Columns.Add("Cust_AADHAR", typeof(string));
							dtConsignee.Columns.Add("Cust_TINNO", typeof(string));
							consigneeoutput = "";
							string str50 = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
							da = new SqlDataAdapter(str50, con);
							da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
							dsConsignee = new DataSet();
							da.Fill(dsConsignee, "APOS_BillPrint");
							// If no customer matches the consignee code, dtConsignee keeps its
							// columns and has no rows.
							if (0 < dsConsignee.Tables["APOS_BillPrint"].Rows.Count)
							{
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n");
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim());
								consigneeoutput += (string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim());
								row3 = dtConsignee.NewRow();
								row3["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
								row3["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
								row3["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
								// As above, the combined address is stored in Cust_Address and the
								// separate locality column is left unset.
								row3["Cust_Address"] = consigneeoutput;
								row3["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
								row3["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
								row3["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
								row3["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
								row3["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
								row3["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
								row3["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
								row3["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
								row3["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
								row3["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
								dtConsignee.Rows.Add(row3);
							}
						}
						// The report binds columns by name, so the order here does not matter to
						// the layout. The set of names does.
						string str51 = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_Locality,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " + " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
						// This query holds the GA5 column names, with the cess columns placed
						// after NonTax_Amt instead of after NetAmount.
						da = new SqlDataAdapter(str51, con);
						da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
						da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
						da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
						da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
						da.SelectCommand.Parameters.AddWithValue("@Session", session);
						dt = new DataTable();
						dsHSNBILL = new DataSet();
						// The main report and the subreport again get separate copies of the same
						// rows.
						da.Fill(dt);
						da.Fill(dsHSNBILL);
						ReportDocument reportDocument3 = new ReportDocument();
						reportDocument3.Load(reportpath + btype + ".rpt");
						// The subreport is set first, the same as in the other branches, and any
						// layout used here must contain at least one subreport.
						reportDocument3.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
						reportDocument3.SetDataSource(dt);
						// The QR selection is unchanged. When the network folder is chosen,
						// networkpath must end with a separator for the name to land inside it.
						reportDocument3.SetParameterValue("PQRPATH", ((File.Exists((((qronnetworkpath.Equals("N")) ? path : networkpath) + getposcode + "-" + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg")) && showdefqr.Equals("N")) ? ((((qronnetworkpath.Equals("N")) ? path : networkpath) + getposcode + "-" + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg")) : (reportpath + "DEFBANKPQR.jpg")));
						reportDocument3.SetParameterValue("Header", firm);
						reportDocument3.SetParameterValue("CMPNAME", firm);
						reportDocument3.SetParameterValue("CSNAME", comsname);
						reportDocument3.SetParameterValue("BILLCOPY", "ORIGINAL");
						reportDocument3.SetParameterValue("SNO", sno);
						// The export overwrites any file of the same name left in path, for
						// example one kept by an earlier failed send.
						reportDocument3.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf");
						if (defmsgtype.Equals("Whats App Automation"))
						{
							WHATSAPPAUTOMATION.SendSaleBillSms(path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", txtContactNo, defmsgtype, firm, session);
						}
						else
						{
							// The same exact-match rule on defmsgtype decides the sender for this
							// branch.
							SMSWHATSAPP.SendSms(txtContactNo.Text.Trim().ToString(), custname, msgwbill, imagepath, path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
						}
						// The delete runs only after the send returns without throwing.
						File.Delete(Path.Combine(path, REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf"));
						reportDocument3.Close();
						// Dispose follows Close, as in the other branches.
						reportDocument3.Dispose();
					}
				}
				// couponprint is compared to the string "True", not a bool. It must hold exactly
				// that text.
				if (wanoprntcoupon == "Y" && calcou == "Y" && couponprint == "True")
				{
					// This runs before the coupon query, so coupontype is settled before the
					// layout is loaded.
					CouponTypeConfigure();
					// Only coupons with GU = 'N' for this bill, date, POS code and firm are
					// picked. Unlike the bill queries, Session is not part of the filter.
					string str52 = "select AUTO_COUPON.Cust_Code,AUTO_COUPON.POS_Code,AUTO_COUPON.DPOS,AUTO_COUPON.CouponNo,AUTO_COUPON.BarCouponNo,AUTO_COUPON.BillNo,AUTO_Coupon.BillAmount,AUTO_COUPON.BillActAmount,AUTO_COUPON.CouponAmt,AUTO_COUPON.CouDate,AUTO_COUPON.ActFromDate,AUTO_COUPON.ActToDate,AUTO_COUPON.GU,AUTO_COUPON.Session,AUTO_COUPON.Firm,APOS_Customer.Cust_Code as Expr1,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_MobileNo,APOS_SaleInfo.CouponSection from AUTO_COUPON INNER JOIN APOS_Customer ON AUTO_COUPON.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_SaleInfo on AUTO_COUPON.POS_Code =APOS_SaleInfo.POS_Code and AUTO_COUPON.Firm=APOS_SaleInfo.Firm where AUTO_COUPON.POS_Code=@POS_Code and AUTO_COUPON.BillNo = @BillNo and AUTO_COUPON.GU = 'N' and AUTO_COUPON.CouDate=@Date and AUTO_COUPON.Firm=@Firm";
					// Each matching coupon becomes one row, so all open coupons for the bill are
					// printed into a single PDF. A coupon whose customer row or SaleInfo row is
					// missing drops out of the INNER joins and is not sent.
					da = new SqlDataAdapter(str52, con);
					// The coupon query has no Session parameter, so only these four are added.
					da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
					da.SelectCommand.Parameters.AddWithValue("@BillNo", txtBillNo.Text.Trim());
					// The date is parsed again here. A value that failed in the bill step would
					// already have stopped the method before this point.
					da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
					da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
					// dt now refers to the coupon rows, replacing the bill rows it held. The bill
					// report was already exported before this point.
					dt = new DataTable();
					// Fill opens and closes con itself when the connection starts closed.
					da.Fill(dt);
					// When the bill issued no open coupon, nothing is exported or sent.
					if (dt.Rows.Count > 0)
					{
						// The coupon report is a separate document with its own Load, Close and
						// Dispose.
						ReportDocument reportDocument4 = new ReportDocument();
						// The layout comes from coupontype. If SaleInfo returned no row at the top
						// of the method, the value kept from an earlier call is what gets loaded.
						reportDocument4.Load(reportpath + coupontype + ".rpt");
						// No subreport source is set, so the coupon layout is bound through its
						// main data source only.
						reportDocument4.SetDataSource(dt);
						// The coupon header takes cmpname, while the bill header takes firm.
						reportDocument4.SetParameterValue("Header", cmpname);
						// Only Header and SNO are set for the coupon. PQRPATH, BILLCOPY and CSNAME
						// are not passed to this layout.
						reportDocument4.SetParameterValue("SNO", sno);
						// The file name carries "-Coupon-" so it cannot collide with the bill PDF
						// for the same number and date.
						reportDocument4.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Coupon-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf");
						// The same exact, case-sensitive test on defmsgtype decides the sender for
						// the coupon as for the bill.
						if (defmsgtype.Equals("Whats App Automation"))
						{
							// The automation sender again reads the number from the txtContactNo
							// control and receives the firm and session with the file.
							WHATSAPPAUTOMATION.SendSaleBillSms(path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Coupon-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", txtContactNo, defmsgtype, firm, session);
						}
						else
						{
							// SendSms gets the same custname, msgwbill, imagepath and filetype
							// arguments that went with the bill PDF.
							SMSWHATSAPP.SendSms(txtContactNo.Text.Trim().ToString(), custname, msgwbill, imagepath, path + REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Coupon-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
						}
						// The delete is skipped if sending throws, as in the bill branches.
						File.Delete(Path.Combine(path, REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Coupon-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf"));
						// The coupon document is released only after a successful send and delete.
						reportDocument4.Close();
						reportDocument4.Dispose();
					}
				}
			}
			catch (SqlException ex)
			{
				// SQL errors are caught first so they show their own title. getClear then resets
				// the form after the user closes the message.
				MessageBox.Show(ex.Message, "Print Error 17909", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				getClear();
			}
			catch (Exception ex2)
			{
				// Every other failure ends up here. That covers missing .rpt files, bad dates,
				// file access and send errors.
				MessageBox.Show(ex2.Message, "Print Error 17913", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// This catch must stay after the SqlException catch, because the compiler rejects
				// a general catch placed before a more specific one.
				getClear();
			}
			finally
			{
				// The adapters open and close the connection on their own when it starts closed.
				// This makes sure it is closed even if it was left open elsewhere.
				con.Close();
			}
		}
		#endregion
	}
}
