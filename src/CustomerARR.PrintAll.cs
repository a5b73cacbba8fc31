/*
 * Prints every bill recorded against the current customer code, session and firm, one after
 * another, sending each bill to the configured printer as its own Crystal Reports job. Bill
 * numbers come from APOS_CustBill in ascending order. For each bill the handler looks up the
 * consignee and builds a one-row consignee table with a composed address. It then runs a wide join
 * over billing, item, sale-info and customer tables to feed both the report and its first
 * subreport. Three branches pick slightly different column sets depending on the layout in btype,
 * but follow the same steps. Instance members such as da, dt, rd and rcurrbillno are overwritten
 * for each bill, so after the click they hold values from the last bill handled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using POS.CLASS;
using System.Security.Cryptography;
using System.IO;
using System.Linq;

namespace POS
{
    public partial class CustomerARR : Form
    {
        /// <summary>
        /// Click handler for the print-all button. It takes no inputs besides the event arguments.
        /// Instead it reads gcode, session, firm, pcode, btype, typeb, sno, comsname, printernm and
        /// the path settings from the form as they stand at click time. A failure stops the run at
        /// the bill where it happened. Bills already sent to the printer stay printed, the rest are
        /// skipped, and only the exception message is shown.
        /// </summary>
        private void btnALLPRINT_Click(object sender, System.EventArgs e)
        {
            // The try covers all three branches, so a database or report error in any bill reaches
            // the catch blocks below, and the finally closes the connection on every path.
            try
            {

                // Only the exact strings GA4-B1 and GA4-B2 take this branch. The comparison is
                // ordinal and case-sensitive, so any other spelling falls to a later branch. btype
                // also names the .rpt file loaded below, so the column set chosen here is what
                // that layout receives.
                if ((btype == "GA4-B1" || btype == "GA4-B2"))
                {
                    // Collects the bill numbers linked to the customer in this session and firm.
                    // If Bill_No is a text column, order by sorts by characters, so "10" would
                    // come before "9".
                    string SQL = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(SQL, con);
                    // A null customer code or session is sent as an empty string, so the query
                    // returns no rows instead of failing on an unsupplied parameter.
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", gcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // Fill opens the connection if it is closed and closes it again when done. A
                    // connection that was already open is left open, and the finally block closes
                    // it either way.
                    da.Fill(dt);
                    // With no bills, nothing is printed and no message appears; control passes
                    // straight to the finally block.
                    if (dt.Rows.Count > 0)
                    {
                        // The foreach evaluates dt.AsEnumerable() once, before the first pass.
                        // Reassigning dt to the bill-detail table further down therefore does not
                        // change which rows are iterated, and every bill number from the first
                        // query is still visited.
                        foreach (DataRow dr2 in dt.AsEnumerable())
                        {
                            // rcurrbillno carries the bill number into every per-bill query and
                            // into the QR image file name used for the report parameter.
                            rcurrbillno = dr2["Bill_No"].ToString();
                            // Finds the customer code stored as consignee on this bill. All four
                            // of bill number, POS code, session and firm must match.
                            string sql = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dsCONS = new DataSet();
                            // The result is stored under the table name APOS_BillPrint, which is
                            // the key the following lines use to read it back.
                            da.Fill(dsCONS, "APOS_BillPrint");

                            // When the bill has no print record, the consignee step is skipped.
                            // The report below is still built and printed for this bill, and
                            // dtConsignee keeps whatever it held before.
                            if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                // A fresh table is built for each bill, so consignee rows from
                                // earlier bills never pile up. It has fifteen string columns and
                                // receives at most one row.
                                dtConsignee = new DataTable();
                                DataRow dRow = null;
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

                                // Reset for each bill so the previous consignee's address text is
                                // not carried into this one.
                                consigneeoutput = "";
                                // Reads the consignee's master record by customer code alone,
                                // without firm or session; only the first returned row is used
                                // below.
                                sql = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                                da = new SqlDataAdapter(sql, con);
                                // Only the first print-record row is consulted. A DBNull
                                // ConsCustCode becomes an empty string through ToString, which
                                // then matches only a customer whose code is empty.
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                                dsConsignee = new DataSet();
                                // Although the data comes from APOS_Customer, this DataSet stores
                                // it under the name APOS_BillPrint, and every read in this block
                                // uses that name.
                                da.Fill(dsConsignee, "APOS_BillPrint");

                                // If the consignee code matches no customer, no row is added and
                                // dtConsignee stays empty for this bill.
                                if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    // Each part is tested before trimming, and DBNull turns into
                                    // an empty string through ToString, so null or empty fields
                                    // add nothing. A value made only of spaces still passes the
                                    // test and contributes its separator followed by an empty
                                    // trimmed string.
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                                    // An empty state adds a line break instead of a ", " part.
                                    // This keeps country and pin code on a second line even
                                    // without a state.
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                                    // The state code closes the first line. If present it adds "-
                                    // code" and a line break; if absent it adds only the line
                                    // break. With both state and state code empty, the text gets
                                    // two line breaks in a row.
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                                    // Worked example: address "1 Road", empty locality, city
                                    // "Town", state "ST", state code "09", country "Land", pin
                                    // "12345". This gives "1 Road, Town, ST- 09\n, Land - 12345".
                                    // The second line starts with ", " because the country part
                                    // always carries its comma.
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();

                                    // The row holds the raw city, state, country and pin code next
                                    // to the composed address. Cust_Locality is never assigned and
                                    // stays DBNull.
                                    dRow = dtConsignee.NewRow();
                                    // The code comes from the print record, not from the customer
                                    // query, which does not select Cust_Code.
                                    dRow["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                                    dRow["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                                    dRow["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                                    dRow["Cust_Address"] = consigneeoutput;
                                    dRow["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                                    dRow["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                                    dRow["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                                    dRow["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                                    // Cust_Pincode here, and Cust_TINNo below, differ only in
                                    // letter case from the selected columns Cust_PinCode and
                                    // Cust_TINNO. DataRow lookup by name falls back to a
                                    // case-insensitive match, so both resolve to those columns.
                                    dRow["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                                    dRow["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                                    dRow["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                                    dRow["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                                    dRow["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                                    dRow["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                                    // The finished row is the only row in dtConsignee; the table
                                    // is replaced the next time a bill has a print record.
                                    dtConsignee.Rows.Add(dRow);
                                }
                            }

                            // Produces one row per billed item. Item lines are joined with
                            // purchase master (matched on item, location and firm), the bill's
                            // print header, the POS sale settings, item master and the customer.
                            // Because every join is INNER, an item line missing from any of these
                            // tables drops out of the printout. This layout's column set includes
                            // BarCode, Company_Code and Cust_EmailId, but not the cashier,
                            // payment-mode and loyalty-point columns the other branches select.
                            SQL = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.BarCode, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                            da = new SqlDataAdapter(SQL, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            // The Expr aliases keep same-named columns from different tables
                            // apart. For example, APOS_Billing.Discount arrives as Expr1 while
                            // APOS_BillPrint.Discount keeps its own name, so renaming an alias
                            // changes the column the report is given.
                            dt = new DataTable();
                            dsHSNBILL = new DataSet();
                            // The same command runs twice: once into dt for the main report and
                            // once into dsHSNBILL for the subreport. Both receive the same rows as
                            // separate copies, at the cost of two round trips.
                            da.Fill(dt);
                            da.Fill(dsHSNBILL);

                            // A new report object is created for each bill and closed and disposed
                            // after printing, so no bill's data source or parameters carry into
                            // the next job.
                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // The file path is reportpath followed directly by btype and ".rpt".
                            // For example, a reportpath ending in a backslash with btype GA4-B1
                            // loads GA4-B1.rpt from that folder.
                            rd.Load(reportpath + btype + ".rpt"); //set Bill Print Type
                            // Fill(DataSet) without a table name creates one default table, so
                            // Tables[0] is the bill-detail result given to the first subreport in
                            // the layout.
                            rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                            rd.SetDataSource(dt);
                            // Chooses the QR image path. The folder is path when qronnetworkpath
                            // is "N", otherwise networkpath. The name is POS code, "-", the bill
                            // number after REPLACEPATTERN.GetReplaceValue, "-", the session and
                            // "PQR.jpg". That file is used only if it exists and showdefqr is "N";
                            // in every other case the report gets DEFBANKPQR.jpg from reportpath.
                            // Example: pcode "P1", converted bill number "B7" and session "S1"
                            // give "P1-B7-S1PQR.jpg".
                            rd.SetParameterValue("PQRPATH", (System.IO.File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg"));
                            // Header and CMPNAME both receive the firm value, and CSNAME the value
                            // in comsname.
                            rd.SetParameterValue("Header", firm);
                            rd.SetParameterValue("CMPNAME", firm);
                            rd.SetParameterValue("CSNAME", comsname);
                            // BILLCOPY and SNO pass typeb and sno through unchanged, so every bill
                            // in the run prints with the same copy label and serial value.
                            rd.SetParameterValue("BILLCOPY", typeb);
                            rd.SetParameterValue("SNO", sno);
                            // The printer name belongs to the report object, so it has to be set
                            // again on each new report before printing.
                            rd.PrintOptions.PrinterName = printernm;
                            // Prints one collated copy. Start and end page 0 make Crystal print
                            // all pages.
                            rd.PrintToPrinter(1, true, 0, 0);
                            // Close releases the loaded report and Dispose frees its resources
                            // before the next bill loads a new one.
                            rd.Close();
                            rd.Dispose();
                        }
                    }
                }
                else if ((btype == "GA5-B1" || btype == "GA5-B2"))
                {
                    // The customer, session and firm are passed as parameters, so none of these
                    // values is spliced into the SQL text.
                    string SQL = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(SQL, con);
                    // gcode and session default to empty strings only in this bill-list query. In
                    // the per-bill queries below, session is passed as it stands.
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", gcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // Bills are printed strictly one at a time in the order returned, so the
                        // printer receives them sorted by Bill_No.
                        foreach (DataRow dr2 in dt.AsEnumerable())
                        {
                            // Each pass overwrites rcurrbillno before any query runs, so all
                            // lookups and the QR file name in this pass refer to the same bill.
                            rcurrbillno = dr2["Bill_No"].ToString();
                            string sql = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dsCONS = new DataSet();
                            // If the print-record query returns several rows for this bill, only
                            // the first is consulted in the steps that follow.
                            da.Fill(dsCONS, "APOS_BillPrint");

                            if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                // The same fifteen columns are created in every branch, so the
                                // consignee table has the same shape whatever btype is chosen.
                                dtConsignee = new DataTable();
                                DataRow dRow = null;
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
                                sql = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                                da = new SqlDataAdapter(sql, con);
                                // ConsCustCode is read twice, here as the lookup key and later as
                                // the row's Cust_Code, so the two always agree.
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                                dsConsignee = new DataSet();
                                da.Fill(dsConsignee, "APOS_BillPrint");

                                if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                                    // Worked example for sparse data: address "A", with locality,
                                    // city, state, state code and pin empty and country "C". This
                                    // yields "A\n\n, C".
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();

                                    // Title and Cust_Name are copied as stored, without the
                                    // trimming applied to the address parts above.
                                    dRow = dtConsignee.NewRow();
                                    dRow["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                                    dRow["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                                    dRow["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                                    dRow["Cust_Address"] = consigneeoutput;
                                    dRow["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                                    dRow["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                                    dRow["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                                    dRow["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                                    dRow["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                                    dRow["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                                    dRow["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                                    dRow["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                                    dRow["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                                    dRow["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                                    dtConsignee.Rows.Add(dRow);
                                }
                            }

                            // Detail query for the GA5 layouts. Compared with the GA4 query, it
                            // drops BarCode, Company_Code and Cust_EmailId. It adds IType and
                            // Cashier; Insurance, CNBNo, CNAmt and RBillNo; the customer's Point
                            // as RPoint; and the bill's Point, Point_Type and OLDPOINT. It also
                            // adds per-mode amounts such as Cash, Cheque and UPI, coupon columns,
                            // TRDDISCAMT, PDISCAMT and COUDISCAMT, and PaymentDue with its date.
                            SQL = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PMBNo,APOS_Customer.Point as RPoint,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                            da = new SqlDataAdapter(SQL, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            dsHSNBILL = new DataSet();
                            // The data source tables are filled afresh for every bill, so the
                            // report never sees rows left over from an earlier bill.
                            da.Fill(dt);
                            da.Fill(dsHSNBILL);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // The same btype string decides both the branch and the file, so
                            // GA5-B1 loads GA5-B1.rpt from reportpath.
                            rd.Load(reportpath + btype + ".rpt"); //set Bill Print Type
                            rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                            rd.SetDataSource(dt);
                            // Both tests must pass for the bill's own image to be used. If
                            // showdefqr holds anything other than "N", the default image is chosen
                            // even when the bill's QR file exists.
                            rd.SetParameterValue("PQRPATH", (System.IO.File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg"));
                            rd.SetParameterValue("Header", firm);
                            rd.SetParameterValue("CMPNAME", firm);
                            rd.SetParameterValue("CSNAME", comsname);
                            rd.SetParameterValue("BILLCOPY", typeb);
                            rd.SetParameterValue("SNO", sno);
                            rd.PrintOptions.PrinterName = printernm;
                            // After this call returns, Close and Dispose run and the loop moves on
                            // to the next bill number.
                            rd.PrintToPrinter(1, true, 0, 0);
                            rd.Close();
                            rd.Dispose();
                        }
                    }
                }
                else
                {
                    // Every btype other than the four GA4 and GA5 values lands here, including an
                    // empty or unknown type, and the .rpt name still comes from btype.
                    string SQL = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(SQL, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", gcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // The same bill-list query and ordering as in the other branches; only the
                    // detail query further down differs.
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // Iteration follows the Bill_No order from the query, and each pass prints
                        // exactly one report.
                        foreach (DataRow dr2 in dt.AsEnumerable())
                        {
                            rcurrbillno = dr2["Bill_No"].ToString();
                            string sql = "SELECT ConsCustCode FROM APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dsCONS = new DataSet();
                            da.Fill(dsCONS, "APOS_BillPrint");

                            if (dsCONS.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                // Recreated for each bill, so a bill without a consignee customer
                                // leaves the table with columns but no row.
                                dtConsignee = new DataTable();
                                DataRow dRow = null;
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
                                sql = "SELECT Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_MobileNo,Cust_EmailId,Cust_PANNo,Cust_AADHAR,Cust_TINNO,Cust_GRT,Cust_CT from APOS_Customer where Cust_Code=@Cust_Code";
                                da = new SqlDataAdapter(sql, con);
                                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString());
                                dsConsignee = new DataSet();
                                da.Fill(dsConsignee, "APOS_BillPrint");

                                if (dsConsignee.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString()) ? "" : dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Address"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Locality"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString().Trim();
                                    // Example with a state but no state code: state "ST" adds ",
                                    // ST", then the empty code adds "\n", so the first line ends
                                    // right after the state name.
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString()) ? "\n" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString()) ? "\n" : "- " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString().Trim() + "\n";
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString()) ? "" : ", " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString().Trim();
                                    consigneeoutput += string.IsNullOrEmpty(dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString()) ? "" : " - " + dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PinCode"].ToString().Trim();

                                    // Cust_Address in the row holds the composed multi-line text,
                                    // not the raw address column.
                                    dRow = dtConsignee.NewRow();
                                    dRow["Cust_Code"] = dsCONS.Tables["APOS_BillPrint"].Rows[0]["ConsCustCode"].ToString();
                                    dRow["Title"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Title"].ToString();
                                    dRow["Cust_Name"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Name"].ToString();
                                    dRow["Cust_Address"] = consigneeoutput;
                                    dRow["Cust_City"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_City"].ToString();
                                    dRow["Cust_State"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_State"].ToString();
                                    dRow["Cust_StateCode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_StateCode"].ToString();
                                    dRow["Cust_Country"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Country"].ToString();
                                    dRow["Cust_Pincode"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_Pincode"].ToString();
                                    dRow["Cust_MobileNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_MobileNo"].ToString();
                                    dRow["Cust_EmailId"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_EmailId"].ToString();
                                    dRow["Cust_PANNo"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_PANNo"].ToString();
                                    dRow["Cust_AADHAR"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_AADHAR"].ToString();
                                    dRow["Cust_TINNO"] = dsConsignee.Tables["APOS_BillPrint"].Rows[0]["Cust_TINNo"].ToString();
                                    dtConsignee.Rows.Add(dRow);
                                }
                            }

                            // Detail query for all other layouts. It lists the same columns as the
                            // GA5 query, except that CessPer and CessAmt come after NonTax_Amt
                            // instead of after Discount_Percentage.
                            SQL = "SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.PartNo,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_BillPrint.RCM,APOS_BillPrint.PrintQRBill,APOS_BillPrint.PrintSign,APOS_BillPrint.ConsActive,APOS_BillPrint.Cust_ShippingInfo,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_SaleInfo.SignImage,APOS_SaleInfo.PrintSignImage,APOS_SaleInfo.PrintPaymentQR,APOS_SaleInfo.PrintTaxInfo,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PMBNo,APOS_Customer.Point as RPoint,APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType,APOS_BillPrint.BuyerOrderNo,APOS_BillPrint.BuyerOrderDate FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session ";
                            da = new SqlDataAdapter(SQL, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", rcurrbillno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            dsHSNBILL = new DataSet();
                            // Both fills use the same command and parameters set above, so the
                            // second call reruns the identical query.
                            da.Fill(dt);
                            da.Fill(dsHSNBILL);

                            // A report is loaded, filled, printed and released within this single
                            // pass, and none of it is kept after the loop moves on.
                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            rd.Load(reportpath + btype + ".rpt"); //set Bill Print Type
                            rd.Subreports[0].SetDataSource(dsHSNBILL.Tables[0]);
                            rd.SetDataSource(dt);
                            // When qronnetworkpath is exactly "N", the local path is used both for
                            // the existence check and for the returned value. Any other value,
                            // including lowercase "n", selects networkpath, because Equals is
                            // case-sensitive.
                            rd.SetParameterValue("PQRPATH", (System.IO.File.Exists((qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? (qronnetworkpath.Equals("N") ? path : networkpath) + pcode + "-" + REPLACEPATTERN.GetReplaceValue(rcurrbillno) + "-" + session + "PQR.jpg" : reportpath + "DEFBANKPQR.jpg"));
                            rd.SetParameterValue("Header", firm);
                            rd.SetParameterValue("CMPNAME", firm);
                            rd.SetParameterValue("CSNAME", comsname);
                            rd.SetParameterValue("BILLCOPY", typeb);
                            rd.SetParameterValue("SNO", sno);
                            rd.PrintOptions.PrinterName = printernm;
                            // There is no pause or confirmation between jobs; the next bill starts
                            // as soon as this one has been handed to PrintToPrinter.
                            rd.PrintToPrinter(1, true, 0, 0);
                            rd.Close();
                            // Disposing here, inside the loop, means only one report object is
                            // held at a time.
                            rd.Dispose();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // For SQL errors, only the message text is shown in a box, and the remaining bills
                // are not printed.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Any other exception, such as one raised while loading or printing the report, is
                // reported the same way.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs after success or failure. Close on an already closed SqlConnection does
                // nothing, so this also covers the case where Fill left the connection closed.
                con.Close();
            }
        }
    }
}
