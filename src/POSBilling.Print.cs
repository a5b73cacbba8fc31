/*
 * Prints a finished sale bill and, when enabled, its coupon for the bill number in txtBillNo on
 * this POS station, firm and session. The POS settings row is read first into form fields (copy
 * counts, layout name, coupon switches), and those fields decide which report file is loaded and
 * how many times each document prints. One of three branches then runs the same steps: build
 * dtConsignee from the ConsCustCode customer, fetch every line of the bill joined with its item,
 * header, sale-info and customer rows, and print through Crystal Reports, with optional PDF export
 * and messaging. Coupons follow, then GETSSMS, and the connection is always closed at the end.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;
using ZXing;

namespace POS
{
    public partial class POSBilling : Form
    {
        /// <summary>
        /// Depends on form state set before the call: con, getposcode, firm, session, date, path,
        /// reportpath, printernm and the messaging fields. It writes da, ds, dt, dsCONS,
        /// dsConsignee, dtConsignee, dsHSNBILL and the setting fields, and it returns nothing. On
        /// failure it shows a message and calls getClear instead of GETSSMS.
        /// </summary>
        private void getPrint()
        {
            // One try covers every query, print, export and send, so a failure at any step stops
            // all later copies, coupons and GETSSMS. Output already sent to the printer stays
            // printed.
            try
            {
                // Reads the per-station print settings. POS_Code together with Firm selects the
                // row, and only the first row is read if more than one matches.
                string query = "select SBS,Copies,Bill_Printing,Bill_Type,Coupon_Type,Coupon_Copies,Coupon_Print,ED from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                // da is a shared form field and is replaced before every query in this method, so
                // each Fill below runs whichever query was assigned to it last.
                da = new SqlDataAdapter(query, con);
                // Named parameters pass the values as data rather than joining them into the SQL
                // text.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // Fill opens con itself when it is closed and leaves it in the state it found it
                // in, so no explicit Open is needed; the finally block closes it either way.
                da.Fill(ds, "APOS_SaleInfo");
                // When no settings row matches, nothing is assigned here, and sbs, copies, btype
                // and the coupon fields keep whatever values they held from earlier calls or their
                // initialisation.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    // Every column goes through ToString, so a database NULL arrives as an empty
                    // string rather than as null.
                    sbs = ds.Tables["APOS_SaleInfo"].Rows[0]["SBS"].ToString();
                    // Copies goes through string and then Convert.ToInt32. A NULL becomes "" and
                    // throws FormatException, which the general catch reports as Print Error
                    // 17525. A value of 0 or less makes the bill loops below print nothing.
                    copies = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Copies"].ToString());
                    bprint = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Printing"].ToString();
                    btype = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Type"].ToString();
                    coupontype = ds.Tables["APOS_SaleInfo"].Rows[0]["Coupon_Type"].ToString();
                    // Coupon_Copies is parsed the same way as Copies and sets how many times the
                    // coupon loop runs, so 0 suppresses coupon printing even when the coupon
                    // switches are on.
                    couponcopies = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Coupon_Copies"].ToString());
                    // couponprint takes the column's text form. For a bit column that is "True" or
                    // "False", which is why the coupon check further down compares against "True".
                    couponprint = ds.Tables["APOS_SaleInfo"].Rows[0]["Coupon_Print"].ToString();
                    extdetail = ds.Tables["APOS_SaleInfo"].Rows[0]["ED"].ToString();
                }
                // When sformat is "Y", the layout stored for the station is replaced by
                // billformat. Every branch test and report file name after this point sees the
                // replaced value.
                if (sformat == "Y")
                {
                    btype = billformat;
                }
                // BillTypeConfigure is called only after btype has its final value, from either
                // the settings row or billformat.
                BillTypeConfigure();
                // btype picks one of three query shapes. "GA4-B1" and "GA4-B2" use a column list
                // with BarCode, Company_Code and customer e-mail, "GA5-B1" and "GA5-B2" use a list
                // with payment-mode, point and coupon columns, and any other value falls through
                // to the else branch. The report file name is built from btype in all three.
                if (btype == "GA4-B1" || btype == "GA4-B2")
                {
                    // Looks up the ConsCustCode stored on the bill header for this bill number,
                    // date, POS, session and firm. Here Date is passed as a DateTime object, not
                    // as the text form used by the line query further down.
                    string query1 = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and Date=@Date and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    // Convert.ToDateTime parses date using the current culture. Text that cannot
                    // be parsed throws and ends the method through the general catch.
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCONS = new DataSet();
                    da.Fill(dsCONS, "APOS_BillPrint");
                    // With no matching header row, dtConsignee and consigneeoutput are left as
                    // they were, and the bill is still queried and printed.
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        // dtConsignee is rebuilt from scratch on each call, so it holds at most
                        // one row: the customer named by the first header row's ConsCustCode.
                        dtConsignee = new DataTable();
                        DataRow drConsignee = null;
                        // Every column is typed as string because each value copied in below comes
                        // from ToString, which turns NULL into "".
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
                        // consigneeoutput is cleared before the address is assembled so that text
                        // from an earlier bill is not appended to.
                        consigneeoutput = "";
                        // The customer query selects Cust_GRT and Cust_CT, but only the listed
                        // address, contact and ID fields are copied into dtConsignee.
                        string queryConsignee = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(queryConsignee, con);
                        // Only the first header row's ConsCustCode is used. An empty code simply
                        // matches no customer, and the row-count check below then skips building
                        // the row.
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        // With no customer for the code, dtConsignee stays an empty table that has
                        // columns but no rows.
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            // Builds one address string. Address has no leading separator,
                            // locality, city and state each get a leading ", ", the state code
                            // gets "- " and ends the first line with a newline, then country gets
                            // ", " and pin code " - ". For example, A, L, C, S, SC, N and P
                            // produce "A, L, C, S- SC\n, N - P".
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : (dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim());
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                            // An empty state adds "\n" instead of its segment, and an empty state
                            // code adds another "\n". So with both empty the string gains two line
                            // breaks, for example "A, C\n\n, N". The emptiness test runs before
                            // Trim, so a value of only spaces still gets its separator but
                            // contributes no text.
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                            // The state code segment itself ends in "\n", which is what places
                            // country and pin code on a second line of the printed address.
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();
                            // A new row takes the column layout of dtConsignee and does not belong
                            // to the table until Rows.Add is called.
                            drConsignee = dtConsignee.NewRow();
                            // Cust_Code is taken from the bill header's ConsCustCode, because the
                            // customer query does not select the code itself.
                            drConsignee["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            drConsignee["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            drConsignee["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            // Cust_Address holds the assembled multi-line string, not the raw
                            // address column. Cust_Locality is never given a value, so it remains
                            // DBNull in the row.
                            drConsignee["Cust_Address"] = consigneeoutput;
                            drConsignee["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                            drConsignee["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            drConsignee["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            drConsignee["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            drConsignee["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                            drConsignee["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            drConsignee["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            drConsignee["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            drConsignee["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            // Column lookups such as "Cust_TINNo" and "Cust_Pincode" differ only
                            // in case from the selected names. DataRow name lookup falls back to a
                            // case-insensitive match, so these still resolve.
                            drConsignee["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                            dtConsignee.Rows.Add(drConsignee);
                        }
                    }
                    // Fetches one row per bill line. The inner joins require a matching
                    // purchase-master row (by item, location, firm), bill-header row (by bill,
                    // POS, session, firm), sale-info row, item-master row and customer row, so a
                    // line missing any of these is dropped from the print. Header and sale-info
                    // values repeat on every line row.
                    string queryBill = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.BarCode, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_Locality,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                    da = new SqlDataAdapter(queryBill, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    // Unlike the header lookup, Date is passed here as the raw date text.
                    // Convert(DateTime,@Date,103) in the WHERE clause makes SQL Server read it as
                    // day/month/year.
                    da.SelectCommand.Parameters.AddWithValue("@Date", date);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    // The same adapter and query are run twice. dt feeds the main report, and
                    // dsHSNBILL receives its own table, named "Table" by Fill, for the first
                    // subreport.
                    da.Fill(dt);
                    // Filling a separate DataSet gives the subreport its own table object with the
                    // same rows as dt.
                    da.Fill(dsHSNBILL);
                    // Each pass prints one copy, so copies = 2 prints twice. When wasalebill is
                    // "Y", each pass also exports the PDF and sends it, so the message goes out
                    // once per copy.
                    for (int i = 0; i < copies; i++)
                    {
                        // A fresh ReportDocument is created for each copy and closed and disposed
                        // at the end of the pass, so no report state carries over between copies.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The report file is reportpath + btype + ".rpt", so reportpath must end
                        // in a separator and a file must exist for every btype value in use. A
                        // missing file throws and is reported as Print Error 17525.
                        rd.Load(reportpath + btype + ".rpt");
                        // The report must contain at least one subreport. Subreports[0] throws
                        // when it has none.
                        rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                        rd.SetDataSource(dt);
                        // PQRPATH chooses the QR image. The per-bill file sits in path when
                        // qronnetworkpath is "N" and in networkpath otherwise, named getposcode +
                        // "-" + GetReplaceValue(bill no) + "-" + session + "PQR.jpg", so POS P1,
                        // converted bill X and session S give "P1-X-SPQR.jpg". It is used only
                        // when that file exists and showdefqr is "N". Otherwise reportpath +
                        // "DEFBANKPQR.jpg" is used.
                        rd.SetParameterValue("PQRPATH", (File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + getposcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + getposcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg"));
                        rd.SetParameterValue("Header", firm);
                        rd.SetParameterValue("CMPNAME", firm);
                        rd.SetParameterValue("CSNAME", comsname);
                        // Every pass of the loop labels its copy "ORIGINAL".
                        rd.SetParameterValue("BILLCOPY", "ORIGINAL");
                        rd.SetParameterValue("SNO", sno);
                        // The printer is set by name on each new document. A name that does not
                        // match an installed printer makes PrintToPrinter fail.
                        rd.PrintOptions.PrinterName = printernm;
                        // Prints one collated copy. Start and end page 0 mean all pages, and the
                        // copy count comes from the surrounding loop, not from this argument.
                        rd.PrintToPrinter(1, true, 0, 0);
                        // When wasalebill is "Y", the printed bill is also exported and sent as a
                        // PDF. Otherwise only paper output is produced.
                        if (wasalebill == "Y")
                        {
                            // The PDF is written to path + converted bill number + "-Bill-" + the
                            // bill date as day, full month name and four-digit year joined by
                            // hyphens. The name is joined by plain concatenation, so path must end
                            // in a directory separator for this file and the later delete to
                            // address the same location.
                            rd.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf");
                            // The exact text "Whats App Automation" selects the automation sender,
                            // which receives the txtContactNo control itself. Any other defmsgtype
                            // goes to SMSWHATSAPP.SendSms, which receives the trimmed number text,
                            // custname, msgwbill, imagepath and filetype.
                            if (defmsgtype.Equals("Whats App Automation"))
                            {
                                // The PDF must already exist when this runs, which is why the
                                // export comes first in the block.
                                POS.CLASS.WHATSAPPAUTOMATION.SendSaleBillSms(path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", txtContactNo, defmsgtype, firm, session);
                            }
                            else
                            {
                                // Passes defmsgtype through, so the sender itself receives the
                                // message type that was not the automation option.
                                POS.CLASS.SMSWHATSAPP.SendSms(txtContactNo.Text.Trim().ToString(), custname, msgwbill, imagepath, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
                            }
                            // Removes the exported PDF after the send call returns. If the export
                            // or send throws, this line is skipped and the file stays in path.
                            File.Delete(Path.Combine(path, POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf"));
                        }
                        // Close releases the loaded report before Dispose. Both run only when the
                        // pass completes, because an exception jumps straight to the catch blocks.
                        rd.Close();
                        rd.Dispose();
                    }
                }
                else if (btype == "GA5-B1" || btype == "GA5-B2")
                {
                    // Same sequence as the first branch: header lookup, dtConsignee build, line
                    // query, then print, export and send per copy.
                    string query1 = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and Date=@Date and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCONS = new DataSet();
                    da.Fill(dsCONS, "APOS_BillPrint");
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        dtConsignee = new DataTable();
                        DataRow drConsignee = null;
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
                        string queryConsignee = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(queryConsignee, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : (dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim());
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();
                            drConsignee = dtConsignee.NewRow();
                            drConsignee["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            drConsignee["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            drConsignee["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            drConsignee["Cust_Address"] = consigneeoutput;
                            drConsignee["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                            drConsignee["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            drConsignee["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            drConsignee["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            drConsignee["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                            drConsignee["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            drConsignee["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            drConsignee["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            drConsignee["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            drConsignee["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                            dtConsignee.Rows.Add(drConsignee);
                        }
                    }
                    // This column list adds IType, Cashier, Insurance, credit-note and return-bill
                    // fields, customer points, the per-mode payment amounts, coupon amounts and
                    // the line discount split, and drops BarCode, Company_Code and the customer
                    // e-mail. The joins and WHERE clause match the first branch.
                    string queryBill = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_Locality,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                    da = new SqlDataAdapter(queryBill, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", date);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsHSNBILL);
                    // The loop behaves like the first branch: one print per pass, with export and
                    // send on every pass when wasalebill is "Y".
                    for (int i = 0; i < copies; i++)
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rd.Load(reportpath + btype + ".rpt");
                        rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("PQRPATH", (File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + getposcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + getposcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg"));
                        rd.SetParameterValue("Header", firm);
                        rd.SetParameterValue("CMPNAME", firm);
                        rd.SetParameterValue("CSNAME", comsname);
                        rd.SetParameterValue("BILLCOPY", "ORIGINAL");
                        rd.SetParameterValue("SNO", sno);
                        rd.PrintOptions.PrinterName = printernm;
                        rd.PrintToPrinter(1, true, 0, 0);
                        if (wasalebill == "Y")
                        {
                            rd.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf");
                            if (defmsgtype.Equals("Whats App Automation"))
                            {
                                POS.CLASS.WHATSAPPAUTOMATION.SendSaleBillSms(path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", txtContactNo, defmsgtype, firm, session);
                            }
                            else
                            {
                                POS.CLASS.SMSWHATSAPP.SendSms(txtContactNo.Text.Trim().ToString(), custname, msgwbill, imagepath, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
                            }
                            File.Delete(Path.Combine(path, POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf"));
                        }
                        rd.Close();
                        rd.Dispose();
                    }
                }
                else
                {
                    // Any btype outside the four named values reaches this branch, including an
                    // empty string left by an unmatched settings row. It still loads reportpath +
                    // btype + ".rpt", so that report file must exist.
                    string query1 = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and Date=@Date and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCONS = new DataSet();
                    da.Fill(dsCONS, "APOS_BillPrint");
                    if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        dtConsignee = new DataTable();
                        DataRow drConsignee = null;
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
                        string queryConsignee = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                        da = new SqlDataAdapter(queryConsignee, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                        dsConsignee = new DataSet();
                        da.Fill(dsConsignee, "APOS_BillPrint");
                        if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : (dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim());
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                            consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();
                            drConsignee = dtConsignee.NewRow();
                            drConsignee["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                            drConsignee["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                            drConsignee["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                            drConsignee["Cust_Address"] = consigneeoutput;
                            drConsignee["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                            drConsignee["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                            drConsignee["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                            drConsignee["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                            drConsignee["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                            drConsignee["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                            drConsignee["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                            drConsignee["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                            drConsignee["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                            drConsignee["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                            dtConsignee.Rows.Add(drConsignee);
                        }
                    }
                    // Selects the same columns as the second branch in a different order, with
                    // CessPer and CessAmt placed after NonTax_Amt. The report reads the columns by
                    // name.
                    string queryBill = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_Locality,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                    da = new SqlDataAdapter(queryBill, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", date);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    dsHSNBILL = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsHSNBILL);
                    for (int i = 0; i < copies; i++)
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rd.Load(reportpath + btype + ".rpt");
                        rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                        rd.SetDataSource(dt);
                        // Same QR choice as the other branches: the per-bill image when it exists
                        // and showdefqr is "N", otherwise DEFBANKPQR.jpg from reportpath.
                        rd.SetParameterValue("PQRPATH", (File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + getposcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + getposcode + "-" + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg"));
                        rd.SetParameterValue("Header", firm);
                        rd.SetParameterValue("CMPNAME", firm);
                        rd.SetParameterValue("CSNAME", comsname);
                        rd.SetParameterValue("BILLCOPY", "ORIGINAL");
                        rd.SetParameterValue("SNO", sno);
                        rd.PrintOptions.PrinterName = printernm;
                        rd.PrintToPrinter(1, true, 0, 0);
                        if (wasalebill == "Y")
                        {
                            rd.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf");
                            if (defmsgtype.Equals("Whats App Automation"))
                            {
                                POS.CLASS.WHATSAPPAUTOMATION.SendSaleBillSms(path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", txtContactNo, defmsgtype, firm, session);
                            }
                            else
                            {
                                POS.CLASS.SMSWHATSAPP.SendSms(txtContactNo.Text.Trim().ToString(), custname, msgwbill, imagepath, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
                            }
                            File.Delete(Path.Combine(path, POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf"));
                        }
                        rd.Close();
                        rd.Dispose();
                    }
                }
                // Coupons print only when calcou is "Y" and the settings row's Coupon_Print text
                // is exactly "True", so "true" or "1" would not match. This check runs after
                // whichever bill branch ran.
                if (calcou == "Y" && couponprint == "True")
                {
                    // CouponTypeConfigure runs before the coupon query, after the settings row has
                    // set coupontype.
                    CouponTypeConfigure();
                    // Only coupons with GU = 'N' for this POS, bill number, coupon date and firm
                    // are fetched. Each must join to a customer and to the sale-info row, and
                    // every matching coupon goes into one table for a single report.
                    string queryCoupon = "select AUTO_COUPON.Cust_Code,AUTO_COUPON.POS_Code,AUTO_COUPON.DPOS,AUTO_COUPON.CouponNo,AUTO_COUPON.BarCouponNo,AUTO_COUPON.BillNo,AUTO_Coupon.BillAmount,AUTO_COUPON.BillActAmount,AUTO_COUPON.CouponAmt,AUTO_COUPON.CouDate,AUTO_COUPON.ActFromDate,AUTO_COUPON.ActToDate,AUTO_COUPON.GU,AUTO_COUPON.Session,AUTO_COUPON.Firm,APOS_Customer.Cust_Code as Expr1,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_MobileNo,APOS_SaleInfo.CouponSection from AUTO_COUPON INNER JOIN APOS_Customer ON AUTO_COUPON.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_SaleInfo on AUTO_COUPON.POS_Code =APOS_SaleInfo.POS_Code and AUTO_COUPON.Firm=APOS_SaleInfo.Firm where AUTO_COUPON.POS_Code=@POS_Code and AUTO_COUPON.BillNo = @BillNo and AUTO_COUPON.GU = 'N' and AUTO_COUPON.CouDate=@Date and AUTO_COUPON.Firm=@Firm";
                    da = new SqlDataAdapter(queryCoupon, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@BillNo", txtBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    // dt is replaced here, so after this point it holds coupon rows, not the bill
                    // lines printed above.
                    dt = new DataTable();
                    da.Fill(dt);
                    // With no matching coupons, nothing is printed or sent, even when couponcopies
                    // is above 0.
                    if (dt.Rows.Count > 0)
                    {
                        // Like the bill loop, each pass prints one coupon copy, and when wacoupon
                        // is "Y" it also exports and sends once per pass.
                        for (int j = 0; j < couponcopies; j++)
                        {
                            CrystalDecisions.CrystalReports.Engine.ReportDocument rp = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // The coupon layout file is reportpath + coupontype + ".rpt".
                            // coupontype comes only from the settings row, since the sformat
                            // override applies to btype alone.
                            rp.Load(reportpath + coupontype + ".rpt");
                            rp.SetDataSource(dt);
                            // The coupon Header takes cmpname, whereas the bill reports take firm
                            // for Header.
                            rp.SetParameterValue("Header", cmpname);
                            rp.SetParameterValue("SNO", sno);
                            // Coupons go to couponprinternm, which can name a different printer
                            // from the one used for bills.
                            rp.PrintOptions.PrinterName = couponprinternm;
                            rp.PrintToPrinter(1, true, 0, 0);
                            // wacoupon controls coupon sending independently of wasalebill. The
                            // coupon message reuses msgwbill, custname and the same contact
                            // number.
                            if (wacoupon == "Y")
                            {
                                // The coupon PDF uses "-Coupon-" in place of "-Bill-", so it does
                                // not collide with a bill PDF of the same number and date that is
                                // still in path.
                                rp.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Coupon-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf");
                                if (defmsgtype.Equals("Whats App Automation"))
                                {
                                    POS.CLASS.WHATSAPPAUTOMATION.SendSaleBillSms(path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Coupon-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", txtContactNo, defmsgtype, firm, session);
                                }
                                else
                                {
                                    POS.CLASS.SMSWHATSAPP.SendSms(txtContactNo.Text.Trim().ToString(), custname, msgwbill, imagepath, path + POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Coupon-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf", filetype, defmsgtype, firm, session);
                                }
                                // Deleted after the send returns, under the same rule as the bill
                                // PDF: path must end in a separator for the concatenated export
                                // name and the Path.Combine name to match.
                                File.Delete(Path.Combine(path, POS.CLASS.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Coupon-" + Convert.ToDateTime(date).ToString("dd-MMMM-yyyy") + ".pdf"));
                            }
                            // Each coupon document is closed and disposed per pass, like the bill
                            // documents.
                            rp.Close();
                            rp.Dispose();
                        }
                    }
                }
                // GETSSMS runs only after every print and send has succeeded. Both catch blocks
                // skip it and call getClear instead.
                GETSSMS();
                // The early return does not skip the finally block, so con is still closed after a
                // successful print.
                return;
            }
            catch (SqlException sqlex)
            {
                // SqlException is caught before the general handler, so database failures show as
                // 17520 and all other failures as 17525. Both then reset the form through
                // getClear.
                MessageBox.Show(sqlex.Message, "Print Error 17520", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                getClear();
            }
            catch (Exception ex)
            {
                // Covers parse errors on copy counts or dates, missing report files, printer
                // errors and messaging failures, none of which are retried.
                MessageBox.Show(ex.Message, "Print Error 17525", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                getClear();
            }
            finally
            {
                // Runs on success and on every handled error, so con is always left closed when
                // the method returns, even if it was open before the call.
                con.Close();
            }
        }
    }
}
