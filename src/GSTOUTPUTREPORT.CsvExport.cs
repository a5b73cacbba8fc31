/*
 * Builds GSTR1 CSV files from point-of-sale billing and credit-note data. The button handler looks
 * up the firm's TIN and reads the selected POS code, report type and date range. For each
 * requested section it fills a DataTable with a parameterised SQL query and binds that table to a
 * Crystal Reports template under C:\ZENTETRA. It exports the report as character-separated values
 * into the folder held in path, then reopens the file and writes a fixed column-name row at the
 * top. The "ALL" type runs every section in a fixed order and then calls MCSVICSV. Each single
 * type runs just one section and shows its own message.
 */
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.IO.Ports;
using ExcelDataReader;
using File = System.IO.File;

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        /// <summary>
        /// Click handler for the export button and the only entry point here. It uses form fields
        /// shared with the rest of the partial class: con, da, ds, dt, firm, session, path,
        /// hsnfrmt, TIN, poscode, type, frmdt, todt, header and getpath. It overwrites da, dt,
        /// header and getpath on every section it runs, so after the handler returns they hold the
        /// values of the last section exported. A type string that matches none of the branches
        /// exports nothing and shows no message.
        /// </summary>
        private void btnGNEXCEL_Click(object sender, EventArgs e)
        {
            // Everything, including file writes and report loading, runs inside this try. Any
            // exception stops the remaining sections. Files already written for earlier sections
            // in the same run stay on disk, and the user sees only the exception message.
            try
            {
                // Reads the firm's TIN from AUTO_Firm by company name. It is later passed as the
                // GSTIN report parameter to the B2CS and HSN-family reports. The B2B, B2CL and
                // CDNR reports do not receive it.
                string qry = "select TIN_No from AUTO_Firm where Company_Name=@Firm";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Firm");
                // When no AUTO_Firm row matches firm, TIN is not assigned. It keeps whatever value
                // the field already had, which may be from an earlier click. If several rows
                // match, only the first row's TIN_No is used.
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    TIN = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
                }
                // The combo box texts are trimmed so stray spaces do not break the exact string
                // comparisons on type below or the POS_Code filter in SQL.
                poscode = cmbPOS.Text.Trim();
                type = cmbRPTTYPE.Text.Trim();
                // The dates are kept as the controls' display text, not as DateTime values. Some
                // queries send them as strings for SQL Server to convert with style 103
                // (dd/mm/yyyy). Others parse them in C# with Convert.ToDateTime, which uses the
                // current culture. Both paths depend on the control text being in a form the
                // chosen parser accepts.
                frmdt = dateFROM.Text;
                todt = dateTO.Text;
                // The type checks are separate ifs rather than else-if. Because each compares type
                // against a different literal, at most one branch runs per click. "ALL" runs eight
                // sections in this order: B2B, B2CL, B2CS, HSN, HSN-B2B, HSN-B2C, HSN combined,
                // CDNR.
                if (type == "ALL")
                {
                    // The header text is passed to the report as its HEADER parameter. For a range
                    // chosen as <from> to <to> it reads "SUMMARY FOR B2B FROM <from> TO <to>",
                    // built from the raw control text.
                    header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;

                    // Selects one row per billed item line by joining APOS_Billing to
                    // APOS_BillPrint on bill number, POS code, session and firm, and to
                    // APOS_Customer on customer code. It keeps only bills for this firm, session
                    // and POS in the date range, with ITYPE not 'N', a status other than
                    // Cancelled, Refund or Finished, and Sett_Type 'Bill'. It also requires a
                    // non-empty Cust_TINNO, which marks the line as belonging to a registered
                    // customer for B2B.
                    string b2bqry = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''";
                    // A new adapter replaces da for each section, so parameters added for an
                    // earlier query never carry over to this one.
                    da = new SqlDataAdapter(b2bqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // The from and to dates go in as strings. The SQL wraps them in
                    // Convert(DateTime, @x, 103), so SQL Server parses them as day/month/year. A
                    // value that style 103 cannot parse raises a SqlException, which is caught
                    // below.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    // A fresh DataTable is created for each section so the report only sees this
                    // query's columns and rows. Filling into the previous table would merge the
                    // schemas.
                    dt = new DataTable();
                    da.Fill(dt);

                    // The report template is loaded from a fixed absolute path. If the .rpt file
                    // is absent, Load throws and the generic catch reports it.
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\GSTB2BCSV.rpt");
                    cryRpt.SetDataSource(dt);
                    // FIRM and HEADER must match parameter names defined inside the .rpt template.
                    // Export fails if the template declares a parameter that is left without a
                    // value.
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    // CreateDirectory does nothing if the folder already exists, so calling it
                    // before every section is harmless. It also creates any missing parent
                    // folders.
                    Directory.CreateDirectory(path);
                    // getpath is simply a copy of path. The output file name is appended to it by
                    // plain string concatenation with no separator added, so path must end with a
                    // backslash. Otherwise the CSV is written next to the folder rather than
                    // inside it.
                    getpath = path;
                    DiskFileDestinationOptions diskOpt = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptions = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptions = new CharacterSeparatedValuesFormatOptions();
                    // The format and destination settings are applied to the report's own
                    // ExportOptions object, and that same object is passed to Export. The
                    // CharacterSeparatedValuesFormatOptions instance is used with its default
                    // settings.
                    CrExpOptions = cryRpt.ExportOptions;
                    CrExpOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptions.ExportFormatOptions = CrFormatTypeOptions;
                    CrExpOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    // Each section has its own fixed file name inside path. Exporting again with
                    // the same path replaces the file from an earlier run.
                    diskOpt.DiskFileName = getpath + "B2B.csv";
                    CrExpOptions.ExportDestinationOptions = diskOpt;
                    // Export writes the CSV to disk synchronously. The lines that follow reopen
                    // that same file, so this call has to finish first.
                    cryRpt.Export(CrExpOptions);
                    var csvapath = new FileInfo(getpath + "B2B.csv");
                    // Reads every exported line and splits it on commas. Because the row is later
                    // rejoined with the same separator, the text of each line is unchanged even
                    // when a quoted field contains commas. For example, A,"x,y",5 splits into four
                    // pieces and rejoins to exactly A,"x,y",5.
                    List<List<string>> lined = File.ReadAllLines(csvapath.FullName).Select(x => x.Split(',').ToList()).ToList();
                    // Puts a 16-name column row in front of the exported data. If the export
                    // produced three lines, the file ends up with four, and this row is first. The
                    // names are written as literals. Nothing checks that their count matches the
                    // number of columns the template produced.
                    lined.Insert(0, new List<string> { "GSTIN/UIN of Recipient", "Receiver Name", "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Reverse Charge", "Applicable % of Tax Rate", "Invoice Type", "E-Commerce GSTIN", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess" });
                    // Rewrites the whole file in place. File.WriteAllLines replaces the earlier
                    // content and ends every line, including the last, with a newline.
                    File.WriteAllLines(csvapath.FullName, lined.Select(x => string.Join(",", x)));

                    // Second section of the ALL run. header and dt are reassigned, so the B2B
                    // values above are no longer reachable through the fields.
                    header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;

                    // Uses the same three-table join and status, session, POS, firm and date
                    // filters as the B2B query. Its select list leaves out RCM and Cust_GRT. It
                    // also adds conditions on APOS_BillPrint.Amount and on Cust_TINNO that differ
                    // from the B2B query.
                    string b2blqry = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and IsNumeric(APOS_BillPrint.Amount)>250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
                    da = new SqlDataAdapter(b2blqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    dt = new DataTable();
                    da.Fill(dt);

                    // Each section in the ALL branch uses its own local variable names, suffixed
                    // here with l. They all share one method scope, so reusing the B2B names would
                    // not compile.
                    ReportDocument cryRptl = new ReportDocument();
                    cryRptl.Load(@"C:\ZENTETRA\GSTB2CLCSV.rpt");
                    cryRptl.SetDataSource(dt);
                    cryRptl.SetParameterValue("FIRM", firm);
                    cryRptl.SetParameterValue("HEADER", header);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOptl = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptionsl = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptionsl = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptionsl = cryRptl.ExportOptions;
                    CrExpOptionsl.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptionsl.ExportFormatOptions = CrFormatTypeOptionsl;
                    CrExpOptionsl.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOptl.DiskFileName = getpath + "B2CL.csv";
                    CrExpOptionsl.ExportDestinationOptions = diskOptl;
                    cryRptl.Export(CrExpOptionsl);
                    var csvaApath = new FileInfo(getpath + "B2CL.csv");
                    List<List<string>> linel = File.ReadAllLines(csvaApath.FullName).Select(x => x.Split(',').ToList()).ToList();
                    // The B2CL file gets a 12-name column row. It has no recipient GSTIN or
                    // receiver name columns, unlike the 16-name B2B row.
                    linel.Insert(0, new List<string> { "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E-Commerce GSTIN" });
                    File.WriteAllLines(csvaApath.FullName, linel.Select(x => string.Join(",", x)));

                    // Third section of the ALL run. The B2CS query below repeats the B2CL join and
                    // filters, apart from the comparison applied to Amount.
                    header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;

                    string b2bsqry = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and IsNumeric(APOS_BillPrint.Amount)<250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
                    da = new SqlDataAdapter(b2bsqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpts = new ReportDocument();
                    cryRpts.Load(@"C:\ZENTETRA\GSTB2CSCSV.rpt");
                    cryRpts.SetDataSource(dt);
                    cryRpts.SetParameterValue("FIRM", firm);
                    cryRpts.SetParameterValue("HEADER", header);
                    // B2CS is the first report in this run to receive GSTIN. A TIN value that was
                    // never set becomes whatever the field held, which may be an empty string or
                    // null depending on how it was initialised elsewhere.
                    cryRpts.SetParameterValue("GSTIN", TIN);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpts = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptionss = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptionss = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptionss = cryRpts.ExportOptions;
                    CrExpOptionss.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptionss.ExportFormatOptions = CrFormatTypeOptionss;
                    CrExpOptionss.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpts.DiskFileName = getpath + "B2CS.csv";
                    CrExpOptionss.ExportDestinationOptions = diskOpts;
                    cryRpts.Export(CrExpOptionss);
                    var csvApath = new FileInfo(getpath + "B2CS.csv");
                    List<List<string>> lines = File.ReadAllLines(csvApath.FullName).Select(x => x.Split(',').ToList()).ToList();
                    // The B2CS column row has 10 names, beginning with Type. It carries no invoice
                    // number or date.
                    lines.Insert(0, new List<string> { "Type", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E-Commerce GSTIN" });
                    File.WriteAllLines(csvApath.FullName, lines.Select(x => string.Join(",", x)));

                    // Fourth section of the ALL run. It starts the HSN family, which groups item
                    // lines by the HSN code held on the purchase master.
                    header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;

                    // Adds an inner join to APOS_PurchaseMaster on Item_Code, Location and Firm to
                    // obtain HSN and UOM. Sold items with no matching purchase-master row for that
                    // location and firm drop out of this report. A matching purchase-master item
                    // appearing on several rows multiplies the billing line. This query has no
                    // condition on Cust_TINNO, so registered and unregistered customers are both
                    // included.
                    string hsnqry = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    "where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(hsnqry, con);
                    // Unlike the B2B-style queries, these dates are parsed in C# using the current
                    // culture and sent as DateTime parameters. The SQL compares Date directly with
                    // between, with no style-103 conversion. Text that Convert.ToDateTime cannot
                    // parse throws a FormatException, which is caught by the generic handler.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpth = new ReportDocument();
                    cryRpth.Load(@"C:\ZENTETRA\GSTHSNCSV.rpt");
                    cryRpth.SetDataSource(dt);
                    cryRpth.SetParameterValue("FIRM", firm);
                    cryRpth.SetParameterValue("HEADER", header);
                    cryRpth.SetParameterValue("GSTIN", TIN);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpth = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptionsh = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptionsh = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptionsh = cryRpth.ExportOptions;
                    CrExpOptionsh.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptionsh.ExportFormatOptions = CrFormatTypeOptionsh;
                    CrExpOptionsh.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpth.DiskFileName = getpath + "HSN.csv";
                    CrExpOptionsh.ExportDestinationOptions = diskOpth;
                    cryRpth.Export(CrExpOptionsh);
                    var csvAApath = new FileInfo(getpath + "HSN.csv");
                    // The exported HSN lines are split the same way as above, with no quoted-field
                    // handling, so rejoining leaves them byte-for-byte unchanged.
                    List<List<string>> liness = File.ReadAllLines(csvAApath.FullName).Select(x => x.Split(',').ToList()).ToList();

                    // hsnfrmt selects between two column layouts. "1" gives 11 names, including
                    // Description and UQC. Any other value, including null or an empty string,
                    // gives the 9-name layout without them. This comparison is case- and
                    // whitespace-sensitive.
                    if (hsnfrmt == "1")
                    {
                        liness.Insert(0, new List<string> { "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    else
                    {
                        liness.Insert(0, new List<string> { "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    File.WriteAllLines(csvAApath.FullName, liness.Select(x => string.Join(",", x)));

                    // Fifth section of the ALL run. The HSN summary is limited to customers with a
                    // TIN.
                    header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;

                    // Same columns and joins as the HSN query, plus a constant column BInvoiceType
                    // set to 'B2B' on every row, so the template can print the type without
                    // deriving it. A non-empty Cust_TINNO restricts the rows to registered
                    // customers.
                    string b2bhsnqry = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount,'B2B' as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>'' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(b2bhsnqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpthb = new ReportDocument();
                    // The template name embeds hsnfrmt. For example, hsnfrmt "1" loads
                    // GSTHSNB2BCSV1.rpt. A value for which no matching .rpt exists makes Load
                    // throw, which ends the whole ALL run at this point.
                    cryRpthb.Load(@"C:\ZENTETRA\GSTHSNB2BCSV" + hsnfrmt + ".rpt");
                    cryRpthb.SetDataSource(dt);
                    cryRpthb.SetParameterValue("FIRM", firm);
                    cryRpthb.SetParameterValue("HEADER", header);
                    cryRpthb.SetParameterValue("GSTIN", TIN);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpthb = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptionshb = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptionshb = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptionshb = cryRpthb.ExportOptions;
                    CrExpOptionshb.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptionshb.ExportFormatOptions = CrFormatTypeOptionshb;
                    CrExpOptionshb.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpthb.DiskFileName = getpath + "HSNB2B.csv";
                    CrExpOptionshb.ExportDestinationOptions = diskOpthb;
                    cryRpthb.Export(CrExpOptionshb);
                    var HSNb2bpath = new FileInfo(getpath + "HSNB2B.csv");
                    List<List<string>> hsnb2bs = File.ReadAllLines(HSNb2bpath.FullName).Select(x => x.Split(',').ToList()).ToList();
                    // The typed HSN files add a leading Type column. That gives 12 names when
                    // hsnfrmt is "1" and 10 otherwise, in both cases one more than the plain HSN
                    // layout.
                    if (hsnfrmt == "1")
                    {
                        hsnb2bs.Insert(0, new List<string> { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    else
                    {
                        hsnb2bs.Insert(0, new List<string> { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    File.WriteAllLines(HSNb2bpath.FullName, hsnb2bs.Select(x => string.Join(",", x)));

                    // Sixth section of the ALL run. The HSN summary labelled B2C.
                    header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;

                    // Same shape as the HSN-B2B query, but with the constant BInvoiceType 'B2C'
                    // and a different condition written on Cust_TINNO.
                    string b2Chsnqry = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount,'B2C' as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>'' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(b2Chsnqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpthc = new ReportDocument();
                    // The template is chosen by hsnfrmt in the same way as for HSN-B2B, for
                    // example GSTHSNB2CCSV1.rpt when hsnfrmt is "1".
                    cryRpthc.Load(@"C:\ZENTETRA\GSTHSNB2CCSV" + hsnfrmt + ".rpt");
                    cryRpthc.SetDataSource(dt);
                    cryRpthc.SetParameterValue("FIRM", firm);
                    cryRpthc.SetParameterValue("HEADER", header);
                    cryRpthc.SetParameterValue("GSTIN", TIN);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpthc = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptionshc = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptionshc = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptionshc = cryRpthc.ExportOptions;
                    CrExpOptionshc.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptionshc.ExportFormatOptions = CrFormatTypeOptionshc;
                    CrExpOptionshc.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpthc.DiskFileName = getpath + "HSNB2C.csv";
                    CrExpOptionshc.ExportDestinationOptions = diskOpthc;
                    cryRpthc.Export(CrExpOptionshc);
                    var csvAApathHSN = new FileInfo(getpath + "HSNB2C.csv");
                    List<List<string>> hsnb2cs = File.ReadAllLines(csvAApathHSN.FullName).Select(x => x.Split(',').ToList()).ToList();
                    if (hsnfrmt == "1")
                    {
                        hsnb2cs.Insert(0, new List<string> { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    else
                    {
                        hsnb2cs.Insert(0, new List<string> { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    File.WriteAllLines(csvAApathHSN.FullName, hsnb2cs.Select(x => string.Join(",", x)));

                    // Seventh section of the ALL run. One HSN file covers every customer type.
                    header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;

                    // No customer-type filter is applied here. Instead a CASE expression labels
                    // each row in BInvoiceType. SQL CASE stops at the first true WHEN, so any row
                    // whose customer has a non-empty Cust_TINNO is labelled 'B2B' before the
                    // Amount test is reached. Rows failing both tests get 'B2CS'.
                    string alltypehsnqry = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount,CASE WHEN APOS_Customer.Cust_TINNO<>'' THEN 'B2B' WHEN IsNumeric(APOS_BillPrint.Amount)>250000 THEN 'B2CL' ELSE 'B2CS' END as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                        " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(alltypehsnqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpths = new ReportDocument();
                    // Loads GSTHSNALLCSV plus hsnfrmt plus .rpt, for example GSTHSNALLCSV1.rpt,
                    // and writes the result to HSNALLTYPE.csv.
                    cryRpths.Load(@"C:\ZENTETRA\GSTHSNALLCSV" + hsnfrmt + ".rpt");
                    cryRpths.SetDataSource(dt);
                    cryRpths.SetParameterValue("FIRM", firm);
                    cryRpths.SetParameterValue("HEADER", header);
                    cryRpths.SetParameterValue("GSTIN", TIN);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpths = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptionshs = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptionshs = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptionshs = cryRpths.ExportOptions;
                    CrExpOptionshs.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptionshs.ExportFormatOptions = CrFormatTypeOptionshs;
                    CrExpOptionshs.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpths.DiskFileName = getpath + "HSNALLTYPE.csv";
                    CrExpOptionshs.ExportDestinationOptions = diskOpths;
                    cryRpths.Export(CrExpOptionshs);
                    var HSNalltype = new FileInfo(getpath + "HSNALLTYPE.csv");
                    List<List<string>> hsnalltypes = File.ReadAllLines(HSNalltype.FullName).Select(x => x.Split(',').ToList()).ToList();
                    if (hsnfrmt == "1")
                    {
                        hsnalltypes.Insert(0, new List<string> { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    else
                    {
                        hsnalltypes.Insert(0, new List<string> { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    File.WriteAllLines(HSNalltype.FullName, hsnalltypes.Select(x => string.Join(",", x)));

                    // Last section of the ALL run. It exports credit-note data instead of bills.
                    header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;

                    // Reads from APOS_Credit and APOS_CreditPrint instead of the billing tables.
                    // It includes original-invoice fields (OInvoice, OInvDate, OInvAmt) for each
                    // credit line. It also inner-joins APOS_SaleInfo on POS and firm and
                    // APOS_Item_Master on item and POS. A credit line without matching rows in
                    // those tables is dropped, and several matches duplicate it. Unlike the bill
                    // queries, there is no Sett_Type or Cust_TINNO condition. The dates again go
                    // through style-103 conversion in SQL.
                    string cdnrqry = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.POS_Code=@POS_Code and APOS_CreditPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_CreditPrint.Bill_Status!='Cancelled' and APOS_CreditPrint.Bill_Status!='Refund' and APOS_CreditPrint.Bill_Status!='Finished'";
                    da = new SqlDataAdapter(cdnrqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRptcdnr = new ReportDocument();
                    // As with B2B and B2CL, the CDNR template receives FIRM and HEADER but no
                    // GSTIN parameter.
                    cryRptcdnr.Load(@"C:\ZENTETRA\GSTR1CDNRCSV.rpt");
                    cryRptcdnr.SetDataSource(dt);
                    cryRptcdnr.SetParameterValue("FIRM", firm);
                    cryRptcdnr.SetParameterValue("HEADER", header);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOptcdnr = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptionscdnr = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptionscdnr = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptionscdnr = cryRptcdnr.ExportOptions;
                    CrExpOptionscdnr.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptionscdnr.ExportFormatOptions = CrFormatTypeOptionscdnr;
                    CrExpOptionscdnr.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOptcdnr.DiskFileName = getpath + "CDNR.csv";
                    CrExpOptionscdnr.ExportDestinationOptions = diskOptcdnr;
                    cryRptcdnr.Export(CrExpOptionscdnr);
                    var csvApathcdnr = new FileInfo(getpath + "CDNR.csv");
                    List<List<string>> linecdnrs = File.ReadAllLines(csvApathcdnr.FullName).Select(x => x.Split(',').ToList()).ToList();
                    // The CDNR column row has 16 names, starting with the recipient GSTIN and
                    // ending with Pre GST. They are written exactly as listed, including their
                    // spelling.
                    linecdnrs.Insert(0, new List<string> { "GSTIN/UIN of Recipient", "Invoice/Advance Receipt No", "Invoice/Advance Receipt Date", "Note/Refund Voucher No", "Note/Refund Voucher Date", "Document Type", "Reason for Issuing Document", "Place of Supply", "Note/Refund Vocuher Value", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "Pre GST" });
                    File.WriteAllLines(csvApathcdnr.FullName, linecdnrs.Select(x => string.Join(",", x)));

                    // Creates a Log subfolder under path. This happens only in the ALL branch,
                    // after all eight CSV files have been written and before MCSVICSV runs.
                    Directory.CreateDirectory(path + @"Log\");

                    // MCSVICSV is called only at the end of the ALL branch. It runs after every
                    // section above has exported successfully, so it only runs once all eight
                    // files and the Log folder are in place.
                    MCSVICSV();
                    // Shown only if every section and MCSVICSV completed without throwing. Any
                    // failure skips this message and shows the exception text instead.
                    MessageBox.Show("GSTR1 EXPORTED SUCCESSFULLY");
                }
                // Single-section B2B export. It repeats the first section of the ALL branch, using
                // the same query, template and file name, and ends with its own success message.
                if (type == "B2B")
                {
                    header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;

                    // Identical to the B2B query in the ALL branch. Changes to the B2B filters or
                    // columns must be made in both places to keep the two outputs the same.
                    string b2bqry = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''";
                    da = new SqlDataAdapter(b2bqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // Dates are sent as text here too, for style-103 conversion on the server.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\GSTB2BCSV.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpt = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptions = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptions = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptions = cryRpt.ExportOptions;
                    CrExpOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptions.ExportFormatOptions = CrFormatTypeOptions;
                    CrExpOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpt.DiskFileName = getpath + "B2B.csv";
                    CrExpOptions.ExportDestinationOptions = diskOpt;
                    cryRpt.Export(CrExpOptions);
                    var csvApath = new FileInfo(getpath + "B2B.csv");
                    List<List<string>> lines = File.ReadAllLines(csvApath.FullName).Select(x => x.Split(',').ToList()).ToList();
                    // Same 16-name B2B column row as in the ALL branch. Both copies have to stay
                    // in step with the GSTB2BCSV.rpt layout.
                    lines.Insert(0, new List<string> { "GSTIN/UIN of Recipient", "Receiver Name", "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Reverse Charge", "Applicable % of Tax Rate", "Invoice Type", "E-Commerce GSTIN", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess" });
                    File.WriteAllLines(csvApath.FullName, lines.Select(x => string.Join(",", x)));
                    // Reached only if the query, export and rewrite all succeeded. An empty result
                    // still exports a file and shows this message.
                    MessageBox.Show("B2B REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                }
                // Single-section B2CL export, matching the second section of the ALL branch.
                if (type == "B2CL")
                {
                    header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;

                    string b2blqry = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and IsNumeric(APOS_BillPrint.Amount)>250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
                    da = new SqlDataAdapter(b2blqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\GSTB2CLCSV.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpt = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptions = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptions = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptions = cryRpt.ExportOptions;
                    CrExpOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptions.ExportFormatOptions = CrFormatTypeOptions;
                    CrExpOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpt.DiskFileName = getpath + "B2CL.csv";
                    CrExpOptions.ExportDestinationOptions = diskOpt;
                    cryRpt.Export(CrExpOptions);
                    var csvApath = new FileInfo(getpath + "B2CL.csv");
                    List<List<string>> lines = File.ReadAllLines(csvApath.FullName).Select(x => x.Split(',').ToList()).ToList();
                    // 12-name B2CL column row, the same list as in the ALL branch.
                    lines.Insert(0, new List<string> { "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E-Commerce GSTIN" });
                    File.WriteAllLines(csvApath.FullName, lines.Select(x => string.Join(",", x)));
                    MessageBox.Show("B2CL REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                }
                // Single-section B2CS export, matching the third section of the ALL branch,
                // including the GSTIN parameter.
                if (type == "B2CS")
                {
                    header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;

                    string b2bsqry = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and IsNumeric(APOS_BillPrint.Amount)<250000 and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
                    da = new SqlDataAdapter(b2bsqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\GSTB2CSCSV.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    // GSTIN comes from TIN as set at the top of the handler. If no AUTO_Firm row
                    // matched, the value left over from before is used.
                    cryRpt.SetParameterValue("GSTIN", TIN);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpt = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptions = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptions = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptions = cryRpt.ExportOptions;
                    CrExpOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptions.ExportFormatOptions = CrFormatTypeOptions;
                    CrExpOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpt.DiskFileName = getpath + "B2CS.csv";
                    CrExpOptions.ExportDestinationOptions = diskOpt;
                    cryRpt.Export(CrExpOptions);
                    var csvApath = new FileInfo(getpath + "B2CS.csv");
                    List<List<string>> lines = File.ReadAllLines(csvApath.FullName).Select(x => x.Split(',').ToList()).ToList();
                    lines.Insert(0, new List<string> { "Type", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E-Commerce GSTIN" });
                    File.WriteAllLines(csvApath.FullName, lines.Select(x => string.Join(",", x)));
                    MessageBox.Show("B2CS REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                }

                // Single-section HSN export. Its query, unlike the HSN query in the ALL branch,
                // sends the dates as strings and converts them in SQL with style 103.
                if (type == "HSN")
                {
                    header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;

                    // Same columns and joins as the ALL-branch HSN query. Only the date handling
                    // and the order of the WHERE conditions differ, so both parsing paths affect
                    // which rows fall in range.
                    string hsnqry = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill'";
                    da = new SqlDataAdapter(hsnqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // The string dates are bound to @FromDate and @ToDate and converted by SQL
                    // Server as dd/mm/yyyy. They are not parsed in C# first.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\ZENTETRA\GSTHSNCSV.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("GSTIN", TIN);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpt = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptions = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptions = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptions = cryRpt.ExportOptions;
                    CrExpOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptions.ExportFormatOptions = CrFormatTypeOptions;
                    CrExpOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpt.DiskFileName = getpath + "HSN.csv";
                    CrExpOptions.ExportDestinationOptions = diskOpt;
                    cryRpt.Export(CrExpOptions);
                    var csvApath = new FileInfo(getpath + "HSN.csv");
                    List<List<string>> lines = File.ReadAllLines(csvApath.FullName).Select(x => x.Split(',').ToList()).ToList();
                    // Same hsnfrmt choice as in the ALL branch: 11 column names for "1" and 9 for
                    // anything else.
                    if (hsnfrmt == "1")
                    {
                        lines.Insert(0, new List<string> { "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    else
                    {
                        lines.Insert(0, new List<string> { "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    File.WriteAllLines(csvApath.FullName, lines.Select(x => string.Join(",", x)));
                    MessageBox.Show("HSN REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                }
                // Single-section HSN-B2B export. Like the ALL-branch version, its dates are parsed
                // with Convert.ToDateTime in C#.
                if (type == "HSN-B2B")
                {
                    header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;

                    string hsnqry = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount,'B2B' as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>'' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(hsnqry, con);
                    // Convert.ToDateTime follows the current culture. The same control text can
                    // therefore select a different date range on machines with different regional
                    // settings, or fail to parse and go to the generic catch.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    // The template name depends on hsnfrmt, so hsnfrmt must already be set to a
                    // value with a matching .rpt file before this button is used.
                    cryRpt.Load(@"C:\ZENTETRA\GSTHSNB2BCSV" + hsnfrmt + ".rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("GSTIN", TIN);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpt = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptions = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptions = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptions = cryRpt.ExportOptions;
                    CrExpOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptions.ExportFormatOptions = CrFormatTypeOptions;
                    CrExpOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpt.DiskFileName = getpath + "HSNB2B.csv";
                    CrExpOptions.ExportDestinationOptions = diskOpt;
                    cryRpt.Export(CrExpOptions);
                    var csvApath = new FileInfo(getpath + "HSNB2B.csv");
                    List<List<string>> lines = File.ReadAllLines(csvApath.FullName).Select(x => x.Split(',').ToList()).ToList();

                    // The Type-prefixed layout: 12 names for hsnfrmt "1" and 10 otherwise.
                    if (hsnfrmt == "1")
                    {
                        lines.Insert(0, new List<string> { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });

                    }
                    else
                    {
                        lines.Insert(0, new List<string> { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    File.WriteAllLines(csvApath.FullName, lines.Select(x => string.Join(",", x)));
                    MessageBox.Show("HSN-B2B REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                }
                // Single-section HSN-B2C export, matching the sixth section of the ALL branch.
                if (type == "HSN-B2C")
                {
                    header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;

                    string hsnqry = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount,'B2C' as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>'' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(hsnqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    // Loads GSTHSNB2CCSV plus hsnfrmt plus .rpt and writes HSNB2C.csv, replacing
                    // any earlier file with that name.
                    cryRpt.Load(@"C:\ZENTETRA\GSTHSNB2CCSV" + hsnfrmt + ".rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("GSTIN", TIN);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpt = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptions = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptions = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptions = cryRpt.ExportOptions;
                    CrExpOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptions.ExportFormatOptions = CrFormatTypeOptions;
                    CrExpOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpt.DiskFileName = getpath + "HSNB2C.csv";
                    CrExpOptions.ExportDestinationOptions = diskOpt;
                    cryRpt.Export(CrExpOptions);
                    var csvApath = new FileInfo(getpath + "HSNB2C.csv");
                    List<List<string>> lines = File.ReadAllLines(csvApath.FullName).Select(x => x.Split(',').ToList()).ToList();
                    if (hsnfrmt == "1")
                    {
                        lines.Insert(0, new List<string> { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    else
                    {
                        lines.Insert(0, new List<string> { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    File.WriteAllLines(csvApath.FullName, lines.Select(x => string.Join(",", x)));
                    MessageBox.Show("HSN-B2C REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                }
                // Single-section combined HSN export. The type string must match "HSN-(B2B & B2C)"
                // exactly, including the spaces and the ampersand.
                if (type == "HSN-(B2B & B2C)")
                {
                    header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;

                    // Same CASE labelling as in the ALL branch. Rows with a non-empty Cust_TINNO
                    // become 'B2B' before any other test, and rows matching neither test become
                    // 'B2CS'.
                    string hsnqry = "SELECT APOS_BillPrint.VAT, APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Amount,CASE WHEN APOS_Customer.Cust_TINNO<>'' THEN 'B2B' WHEN IsNumeric(APOS_BillPrint.Amount)>250000 THEN 'B2CL' ELSE 'B2CS' END as BInvoiceType FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(hsnqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    // Loads GSTHSNALLCSV plus hsnfrmt plus .rpt and writes HSNALLTYPE.csv.
                    cryRpt.Load(@"C:\ZENTETRA\GSTHSNALLCSV" + hsnfrmt + ".rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("GSTIN", TIN);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOpt = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptions = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptions = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptions = cryRpt.ExportOptions;
                    CrExpOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptions.ExportFormatOptions = CrFormatTypeOptions;
                    CrExpOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOpt.DiskFileName = getpath + "HSNALLTYPE.csv";
                    CrExpOptions.ExportDestinationOptions = diskOpt;
                    cryRpt.Export(CrExpOptions);
                    var csvApath = new FileInfo(getpath + "HSNALLTYPE.csv");
                    List<List<string>> lines = File.ReadAllLines(csvApath.FullName).Select(x => x.Split(',').ToList()).ToList();
                    if (hsnfrmt == "1")
                    {
                        lines.Insert(0, new List<string> { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    else
                    {
                        lines.Insert(0, new List<string> { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" });
                    }
                    File.WriteAllLines(csvApath.FullName, lines.Select(x => string.Join(",", x)));
                    MessageBox.Show("HSN-(B2B & B2C) REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                }
                // Single-section CDNR export. It repeats the last section of the ALL branch,
                // including the same variable names, which do not clash because this block has its
                // own scope.
                if (type == "CDNR")
                {
                    header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;

                    string cdnrqry = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code " +
                                    " where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.POS_Code=@POS_Code and APOS_CreditPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_CreditPrint.Bill_Status!='Cancelled' and APOS_CreditPrint.Bill_Status!='Refund' and APOS_CreditPrint.Bill_Status!='Finished'";
                    da = new SqlDataAdapter(cdnrqry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todt);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRptcdnr = new ReportDocument();
                    cryRptcdnr.Load(@"C:\ZENTETRA\GSTR1CDNRCSV.rpt");
                    cryRptcdnr.SetDataSource(dt);
                    cryRptcdnr.SetParameterValue("FIRM", firm);
                    cryRptcdnr.SetParameterValue("HEADER", header);
                    Directory.CreateDirectory(path);
                    getpath = path;
                    DiskFileDestinationOptions diskOptcdnr = ExportOptions.CreateDiskFileDestinationOptions();
                    ExportOptions CrExpOptionscdnr = new ExportOptions();
                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptionscdnr = new CharacterSeparatedValuesFormatOptions();
                    CrExpOptionscdnr = cryRptcdnr.ExportOptions;
                    CrExpOptionscdnr.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    CrExpOptionscdnr.ExportFormatOptions = CrFormatTypeOptionscdnr;
                    CrExpOptionscdnr.ExportDestinationType = ExportDestinationType.DiskFile;
                    diskOptcdnr.DiskFileName = getpath + "CDNR.csv";
                    CrExpOptionscdnr.ExportDestinationOptions = diskOptcdnr;
                    // Writes CDNR.csv. The file is then reopened to add the same 16-name column
                    // row used in the ALL branch.
                    cryRptcdnr.Export(CrExpOptionscdnr);
                    var csvApath = new FileInfo(getpath + "CDNR.csv");
                    List<List<string>> lines = File.ReadAllLines(csvApath.FullName).Select(x => x.Split(',').ToList()).ToList();
                    lines.Insert(0, new List<string> { "GSTIN/UIN of Recipient", "Invoice/Advance Receipt No", "Invoice/Advance Receipt Date", "Note/Refund Voucher No", "Note/Refund Voucher Date", "Document Type", "Reason for Issuing Document", "Place of Supply", "Note/Refund Vocuher Value", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "Pre GST" });
                    File.WriteAllLines(csvApath.FullName, lines.Select(x => string.Join(",", x)));
                    MessageBox.Show("CDNR REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                }
            }
            catch (SqlException ex)
            {
                // SQL errors, such as an unparseable style-103 date, a missing column or a failed
                // connection, are shown as their message text. Nothing is retried, and any partial
                // files stay on disk.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Handles every other failure, including a missing .rpt template, Crystal export
                // errors, file I/O errors and C# date parsing errors. The user sees only the
                // message text.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs whether or not an exception occurred. SqlDataAdapter.Fill opens a closed
                // connection and closes it again itself, so this mainly ensures con is left closed
                // if it was open when the handler started.
                con.Close();
            }
        }
    }
}
