/*
 * Builds an invoice document for one bill and emails it as an attachment. SendMail reads an output
 * folder and a format from an INI file. It picks a query and a Crystal Reports layout by the
 * layout code btype and fills the static adapter and table with the bill's joined line items. It
 * then loads the layout, binds the rows and a few parameters, and exports the result to disk as
 * Excel or PDF. Next it rebuilds that file name and probes connectivity with
 * CheckInternetConnection. If the probe succeeds, it sends the file over SMTP. AddBillParameters
 * binds the five filter values that every query uses, and the static fields are shared by all
 * calls, so each call replaces what the previous one left in them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Net.Mail;
using System.Web.UI;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using POS.CLASS;

namespace POS.CLASS
{
    public class SENDIM
    {
        /// <summary>
        /// Shared data-access helper. SendMail calls CreateConnection on it and then copies only
        /// the connection string of its SqlCon, so every query runs on a separate SqlConnection
        /// object built from that string.
        /// </summary>
        public static DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Connection given to every adapter built in SendMail. SqlDataAdapter.Fill opens a closed
        /// connection and closes it again when it finishes, so the fills work without an explicit
        /// Open. The catch block closes it after a failure.
        /// </summary>
        public static SqlConnection con;
        /// <summary>
        /// Rebuilt for every query. In the refund layout it is rebuilt a second time, so after a
        /// call it holds whichever adapter ran last.
        /// </summary>
        public static SqlDataAdapter da;
        /// <summary>
        /// Rows bound to the main body of the report. It is recreated on each call and left filled
        /// afterwards, so its contents belong to the last bill processed by any caller.
        /// </summary>
        public static DataTable dt;
        public static DataSet dsRPTPATH;
        /// <summary>
        /// Created only when the connectivity probe succeeds. It is disposed in the inner finally
        /// after sending, so after a call this field holds either a disposed message or one from an
        /// earlier call.
        /// </summary>
        public static MailMessage mailMessage;

        /// <summary>
        /// Exports the invoice for bill billno on date under the layout file btype.rpt, then mails
        /// it from eid to seid. The file is written even when the mail is not sent. Any exception,
        /// from the database, report, file or SMTP, closes the connection and reaches the caller.
        /// Otherwise the method returns "MAIL SEND", also when offline and no mail was attempted.
        /// </summary>
        public static string SendMail(string billno, string date, string firm, string session, string pcode, string eid, string epwd, string seid, string sno, string btype, string comsname)
        {
            // Everything from reading settings to sending the mail sits in this try, so the catch
            // below sees database, report, file and SMTP errors alike.
            try
            {
                // filenames is set only after the report branch has run. It must match the path
                // the branch exported to, because it becomes the attachment.
                string Subject, path, rptfmt, filenames;
                var psno = "";
                // CreateConnection has to run before SqlCon is read on the next line, since the
                // connection string comes from the object it prepares.
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                // psno is the settings folder. Both the INI file and every .rpt layout are read
                // from it, so a layout code works only if a file named btype plus ".rpt" sits
                // beside the settings file.
                psno = @"C:\ZENTETRA\";
                // IniFile reads section and key pairs from the settings file. The two values below
                // steer where the export goes and in which format.
                IniFile MyIni = new IniFile(psno + "SETTING.ini");
                // path is prefixed straight onto the file name with no separator added. A folder
                // value without a trailing backslash therefore merges with the bill number: a path
                // ending in "Bills" and bill 12 gives "Bills12-..." in the parent folder instead
                // of "12-..." inside it.
                path = MyIni.IniReadValue("SP", "PATH");
                // Only the exact text "Excel" selects the .xls export, both here and in every
                // branch below. Any other value, including an empty one or "excel" in lower case,
                // produces a PDF because the comparison is case-sensitive.
                rptfmt = MyIni.IniReadValue("SP", "RPTFMT");
                Subject = "INVOICE FROM " + firm;
                // A null or empty serial text is replaced with a fixed default, so the SNO
                // parameter of every layout always receives a non-empty value.
                if (string.IsNullOrEmpty(sno)) { sno = "Developed by TELRONO - 0000000000"; }
                // The layout code decides which query runs and how the report is fed. Each layout
                // expects its own column set, parameter names and number of subreports. Codes not
                // listed in any branch fall to the final else, but they still need a matching .rpt
                // file in the settings folder.
                if (btype == "GA4-B1" || btype == "GA4-B11")
                {
                    // The query takes the bill's line items from APOS_Billing and inner-joins them
                    // to the purchase master, the bill print header, the shop info, the item
                    // master and the customer. A line with no match in any one of those tables
                    // drops out of the invoice. The date is compared with CONVERT style 103, so
                    // the date text must be day/month/year. The ORDER BY splits S_No into a letter
                    // prefix and a number: for "A10", PATINDEX gives 2, so the prefix is "A" and
                    // the number is 10, and A2 sorts before A10.
                    da = new SqlDataAdapter("SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal,"
            + " APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
            + "APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.BarCode, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage,"
            + "APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,"
            + "APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,"
            + "APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,"
            + "APOS_BillPrint.Remark,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,"
            + "APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Cust_PANNO,"
            + "APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType " +
                "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm " +
                "INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm " +
                "INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                "and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@date,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Firm=@firm " +
                "and APOS_BillPrint.Session=@session order by LEFT(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No),LEN(APOS_Billing.S_No)))", con);
                    // The five values are bound as parameters, not pasted into the text. Their
                    // names must match the @ markers in the query above, and each new adapter gets
                    // its own set.
                    AddBillParameters(da, billno, date, pcode, firm, session);
                    dt = new DataTable();
                    // Every S_No must contain a digit and end in digits. Otherwise PATINDEX
                    // returns 0 and LEFT gets -1, or CONVERT(INT) meets a letter, and SQL Server
                    // raises an error that Fill throws into the catch below.
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    // The layout is loaded by name from the settings folder, so a missing .rpt for
                    // this code fails here before anything is exported.
                    rpt.Load(psno + btype + ".rpt");
                    // The table is bound before the parameters are set. The layout reads its
                    // fields from these columns by name, so renaming a column in the query breaks
                    // the matching field in the .rpt file.
                    rpt.SetDataSource(dt);
                    // This layout family takes the firm under CMPNAME. The names set on a report
                    // must match parameters defined inside its .rpt file.
                    rpt.SetParameterValue("CMPNAME", firm);
                    rpt.SetParameterValue("CSNAME", comsname);
                    // Every export from this method is marked as the original copy. No branch sets
                    // any other value.
                    rpt.SetParameterValue("BILLCOPY", "ORIGINAL");
                    rpt.SetParameterValue("SNO", sno);
                    if (rptfmt == "Excel")
                    {
                        // The file name replaces "/" in the bill number with a space, because "/"
                        // is not allowed in a Windows file name. Bill A/15 becomes "A 15-<dd>
                        // <month name> <yyyy>.xls" in the configured folder. Convert.ToDateTime
                        // reads the date in day/month order, as the query does, so the name
                        // matches the bill.
                        rpt.ExportToDisk(ExportFormatType.Excel, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".xls");
                    }
                    else
                    {
                        // PDF export to the same name as the Excel case but with .pdf. The date is
                        // parsed as en-GB, but ToString has no format provider, so the month name
                        // follows the machine's current culture. The rebuilt name further down
                        // uses the same expression within the same call, so the two agree.
                        rpt.ExportToDisk(ExportFormatType.PortableDocFormat, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".pdf");
                    }
                    // Closing and disposing the report releases the loaded layout before the mail
                    // step starts. Each branch does this right after its export.
                    rpt.Close();
                    rpt.Dispose();
                }
                else if (btype == "GA5-B1" || btype == "GA5-B4")
                {
                    // Same filters and line order as the first query, but with a wider column set:
                    // cashier, insurance, credit note and refund bill fields, the payment split by
                    // method, coupons, loyalty points and the per-line trade, point and coupon
                    // discounts.
                    da = new SqlDataAdapter("SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal,"
                    + " APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                    + "APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage,"
                    + "APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,"
                    + "APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,"
                    + "APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,"
                    + "APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                    + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,"
                    + "APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,"
                    + "APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.CouCode,"
                    + "APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType " +
                    "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm " +
                    "INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm " +
                    "INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                    "and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@date,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Firm=@firm " +
                    "and APOS_BillPrint.Session=@session order by LEFT(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No),LEN(APOS_Billing.S_No)))", con);
                    // Bound the same way as every other query: the bill number, the date text, the
                    // POS code, the firm and the session.
                    AddBillParameters(da, billno, date, pcode, firm, session);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load(psno + btype + ".rpt");
                    rpt.SetDataSource(dt);
                    // This layout takes the firm under two names, Firm and CMPNAME, and both
                    // receive the same value.
                    rpt.SetParameterValue("Firm", firm);
                    rpt.SetParameterValue("CSNAME", comsname);
                    rpt.SetParameterValue("CMPNAME", firm);
                    rpt.SetParameterValue("SNO", sno);
                    rpt.SetParameterValue("BILLCOPY", "ORIGINAL");
                    if (rptfmt == "Excel")
                    {
                        // Uses the same name rule as the other branches, so the later rebuild of
                        // filenames finds this file.
                        rpt.ExportToDisk(ExportFormatType.Excel, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".xls");
                    }
                    else
                    {
                        rpt.ExportToDisk(ExportFormatType.PortableDocFormat, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".pdf");
                    }
                    rpt.Close();
                    rpt.Dispose();
                }
                else if (btype == "GA4-B2" || btype == "GA4-B9" || btype == "GA4-B10")
                {
                    // Same column set and filters as the GA5 query. The difference for these
                    // layout codes lies in how the rows are bound, below.
                    da = new SqlDataAdapter("SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal,"
                    + " APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                    + "APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage,"
                    + "APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,"
                    + "APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,"
                    + "APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,"
                    + "APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                    + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,"
                    + "APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,"
                    + "APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,"
                    + "APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType " +
                    "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm " +
                    "INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm " +
                    "INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                    "and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@date,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Firm=@firm " +
                     "and APOS_BillPrint.Session=@session order by LEFT(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No),LEN(APOS_Billing.S_No)))", con);
                    AddBillParameters(da, billno, date, pcode, firm, session);
                    dt = new DataTable();
                    // dsc gets a second copy of the same rows for the layout's first subreport.
                    // Filling dt and dsc from one adapter runs the query twice, once per target.
                    DataSet dsc = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsc);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load(psno + btype + ".rpt");
                    // Subreports[0] is the first subreport embedded in the layout, so these
                    // layouts must contain at least one. It receives the same line items as the
                    // main body.
                    rpt.Subreports[0].SetDataSource(dsc.Tables[0]);
                    rpt.SetDataSource(dt);
                    // These layouts take the firm under Header instead of CMPNAME.
                    rpt.SetParameterValue("Header", firm);
                    rpt.SetParameterValue("CSNAME", comsname);
                    rpt.SetParameterValue("SNO", sno);
                    rpt.SetParameterValue("BILLCOPY", "ORIGINAL");
                    if (rptfmt == "Excel")
                    {
                        rpt.ExportToDisk(ExportFormatType.Excel, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".xls");
                    }
                    else
                    {
                        // PDF twin of the export above, with the same path and name, differing
                        // only in the extension.
                        rpt.ExportToDisk(ExportFormatType.PortableDocFormat, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".pdf");
                    }
                    rpt.Close();
                    rpt.Dispose();
                }
                else if (btype == "GT3-B10" || btype == "GT3-B13" || btype == "GT3-B14" || btype == "GT3-B18" || btype == "GT3-B19" || btype == "GT3-B20" || btype == "GT3-B21" || btype == "GT3-B22" || btype == "GT3-B23" || btype == "TKHG")
                {
                    // The query text is the same as for the GA4-B2 group. These codes share the
                    // binding pattern of one main table plus one subreport fed from a second copy.
                    da = new SqlDataAdapter("SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal,"
                    + " APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                    + "APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage,"
                    + "APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,"
                    + "APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,"
                    + "APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,"
                    + "APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                    + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,"
                    + "APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,"
                    + "APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,"
                    + "APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType " +
                    "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm " +
                    "INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm " +
                    "INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                    "and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@date,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Firm=@firm " +
                     "and APOS_BillPrint.Session=@session order by LEFT(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No),LEN(APOS_Billing.S_No)))", con);
                    AddBillParameters(da, billno, date, pcode, firm, session);
                    dt = new DataTable();
                    DataSet dsc = new DataSet();
                    da.Fill(dt);
                    // The second fill gives the subreport a separate DataTable, so the main report
                    // and the subreport each own their rows.
                    da.Fill(dsc);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load(psno + btype + ".rpt");
                    // The layout's first subreport must exist for every code in this list,
                    // including TKHG, or this indexer fails and the error reaches the caller.
                    rpt.Subreports[0].SetDataSource(dsc.Tables[0]);
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("Header", firm);
                    rpt.SetParameterValue("CSNAME", comsname);
                    rpt.SetParameterValue("SNO", sno);
                    rpt.SetParameterValue("BILLCOPY", "ORIGINAL");
                    if (rptfmt == "Excel")
                    {
                        rpt.ExportToDisk(ExportFormatType.Excel, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".xls");
                    }
                    else
                    {
                        // Same name rule again, so the file written here is the one attached
                        // later.
                        rpt.ExportToDisk(ExportFormatType.PortableDocFormat, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".pdf");
                    }
                    rpt.Close();
                    rpt.Dispose();
                }
                else if (btype == "GT3-B16")
                {
                    // benum will hold the refund bill number of this bill. It feeds the second
                    // query and the RBILLNO parameter.
                    string benum = "";

                    // Sale query for the refund layout. It differs from the GA5 set by adding the
                    // customer identifier and moving the cess columns after NonTax_Amt.
                    da = new SqlDataAdapter("SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal,"
                    + " APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                    + "APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage,"
                    + "APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,"
                    + "APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,"
                    + "APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,"
                    + "APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                    + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,"
                    + "APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,"
                    + "APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,"
                    + "APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType " +
                    "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm " +
                    "INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm " +
                    "INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                    "and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@date,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Firm=@firm " +
                     "and APOS_BillPrint.Session=@session order by LEFT(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No),LEN(APOS_Billing.S_No)))", con);
                    AddBillParameters(da, billno, date, pcode, firm, session);
                    dt = new DataTable();
                    DataSet dsc = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsc);
                    // The refund bill number is read from the first row only. A bill with no rows
                    // makes Rows[0] throw, and the catch passes that on. A NULL RBillNo becomes an
                    // empty string through DBNull.ToString, and the next query then looks for bill
                    // number ''.
                    benum = dsc.Tables[0].Rows[0]["RBillNo"].ToString();
                    //******************SECOND TABLE******************
                    da = new SqlDataAdapter("SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_BillPrint.RBillNo,APOS_BillPrint.RBillNo,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal,"
                    + " APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                    + "APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage,"
                    + "APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,"
                    + "APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,"
                    + "APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,"
                    + "APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,"
                    + "APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,"
                    + "APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.Remark " +
                    "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code " +
                    " and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm" +
                    " INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.Sett_Type=APOS_BillPrint.Sett_Type and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm " +
                    " Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                    "and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Sett_Type='Refund' and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Firm=@firm " +
                    "and APOS_BillPrint.Session=@session order by LEFT(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No),LEN(APOS_Billing.S_No)))", con);
                    // The refund number is bound as @billno. The date is still added as a
                    // parameter, but the query text never refers to @date.
                    AddBillParameters(da, benum, date, pcode, firm, session);
                    DataSet dse = new DataSet();
                    // The refund lines go into their own DataSet, since subreport 1 needs them
                    // apart from the sale rows.
                    da.Fill(dse);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load(psno + btype + ".rpt");
                    // This layout needs two subreports: index 0 shows the sale lines and index 1
                    // shows the refund lines.
                    rpt.Subreports[0].SetDataSource(dsc.Tables[0]);
                    rpt.Subreports[1].SetDataSource(dse.Tables[0]);
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("Header", firm);
                    rpt.SetParameterValue("CSNAME", comsname);
                    rpt.SetParameterValue("SNO", sno);
                    // The refund number is printed through its own parameter as well as through
                    // the refund subreport's data.
                    rpt.SetParameterValue("RBILLNO", benum);
                    rpt.SetParameterValue("BILLCOPY", "ORIGINAL");
                    if (rptfmt == "Excel")
                    {
                        rpt.ExportToDisk(ExportFormatType.Excel, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".xls");
                    }
                    else
                    {
                        // The export name is still built from the sale bill number, not the refund
                        // number, so the attachment rebuild below matches it.
                        rpt.ExportToDisk(ExportFormatType.PortableDocFormat, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".pdf");
                    }
                    rpt.Close();
                    rpt.Dispose();
                }
                else if (btype == "GA4-B3" || btype == "GA5-B5")
                {
                    // Adds membership and trade fields from both the customer and the bill print
                    // header, with pair and carton counts from the purchase master. The payment
                    // split and point columns of the GA5 set are absent.
                    da = new SqlDataAdapter("SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal,"
                    + " APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                    + "APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage,"
                    + "APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,"
                    + "APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,"
                    + "APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,"
                    + "APOS_BillPrint.Remark,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                    + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.TCode,APOS_Customer.TName,APOS_Customer.Remark as CustRemark,APOS_Customer.MemJoinDate,APOS_Customer.MemValidity,"
                    + "APOS_Customer.Category,APOS_Customer.Programme,APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.BTCode,APOS_BillPrint.BTName,APOS_BillPrint.BCategory,APOS_BillPrint.BProgramme,APOS_BillPrint.BMemJoinDate,APOS_BillPrint.BMemValidity,APOS_BillPrint.BRemark,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_PurchaseMaster.Pair,APOS_PurchaseMaster.Carton,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType " +
                    "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm " +
                    "INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm " +
                    "INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                    "and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@date,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Firm=@firm " +
                    "and APOS_BillPrint.Session=@session order by LEFT(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No),LEN(APOS_Billing.S_No)))", con);
                    AddBillParameters(da, billno, date, pcode, firm, session);
                    dt = new DataTable();
                    DataSet dsc = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsc);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load(psno + btype + ".rpt");
                    // Here the main source is set before the subreport, the reverse of the other
                    // subreport branches. Both receive the same bill rows.
                    rpt.SetDataSource(dt);
                    rpt.Subreports[0].SetDataSource(dsc.Tables[0]);
                    // Same parameter set as the other Header layouts, with the firm under Header.
                    rpt.SetParameterValue("Header", firm);
                    rpt.SetParameterValue("CSNAME", comsname);
                    rpt.SetParameterValue("SNO", sno);
                    rpt.SetParameterValue("BILLCOPY", "ORIGINAL");
                    if (rptfmt == "Excel")
                    {
                        rpt.ExportToDisk(ExportFormatType.Excel, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".xls");
                    }
                    else
                    {
                        // PDF export named like every other branch, so one filenames expression
                        // serves all of them.
                        rpt.ExportToDisk(ExportFormatType.PortableDocFormat, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".pdf");
                    }
                    rpt.Close();
                    rpt.Dispose();
                }
                else
                {
                    // Default query for every other code, including an empty btype. A null btype
                    // fails every comparison above and also lands here, and it then concatenates
                    // as empty, so the layout path becomes ".rpt" in the settings folder.
                    da = new SqlDataAdapter("SELECT APOS_Billing.S_No,APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal,"
                    + " APOS_Billing.Item_Description, APOS_Billing.SerialNo, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                    + "APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage,"
                    + "APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.SUOM,APOS_Billing.MUOM,APOS_Billing.UC,APOS_Billing.UnitType,"
                    + "APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,"
                    + "APOS_BillPrint.Sale_Person,APOS_BillPrint.Cashier,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,"
                    + "APOS_BillPrint.Insurance,APOS_BillPrint.CNBNo,APOS_BillPrint.CNAmt,APOS_BillPrint.RBillNo,APOS_BillPrint.Remark,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                    + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_Customer.Point as RPoint,"
                    + "APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.Point_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,"
                    + "APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Offer,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,"
                    + "APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCAMT,APOS_BillPrint.OLDPOINT,APOS_BillPrint.PaymentDue,APOS_BillPrint.PaymentDueDate,APOS_BillPrint.CBillType,APOS_BillPrint.Advance_Amt,APOS_BillPrint.Balance_Amt,APOS_BillPrint.OrderNo,APOS_BillPrint.OrderType,APOS_BillPrint.CDBalance,APOS_BillPrint.CDType " +
                    "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm " +
                    "INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm " +
                    "INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                    "and APOS_Billing.Firm=APOS_Item_Master.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@date,103) and APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Firm=@firm " +
                     "and APOS_BillPrint.Session=@session order by LEFT(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.S_No,PATINDEX('%[0-9]%',APOS_Billing.S_No),LEN(APOS_Billing.S_No)))", con);
                    AddBillParameters(da, billno, date, pcode, firm, session);
                    dt = new DataTable();
                    // A single table with no subreport. A layout reached through this branch that
                    // contains subreports gets no data bound to them from this code.
                    da.Fill(dt);
                    ReportDocument rpt = new ReportDocument();
                    rpt.Load(psno + btype + ".rpt");
                    rpt.SetDataSource(dt);
                    // The default layouts take the firm under Header, along with the serial text
                    // and the copy mark.
                    rpt.SetParameterValue("Header", firm);
                    rpt.SetParameterValue("CSNAME", comsname);
                    rpt.SetParameterValue("SNO", sno);
                    rpt.SetParameterValue("BILLCOPY", "ORIGINAL");
                    if (rptfmt == "Excel")
                    {
                        rpt.ExportToDisk(ExportFormatType.Excel, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".xls");
                    }
                    else
                    {
                        rpt.ExportToDisk(ExportFormatType.PortableDocFormat, path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".pdf");
                    }
                    rpt.Close();
                    rpt.Dispose();
                }

                // Rebuilds the exported path with the same expression the branch used. A change to
                // the export name in any branch must be made here as well. Otherwise the
                // attachment path points at a file that does not exist, and the Attachment
                // constructor throws.
                if (rptfmt == "Excel")
                {
                    filenames = path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".xls";
                }
                else
                {
                    filenames = path + billno.Replace("/", " ") + "-" + Convert.ToDateTime(date, CultureInfo.GetCultureInfo("en-GB")).ToString("dd MMMM yyyy").ToString() + ".pdf";
                }
                // The probe is a live HTTP request made after the export. A slow or blocked
                // network delays the call before mailing starts, and a false result skips the
                // whole mail block.
                if (CheckInternetConnection() == true)
                {
                    // eid is both the sender address and the SMTP login, and seid is the single
                    // recipient. The two-string constructor parses both addresses and throws on an
                    // empty or malformed one, before any connection is made.
                    mailMessage = new MailMessage(eid, seid);
                    mailMessage.Subject = Subject;
                    mailMessage.Body = "PLEASE FIND AN ATTACHMENT";
                    // The body is marked as HTML although it is plain text, so mail clients render
                    // it as one line of HTML.
                    mailMessage.IsBodyHtml = true;
                    // The client connects to a fixed public SMTP host on port 587 with the
                    // sender's own address and password. UseDefaultCredentials is turned off so
                    // that only these credentials are presented.
                    SmtpClient smtpClient = new SmtpClient
                    {
                        Host = "smtp.gmail.com",
                        Port = 587,
                        UseDefaultCredentials = false,
                        Credentials = new NetworkCredential(eid, epwd)
                    };
                    Attachment attachment;
                    // The constructor opens the exported file by path and infers its content type
                    // from the extension. This is where a mismatch between the export name and
                    // filenames would show up.
                    attachment = new Attachment(filenames);
                    if (attachment != null)
                    {
                        mailMessage.Attachments.Add(attachment);
                    }
                    // EnableSsl must be set before Send. On port 587 it makes the client upgrade
                    // the plain connection with STARTTLS before logging in.
                    smtpClient.EnableSsl = true;
                    // Send failures, such as a rejected login or a timeout, leave through this try
                    // and reach the outer catch. The finally still runs first.
                    try
                    {
                        smtpClient.Send(mailMessage);
                    }
                    finally
                    {
                        // Disposing the message also disposes its attachments and the file stream
                        // each one holds. The exported file is released whether or not sending
                        // succeeded.
                        mailMessage.Dispose();
                        smtpClient.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {

                ex.ToString();
                // Closes the shared connection after any failure and passes the error on to the
                // caller, which shows it.
                con.Close();
                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }

            // Reached after every export that did not throw, whether or not a mail was sent.
            return "MAIL SEND";
        }

        private static void AddBillParameters(SqlDataAdapter adapter, string billno, string date, string pcode, string firm, string session)
        {
            // A null bill number becomes '' here, which matches only bills stored with an empty
            // number.
            adapter.SelectCommand.Parameters.AddWithValue("@billno", billno ?? string.Empty);
            adapter.SelectCommand.Parameters.AddWithValue("@date", date ?? string.Empty);
            adapter.SelectCommand.Parameters.AddWithValue("@pcode", pcode ?? string.Empty);
            adapter.SelectCommand.Parameters.AddWithValue("@firm", firm ?? string.Empty);
            adapter.SelectCommand.Parameters.AddWithValue("@session", session ?? string.Empty);
        }

        /// <summary>
        /// Reports connectivity by opening a read stream to a public web page. Success means the
        /// request got a response, not that the SMTP host is reachable, and any failure reads as
        /// offline.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                // Both the client and the response stream are disposed by the using blocks, and
                // the page body is never read.
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                {
                    // Returning inside the using blocks still disposes the stream and the client
                    // before the value reaches the caller.
                    return true;
                }
            }
            catch
            {
                // Every exception maps to false: a DNS failure, a proxy that refuses the request,
                // a timeout, or a network that blocks this one site while allowing mail. In each
                // of these cases SendMail skips sending.
                return false;

            }

        }

    }
}
