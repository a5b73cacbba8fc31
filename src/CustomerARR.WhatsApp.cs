/*
 * Exports the current bill as a PDF and sends it to the customer when the WhatsApp button is
 * clicked. The handler takes one of three nearly identical paths chosen by btype: GA4-B1/GA4-B2,
 * GA5-B1/GA5-B2, or any other value. Each path looks up the bill's consignee and builds
 * dtConsignee from it. It then runs one large join of bill lines, bill header, item, sale-info and
 * customer data, and binds the result to a Crystal report whose file name is built from btype. The
 * report is exported to a PDF under path, handed to one of two senders chosen by defmsgtype, and
 * then deleted. Every query reuses the form's shared con and da fields and filters on currbillno,
 * pcode, session and firm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ZXing;
using ZXing.QrCode;
using POS.CLASS;
using System.IO.Compression;
using System.Net.Sockets;
namespace POS
{
    public partial class CustomerARR : Form
    {
        #region whatsapp - Click Event
        /// <summary>
        /// Runs the full consignee, report, export, send and delete sequence once per click. The
        /// three branches differ only in the column list of the main query and in which .rpt file
        /// the btype name selects. A change to one branch's steps must be copied to the other two
        /// to keep them in step.
        /// </summary>
        private void btnWHATSAPP_Click(object sender, EventArgs e)
        {
            // A single try covers every branch. Any exception jumps straight to the catches below,
            // so later steps such as the send, the PDF delete and the report close are skipped for
            // that click.
            try
            {
                // String == is an ordinal, case-sensitive comparison. "ga4-b1" or a value with
                // extra spaces fails here and in the GA5 test, and falls through to the final else
                // branch.
                if (btype == "GA4-B1" || btype == "GA4-B2")
                {
                    //Consignee
                    string cSql = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    // da is a form-level field that each query in this handler overwrites with a
                    // new adapter. Nothing from the previous adapter carries over except the
                    // shared connection con.
                    da = new SqlDataAdapter(cSql, con);
                    // The four filters together identify one bill. The same four values, in the
                    // same roles, key the main report query further down.
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    // A fresh DataSet on every click ensures that a consignee code left over from
                    // an earlier bill cannot be read below.
                    dsCONS = new DataSet();
                    // Fill opens con if it is closed and returns it to its prior state afterwards.
                    // The table is named "APOS_BillPrint" so the name lookups that follow can find
                    // it.
                    da.Fill(dsCONS, "APOS_BillPrint");
                    // With no matching bill row, the whole consignee block is skipped. dtConsignee
                    // is only reassigned inside this block, so in that case it keeps whatever it
                    // held before this click.
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        // The table is rebuilt from scratch with fifteen string columns. It holds
                        // at most one row, added at the end of the inner block.
                        dtConsignee = new DataTable();
                        // drCons stays null unless the customer lookup below finds a match.
                        DataRow drCons = null;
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
                        // consigneeoutput is a shared field. It must be reset here because the
                        // address lines below only ever append to it.
                        consigneeoutput = "";
                        // Looks up the consignee's own customer record by the code read from the
                        // bill.
                        string consSql = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(consSql, con);
                        // Only the first returned bill row is used. DBNull.ToString() yields an
                        // empty string, so a null ConsCustCode searches for an empty customer code
                        // instead of throwing.
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        // The customer data is stored under the table name "APOS_BillPrint", and
                        // every line below reads it by that name rather than by "APOS_Customer".
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        // If no customer matches, no row is added. dtConsignee then has its
                        // columns but zero rows.
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            // Builds a two-line display address. Each part is added only when its
                            // text is non-empty. DBNull values read as empty through ToString(),
                            // and the emptiness test runs before trimming. Example: Address "12
                            // Main Rd", empty Locality, City "Pune", State "MH", StateCode "27",
                            // Country "India", PinCode "411001" gives "12 Main Rd, Pune, MH- 27\n,
                            // India - 411001".
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                            // An empty State adds a line break here instead of ", State". If
                            // StateCode is also empty, the next step adds a second break, so the
                            // address then contains two consecutive line breaks.
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                            // The state code is joined to the state with "- " and always closes
                            // the first line with "\n". With State "MH" and StateCode "27" the
                            // first line ends "MH- 27".
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                            // Country always starts with ", ", including when it begins the second
                            // line. For example, Country "India" after a state code produces "\n,
                            // India".
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                            // The pin code is joined with " - " and no trailing break. Country
                            // "India" with pin "411001" therefore ends the string as "India -
                            // 411001".
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();

                            // The row is built only after consigneeoutput is complete, because
                            // Cust_Address takes the composed string.
                            drCons = dtConsignee.NewRow();
                            // The code is taken from the bill row, not from the customer row, so
                            // it matches the value that was searched for.
                            drCons["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            drCons["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            drCons["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            // Cust_Address receives the multi-line composed address, not the raw
                            // Cust_Address column.
                            drCons["Cust_Address"] = consigneeoutput;
                            // Unlike the composed address, the separate fields are copied
                            // untrimmed.
                            drCons["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString(); 
                            drCons["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            drCons["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            drCons["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            // The column was selected as Cust_PinCode. DataRow name lookup falls
                            // back to a case-insensitive match when there is no exact one, so
                            // "Cust_Pincode" still resolves.
                            drCons["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString(); 
                            drCons["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            drCons["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            drCons["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            drCons["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            // "Cust_TINNo" resolves to the selected Cust_TINNO column through the
                            // same case-insensitive fallback.
                            drCons["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();

                            // Adds the table's only row. A second click rebuilds the table rather
                            // than appending to it.
                            dtConsignee.Rows.Add(drCons);
                        }

                    }
                  
                    //SubReport
                    string query = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.BarCode, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                    // The GA4 column set includes BarCode, Company_Code and the customer email,
                    // but not the payment-mode or point columns used by the other branches. All
                    // joins are inner joins. A bill line without a matching purchase-master row
                    // (same Item_Code, Location and Firm), item-master row, sale-info row or
                    // customer row is dropped from the report entirely.
                    da = new SqlDataAdapter(query, con);
                    // These are the same four bill keys used for the consignee lookup. Here the
                    // filter is applied on APOS_BillPrint through the join.
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    // Each joined row is one bill line, with the header, sale-info and customer
                    // values repeated on every line.
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    // dt feeds the main report and dsHSNBILL feeds the subreport. The query is
                    // executed twice, once per Fill, so the two reports get separate copies of the
                    // same rows.
                    da.Fill(dt);
                    // Filling an unnamed DataSet creates a table named "Table". Tables[0] below
                    // picks it by position.
                    da.Fill(dsHSNBILL);
                    // A new report document is created on every click. The previous one was closed
                    // and disposed at the end of the last successful run.
                    rd = new ReportDocument();
                    // The file name is a plain concatenation, so reportpath must end with a
                    // directory separator. For example, reportpath "D:\Rpt\" with btype "GA4-B1"
                    // loads "D:\Rpt\GA4-B1.rpt". A missing file throws, and the throw reaches the
                    // general catch.
                    rd.Load(reportpath + btype + ".rpt");
                    //Subreport
                    rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                    // Binds the main report to the bill-line table filled above.
                    rd.SetDataSource(dt);
                    // Chooses the QR image shown on the bill. The folder is path when
                    // qronnetworkpath is "N" and networkpath otherwise. The file name is pcode,
                    // the replaced bill number and session joined by "-" plus "PQR.jpg"; for
                    // example, "P1", "B10" and "S1" give "P1-B10-S1PQR.jpg". That file is used
                    // only if it exists and showdefqr is "N". Otherwise the report gets reportpath
                    // + "DEFBANKPQR.jpg".
                    rd.SetParameterValue("PQRPATH", File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg");   // path of QR Code...   
                    // Header and CMPNAME both receive firm.
                    rd.SetParameterValue("Header", firm);
                    rd.SetParameterValue("CMPNAME", firm);
                    rd.SetParameterValue("CSNAME", comsname);
                    // BILLCOPY and SNO pass the form's typeb and sno values through to the report
                    // unchanged.
                    rd.SetParameterValue("BILLCOPY", typeb);
                    rd.SetParameterValue("SNO", sno);
                    // The PDF name is path, the replaced bill number, "-Bill-" and the label14
                    // date formatted as two-digit day, full month name and four-digit year in the
                    // current culture. Convert.ToDateTime parses with the current culture, and
                    // unparseable text throws a FormatException. The same name is rebuilt for the
                    // send and the delete below, so all three expressions must stay identical.
                    rd.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf");
                    // Only the exact, case-sensitive text "Whats App Automation" selects the
                    // automation sender. Any other defmsgtype value goes to SMSWHATSAPP.
                    if (defmsgtype.Equals("Whats App Automation"))
                    {
                        // Passes the label10 control itself rather than its text, together with
                        // the PDF path, message type, firm and session.
                        WHATSAPPAUTOMATION.SendCustomerArrBillSms(path + REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", label10, defmsgtype, firm,session); 
                    }
                    else
                    {
                        // Passes label10's trimmed text as the recipient number, together with the
                        // customer name, message text, image path, PDF path, file type, message
                        // type, firm and session.
                        SMSWHATSAPP.SendSms(label10.Text.Trim().ToString(), custname, smsg, imagepath, path + REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
                    }
                    // Deletes the exported PDF after the send, so the sender is given a file that
                    // still exists. The name is rebuilt here with Path.Combine, while the export
                    // used plain concatenation. File.Delete does not throw if the file is already
                    // gone.
                    System.IO.File.Delete(System.IO.Path.Combine(path, REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf"));
                    // Close and then Dispose release the loaded report. Both run only when every
                    // earlier step in this branch has returned without an exception.
                    rd.Close();
                    rd.Dispose();
                }
                else if (btype == "GA5-B1" || btype == "GA5-B2")
                {
                    //Consignee
                    string cSql = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    // GA5-B1 and GA5-B2 repeat the consignee lookup of the GA4 branch step for
                    // step, on the same shared da and data fields.
                    da = new SqlDataAdapter(cSql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    // A fresh DataSet per click, so no earlier bill's consignee code is read.
                    dsCONS = new DataSet();
                    da.Fill(dsCONS, "APOS_BillPrint");
                    // No bill row means no consignee, and dtConsignee keeps its earlier contents.
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        // Rebuilds the fifteen-column consignee table. It receives at most one row
                        // below.
                        dtConsignee = new DataTable();
                        DataRow drCons = null;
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
                        // Reset before the address parts below are appended to it.
                        consigneeoutput = "";
                        string consSql = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(consSql, con);
                        // Only the first bill row's ConsCustCode is used. A null value becomes an
                        // empty string through ToString().
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        // No matching customer leaves dtConsignee with columns but no row.
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            // Same composition as the GA4 branch. With every part present the
                            // result is "Address, Locality, City, State- StateCode\n, Country -
                            // PinCode".
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                            // An empty State ends the first line early with "\n". An empty
                            // StateCode adds another break on the next step.
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                            // A non-empty state code is appended as "- " + code + "\n", which
                            // closes the first line.
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                            // The second line begins with ", " before the country whenever Country
                            // has text.
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                            // An empty pin code adds nothing, so the string then ends with the
                            // country or with the line break.
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();

                            // The row is built only after the address string is complete.
                            drCons = dtConsignee.NewRow();
                            drCons["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            drCons["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            drCons["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            // The composed address, not the raw column, goes into Cust_Address.
                            drCons["Cust_Address"] = consigneeoutput;
                            drCons["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                            drCons["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            drCons["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            drCons["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            // "Cust_Pincode" finds the selected Cust_PinCode column through
                            // DataRow's case-insensitive name fallback.
                            drCons["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                            drCons["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            drCons["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            drCons["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            drCons["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            // "Cust_TINNo" resolves to Cust_TINNO in the same way.
                            drCons["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();

                            // The single consignee row is stored for this click.
                            dtConsignee.Rows.Add(drCons);
                        }

                    }

                    //SubReport
                    string query = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM, APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                    // The GA5 column set swaps BarCode and Company_Code for IType, and adds
                    // Cashier, insurance and credit-note fields, point balances, per-mode payment
                    // amounts, coupon fields, line discount amounts and payment-due fields. The
                    // inner joins drop any bill line without matching purchase-master,
                    // item-master, sale-info or customer rows.
                    da = new SqlDataAdapter(query, con);
                    // The same four bill keys, filtered on APOS_BillPrint.
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    // Main-report rows, one per surviving bill line.
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    // Executes the query once for dt and again for dsHSNBILL, giving the main
                    // report and the subreport separate tables.
                    da.Fill(dt);
                    da.Fill(dsHSNBILL);
                    // A new report document per click, replacing the shared rd field.
                    rd = new ReportDocument();
                    // Loads reportpath + "GA5-B1.rpt" or reportpath + "GA5-B2.rpt". reportpath
                    // needs a trailing separator.
                    rd.Load(reportpath + btype + ".rpt");
                    //Subreport
                    rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                    // Binds the main report to the bill-line table.
                    rd.SetDataSource(dt);
                    // The same QR rule as the GA4 branch. The bill-specific image is used only
                    // when it exists in the selected folder and showdefqr is "N"; otherwise
                    // DEFBANKPQR.jpg from reportpath is used.
                    rd.SetParameterValue("PQRPATH", File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg");   // path of QR Code...   
                    // Header and CMPNAME both take firm.
                    rd.SetParameterValue("Header", firm);
                    rd.SetParameterValue("CMPNAME", firm);
                    rd.SetParameterValue("CSNAME", comsname);
                    // BILLCOPY and SNO come straight from the typeb and sno fields.
                    rd.SetParameterValue("BILLCOPY", typeb);
                    rd.SetParameterValue("SNO", sno);
                    // Exports to the same name pattern: path, replaced bill number, "-Bill-", the
                    // label14 date as day, full month name and year, then ".pdf".
                    rd.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf");
                    // The choice of sender depends only on an exact match with "Whats App
                    // Automation".
                    if (defmsgtype.Equals("Whats App Automation"))
                    {
                        // The automation sender receives the label10 control, the PDF path,
                        // message type, firm and session.
                        WHATSAPPAUTOMATION.SendCustomerArrBillSms(path + REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", label10, defmsgtype, firm, session);
                    }
                    else
                    {
                        // The other sender receives the trimmed label10 text and the form's
                        // message settings along with the PDF path.
                        SMSWHATSAPP.SendSms(label10.Text.Trim().ToString(), custname, smsg, imagepath, path + REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
                    }
                    // Removes the PDF once the send call has returned. This step is skipped if the
                    // send throws.
                    System.IO.File.Delete(System.IO.Path.Combine(path, REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf"));
                    // Releases the report document after a successful run.
                    rd.Close();
                    rd.Dispose();
                }
                else 
                {
                    //Consignee
                    string cSql = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    // Every btype other than the four GA values lands here, including an empty or
                    // null btype. The consignee lookup repeats the steps of the other branches.
                    da = new SqlDataAdapter(cSql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    // Fresh per click, so stale consignee codes are never read.
                    dsCONS = new DataSet();
                    da.Fill(dsCONS, "APOS_BillPrint");
                    // Without a bill row, dtConsignee is not rebuilt and keeps its earlier
                    // contents.
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        // The consignee table is rebuilt with the same fifteen string columns.
                        dtConsignee = new DataTable();
                        DataRow drCons = null;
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
                        // Cleared so the appends below start from an empty string.
                        consigneeoutput = "";
                        string consSql = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(consSql, con);
                        // Uses row 0's ConsCustCode. A DBNull value is searched as an empty
                        // string.
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        // When the customer is missing, the freshly built dtConsignee stays empty.
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            // Same address format as the other branches. For example, only Address
                            // "A" and City "C" set gives "A, C\n\n", since empty State and
                            // StateCode each add a break.
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                            // An empty State contributes "\n" in place of ", State".
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                            // A non-empty state code adds "- " + code + "\n" and finishes the
                            // first line.
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                            // The country is prefixed with ", " even at the start of the second
                            // line.
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                            // The pin code follows as " - " + pin, with no break after it.
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();

                            // The row is filled only after the full address has been composed.
                            drCons = dtConsignee.NewRow();
                            drCons["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            drCons["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            drCons["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            // Cust_Address carries the composed address string.
                            drCons["Cust_Address"] = consigneeoutput;
                            drCons["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                            drCons["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            drCons["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            drCons["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            // "Cust_Pincode" matches the selected Cust_PinCode column
                            // case-insensitively.
                            drCons["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                            drCons["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            drCons["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            drCons["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            drCons["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            // "Cust_TINNo" matches Cust_TINNO case-insensitively.
                            drCons["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();

                            // Adds the single consignee row.
                            dtConsignee.Rows.Add(drCons);
                        }
                    }

                    //SubReport
                    string query = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PMBNo,APOS_Customer.Point as RPoint,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                    // The default column set is the GA5 set with RCM selected once and the AADHAR
                    // and PMB columns in the opposite order. The inner joins still drop bill lines
                    // that lack any of the joined rows.
                    da = new SqlDataAdapter(query, con);
                    // The same four bill keys, filtered on APOS_BillPrint.
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    // Main-report rows for the default layout.
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    // Two executions of the same query give the main report and the subreport
                    // their own tables.
                    da.Fill(dt);
                    da.Fill(dsHSNBILL);
                    // A new report document, replacing the shared rd field for this click.
                    rd = new ReportDocument();
                    // Loads reportpath + btype + ".rpt". A null btype concatenates as empty,
                    // giving reportpath + ".rpt".
                    rd.Load(reportpath + btype + ".rpt");
                    //Subreport
                    rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                    // Binds the bill lines to the main report.
                    rd.SetDataSource(dt);
                    // The same QR choice: the bill-specific PQR.jpg when it exists and showdefqr
                    // is "N", otherwise DEFBANKPQR.jpg from reportpath.
                    rd.SetParameterValue("PQRPATH", File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg");   // path of QR Code...   
                    // Header and CMPNAME both receive firm.
                    rd.SetParameterValue("Header", firm);
                    rd.SetParameterValue("CMPNAME", firm);
                    rd.SetParameterValue("CSNAME", comsname);
                    // BILLCOPY and SNO are passed through from typeb and sno.
                    rd.SetParameterValue("BILLCOPY", typeb);
                    rd.SetParameterValue("SNO", sno);
                    // Writes the PDF under path, named from the replaced bill number and the
                    // parsed label14 date.
                    rd.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf");
                    // An exact match on "Whats App Automation" picks the automation sender. Any
                    // other value uses SMSWHATSAPP.
                    if (defmsgtype.Equals("Whats App Automation"))
                    {
                        // The control label10 itself is passed, not its text.
                        WHATSAPPAUTOMATION.SendCustomerArrBillSms(path + REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", label10, defmsgtype, firm, session);
                    }
                    else
                    {
                        // The trimmed number text and the form's message fields are passed with
                        // the PDF path.
                        SMSWHATSAPP.SendSms(label10.Text.Trim().ToString(), custname, smsg, imagepath, path + REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
                    }
                    // Deletes the exported PDF after the send returns. If the file is already
                    // gone, File.Delete does nothing.
                    System.IO.File.Delete(System.IO.Path.Combine(path, REPLACEPATTERN.GetReplaceValue(currbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf"));
                    // Closes and disposes the report at the end of a successful run.
                    rd.Close();
                    rd.Dispose();
                }
            }
            catch (SqlException sqlex)
            {
                // Database errors are shown in a message box and the click ends. This catch must
                // precede the general one, because C# rejects a more specific catch placed after
                // Exception.
                MessageBox.Show(sqlex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Any other failure ends the click with its message shown, such as a missing .rpt
                // file, a missing subreport, unparseable label14 text, a file error or an
                // exception from a sender.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs after success or failure alike. Closing an already closed SqlConnection is
                // allowed, so this is safe even when Fill closed the connection itself.
                con.Close();
            }
        }
        #endregion
    }
}
