/*
 * Builds GST return exports for the selected firm, session, POS code and date range when the
 * generate button is clicked. Most sections follow the same path. A SQL query fills a DataTable
 * through the shared con connection. The table feeds a Crystal report loaded from disk, which is
 * exported as CSV into path. A header row is then put above the exported lines, and several
 * sections hand the result to cleaning helpers of the same class. The document-issue section
 * instead reads bill numbers directly and writes a JSON summary. The text of cmbRPTTYPE picks one
 * section, and "ALL" runs them all in sequence, each overwriting form fields such as da, dt,
 * header and getpath as it goes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ExcelDataReader;
using System.Text;
using System.Text.RegularExpressions;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Download;
using Google.Apis.Http;
using Google.Apis.Services;
using Google.Apis.Upload;
using Google.Apis.Util.Store;
using Newtonsoft.Json.Linq;
using ZXing;
using System.Windows.Forms.DataVisualization.Charting;
using ZXing.Common;
using ZXing.Rendering;
using System.Management;
using System.Net.NetworkInformation;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;


namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {

        /// <summary>
        /// Runs only when the from and to dates fall in one calendar month; otherwise it shows a
        /// message and puts focus back on the from-date picker. Failures from SQL, report loading,
        /// file access or date and number parsing end in a message box rather than propagating. The
        /// finally block closes con on every path, including the early return when no invoices are
        /// found.
        /// </summary>
        private void btnGENERATEJSON_Click(object sender, EventArgs e)
        {
            try
            {

                // Both pickers are reduced to the first day of their month, so only year and month
                // take part in the test. For example, the 5th to the 28th of one month both become
                // day 1 of that month and the export runs. The 28th of one month to the 5th of the
                // next give different values, so the else branch shows the message instead.
                if (new DateTime(dateFROM.Value.Year, dateFROM.Value.Month, 1) == new DateTime(dateTO.Value.Year, dateTO.Value.Month, 1))
                {


                    // Looks up the firm's TIN by company name. The value later becomes the gstin
                    // field of the JSON, the GSTIN report parameter of several layouts, and the
                    // first part of the DOC ISSUE file name.
                    string sqlTIN = "select TIN_No from AUTO_Firm where Company_Name=@Firm";
                    da = new SqlDataAdapter(sqlTIN, con);
                    // The firm name goes in as a parameter, so its text is matched as a value and
                    // never spliced into the SQL string.
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    // Fills a table named AUTO_Firm inside a fresh DataSet; the next line reads it
                    // back by that same name, so the two names must stay equal.
                    da.Fill(ds, ("AUTO_Firm"));
                    // When no firm row matches, TIN keeps whatever value the field already held,
                    // and every later use takes that value. With several matching rows only the
                    // first one is read.
                    if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                    {
                        TIN = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                    }
                    finperiod = DateTime.Parse(dateTO.Text).ToString("MM") + DateTime.Parse(dateTO.Text).Year.ToString();
                    // Trimmed so stray spaces in the combo text do not stop it matching
                    // APOS_BillPrint.POS_Code in the queries below.
                    poscode = cmbPOS.Text.Trim();
                    // Compared below with exact, case-sensitive strings. A value that matches none
                    // of the if tests runs no section and shows no message; the finally block
                    // still closes con.
                    type = cmbRPTTYPE.Text.Trim();
                    // The dates are kept as the pickers' display text. Queries that wrap them in
                    // Convert(DateTime,...,103) need that text in day/month/year order. Queries
                    // that call Convert.ToDateTime parse it with the current culture instead, so
                    // the picker format must suit both.
                    frmdt = dateFROM.Text;
                    todt = dateTO.Text;
                    // ALL runs B2B, B2CL, B2CS, HSN, HSN-B2B, HSN-B2C, HSN-(B2B & B2C), CDNR,
                    // MCSV/ICSV and DOC ISSUE in that order. An exception in any step skips the
                    // rest, while files from earlier steps stay on disk. The if tests below are
                    // not chained with else, but type holds a single value, so at most one branch
                    // runs.
                    if (type == "ALL")
                    {
                        //*****GSTR1 B2B REPORT JSON BASED...

                        header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
                        // Returns one row per bill line, joined to its bill header on bill number,
                        // POS code, session and firm, and to its customer. Rows are limited to the
                        // chosen firm, session and POS code and to bills dated in the range. Lines
                        // with ITYPE 'N' are left out, as are bills with status Cancelled, Refund
                        // or Finished and any whose Sett_Type is not Bill. The Cust_TINNO<>'' test
                        // keeps only customers whose TIN is filled in; a NULL TIN fails the test
                        // as well.
                        string sql2 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, "
                                + "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                                + "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,"
                                + "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,"
                                + "APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,"
                                + "APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                                + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,"
                                + "APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = "
                                + "APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and "
                                + "APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and " +
                                "APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)" +
                                " and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''";

                        // Reassigns the shared da field. Each section builds a fresh adapter, so
                        // parameters added for an earlier query never carry over to the next one.
                        da = new SqlDataAdapter(sql2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        // @FromDate and @ToDate go in as strings and are turned into dates inside
                        // SQL by Convert with style 103, which reads day/month/year text. Text in
                        // another order either fails to convert or is read as a different day.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);

                        // A new DataTable per section keeps rows from different queries apart.
                        // Fill opens con itself when it is closed and closes it again afterwards.
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument crystalReport1 = new ReportDocument();
                        // The layout is loaded from a fixed folder on drive C. If the file is
                        // missing, an exception is raised, the catch shows it, and the export
                        // stops at this step.
                        crystalReport1.Load(@"C:\ZENTETRA\GSTB2BCSV.rpt");
                        // Binds the query rows to the loaded layout, so the report renders from
                        // exactly the rows fetched above.
                        crystalReport1.SetDataSource(dt);
                        // B2B passes only FIRM and HEADER, while the B2CS and HSN layouts also
                        // receive GSTIN from the TIN lookup.
                        crystalReport1.SetParameterValue("FIRM", firm);
                        crystalReport1.SetParameterValue("HEADER", header);
                        // CreateDirectory does nothing when the folder already exists. File names
                        // below are appended directly to path, so path must end with a directory
                        // separator for the files to land inside it.
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts = new CharacterSeparatedValuesFormatOptions();
                        // The settings below are made on the report's own ExportOptions object,
                        // which Export reads. The ExportOptions instance created on the line above
                        // is replaced here before any of its values are used.
                        CrExportOptions = crystalReport1.ExportOptions;
                        {
                            CrExportOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions.ExportFormatOptions = opts;
                            CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                            // The file name is fixed, so every B2B run, in ALL or alone, writes to
                            // the same B2B.csv under path.
                            DiskOpts.DiskFileName = getpath + "B2B.csv";
                            CrExportOptions.ExportDestinationOptions = DiskOpts;
                            // Export writes the file before returning, which is what lets the next
                            // lines read it straight back.
                            crystalReport1.Export();
                        }
                        var path1 = new FileInfo(getpath + "B2B.csv");
                        // Each line is split on commas into a list of fields. Since the lines are
                        // joined with commas again before writing, every data line goes back
                        // unchanged, and the only real change is the added header row. For
                        // example, a line with 3 fields becomes a 3-item list and returns as the
                        // same text.
                        var result = File.ReadAllLines(path1.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // Inserting at index 0 puts these 16 column names above the exported rows.
                        // The names are written in this order whatever columns the layout
                        // produced.
                        result.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Receiver Name", "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Reverse Charge", "Applicable % of Tax Rate", "Invoice Type", "E-Commerce GSTIN", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess" });
                            // WriteAllLines replaces the whole file with the header line followed
                            // by the original lines.
                            File.WriteAllLines(path1.FullName, result.Select(x => string.Join(",", x)));
                        // Called only after B2B.csv has been rewritten with its header row, so
                        // that file is already in its headed form when the helper runs.
                        GENERATEB2BTOCLEANEDB2B();


                        //*****GSTR1 B2C LARGE REPORT JSON BASED...

                        header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;
                        // Selects the same columns as the B2B query except Cust_GRT and RCM. The
                        // WHERE clause swaps the non-empty TIN test for an IsNumeric test on
                        // Amount and a NOT form of the TIN test. The firm, session, POS, date,
                        // ITYPE, status and Sett_Type limits are the same.
                        string sql = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, "
                                + "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                                + "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,"
                                + "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,"
                                + "APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,"
                                + "APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                                + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,"
                                + "APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = "
                                + "APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and "
                                + "APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and " +
                                "APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)" +
                                " and IsNumeric(APOS_BillPrint.Amount)>250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";

                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument crystalReport2 = new ReportDocument();
                        // Loads the B2CL layout, which, like B2B, gets FIRM and HEADER but no
                        // GSTIN parameter.
                        crystalReport2.Load(@"C:\ZENTETRA\GSTB2CLCSV.rpt");
                        crystalReport2.SetDataSource(dt);
                        crystalReport2.SetParameterValue("FIRM", firm);
                        crystalReport2.SetParameterValue("HEADER", header);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts2 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions2 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts2 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions2 = crystalReport2.ExportOptions;
                        {
                            CrExportOptions2.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions2.ExportFormatOptions = opts2;
                            CrExportOptions2.ExportDestinationType = ExportDestinationType.DiskFile;
                            DiskOpts2.DiskFileName = getpath + "B2CL.csv";
                            CrExportOptions2.ExportDestinationOptions = DiskOpts2;
                            crystalReport2.Export();
                        }
                        var path2 = new FileInfo(getpath + "B2CL.csv");
                        var result2 = File.ReadAllLines(path2.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // Twelve column names are put above the rows. No cleaning helper is called
                        // for B2CL, so within this method the headed CSV is its last form.
                        result2.Insert(0, new List<string>() { "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E-Commerce GSTIN" });
                        File.WriteAllLines(path2.FullName, result2.Select(x => string.Join(",", x)));


                        //*****GSTR1 B2C SMALL REPORT JSON BASED...

                        header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;
                        // Selects the same columns as the B2CL query. The only difference in the
                        // WHERE clause is that the IsNumeric test on Amount uses < where B2CL uses
                        // >.
                        string sql3 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, "
                                + "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                                + "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,"
                                + "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,"
                                + "APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,"
                                + "APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                                + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,"
                                + "APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = "
                                + "APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and "
                                + "APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and " +
                                "APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)" +
                                " and IsNumeric(APOS_BillPrint.Amount)<250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";

                        da = new SqlDataAdapter(sql3, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument crystalReport3 = new ReportDocument();
                        crystalReport3.Load(@"C:\ZENTETRA\GSTB2CSCSV.rpt");
                        crystalReport3.SetDataSource(dt);
                        crystalReport3.SetParameterValue("FIRM", firm);
                        crystalReport3.SetParameterValue("HEADER", header);
                        // GSTIN comes from the TIN lookup at the top of the method, so this value
                        // follows whatever that lookup left in TIN.
                        crystalReport3.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts3 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions3 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts3 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions3 = crystalReport3.ExportOptions;
                        {
                            CrExportOptions3.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions3.ExportFormatOptions = opts3;
                            CrExportOptions3.ExportDestinationType = ExportDestinationType.DiskFile;
                            // Writes to B2CS.csv under path; any earlier run's B2CS export uses
                            // the same name.
                            DiskOpts3.DiskFileName = getpath + "B2CS.csv";
                            CrExportOptions3.ExportDestinationOptions = DiskOpts3;
                            crystalReport3.Export();
                        }
                        var path3 = new FileInfo(getpath + "B2CS.csv");
                        var result3 = File.ReadAllLines(path3.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // Ten column names starting with Type. Like the other header lists, they
                        // are placed as given, whatever columns the layout actually exported.
                        result3.Insert(0, new List<string>() { "Type", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E-Commerce GSTIN" });
                        File.WriteAllLines(path3.FullName, result3.Select(x => string.Join(",", x)));
                        // Runs once B2CS.csv holds its header row, mirroring the order used for
                        // B2B.
                        GENERATEB2CSTOCLEANEDB2CS();




                        //*****GSTR1 HSN REPORT JSON BASED...

                        header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
                        // Adds APOS_PurchaseMaster so each bill line carries the item's HSN and
                        // UOM, matched on item code, location and firm. Because the join is inner,
                        // a bill line whose item has no matching purchase-master row is dropped
                        // from the HSN output. The customer join is kept, but no customer
                        // condition applies, so bills for every customer count.
                        string sql7 = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, " +
                            "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM," +
                            "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4," +
                            "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt," +
                            "APOS_BillPrint.Discount,APOS_BillPrint.Amount FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code " +
                            " and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm" +
                            " INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and " +
                            "APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code" +
                            " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and " +
                            "APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)" +
                            " and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill'";

                        da = new SqlDataAdapter(sql7, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalReport7 = new ReportDocument();
                        if (hsnfrmt == "1")
                        {
                            crystalReport7.Load(@"C:\ZENTETRA\GSTHSNCSV.rpt");
                        }
                        else
                        {
                            crystalReport7.Load(@"C:\ZENTETRA\GSTHSNCSV1.rpt");
                        }
                        crystalReport7.SetDataSource(dt);
                        crystalReport7.SetParameterValue("FIRM", firm);
                        crystalReport7.SetParameterValue("HEADER", header);
                        // Sets GSTIN from TIN, as the B2CS layout does.
                        crystalReport7.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts7 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions7 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts7 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions7 = crystalReport7.ExportOptions;
                        {
                            CrExportOptions7.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions7.ExportFormatOptions = opts7;
                            CrExportOptions7.ExportDestinationType = ExportDestinationType.DiskFile;
                            // Writes to HSN.csv under path.
                            DiskOpts7.DiskFileName = getpath + "HSN.csv";
                            CrExportOptions7.ExportDestinationOptions = DiskOpts7;
                            crystalReport7.Export();
                        }
                        var path7 = new FileInfo(getpath + "HSN.csv");
                        var result7 = File.ReadAllLines(path7.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1")
                        {
                            // Eleven names, including Description and UQC, are used when hsnfrmt
                            // is "1".
                            result7.Insert(0, new List<string>() { "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        else
                        {
                            // Nine names, without Description and UQC, are used for every other
                            // hsnfrmt value.
                            result7.Insert(0, new List<string>() { "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        File.WriteAllLines(path7.FullName, result7.Select(x => string.Join(",", x)));
                        // Called after HSN.csv has its header. The typed HSN sections use
                        // GENERATEHSNTYPETOCLEANEDHSN instead.
                        GENERATEHSNTOCLEANEDHSN();


                        //*****GSTR1 HSN-B2B REPORT JSON BASED...


                        header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;
                        // Uses the same item and HSN join as the HSN query, adds a literal 'B2B'
                        // BInvoiceType column, and keeps only customers with a non-empty TIN.
                        // Unlike most earlier queries, the date filter compares
                        // APOS_BillPrint.Date directly with @FromDate and @ToDate. That is why
                        // those two values are passed as DateTime objects below rather than as
                        // text.
                        string sql17 = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, " +
                            "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM," +
                            "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4," +
                            "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt," +
                            "APOS_BillPrint.Discount,APOS_BillPrint.Amount,'B2B' as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code " +
                            " and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm" +
                            " INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and " +
                            "APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code" +
                            " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''  and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";

                        da = new SqlDataAdapter(sql17, con);
                        // Convert.ToDateTime parses the picker text with the current culture. Text
                        // that does not parse raises FormatException, which the general catch
                        // reports, stopping this step and any later ones.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalReport17 = new ReportDocument();
                        // The layout name embeds hsnfrmt directly. For example, hsnfrmt "1" loads
                        // GSTHSNB2BCSV1.rpt, and an empty hsnfrmt loads GSTHSNB2BCSV.rpt, which is
                        // the reverse of the naming used for the plain HSN layouts.
                        crystalReport17.Load(@"C:\ZENTETRA\GSTHSNB2BCSV" + hsnfrmt + ".rpt");
                        crystalReport17.SetDataSource(dt);
                        crystalReport17.SetParameterValue("FIRM", firm);
                        crystalReport17.SetParameterValue("HEADER", header);
                        crystalReport17.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts17 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions17 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts17 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions17 = crystalReport17.ExportOptions;
                        {
                            CrExportOptions17.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions17.ExportFormatOptions = opts17;
                            CrExportOptions17.ExportDestinationType = ExportDestinationType.DiskFile;
                            // Writes to HSNB2B.csv under path.
                            DiskOpts17.DiskFileName = getpath + "HSNB2B.csv";
                            CrExportOptions17.ExportDestinationOptions = DiskOpts17;
                            crystalReport17.Export();
                        }
                        var path17 = new FileInfo(getpath + "HSNB2B.csv");
                        var result17 = File.ReadAllLines(path17.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // Same hsnfrmt test as the plain HSN section, giving 12 names with
                        // Description and UQC for "1", or 10 names otherwise, each list starting
                        // with Type.
                        if (hsnfrmt == "1")
                        {
                            result17.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        else
                        {
                            result17.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        File.WriteAllLines(path17.FullName, result17.Select(x => string.Join(",", x)));
                        // Passes "B2B" to the shared typed cleaning helper. The HSN-B2C and
                        // combined sections call the same helper with "B2C" and "ALLTYPE".
                        GENERATEHSNTYPETOCLEANEDHSN("B2B");


                        header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;
                        // Same as the HSN-B2B query, but the literal column is 'B2C' and the NOT
                        // form of the TIN test replaces the non-empty TIN test.
                        string sql16 = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, " +
                            "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM," +
                            "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4," +
                            "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt," +
                            "APOS_BillPrint.Discount,APOS_BillPrint.Amount,'B2C' as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code " +
                            " and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm" +
                            " INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and " +
                            "APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code" +
                            " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>'' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";

                        da = new SqlDataAdapter(sql16, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalReport16 = new ReportDocument();
                        // Layout name is GSTHSNB2CCSV followed by hsnfrmt, built the same way as
                        // the HSN-B2B name.
                        crystalReport16.Load(@"C:\ZENTETRA\GSTHSNB2CCSV" + hsnfrmt + ".rpt");
                        crystalReport16.SetDataSource(dt);
                        crystalReport16.SetParameterValue("FIRM", firm);
                        crystalReport16.SetParameterValue("HEADER", header);
                        crystalReport16.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts16 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions16 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts16 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions16 = crystalReport16.ExportOptions;
                        {
                            CrExportOptions16.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions16.ExportFormatOptions = opts16;
                            CrExportOptions16.ExportDestinationType = ExportDestinationType.DiskFile;
                            // Writes to HSNB2C.csv under path.
                            DiskOpts16.DiskFileName = getpath + "HSNB2C.csv";
                            CrExportOptions16.ExportDestinationOptions = DiskOpts16;
                            crystalReport16.Export();
                        }
                        var path16 = new FileInfo(getpath + "HSNB2C.csv");
                        var result16 = File.ReadAllLines(path16.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1")
                        {
                            result16.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        else
                        {
                            result16.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        File.WriteAllLines(path16.FullName, result16.Select(x => string.Join(",", x)));
                        // Same helper as the HSN-B2B step, selected here with "B2C".
                        GENERATEHSNTYPETOCLEANEDHSN("B2C");


                        header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;
                        // Takes every bill regardless of customer TIN and labels each row in
                        // BInvoiceType through a CASE. A non-empty TIN gives 'B2B'; otherwise the
                        // IsNumeric test on Amount chooses between 'B2CL' and 'B2CS'.
                        string sql15 = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, " +
                            "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM," +
                            "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4," +
                            "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt," +
                            "APOS_BillPrint.Discount,APOS_BillPrint.Amount,CASE WHEN APOS_Customer.Cust_TINNO<>'' THEN 'B2B' WHEN IsNumeric(APOS_BillPrint.Amount)>250000 THEN 'B2CL' ELSE 'B2CS' END as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code " +
                            " and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm" +
                            " INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and " +
                            "APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code" +
                            " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill'  and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";

                        da = new SqlDataAdapter(sql15, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalReport15 = new ReportDocument();
                        // Layout name is GSTHSNALLCSV followed by hsnfrmt.
                        crystalReport15.Load(@"C:\ZENTETRA\GSTHSNALLCSV" + hsnfrmt + ".rpt");
                        crystalReport15.SetDataSource(dt);
                        crystalReport15.SetParameterValue("FIRM", firm);
                        crystalReport15.SetParameterValue("HEADER", header);
                        crystalReport15.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts15 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions15 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts15 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions15 = crystalReport15.ExportOptions;
                        {
                            CrExportOptions15.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions15.ExportFormatOptions = opts15;
                            CrExportOptions15.ExportDestinationType = ExportDestinationType.DiskFile;
                            DiskOpts15.DiskFileName = getpath + "HSNALLTYPE.csv";
                            CrExportOptions15.ExportDestinationOptions = DiskOpts15;
                            crystalReport15.Export();
                        }
                        var path15 = new FileInfo(getpath + "HSNALLTYPE.csv");
                        var result15 = File.ReadAllLines(path15.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1")
                        {
                            result15.Insert(0, new List<string>() { "Type", "HSN Code","Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        else
                        {
                            result15.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        File.WriteAllLines(path15.FullName, result15.Select(x => string.Join(",", x)));
                        // Closes the HSN group in the ALL run; the CDNR export starts on the next
                        // step.
                        GENERATEHSNTYPETOCLEANEDHSN("ALLTYPE");



                        //*****GSTR1 CDNR REPORT JSON BASED...

                        header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
                        // Reads credit-note lines from APOS_Credit with their header in
                        // APOS_CreditPrint, item HSN and UOM, and customer details, including the
                        // original invoice number, date and amount. Besides the purchase master
                        // and customer, the inner joins require an APOS_SaleInfo row matching POS
                        // code and firm and an APOS_Item_Master row matching item and POS code.
                        // Status limits exclude Cancelled, Refund and Finished, and there is no
                        // Sett_Type test here.
                        string sql12 = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, " +
                                "APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, " +
                                "APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage,"+
                                "APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, "+
                                "APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,"+
                                "APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, "+
                                "APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value,"+
                                 "APOS_CreditPrint.Cust_Code, APOS_Customer.Title,"+
                                "APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality,"+
                                "APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType, APOS_Customer.Cust_Country,"+
                                "APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN "+
                                "APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  " +
            
                                " and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm " +
                                "INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = " +
                                "APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and "
                                +"APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm "+
                                "Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code "+
                                "Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code " +
                                " where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and " +
                                "APOS_CreditPrint.POS_Code=@POS_Code and APOS_CreditPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)" +
                                " and APOS_CreditPrint.Bill_Status!='Cancelled' and APOS_CreditPrint.Bill_Status!='Refund'"+ " and APOS_CreditPrint.Bill_Status!='Finished'";

                        da = new SqlDataAdapter(sql12, con);
                        // Parameters are bound to the credit tables' firm, session and POS code,
                        // using the same form values as the sale queries.
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalReport12 = new ReportDocument();
                        // The CDNR layout gets FIRM and HEADER but no GSTIN parameter.
                        crystalReport12.Load(@"C:\ZENTETRA\GSTR1CDNRCSV.rpt");
                        crystalReport12.SetDataSource(dt);
                        crystalReport12.SetParameterValue("FIRM", firm);
                        crystalReport12.SetParameterValue("HEADER", header);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts12 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions12 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts12 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions12 = crystalReport12.ExportOptions;
                        {
                            CrExportOptions12.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions12.ExportFormatOptions = opts12;
                            CrExportOptions12.ExportDestinationType = ExportDestinationType.DiskFile;
                            // Writes to CDNR.csv under path.
                            DiskOpts12.DiskFileName = getpath + "CDNR.csv";
                            CrExportOptions12.ExportDestinationOptions = DiskOpts12;
                            crystalReport12.Export();
                        }
                        var path12 = new FileInfo(getpath + "CDNR.csv");
                        var result12 = File.ReadAllLines(path12.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // Sixteen column names ending with Pre GST. As with B2CL, no cleaning
                        // helper follows this file.
                        result12.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Invoice/Advance Receipt No", "Invoice/Advance Receipt Date", "Note/Refund Voucher No", "Note/Refund Voucher Date", "Document Type", "Reason for Issuing Document", "Place of Supply", "Note/Refund Vocuher Value", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess","Pre GST" });
                        File.WriteAllLines(path12.FullName, result12.Select(x => string.Join(",", x)));



                        //*****GSTR1 MCSV/ICSV REPORT...

                        Directory.CreateDirectory(path + "Log\\");
                        // Runs after the Log subfolder of path has been created on the line above,
                        // so that folder already exists when the helper starts.
                        MCSVICSV(); 



                        //*****GSTR1 DOC ISSUE JSON EXPORT...
                        Directory.CreateDirectory(path);
                        // getpath is set again to path before it is used to build the JSON file
                        // name.
                        getpath = path;

                        // The file name is TIN, GSTR1, DOCISSUE and finperiod joined by
                        // underscores, plus .json. For example, a TIN T and period MMYYYY give
                        // T_GSTR1_DOCISSUE_MMYYYY.json under path.
                        string filePath = getpath + TIN + '_' + "GSTR1"+ '_' +"DOCISSUE" + '_'  + finperiod + ".json";

                        // net_issue counts Paid and Pending bills, and cancel counts Cancelled
                        // bills; both are filled in by the read loop below.
                        int net_issue = 0;
                        int cancel = 0;

                        // Keys are the numeric part of each bill number, and values are the bill
                        // number text first seen for that key. The smallest and largest keys later
                        // give the from and to ends of the range.
                        Dictionary<int, string> billNumbers = new Dictionary<int, string>();
                        string prefix = null; // prefix of the first bill number

                        // Uses its own connection built from the connection string of dlac.SqlCon,
                        // rather than con. The using blocks close and dispose the connection,
                        // command and reader even when an exception leaves the loop.
                        using (SqlConnection connection = new SqlConnection(dlac.SqlCon.ConnectionString))
                        {
                            connection.Open();
                            // Reads every bill of the period for the POS code, session and firm,
                            // with no status or Sett_Type filter. Rows are ordered first by the
                            // text before the first digit, then by the digits from that point
                            // converted to INT, so INV2 sorts before INV10.
                            using (SqlCommand command = new SqlCommand(
                                "SELECT Bill_No, Bill_Status FROM APOS_BillPrint where Date between @FromDate and @ToDate and POS_Code=@POS_Code and Session=@Session and Firm=@Firm " +
                                "order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))", connection))
                            {
                                // The dates come straight from the picker text through
                                // Convert.ToDateTime, not from frmdt and todt, and are compared
                                // with Date directly in SQL.
                                command.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dateFROM.Text));
                                command.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTO.Text));
                                command.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                command.Parameters.AddWithValue("@Session", session);
                                command.Parameters.AddWithValue("@Firm", firm);
                                using (SqlDataReader reader = command.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        // GetString raises an exception when the column is NULL.
                                        // The general catch then shows the message and no JSON is
                                        // written.
                                        string billNo = reader.GetString(0);
                                        string status = reader.GetString(1);
                                        // Takes the first run of digits in the bill number. For
                                        // example, "INV0012" matches "0012", and int.Parse gives
                                        // 12. A run too long for int raises OverflowException,
                                        // which the general catch reports. Bills with no digit at
                                        // all are skipped entirely and count toward neither
                                        // counter.
                                        Match match = Regex.Match(billNo, @"(\d+)");
                                        if (match.Success)
                                        {
                                            int number = int.Parse(match.Value);

                                            // Two bill numbers with the same numeric value, such
                                            // as A12 and B12, share key 12, and only the first one
                                            // read is kept. Both are still counted by the status
                                            // test below.
                                            if (!billNumbers.ContainsKey(number))
                                            {
                                                billNumbers[number] = billNo; // keep the first bill no for this number
                                            }

                                            // The prefix is taken only from the first bill that
                                            // has digits. Replace removes every occurrence of the
                                            // digit string, so "INV0012" gives "INV".
                                            if (prefix == null)
                                            {
                                                prefix = billNo.Replace(match.Value, ""); // extract prefix
                                            }

                                            // Paid and Pending count as issued, and Cancelled
                                            // counts as cancelled, all compared case-sensitively.
                                            // Any other status, such as Refund or Finished, is
                                            // read but adds to neither counter.
                                            if (status == "Paid" || status == "Pending")
                                            {
                                                net_issue++;
                                            }
                                            else if (status == "Cancelled")
                                            {
                                                cancel++;
                                            }
                                        }
                                    }
                                }

                            }
                        }



                        // Reached with an empty dictionary when no bills exist in the range or
                        // none has digits; the method then shows a message and returns. In the ALL
                        // run the CSV files above are already written, and the success message at
                        // the end is not shown. The finally block still closes con.
                        if (billNumbers.Count == 0)
                        {
                            MessageBox.Show("No invoices found.");
                            return;
                        }

                        // The range ends are the smallest and largest numeric parts, not the first
                        // and last rows read. For example, with INV1, INV2 and INV3 the range is 1
                        // to 3.
                        int docNumFrom = billNumbers.Keys.Min();  // Min bill number
                        int docNumTo = billNumbers.Keys.Max();    // Max bill number

                        // For example, with INV1 Paid, INV2 Cancelled and INV3 Pending, net_issue
                        // is 2, cancel is 1 and totnum is 3. A Refund bill in the same range would
                        // change none of these.
                        int totnum = net_issue + cancel;

                        // Bill numbers as stored, or prefix + number
                        string fromBillNo = billNumbers.ContainsKey(docNumFrom) ? billNumbers[docNumFrom] : prefix + docNumFrom;
                        // Each end is turned back into the bill number text stored for that key,
                        // so a number such as 0012 keeps its leading zeros and its own prefix in
                        // the JSON.
                        string toBillNo = billNumbers.ContainsKey(docNumTo) ? billNumbers[docNumTo] : prefix + docNumTo;

                        // Construct JSON
                        JObject jsonData = new JObject
                        {
                            ["gstin"] = TIN,
                            ["fp"] = finperiod,

                            ["doc_issue"] = new JObject
                            {
                                ["doc_det"] = new JArray()
                                {                                                      
                                    new JObject
                                    {
                                        // The JSON always holds a single doc_det entry with
                                        // doc_num 1. That entry has a single docs item with num 1,
                                        // covering the whole from-to range in one block.
                                        ["doc_num"] = 1,
                                           ["docs"] = new JArray()
                                        {
                                            new JObject
                                            {
                                               // cancel, net_issue and totnum come from the read
                                               // loop. gstin and fp at the top of the object come
                                               // from TIN and finperiod.
                                               ["cancel"] = cancel,
                                               ["from"] =fromBillNo,
                                               ["net_issue"] = net_issue,
                                               ["num"] = 1,
                                               ["to"] = toBillNo,
                                               ["totnum"] =  totnum
                                            }
                                    }
                                }
                            }

                            }
                        };

                        // Save JSON file
                        File.WriteAllText(filePath, jsonData.ToString(Newtonsoft.Json.Formatting.Indented));
                        // Shown only when every ALL step has finished. WriteAllText on the line
                        // above replaces any earlier JSON file of the same name.
                        MessageBox.Show("GSTR1 EXPORTED SUCCESSFULLY");
                    }
                    // Single-report branch. It uses the same query, layout, CSV name, header and
                    // cleaning call as the B2B step of the ALL run, followed by its own success
                    // message.
                    if (type == "B2B")
                    {
                        //*****GSTR1 B2B REPORT JSON BASED...

                        header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
                        // Same text as the B2B query in the ALL branch, so a change to one should
                        // be made in both to keep the two exports alike.
                        string sql2 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, "
                                + "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                                + "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,"
                                + "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,"
                                + "APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,"
                                + "APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                                + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,"
                                + "APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = "
                                + "APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and "
                                + "APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and " +
                                "APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)" +
                                " and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''";

                        da = new SqlDataAdapter(sql2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        // The dates go in as display text and are converted inside SQL with style
                        // 103, as in the ALL run.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument crystalReport1 = new ReportDocument();
                        // Loads the same B2B layout file as the ALL run.
                        crystalReport1.Load(@"C:\ZENTETRA\GSTB2BCSV.rpt");
                        crystalReport1.SetDataSource(dt);
                        crystalReport1.SetParameterValue("FIRM", firm);
                        crystalReport1.SetParameterValue("HEADER", header);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions = crystalReport1.ExportOptions;
                        {
                            CrExportOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions.ExportFormatOptions = opts;
                            CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                            // Writes to the same B2B.csv file as the ALL run, so running either
                            // one replaces the other's output.
                            DiskOpts.DiskFileName = getpath + "B2B.csv";
                            CrExportOptions.ExportDestinationOptions = DiskOpts;
                            crystalReport1.Export();
                        }
                        var path1 = new FileInfo(getpath + "B2B.csv");
                        var result = File.ReadAllLines(path1.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // The same 16 column names as the ALL run are placed at the top.
                        result.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Receiver Name", "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Reverse Charge", "Applicable % of Tax Rate", "Invoice Type", "E-Commerce GSTIN", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess" });
                            File.WriteAllLines(path1.FullName, result.Select(x => string.Join(",", x)));
                        // The cleaning helper runs before the success message, so the message
                        // appears only if the helper finishes without an exception.
                        GENERATEB2BTOCLEANEDB2B();
                        MessageBox.Show("B2B JSON FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // Single-report B2CL branch. It mirrors the B2CL step of the ALL run, with no
                    // cleaning helper.
                    if (type == "B2CL")
                    {
                        //*****GSTR1 B2C LARGE REPORT JSON BASED...

                        header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;
                        // Same B2CL query text as in the ALL branch, including the IsNumeric test
                        // on Amount and the NOT form of the TIN test.
                        string sql = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, "
                                + "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                                + "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,"
                                + "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,"
                                + "APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,"
                                + "APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                                + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,"
                                + "APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = "
                                + "APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and "
                                + "APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and " +
                                "APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)" +
                                " and IsNumeric(APOS_BillPrint.Amount)>250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";

                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument crystalReport2 = new ReportDocument();
                        // Same B2CL layout file, exported below to B2CL.csv.
                        crystalReport2.Load(@"C:\ZENTETRA\GSTB2CLCSV.rpt");
                        crystalReport2.SetDataSource(dt);
                        crystalReport2.SetParameterValue("FIRM", firm);
                        crystalReport2.SetParameterValue("HEADER", header);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts2 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions2 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts2 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions2 = crystalReport2.ExportOptions;
                        {
                            CrExportOptions2.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions2.ExportFormatOptions = opts2;
                            CrExportOptions2.ExportDestinationType = ExportDestinationType.DiskFile;
                            DiskOpts2.DiskFileName = getpath + "B2CL.csv";
                            CrExportOptions2.ExportDestinationOptions = DiskOpts2;
                            crystalReport2.Export();
                        }
                        var path2 = new FileInfo(getpath + "B2CL.csv");
                        var result2 = File.ReadAllLines(path2.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // Twelve column names, identical to the ALL run's B2CL header.
                        result2.Insert(0, new List<string>() { "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E-Commerce GSTIN" });
                        File.WriteAllLines(path2.FullName, result2.Select(x => string.Join(",", x)));
                        // Shown after the headed CSV has been written, since no helper follows
                        // this export.
                        MessageBox.Show("B2CL REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // Single-report B2CS branch. It mirrors the B2CS step of the ALL run,
                    // including the GSTIN parameter and the cleaning call.
                    if (type == "B2CS")
                    {
                        //*****GSTR1 B2C SMALL REPORT JSON BASED...

                        header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;
                        // Same B2CS query text as in the ALL branch, differing from B2CL only in
                        // the direction of the amount comparison.
                        string sql3 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, "
                                + "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,"
                                + "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,"
                                + "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,"
                                + "APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,"
                                + "APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,"
                                + "APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,"
                                + "APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = "
                                + "APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and "
                                + "APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and " +
                                "APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)" +
                                " and IsNumeric(APOS_BillPrint.Amount)<250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";

                        da = new SqlDataAdapter(sql3, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument crystalReport3 = new ReportDocument();
                        crystalReport3.Load(@"C:\ZENTETRA\GSTB2CSCSV.rpt");
                        crystalReport3.SetDataSource(dt);
                        crystalReport3.SetParameterValue("FIRM", firm);
                        crystalReport3.SetParameterValue("HEADER", header);
                        // GSTIN comes from the TIN lookup done at the start of the method.
                        crystalReport3.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts3 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions3 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts3 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions3 = crystalReport3.ExportOptions;
                        {
                            CrExportOptions3.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions3.ExportFormatOptions = opts3;
                            CrExportOptions3.ExportDestinationType = ExportDestinationType.DiskFile;
                            DiskOpts3.DiskFileName = getpath + "B2CS.csv";
                            CrExportOptions3.ExportDestinationOptions = DiskOpts3;
                            crystalReport3.Export();
                        }
                        var path3 = new FileInfo(getpath + "B2CS.csv");
                        var result3 = File.ReadAllLines(path3.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // The same ten column names as in the ALL run, starting with Type.
                        result3.Insert(0, new List<string>() { "Type", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E-Commerce GSTIN" });
                        File.WriteAllLines(path3.FullName, result3.Select(x => string.Join(",", x)));
                        // Cleaning runs on the headed B2CS.csv before the success message is
                        // shown.
                        GENERATEB2CSTOCLEANEDB2CS();
                        MessageBox.Show("B2CS REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // Single-report HSN branch. It uses the same hsnfrmt choice of layout and
                    // header as the HSN step of the ALL run.
                    if (type == "HSN")
                    {
                        //*****GSTR1 HSN REPORT JSON BASED...

                        header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
                        // Same HSN query as in the ALL branch: a purchase-master join for HSN and
                        // UOM, and no customer condition.
                        string sql7 = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, " +
                            "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM," +
                            "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4," +
                            "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt," +
                            "APOS_BillPrint.Discount,APOS_BillPrint.Amount FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code " +
                            " and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm" +
                            " INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and " +
                            "APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code" +
                            " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and " +
                            "APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)" +
                            " and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill'";

                        da = new SqlDataAdapter(sql7, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalReport7 = new ReportDocument();
                        // Here too, "1" loads GSTHSNCSV.rpt and any other hsnfrmt value loads
                        // GSTHSNCSV1.rpt.
                        if (hsnfrmt == "1")
                        {
                            crystalReport7.Load(@"C:\ZENTETRA\GSTHSNCSV.rpt");
                        }
                        else
                        {
                            crystalReport7.Load(@"C:\ZENTETRA\GSTHSNCSV1.rpt");
                        }
                        crystalReport7.SetDataSource(dt);
                        crystalReport7.SetParameterValue("FIRM", firm);
                        crystalReport7.SetParameterValue("HEADER", header);
                        crystalReport7.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts7 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions7 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts7 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions7 = crystalReport7.ExportOptions;
                        {
                            CrExportOptions7.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions7.ExportFormatOptions = opts7;
                            CrExportOptions7.ExportDestinationType = ExportDestinationType.DiskFile;
                            DiskOpts7.DiskFileName = getpath + "HSN.csv";
                            CrExportOptions7.ExportDestinationOptions = DiskOpts7;
                            crystalReport7.Export();
                        }
                        var path7 = new FileInfo(getpath + "HSN.csv");
                        var result7 = File.ReadAllLines(path7.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1")
                        {
                            // Eleven names with Description and UQC, matching the ALL run's list
                            // for hsnfrmt "1".
                            result7.Insert(0, new List<string>() { "HSN Code", "Description","UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        else
                        {
                            result7.Insert(0, new List<string>() { "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        File.WriteAllLines(path7.FullName, result7.Select(x => string.Join(",", x)));
                        // Cleaning runs on the headed HSN.csv before the success message.
                        GENERATEHSNTOCLEANEDHSN();
                        MessageBox.Show("HSN REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // Single-report HSN-B2B branch, built like the matching step of the ALL run.
                    if (type == "HSN-B2B")
                    {
                        //*****GSTR1 HSN-B2B REPORT JSON BASED...


                        header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;
                        // Same HSN-B2B query text as the ALL branch, with the literal 'B2B' type
                        // and the non-empty TIN test.
                        string sql17 = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, " +
                            "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM," +
                            "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4," +
                            "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt," +
                            "APOS_BillPrint.Discount,APOS_BillPrint.Amount,'B2B' as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code " +
                            " and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm" +
                            " INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and " +
                            "APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code" +
                            " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''  and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";

                        da = new SqlDataAdapter(sql17, con);
                        // DateTime values are needed here because this query compares Date
                        // directly with the parameters, without Convert style 103.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalReport17 = new ReportDocument();
                        // The layout name again appends hsnfrmt directly, for example
                        // GSTHSNB2BCSV1.rpt for "1".
                        crystalReport17.Load(@"C:\ZENTETRA\GSTHSNB2BCSV" + hsnfrmt + ".rpt");
                        crystalReport17.SetDataSource(dt);
                        crystalReport17.SetParameterValue("FIRM", firm);
                        crystalReport17.SetParameterValue("HEADER", header);
                        crystalReport17.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts17 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions17 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts17 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions17 = crystalReport17.ExportOptions;
                        {
                            CrExportOptions17.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions17.ExportFormatOptions = opts17;
                            CrExportOptions17.ExportDestinationType = ExportDestinationType.DiskFile;
                            DiskOpts17.DiskFileName = getpath + "HSNB2B.csv";
                            CrExportOptions17.ExportDestinationOptions = DiskOpts17;
                            crystalReport17.Export();
                        }
                        var path17 = new FileInfo(getpath + "HSNB2B.csv");
                        var result17 = File.ReadAllLines(path17.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // Chooses 12 or 10 column names by the same hsnfrmt test, both lists
                        // starting with Type.
                        if (hsnfrmt=="1")
                        {
                            result17.Insert(0, new List<string>() {  "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        else
                        {
                            result17.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }    
                        
                        
                        File.WriteAllLines(path17.FullName, result17.Select(x => string.Join(",", x)));
                        // Uses the typed helper with "B2B", as in the ALL run.
                        GENERATEHSNTYPETOCLEANEDHSN("B2B");
                        MessageBox.Show("HSN-B2B REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // Single-report HSN-B2C branch, built like the matching step of the ALL run.
                    if (type == "HSN-B2C")
                    {
                        header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;
                        // Same HSN-B2C query text as the ALL branch, with the literal 'B2C' type
                        // and the NOT form of the TIN test.
                        string sql16 = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, " +
                            "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM," +
                            "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4," +
                            "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt," +
                            "APOS_BillPrint.Discount,APOS_BillPrint.Amount,'B2C' as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code " +
                            " and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm" +
                            " INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and " +
                            "APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code" +
                            " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>'' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";

                        da = new SqlDataAdapter(sql16, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalReport16 = new ReportDocument();
                        // Layout GSTHSNB2CCSV plus hsnfrmt, exported below to HSNB2C.csv.
                        crystalReport16.Load(@"C:\ZENTETRA\GSTHSNB2CCSV" + hsnfrmt + ".rpt");
                        crystalReport16.SetDataSource(dt);
                        crystalReport16.SetParameterValue("FIRM", firm);
                        crystalReport16.SetParameterValue("HEADER", header);
                        crystalReport16.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts16 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions16 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts16 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions16 = crystalReport16.ExportOptions;
                        {
                            CrExportOptions16.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions16.ExportFormatOptions = opts16;
                            CrExportOptions16.ExportDestinationType = ExportDestinationType.DiskFile;
                            DiskOpts16.DiskFileName = getpath + "HSNB2C.csv";
                            CrExportOptions16.ExportDestinationOptions = DiskOpts16;
                            crystalReport16.Export();
                        }
                        var path16 = new FileInfo(getpath + "HSNB2C.csv");
                        var result16 = File.ReadAllLines(path16.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // Same 12-or-10 header choice as the other typed HSN exports.
                        if (hsnfrmt == "1")
                        {
                            result16.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        else
                        {
                            result16.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        File.WriteAllLines(path16.FullName, result16.Select(x => string.Join(",", x)));
                        // Typed helper called with "B2C" before the success message.
                        GENERATEHSNTYPETOCLEANEDHSN("B2C");
                        MessageBox.Show("HSN-B2C REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // Single-report branch for the combined HSN export with per-row invoice types.
                    // The type string includes the parentheses, ampersand and spaces exactly.
                    if (type == "HSN-(B2B & B2C)")
                    {
                        header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;
                        // Same CASE-labelled query as the ALL branch, with no customer condition
                        // in the WHERE clause.
                        string sql15 = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, " +
                            "APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM," +
                            "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4," +
                            "APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt," +
                            "APOS_BillPrint.Discount,APOS_BillPrint.Amount,CASE WHEN APOS_Customer.Cust_TINNO<>'' THEN 'B2B' WHEN IsNumeric(APOS_BillPrint.Amount)>250000 THEN 'B2CL' ELSE 'B2CS' END as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code " +
                            " and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm" +
                            " INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and " +
                            "APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code" +
                            " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill'  and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";

                        da = new SqlDataAdapter(sql15, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crystalReport15 = new ReportDocument();
                        // Layout GSTHSNALLCSV plus hsnfrmt, exported below to HSNALLTYPE.csv.
                        crystalReport15.Load(@"C:\ZENTETRA\GSTHSNALLCSV" + hsnfrmt + ".rpt");
                        crystalReport15.SetDataSource(dt);
                        crystalReport15.SetParameterValue("FIRM", firm);
                        crystalReport15.SetParameterValue("HEADER", header);
                        crystalReport15.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path);
                        getpath = path;
                        DiskFileDestinationOptions DiskOpts15 = ExportOptions.CreateDiskFileDestinationOptions();
                        ExportOptions CrExportOptions15 = new ExportOptions();
                        CharacterSeparatedValuesFormatOptions opts15 = new CharacterSeparatedValuesFormatOptions();
                        CrExportOptions15 = crystalReport15.ExportOptions;
                        {
                            CrExportOptions15.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CrExportOptions15.ExportFormatOptions = opts15;
                            CrExportOptions15.ExportDestinationType = ExportDestinationType.DiskFile;
                            DiskOpts15.DiskFileName = getpath + "HSNALLTYPE.csv";
                            CrExportOptions15.ExportDestinationOptions = DiskOpts15;
                            crystalReport15.Export();
                        }
                        var path15 = new FileInfo(getpath + "HSNALLTYPE.csv");
                        var result15 = File.ReadAllLines(path15.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // Same 12-or-10 header choice, with Type as the first column to carry the
                        // CASE label.
                        if (hsnfrmt == "1")
                        {
                            result15.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        else
                        {
                            result15.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                        }
                        File.WriteAllLines(path15.FullName, result15.Select(x => string.Join(",", x)));
                        // Typed helper called with "ALLTYPE", matching the file name written
                        // above.
                        GENERATEHSNTYPETOCLEANEDHSN("ALLTYPE");
                        MessageBox.Show("HSN-(B2B & B2C) REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // Single-report CDNR branch. It is the same as the CDNR step of the ALL run,
                    // with its own success message.
                    if (type == "CDNR")
                    {
                       header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
                       // Same credit-note query text as in the ALL branch, including the
                       // APOS_SaleInfo and APOS_Item_Master inner joins.
                       string sql12 = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, " +
                                "APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, " +
                                "APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage," +
                                "APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, " +
                                "APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt," +
                                "APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, " +
                                "APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value," +
                                 "APOS_CreditPrint.Cust_Code, APOS_Customer.Title," +
                                "APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality," +
                                "APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType, APOS_Customer.Cust_Country," +
                                "APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN " +
                                "APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  " +

                                " and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm " +
                                "INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = " +
                                "APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and "
                                + "APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm " +
                                "Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code " +
                                "Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code " +
                                " where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and " +
                                "APOS_CreditPrint.POS_Code=@POS_Code and APOS_CreditPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)" +
                                " and APOS_CreditPrint.Bill_Status!='Cancelled' and APOS_CreditPrint.Bill_Status!='Refund'" + " and APOS_CreditPrint.Bill_Status!='Finished'";

                       da = new SqlDataAdapter(sql12, con);
                       da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                       da.SelectCommand.Parameters.AddWithValue("@Session", session);
                       da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                       da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                       da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);

                       dt = new DataTable();
                       da.Fill(dt);
                       ReportDocument crystalReport12 = new ReportDocument();
                       // Same CDNR layout file, with FIRM and HEADER only.
                       crystalReport12.Load(@"C:\ZENTETRA\GSTR1CDNRCSV.rpt");
                       crystalReport12.SetDataSource(dt);
                       crystalReport12.SetParameterValue("FIRM", firm);
                       crystalReport12.SetParameterValue("HEADER", header);
                       Directory.CreateDirectory(path);
                       getpath = path;
                       DiskFileDestinationOptions DiskOpts12 = ExportOptions.CreateDiskFileDestinationOptions();
                       ExportOptions CrExportOptions12 = new ExportOptions();
                       CharacterSeparatedValuesFormatOptions opts12 = new CharacterSeparatedValuesFormatOptions();
                       CrExportOptions12 = crystalReport12.ExportOptions;
                       {
                           CrExportOptions12.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                           CrExportOptions12.ExportFormatOptions = opts12;
                           CrExportOptions12.ExportDestinationType = ExportDestinationType.DiskFile;
                           DiskOpts12.DiskFileName = getpath + "CDNR.csv";
                           CrExportOptions12.ExportDestinationOptions = DiskOpts12;
                           crystalReport12.Export();
                       }
                       var path12 = new FileInfo(getpath + "CDNR.csv");
                       var result12 = File.ReadAllLines(path12.FullName).Select(x => x.Split(',').ToList()).ToList();
                       // The same 16 column names as the ALL run, ending with Pre GST.
                       result12.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Invoice/Advance Receipt No", "Invoice/Advance Receipt Date", "Note/Refund Voucher No", "Note/Refund Voucher Date", "Document Type", "Reason for Issuing Document", "Place of Supply", "Note/Refund Vocuher Value", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "Pre GST" });
                       File.WriteAllLines(path12.FullName, result12.Select(x => string.Join(",", x)));
                       // Shown once CDNR.csv has its header; no helper follows this export.
                       MessageBox.Show("CDNR REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }

                    //**********GSTR1 DOC ISSUE JSON EXPORT*************

                    if (type == "DOC ISSUE")
                    {
                        // Single DOC ISSUE branch. It repeats the ALL run's document-issue logic,
                        // but ends with a message that shows the written file path.
                        Directory.CreateDirectory(path);
                        getpath = path;

                        // Same naming as the ALL run, so both write the same JSON file for a given
                        // TIN and period.
                        string filePath = getpath + TIN + '_' + "GSTR1" + '_' + "DOCISSUE" + '_' + finperiod + ".json";

                        int net_issue = 0;
                        int cancel = 0;

                        // The same number-to-bill-text map as in the ALL run, whose smallest and
                        // largest keys give the from and to ends.
                        Dictionary<int, string> billNumbers = new Dictionary<int, string>();
                        string prefix = null; // prefix of the first bill number

                        // Opens a separate connection from dlac.SqlCon's connection string, closed
                        // by the using block whatever happens inside.
                        using (SqlConnection connection = new SqlConnection(dlac.SqlCon.ConnectionString))
                        {
                            connection.Open();
                            // Same query as in the ALL run, reading all bills of the period
                            // regardless of status, in prefix-then-number order.
                            using (SqlCommand command = new SqlCommand(
                                "SELECT Bill_No, Bill_Status FROM APOS_BillPrint where Date between @FromDate and @ToDate and POS_Code=@POS_Code and Session=@Session and Firm=@Firm " +
                                "order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))", connection))
                            {
                                command.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dateFROM.Text));
                                command.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTO.Text));
                                command.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                command.Parameters.AddWithValue("@Session", session);
                                command.Parameters.AddWithValue("@Firm", firm);
                                using (SqlDataReader reader = command.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        string billNo = reader.GetString(0);
                                        string status = reader.GetString(1);
                                        // First run of digits, as in the ALL run. A bill without
                                        // digits is skipped, and an overlong number raises an
                                        // exception that the catch reports.
                                        Match match = Regex.Match(billNo, @"(\d+)");
                                        if (match.Success)
                                        {
                                            int number = int.Parse(match.Value);

                                            // Only the first bill text per numeric value is kept.
                                            // Later duplicates are still counted below.
                                            if (!billNumbers.ContainsKey(number))
                                            {
                                                billNumbers[number] = billNo; // keep the first bill no for this number
                                            }

                                            if (prefix == null)
                                            {
                                                prefix = billNo.Replace(match.Value, ""); // extract prefix
                                            }

                                            // Only Paid and Pending add to net_issue, and only
                                            // Cancelled adds to cancel; other statuses are
                                            // ignored.
                                            if (status == "Paid" || status == "Pending")
                                            {
                                                net_issue++;
                                            }
                                            else if (status == "Cancelled")
                                            {
                                                cancel++;
                                            }
                                        }
                                    }
                                }

                            }
                        }



                        // An empty map means nothing to report, so the method returns before any
                        // file is written. The finally block still runs.
                        if (billNumbers.Count == 0)
                        {
                            MessageBox.Show("No invoices found.");
                            return;
                        }

                        // Smallest and largest numeric parts give the range. For example, keys 3,
                        // 7 and 12 give 3 to 12.
                        int docNumFrom = billNumbers.Keys.Min();  // Min bill number
                        int docNumTo = billNumbers.Keys.Max();    // Max bill number

                        // totnum covers only the counted statuses, so bills with other statuses
                        // appear in neither total.
                        int totnum = net_issue + cancel;

                        // Bill numbers as stored, or prefix + number
                        string fromBillNo = billNumbers.ContainsKey(docNumFrom) ? billNumbers[docNumFrom] : prefix + docNumFrom;
                        // Both ends use the stored text for their key, keeping the original prefix
                        // and any leading zeros.
                        string toBillNo = billNumbers.ContainsKey(docNumTo) ? billNumbers[docNumTo] : prefix + docNumTo;

                        // Construct JSON
                        JObject jsonData = new JObject
                        {
                            ["gstin"] = TIN,
                            ["fp"] = finperiod,

                            ["doc_issue"] = new JObject
                            {
                                ["doc_det"] = new JArray()
                                {
                                    new JObject
                                    {
                                        // One doc_det entry with doc_num 1 and one docs item with
                                        // num 1, the same shape as the ALL run writes.
                                        ["doc_num"] = 1,
                                           ["docs"] = new JArray()
                                        {
                                            new JObject
                                            {
                                               ["cancel"] = cancel,
                                               ["from"] =fromBillNo,
                                               ["net_issue"] = net_issue,
                                               ["num"] = 1,
                                               ["to"] = toBillNo,
                                               ["totnum"] =  totnum
                                            }
                                    }
                                }
                            }

                            }
                        };

                        // Save JSON file
                        File.WriteAllText(filePath, jsonData.ToString(Newtonsoft.Json.Formatting.Indented));

                        // Unlike the ALL run's message, this one includes the full path of the
                        // JSON file just written.
                        MessageBox.Show("✅ Doc Issue JSON generated successfully:\n" + filePath);

                    }
                }
                else
                {
                    // Reached when the from and to dates differ in month or year. No query runs
                    // and no file is written.
                    MessageBox.Show("❌ Month and Year Should be same in both date to Generate JSon:");
                    // Puts focus on the from-date picker, the field this message asks the user to
                    // change.
                    dateFROM.Focus();
                }

            }

            catch (SqlException ex)
            {
                // Shows only the message text of database errors. This catch comes before the
                // general one, so SqlException is handled here.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Catches everything else, including file, report, parse and overflow errors,
                // showing only the message text.
                MessageBox.Show(ex.Message.ToString());
            }

            finally
            {
                // Runs on every path, including the early returns, so con ends closed. Close on an
                // already closed connection does nothing.
                con.Close();
            }




        }





    }
}
