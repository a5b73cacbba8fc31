/*
 * Prints the current bill to a named printer through a Crystal Reports layout picked by the bill
 * type in btype. On click, the handler reads the bill's consignee code and builds a one-row
 * consignee table with a joined address string. It then runs one large joined query over the
 * billing lines, item, bill header, shop, item master and customer tables, and binds the result to
 * the report and its first subreport. There are three branches: the GA4 types, the GA5 types and
 * every other type, and they differ only in the column list of the main query. Report parameters
 * supply a payment QR image path and firm and copy details. All work uses form fields such as the
 * connection, bill keys, paths and printer, which must be set before the click, and the shared
 * connection is closed at the end whatever happens.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS
{
    public partial class CustomerARR : Form
    {
        /// <summary>
        /// Handles the print button. Every path runs inside the try, so a failed query, a missing
        /// .rpt file or a printer error ends in a message box rather than an unhandled exception.
        /// The finally block still closes con.
        /// </summary>
        private void btnPRINT_Click(object sender, EventArgs e)
        {
            try
            {
                // btype is also the report file name, so "GA4-B1" loads GA4-B1.rpt from
                // reportpath. Any btype other than the four GA4/GA5 codes falls to the last
                // branch, which still loads a file named after btype.
                if (btype == "GA4-B1" || btype == "GA4-B2")
                {
                    // Looks up the consignee's customer code on the bill header. Bill_No,
                    // POS_Code, Session and Firm together pick one bill, and the same four keys
                    // filter the main query further down.
                    string cSql = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    // da is a form field that is replaced by a fresh adapter for each query in
                    // this handler, so each query carries only its own parameters.
                    da = new SqlDataAdapter(cSql, con);
                    // AddWithValue takes the SQL type from the runtime type of each field value,
                    // so currbillno, pcode, session and firm must hold values that compare
                    // correctly with the columns they are matched against.
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCONS = new DataSet();
                    // Fill opens con if it is closed and closes it again afterwards. If con is
                    // already open, it stays open, which is why the finally block closes it
                    // explicitly.
                    da.Fill(dsCONS, "APOS_BillPrint");
                    // When no bill header matches, there is no consignee code, so the whole
                    // consignee step is skipped and printing carries on with the main query.
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        // dtConsignee is a form field. When this block runs, it is replaced by a
                        // new table of fifteen string columns, so a consignee from an earlier
                        // print is not kept. When the block is skipped, the field keeps whatever
                        // it held before.
                        dtConsignee = new DataTable();
                        DataRow rowConsginee = null;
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

                        // consigneeoutput is a form field that collects the address text.
                        // Resetting it first keeps text from an earlier bill out of this one.
                        consigneeoutput = "";
                        // Reads the consignee's details from the customer master by code. The
                        // result is stored under the table name "APOS_BillPrint" in dsConsignee,
                        // so every lookup below uses that name even though the rows come from
                        // APOS_Customer.
                        string consSql = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(consSql, con);
                        // Only the first header row is used. A NULL ConsCustCode becomes ""
                        // through ToString, so the lookup then runs with an empty code.
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        // If the code matches no customer, no row is added and dtConsignee keeps
                        // its columns with zero rows.
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            // Joins seven parts into one address, testing each with IsNullOrEmpty
                            // on its ToString. DBNull gives "", so NULL columns count as empty,
                            // while a value of only spaces passes the test and adds just its
                            // separator after Trim. Example: address "Shop 4", no locality, city
                            // "Pune", state "Maharashtra", code "27", country "India" and pin
                            // "411001" give "Shop 4, Pune, Maharashtra- 27\n, India - 411001".
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim());
                            // State and state code each add a line break when empty, and a present
                            // code adds one after itself, so the text breaks once or twice before
                            // the country part. Both empty gives "\n\n". State empty with code
                            // "27" gives "\n- 27\n". State present with code empty gives ",
                            // State\n".
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + ("\n"));
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim());
                            // Copies the customer values into one row. Cust_Address gets the
                            // joined text, while city, state, code, country and pin are also kept
                            // as separate columns. Cust_Locality is not assigned, so it stays
                            // DBNull.
                            rowConsginee = dtConsignee.NewRow();
                            // Cust_Code is taken from the bill header, because the customer query
                            // does not select Cust_Code.
                            rowConsginee["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            rowConsginee["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            rowConsginee["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            rowConsginee["Cust_Address"] = consigneeoutput;
                            rowConsginee["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                            rowConsginee["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            rowConsginee["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            rowConsginee["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            // The source column is selected as Cust_PinCode and read here as
                            // Cust_Pincode, and Cust_TINNO is read further down as Cust_TINNo.
                            // DataRow lookup by name falls back to a case-insensitive match when
                            // no exact match exists, so each spelling reaches its column.
                            rowConsginee["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                            rowConsginee["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            rowConsginee["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            rowConsginee["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            rowConsginee["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            rowConsginee["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                            dtConsignee.Rows.Add(rowConsginee);
                        }
                    }

                    // One row per billing line, joined to the item's purchase record (item,
                    // location, firm), the bill header (bill, POS, session, firm), the shop's sale
                    // info (POS, firm), the item master (item, POS, firm) and the customer. Every
                    // join is INNER, so a line whose matching row is missing in any of these
                    // tables drops out of the printed bill. Expr1 to Expr6 keep same-named columns
                    // apart: line discount, line VAT, bill date, bill subtotal, item master rate
                    // and line taxable amount.
                    string strsql = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.BarCode, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";

                    // The GA4 list includes BarCode, Company_Code and the customer email. It
                    // leaves out Cashier, IType, the per-mode payment columns and the point
                    // columns that the other two queries select.
                    da = new SqlDataAdapter(strsql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    // The same query fills two containers. dt feeds the main report and the first
                    // table of dsHSNBILL feeds the first subreport, so the query runs twice
                    // against the server.
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsHSNBILL);

                    // Each print creates a new ReportDocument in the form field rd, and it is
                    // closed and disposed after printing.
                    rd = new ReportDocument();
                    // The path is plain concatenation, so reportpath must end with a path
                    // separator and a file named exactly after btype with ".rpt" must exist there.
                    rd.Load(reportpath + btype + ".rpt");
                    // Subreports[0] is the first subreport in the layout. A layout without any
                    // subreport throws here, which ends in the general catch below.
                    rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                    rd.SetDataSource(dt);
                    // Chooses the payment QR image. The folder is path when qronnetworkpath is "N"
                    // and networkpath otherwise, and the file name joins pcode, the bill number
                    // after GetReplaceValue and session. Example: pcode "P1", replaced bill "R"
                    // and session "S" look for "P1-R-SPQR.jpg". That file is used only when it
                    // exists and showdefqr is "N"; otherwise reportpath + "DEFBANKPQR.jpg" is
                    // passed. Equals is called on both flags, so a null flag throws.
                    rd.SetParameterValue("PQRPATH", ((File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N")) ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg"));
                    // Header and CMPNAME both receive firm, the same value used as the Firm filter
                    // in every query above.
                    rd.SetParameterValue("Header", firm);
                    rd.SetParameterValue("CMPNAME", firm);
                    rd.SetParameterValue("CSNAME", comsname);
                    // BILLCOPY and SNO come from the form fields typeb and sno. Each parameter
                    // name set here must exist in the loaded .rpt.
                    rd.SetParameterValue("BILLCOPY", typeb);
                    rd.SetParameterValue("SNO", sno);
                    // Sends output to the printer named in printernm instead of the printer saved
                    // in the layout.
                    rd.PrintOptions.PrinterName = printernm;
                    // Prints one collated copy. A start and end page of 0 print every page.
                    rd.PrintToPrinter(1, true, 0, 0);
                    // Close releases the loaded layout and Dispose frees the engine object. rd is
                    // replaced on the next print, so nothing from this bill is reused.
                    rd.Close();
                    rd.Dispose();
                }

                else if (btype == "GA5-B1" || btype == "GA5-B2")
                {
                    // The GA5 layouts run the same consignee lookup as the GA4 branch. Only the
                    // column list of the main query differs.
                    string cSql = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(cSql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCONS = new DataSet();
                    da.Fill(dsCONS, "APOS_BillPrint");
                    // A bill without a header row skips the consignee step here as well and still
                    // goes on to print.
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        dtConsignee = new DataTable();
                        DataRow rowConsginee = null;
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

                        // Clears the address left from an earlier print before this consignee's
                        // parts are appended.
                        consigneeoutput = "";
                        string consSql = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(consSql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            // Example: address "Flat 2", locality "Old Town", no city, state
                            // "Kerala", no code, no country and pin "682001" give "Flat 2, Old
                            // Town, Kerala\n - 682001". The pin's " - " separator is added even
                            // when nothing precedes it on that line.
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + ("\n"));
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim());
                            rowConsginee = dtConsignee.NewRow();
                            rowConsginee["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            rowConsginee["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            rowConsginee["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            rowConsginee["Cust_Address"] = consigneeoutput;
                            rowConsginee["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                            rowConsginee["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            rowConsginee["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            rowConsginee["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            rowConsginee["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                            rowConsginee["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            rowConsginee["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            rowConsginee["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            rowConsginee["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            rowConsginee["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                            dtConsignee.Rows.Add(rowConsginee);
                        }
                    }

                    // Compared with the GA4 query, this one adds IType, Cashier, Insurance, CNBNo,
                    // CNAmt, RBillNo, the per-mode payment columns, Point, Point_Type,
                    // Point_Discount, CouCode, CouAmt, OLDPOINT, PaymentDue, PaymentDueDate and
                    // the line columns TRDDISCAMT, PDISCAMT and COUDISCAMT. It drops BarCode,
                    // Company_Code and the customer email. The customer's Point is aliased RPoint
                    // so it does not clash with APOS_BillPrint.Point.
                    string strsql = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";

                    da = new SqlDataAdapter(strsql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    // Because each line row is joined to its bill header, every bill-level value
                    // such as Amount or Round_Value repeats on each line row.
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsHSNBILL);

                    rd = new ReportDocument();
                    // Loads GA5-B1.rpt or GA5-B2.rpt, whichever matches btype.
                    rd.Load(reportpath + btype + ".rpt");
                    rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                    rd.SetDataSource(dt);
                    // The same QR rule as the GA4 branch. The existence check happens when this
                    // line runs, so a QR file written later does not reach this print.
                    rd.SetParameterValue("PQRPATH", ((File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N")) ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg"));
                    rd.SetParameterValue("Header", firm);
                    rd.SetParameterValue("CMPNAME", firm);
                    rd.SetParameterValue("CSNAME", comsname);
                    rd.SetParameterValue("BILLCOPY", typeb);
                    rd.SetParameterValue("SNO", sno);
                    rd.PrintOptions.PrinterName = printernm;
                    // The report is printed with the data sources and parameters set above.
                    // Anything set after this call has no effect on this copy.
                    rd.PrintToPrinter(1, true, 0, 0);
                    rd.Close();
                    rd.Dispose();
                }

                else
                {
                    // Any other bill type, including an empty btype, ends here. The file name is
                    // still built from btype, so a type without a matching .rpt file throws at
                    // Load and its message is shown.
                    string cSql = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(cSql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCONS = new DataSet();
                    da.Fill(dsCONS, "APOS_BillPrint");
                    // The consignee step is the same as in the two branches above. It fills
                    // dtConsignee only when both the header and the customer rows are found.
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        dtConsignee = new DataTable();
                        DataRow rowConsginee = null;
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
                        string consSql = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(consSql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            // Parts are appended in a fixed order: address, locality, city, state,
                            // state code, country and pin. Reordering these lines changes where
                            // the line breaks fall in the printed address.
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + ("\n"));
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim());
                            consigneeoutput = consigneeoutput + (String.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim());
                            rowConsginee = dtConsignee.NewRow();
                            rowConsginee["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            rowConsginee["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            rowConsginee["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            rowConsginee["Cust_Address"] = consigneeoutput;
                            rowConsginee["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                            rowConsginee["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            rowConsginee["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            rowConsginee["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            rowConsginee["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                            rowConsginee["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            rowConsginee["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            rowConsginee["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            rowConsginee["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            rowConsginee["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                            dtConsignee.Rows.Add(rowConsginee);
                        }
                    }

                    // Selects the same set of columns as the GA5 query in a slightly different
                    // order, so field names used by a GA5 layout are also present for these
                    // layouts.
                    string strsql = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PMBNo,APOS_Customer.Point as RPoint,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";

                    da = new SqlDataAdapter(strsql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", currbillno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    // dt and dsHSNBILL are replaced on each print, so the report never sees rows
                    // from an earlier bill.
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsHSNBILL);

                    rd = new ReportDocument();
                    rd.Load(reportpath + btype + ".rpt");
                    // The first subreport gets its own copy of the line rows from the second Fill.
                    rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                    rd.SetDataSource(dt);
                    // Same QR choice as above. With showdefqr set to anything other than "N", the
                    // default image is passed even when a bill-specific file exists.
                    rd.SetParameterValue("PQRPATH", ((File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N")) ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(currbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg"));
                    rd.SetParameterValue("Header", firm);
                    rd.SetParameterValue("CMPNAME", firm);
                    rd.SetParameterValue("CSNAME", comsname);
                    rd.SetParameterValue("BILLCOPY", typeb);
                    rd.SetParameterValue("SNO", sno);
                    rd.PrintOptions.PrinterName = printernm;
                    // One collated copy covering every page is sent to printernm.
                    rd.PrintToPrinter(1, true, 0, 0);
                    rd.Close();
                    // Frees the report engine object after printing.
                    rd.Dispose();
                }
            }
            catch (SqlException SqlEx)
            {
                // SqlException derives from Exception, so it must be caught before the general
                // clause. Only the message text is shown and the print does not happen.
                MessageBox.Show(SqlEx.Message.ToString());
            }
            catch (Exception Ex)
            {
                // Any other failure shows its message, for example a missing report file, a layout
                // with no subreport, an unknown parameter name, a null flag or a printer error.
                MessageBox.Show(Ex.Message.ToString());
            }
            finally
            {
                // Runs after success or after either catch. Closing a SqlConnection that is
                // already closed raises no error, so this is also fine after Fill has closed the
                // connection itself.
                con.Close();
            }
        }
    }
}
