/*
 * Converts the B2B.csv export found under getpath into B2B_Cleaned.csv, reshaping each input row
 * into a flat record. Each record carries the form's TIN and finperiod along with the recipient,
 * invoice and tax fields from that row. Rows that share a recipient GSTIN and invoice number get
 * rising item numbers, so one invoice spread over several rows is numbered 1, 2, 3 in file order.
 * Once the cleaned file has been written and closed, GENERATEJSONB2B is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Web;
using System.Windows.Forms;
using ExcelDataReader;
using System.Configuration;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Firefox;
using System.Net.Http.Headers;
using System.Management;
using Microsoft.SqlServer.Management.Smo;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;
using CrystalDecisions.CrystalReports.Engine;

using System.Xml.Serialization;

using iTextSharp.text.pdf;
using iTextSharp.text;
using System.DirectoryServices;

using Microsoft.VisualBasic;
using CrystalDecisions.Shared;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Download;

using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using Google.Apis.Upload;

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
       void GENERATEB2BTOCLEANEDB2B()
        {
            string b2bcsv = this.getpath + "B2B.csv";
            string cleanedb2bcsv = this.getpath + "B2B_Cleaned.csv";

            var records = new List<dynamic>();

            using (var reader = new StreamReader(b2bcsv))
            using (var csv = new CsvHelper.CsvReader(reader, System.Globalization.CultureInfo.InvariantCulture, false))
            {
                // The first row is taken as the header, which is what lets the GetField calls
                // below look up columns by name.
                csv.Read();
                csv.ReadHeader();

                // This counter lives for the whole file and is never reset, so matching rows need
                // not be adjacent: rows keyed X|101, Y|5, X|101 get item numbers 1, 1, 2.
                Dictionary<string, int> invoiceCount = new Dictionary<string, int>();

                while (csv.Read())
                {
                    dynamic record = new System.Dynamic.ExpandoObject();

                    record.gstin = this.TIN;
                    record.fp = this.finperiod;
                    // Trimming and lowercasing let values such as " Regular " match; a missing
                    // value stays null and falls through to R.
                    string invoiceTypeRaw = csv.GetField("Invoice Type")?.Trim().ToLower();
                    string formattedInvoiceType;

                    if (invoiceTypeRaw == "regular")
                    {
                        formattedInvoiceType = "R";
                    }
                    else if (invoiceTypeRaw == "sez supplies with payment")
                    {
                        formattedInvoiceType = "SEWP";
                    }
                    else if (invoiceTypeRaw == "sez supplies without payment")
                    {
                        formattedInvoiceType = "SEWOP";
                    }
                    else if (invoiceTypeRaw == "deemed export")
                    {
                        formattedInvoiceType = "DE";
                    }
                    else if (invoiceTypeRaw == "export with payment")
                    {
                        formattedInvoiceType = "EXPWP";
                    }
                    else if (invoiceTypeRaw == "export without payment")
                    {
                        formattedInvoiceType = "EXPWOP";
                    }
                    else
                    {
                        formattedInvoiceType = "R"; // default fallback
                    }
                    string gstin = csv.GetField("GSTIN/UIN of Recipient");
                    string invoiceNo = csv.GetField("Invoice No");
                    // The pipe separator keeps GSTIN and invoice number distinct parts of the key,
                    // so the same invoice number under two recipients counts separately.
                    string key = gstin + "|" + invoiceNo;

                    if (!invoiceCount.ContainsKey(key))
                    {
                        invoiceCount[key] = 1;
                    }
                    else
                    {
                        invoiceCount[key]++;
                    }

                    record.ctin = gstin;
                    record.inum = csv.GetField("Invoice No");
                    // Every space is removed, including ones inside the text, not just at the
                    // ends.
                    record.idt = csv.GetField("Invoice Date").Replace(" ", "");
                    record.val = csv.GetField("Invoice Value");
                    // The place-of-supply code is the first two characters of the recipient GSTIN;
                    // a missing or one-character GSTIN gives an empty string.
                    record.pos = (csv.GetField("GSTIN/UIN of Recipient") != null && csv.GetField("GSTIN/UIN of Recipient").Length >= 2)
   ? csv.GetField("GSTIN/UIN of Recipient").Substring(0, 2)
   : "";
                    record.rchrg = csv.GetField("Reverse Charge");
                    record.inv_typ = formattedInvoiceType;
                    // This reads the count after the increment above, so the first row of an
                    // invoice gets 1.
                    record.item_num = invoiceCount[key];
                    // Amounts and rate are copied as raw text, with no numeric parsing or
                    // rounding.
                    record.txval = csv.GetField("Taxable Value");
                    record.rt = csv.GetField("Rate");
                    record.iamt = csv.GetField("IGST");
                    record.camt = csv.GetField("CGST");
                    record.samt = csv.GetField("SGST");
                    record.csamt = csv.GetField("Cess");


                    records.Add(record);
                }
            }

            // Quoting is forced on every field, not only on fields that contain commas or quotes.
            var csvConfig = new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
            {
                ShouldQuote = (args) => true
            };

            // This StreamWriter constructor replaces any existing B2B_Cleaned.csv.
            using (var writer = new StreamWriter(cleanedb2bcsv))
            using (var csv = new CsvHelper.CsvWriter(writer, csvConfig, false))
            {
                csv.WriteRecords(records); // Write header + data
            }
            // This is called only after the using blocks have closed the writer, so the cleaned
            // file is fully flushed by then.
            GENERATEJSONB2B();
        }
    }
}
