/*
 * Sends each bill of one customer, for the current session and firm, as a PDF through a messaging
 * sender, one bill after another. The click handler reads the customer's bill numbers. For each
 * bill it looks up the consignee, loads the bill's lines into a Crystal Reports template named
 * after btype, exports that to a PDF under path, passes the file to one of two sender classes
 * chosen by defmsgtype, and then deletes the file. The three btype branches run the same steps and
 * differ only in the bill query's column list. All steps share form fields such as con, da, dt,
 * rd, rcurrbillno and the dataset fields, and each bill overwrites them in turn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
namespace POS
{
    public partial class CustomerARR : Form
    {
        /// <summary>
        /// Runs on a button click. It sends without asking for confirmation and shows nothing on
        /// success. When the customer has no bills in this session and firm, every branch ends
        /// silently without loading a report.
        /// </summary>
        private void btnALLWHATSAPP_Click(object sender, EventArgs e)
        {
            // One try block spans the whole loop. The first exception from a query, the report
            // engine, the file system or a sender ends the run. Bills handled before it stay sent,
            // and later bills are skipped until the button is clicked again.
            try
            {
                // btype picks both the branch and the template file name. The test is exact and
                // case-sensitive, so any other value, including lower-case variants, goes to the
                // final else branch and loads the template of that name.
                if (btype == "GA4-B1" || btype == "GA4-B2")
                {
                    // Only bill numbers are fetched here, and the ORDER BY sets the order in which
                    // PDFs are built and sent. Unlike the per-bill queries below, this one does
                    // not filter on pcode.
                    string qyr = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm order by Bill_No";
                    // da is a form field. Each later query replaces it with a new adapter, so
                    // after the run it holds the last bill query.
                    da = new System.Data.SqlClient.SqlDataAdapter(qyr, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", gcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // Fill opens con when it is closed and closes it again afterwards, so these
                    // queries need no explicit Open.
                    da.Fill(dt);
                    // An empty result skips the whole loop, and no report file is created.
                    if (dt.Rows.Count > 0)
                    {
                        // AsEnumerable is evaluated once, before the first pass. The loop
                        // therefore keeps walking this bill-number table even though the body
                        // reassigns dt to each bill's line table. Inside the body, dt means the
                        // current bill's lines.
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            // rcurrbillno is a form field. Every query parameter and file name in
                            // this pass uses it, and after the loop it still holds the last bill
                            // number.
                            rcurrbillno = dr["Bill_No"].ToString();
                            // Reads the consignee code from the bill header. The pcode filter
                            // narrows this to one POS_Code, so a bill saved under a different
                            // POS_Code finds no header and skips the consignee step.
                            string d = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new System.Data.SqlClient.SqlDataAdapter(d, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            // A fresh DataSet per bill keeps the previous bill's header row from
                            // being read as this one's.
                            dsCONS = new DataSet();
                            da.Fill(dsCONS, "APOS_BillPrint");
                            // Only row 0 is used. With no matching header, dtConsignee is not
                            // rebuilt and still holds whatever an earlier bill put there.
                            if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                // dtConsignee is a form field, not a local. It is rebuilt with
                                // fifteen string columns whenever a header row exists, so it never
                                // carries more than one consignee row.
                                dtConsignee = new DataTable();
                                DataRow drc = null;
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
                                // Reset here so that the address built below starts empty for each
                                // bill.
                                consigneeoutput = "";
                                // Looks up the consignee as an ordinary customer row, using the
                                // code read from the bill header.
                                string qryp = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                                da = new System.Data.SqlClient.SqlDataAdapter(qryp, con);
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                                dsConsignee = new DataSet();
                                // The customer rows land in a table named APOS_BillPrint, and
                                // every read below uses that name, so renaming it here means
                                // renaming it in all of them.
                                da.Fill(dsConsignee, "APOS_BillPrint");
                                // If the consignee code has no customer row, no row is added and
                                // dtConsignee keeps its columns but no rows for this bill.
                                if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    // Builds a two-line address. ToString turns a database NULL
                                    // into an empty string, so NULL and empty both count as
                                    // missing. Whitespace-only text is not empty and still brings
                                    // its separator. Example: Address "A", Locality empty, City
                                    // "C", State "S", StateCode "27", Country "X", PinCode "100"
                                    // gives "A, C, S- 27", a line break, then ", X - 100".
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                                    // Locality and city are appended only when present, each after
                                    // ", ". If the address itself is empty, the result starts with
                                    // ", ".
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                                    // A missing state appends a line break in place of ", state".
                                    // If the state code is also missing, this gives two line
                                    // breaks in a row.
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                                    // A present state code is joined as "- 27" directly after the
                                    // state and ends the first line with a break.
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                                    // The second line begins with ", " whenever a country is
                                    // present, because nothing is written before the country on
                                    // that line.
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                                    // The pin code follows as " - 100". With no country, the
                                    // second line starts with " - ".
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();
                                    // Cust_Address receives the composed text rather than the raw
                                    // column. The remaining fields are copied as strings.
                                    drc = dtConsignee.NewRow();
                                    // The consignee code comes from the bill header, because the
                                    // customer query does not select Cust_Code.
                                    drc["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                                    drc["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                                    drc["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                                    drc["Cust_Address"] = consigneeoutput;
                                    drc["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                                    drc["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                                    drc["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                                    drc["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                                    // The query returns Cust_PinCode. DataRow lookup falls back to
                                    // a case-insensitive match when no exact name exists, so
                                    // "Cust_Pincode" reads that column.
                                    drc["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                                    drc["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                                    drc["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                                    drc["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                                    drc["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                                    // The same case-insensitive fallback lets "Cust_TINNo" resolve
                                    // to the query's Cust_TINNO column.
                                    drc["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                                    // NewRow only creates a row with this table's schema. The row
                                    // becomes part of the table when it is added here.
                                    dtConsignee.Rows.Add(drc);
                                }
                            }

                            // Returns one row per bill line, each repeating the header, sale info
                            // and customer fields. The inner joins drop any line with no matching
                            // purchase master (matched on item, location and firm), sale info,
                            // item master or customer row, and such a line is missing from the
                            // PDF. The customer is joined on Cust_Code alone. Of each pair of
                            // same-named columns, one is aliased Expr1 to Expr6. The template
                            // reads fields by these names, so renaming or removing one can break
                            // the report.
                            string strBill = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.BarCode, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                            da = new System.Data.SqlClient.SqlDataAdapter(strBill, con);
                            // Named parameters bind by name, so their order here need not match
                            // their order in the SQL.
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            // Both containers are replaced per bill. From here on dt no longer
                            // refers to the bill-number table, which the loop still walks through
                            // its saved enumerator.
                            dt = new DataTable();
                            dsHSNBILL = new DataSet();
                            // The same query runs twice. The first fill goes into dt for the main
                            // report, the second into dsHSNBILL, whose first table feeds the
                            // subreport, so both hold the same rows.
                            da.Fill(dt);
                            da.Fill(dsHSNBILL);
                            // A new report object is created for each bill and is closed and
                            // disposed at the end of the pass, so no report object is shared
                            // between bills.
                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // The template path is reportpath plus btype plus ".rpt". reportpath
                            // must end with a separator for this to point inside that folder.
                            rd.Load(reportpath + btype + ".rpt");
                            // Subreports[0] is the template's first subreport. A template without
                            // one makes this index throw and ends the run.
                            rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                            rd.SetDataSource(dt);
                            // Chooses the payment QR image. The folder is path when
                            // qronnetworkpath is "N", otherwise networkpath. The file name is
                            // pcode, "-", the bill number after REPLACEPATTERN.GetReplaceValue,
                            // "-", session and "PQR.jpg". That file is used only if it exists and
                            // showdefqr is "N". Otherwise reportpath + "DEFBANKPQR.jpg" is passed.
                            // Example: pcode "P1", converted bill "B7" and session "S1" look for
                            // "P1-B7-S1PQR.jpg".
                            rd.SetParameterValue("PQRPATH", File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg");
                            // Header and CMPNAME both receive firm. Each parameter name must exist
                            // in the template, or SetParameterValue throws.
                            rd.SetParameterValue("Header", firm);
                            rd.SetParameterValue("CMPNAME", firm);
                            rd.SetParameterValue("CSNAME", comsname);
                            // BILLCOPY and SNO receive typeb and sno unchanged for every bill in
                            // the run.
                            rd.SetParameterValue("BILLCOPY", typeb);
                            rd.SetParameterValue("SNO", sno);
                            // The PDF name is the converted bill number, "-Bill-", label14's date
                            // as two-digit day, full month name and four-digit year, then ".pdf".
                            // label14.Text must parse as a date under the current culture, or
                            // Convert.ToDateTime throws. The same date is used for every bill.
                            rd.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf");
                            // Exact, case-sensitive match. Any other defmsgtype, including an
                            // empty one, goes to the SMSWHATSAPP sender.
                            if (defmsgtype.Equals("Whats App Automation")
                            )
                            {
                                // This sender receives the label10 control itself rather than its
                                // text, together with the PDF path, the message type, firm and
                                // session.
                                POS.CLASS.WHATSAPPAUTOMATION.SendCustomerArrBillSms(path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", label10, defmsgtype,firm,session);
                            }
                            else
                            {
                                // This sender receives label10's trimmed text, custname, smsg,
                                // imagepath, the PDF path and filetype. Everything except the PDF
                                // path is the same for every bill, so only the attached file
                                // changes between sends.
                                POS.CLASS.SMSWHATSAPP.SendSms(label10.Text.Trim().ToString(), custname, smsg, imagepath, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
                            }
                            // Runs as soon as the send call returns, so the sender must be
                            // finished with the file by then. File.Delete does not throw when the
                            // file is already gone.
                            File.Delete(Path.Combine(path, POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf"));
                            // Close releases the loaded template and Dispose frees the engine
                            // object before the next bill creates a new one.
                            rd.Close();
                            rd.Dispose();
                        }
                    }
                }
                else if (btype == "GA5-B1" || btype == "GA5-B2")
                {
                    // The bill list is again read by customer, session and firm, ordered by
                    // Bill_No, with no pcode filter.
                    string qyr = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new System.Data.SqlClient.SqlDataAdapter(qyr, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", gcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // At this point dt holds only Bill_No values. It is replaced inside the loop.
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // Each pass handles one bill end to end, from consignee lookup to file
                        // deletion, before the next bill starts.
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            rcurrbillno = dr["Bill_No"].ToString();
                            // The consignee code comes from the bill header matched on bill
                            // number, pcode, session and firm.
                            string d = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new System.Data.SqlClient.SqlDataAdapter(d, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dsCONS = new DataSet();
                            da.Fill(dsCONS, "APOS_BillPrint");
                            // Without a header row, the consignee block is skipped, and the report
                            // is still built and sent.
                            if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                // Assigning a new table to the field drops any row left from the
                                // previous bill.
                                dtConsignee = new DataTable();
                                DataRow drc = null;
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
                                string qryp = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                                da = new System.Data.SqlClient.SqlDataAdapter(qryp, con);
                                // The parameter is the header's ConsCustCode from row 0, passed as
                                // text.
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                                dsConsignee = new DataSet();
                                da.Fill(dsConsignee, "APOS_BillPrint");
                                // When this lookup finds nothing, consigneeoutput stays empty and
                                // no row is added.
                                if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    // Same address rules as the first branch: separators go in
                                    // only for non-empty parts, and a missing state or state code
                                    // adds a line break.
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();
                                    drc = dtConsignee.NewRow();
                                    drc["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                                    drc["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                                    drc["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                                    // As before, the composed two-line text goes into
                                    // Cust_Address, not the raw column.
                                    drc["Cust_Address"] = consigneeoutput;
                                    drc["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                                    drc["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                                    drc["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                                    drc["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                                    // "Cust_Pincode" reaches the query's Cust_PinCode through
                                    // DataRow's case-insensitive name fallback.
                                    drc["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                                    drc["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                                    drc["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                                    drc["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                                    drc["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                                    drc["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                                    dtConsignee.Rows.Add(drc);
                                }
                            }

                            // Compared with the GA4 query, this one leaves out BarCode,
                            // Company_Code and the customer's email. It adds IType, Cashier,
                            // Insurance, the CNBNo, CNAmt and RBillNo fields, the customer's
                            // points as RPoint, the point, per-mode payment and coupon fields,
                            // three line-level discount amounts and the payment due fields.
                            // CessPer and CessAmt sit right after Discount_Percentage.
                            string strBill = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PMBNo,APOS_Customer.Point as RPoint,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                            da = new System.Data.SqlClient.SqlDataAdapter(strBill, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            // dt is replaced with the line table here, and the foreach is
                            // unaffected.
                            dt = new DataTable();
                            dsHSNBILL = new DataSet();
                            da.Fill(dt);
                            // dsHSNBILL.Tables[0] receives the same rows as dt and goes to the
                            // subreport.
                            da.Fill(dsHSNBILL);
                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // A GA5-B1.rpt or GA5-B2.rpt file must exist in reportpath. Load
                            // throws otherwise, and the catch shows the message.
                            rd.Load(reportpath + btype + ".rpt");
                            rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                            rd.SetDataSource(dt);
                            // Same QR rule as above: the per-bill image only when it exists and
                            // showdefqr is "N", else the default image in reportpath.
                            rd.SetParameterValue("PQRPATH", File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg");
                            rd.SetParameterValue("Header", firm);
                            rd.SetParameterValue("CMPNAME", firm);
                            rd.SetParameterValue("CSNAME", comsname);
                            rd.SetParameterValue("BILLCOPY", typeb);
                            rd.SetParameterValue("SNO", sno);
                            // The full PDF path is rebuilt from the same parts in the export, in
                            // both send calls and in the delete. Changing the name means changing
                            // all four expressions alike.
                            rd.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf");
                            // Same exact string test as the first branch chooses between the two
                            // senders.
                            if (defmsgtype.Equals("Whats App Automation"))
                            {
                                // The automation sender again receives the label10 control rather
                                // than its text.
                                POS.CLASS.WHATSAPPAUTOMATION.SendCustomerArrBillSms(path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", label10, defmsgtype,firm,session);
                            }
                            else
                            {
                                // The same fixed message fields go with every bill, and only the
                                // PDF path varies.
                                POS.CLASS.SMSWHATSAPP.SendSms(label10.Text.Trim().ToString(), custname, smsg, imagepath, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
                            }
                            // Deleted right after sending, so no PDF of a sent bill stays in path.
                            File.Delete(Path.Combine(path, POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf"));
                            rd.Close();
                            // Disposed per bill, so this branch never holds more than one loaded
                            // template at a time.
                            rd.Dispose();
                        }
                    }
                }
                else
                {
                    // Same bill-number query as the other branches, filtered by gcode, session and
                    // firm.
                    string qyr = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new System.Data.SqlClient.SqlDataAdapter(qyr, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", gcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // No bills means no template is loaded, so even an unknown btype passes
                    // without error.
                    if (dt.Rows.Count > 0)
                    {
                        // The enumerator over the bill-number table is fixed here before dt is
                        // reassigned in the body.
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            // Each pass overwrites rcurrbillno, and the queries and file names
                            // below read it.
                            rcurrbillno = dr["Bill_No"].ToString();
                            string d = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new System.Data.SqlClient.SqlDataAdapter(d, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            // A new DataSet per pass, as in the other branches.
                            dsCONS = new DataSet();
                            da.Fill(dsCONS, "APOS_BillPrint");
                            // Only the first header row's ConsCustCode is used.
                            if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                dtConsignee = new DataTable();
                                DataRow drc = null;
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
                                string qryp = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                                da = new System.Data.SqlClient.SqlDataAdapter(qryp, con);
                                // The consignee lookup uses the header code, not gcode, so the
                                // consignee can differ from the billed customer.
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                                dsConsignee = new DataSet();
                                da.Fill(dsConsignee, "APOS_BillPrint");
                                // A missing consignee customer leaves dtConsignee with columns and
                                // no rows.
                                if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    // Same address composition as above, giving two lines split
                                    // after the state code.
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();
                                    drc = dtConsignee.NewRow();
                                    drc["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                                    drc["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                                    drc["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                                    // The composed address replaces the raw Cust_Address value in
                                    // the consignee row.
                                    drc["Cust_Address"] = consigneeoutput;
                                    drc["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                                    drc["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                                    drc["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                                    drc["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                                    // "Cust_Pincode" resolves case-insensitively to the query's
                                    // Cust_PinCode column.
                                    drc["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                                    drc["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                                    drc["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                                    drc["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                                    drc["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                                    drc["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                                    dtConsignee.Rows.Add(drc);
                                }
                            }

                            // Selects the same columns as the GA5 query, except that CessPer and
                            // CessAmt come after NonTax_Amt instead of after Discount_Percentage.
                            string strBill = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PMBNo,APOS_Customer.Point as RPoint,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                            da = new System.Data.SqlClient.SqlDataAdapter(strBill, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            dsHSNBILL = new DataSet();
                            // Two fills of one query give the main report and the subreport the
                            // same line rows.
                            da.Fill(dt);
                            da.Fill(dsHSNBILL);
                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // Load fails for a btype with no matching .rpt file, and the error
                            // ends the run through the catch below.
                            rd.Load(reportpath + btype + ".rpt");
                            rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                            rd.SetDataSource(dt);
                            // QR selection as in the other branches: per-bill image from path or
                            // networkpath, or DEFBANKPQR.jpg from reportpath.
                            rd.SetParameterValue("PQRPATH", File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg");
                            rd.SetParameterValue("Header", firm);
                            rd.SetParameterValue("CMPNAME", firm);
                            rd.SetParameterValue("CSNAME", comsname);
                            rd.SetParameterValue("BILLCOPY", typeb);
                            rd.SetParameterValue("SNO", sno);
                            // label14's date must parse, and it is the same for every bill in the
                            // run.
                            rd.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf");
                            // Only the exact text "Whats App Automation" selects the automation
                            // sender.
                            if (defmsgtype.Equals("Whats App Automation"))
                            {
                                POS.CLASS.WHATSAPPAUTOMATION.SendCustomerArrBillSms(path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", label10, defmsgtype,firm,session);
                            }
                            else
                            {
                                // The fallback sender gets label10's trimmed text and the other
                                // fixed message fields.
                                POS.CLASS.SMSWHATSAPP.SendSms(label10.Text.Trim().ToString(), custname, smsg, imagepath, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
                            }
                            // The file is removed after the send call returns, whichever sender
                            // was used.
                            File.Delete(Path.Combine(path, POS.CLASS.REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-Bill-" + Convert.ToDateTime(label14.Text).ToString("dd-MMMM-yyyy") + ".pdf"));
                            rd.Close();
                            // Dispose ends this bill's report object before the next pass creates
                            // a new one.
                            rd.Dispose();
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException se)
            { MessageBox.Show(se.Message.ToString()); }
            catch (Exception f)
            { MessageBox.Show(f.Message.ToString()); }
            finally
            {
                // Runs after success and after a caught error, leaving con closed. Fill already
                // closes a connection it opened itself, so this matters when con was opened
                // elsewhere.
                con.Close();
            }
        }
    }
}
