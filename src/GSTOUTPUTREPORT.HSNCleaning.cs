/*
 * Reads HSN.csv from the getpath folder, turns each row into a dynamic record tagged with TIN and
 * finperiod, and writes all of them to HSN_Cleaned.csv with every field quoted before calling
 * GENERATEJSONHSN. The hsnfrmt flag chooses whether Description and UQC come from the file or are
 * fixed to an empty string and "PCS". Every record is held in memory until the whole input has
 * been read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using Microsoft.VisualBasic;
using VB = Microsoft.VisualBasic;
using System.Reflection;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Style;
using System.Security.Policy;
using CsvHelper;
using System.Globalization;
using Google.Apis.Auth.OAuth2;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Google.Apis.Util.Store;
using Google.Apis.Services;
using Google.Apis.Download;
using CsvHelper.Configuration;
using Newtonsoft.Json;
using static OfficeOpenXml.ExcelErrorValue;
namespace POS
{
    public partial class GSTOUTPUTREPORT:Form
    {

        private void GENERATEHSNTOCLEANEDHSN()
        {
            // getpath is joined by plain concatenation, so it must already end with a path
            // separator.
            string filePath = getpath + "HSN.csv"; 
            string outputFilePath = getpath + "HSN_Cleaned.csv";
            List<dynamic> records = new List<dynamic>();

            // Step 1: Read the CSV and store cleaned records
            using (var reader = new StreamReader(filePath))
            using (var csv = new CsvReader(reader, CultureInfo.InvariantCulture))
            {
                // The header row must be read first, because every GetField call below looks a
                // column up by its header name.
                csv.Read();
                csv.ReadHeader();

                if (hsnfrmt.Equals("1"))
                {
                    while (csv.Read())
                    {
                        // The properties of the ExpandoObject become the output columns, in the
                        // order they are assigned here. Both branches assign the same names in the
                        // same order, so the columns stay the same whichever format is read.
                        dynamic record = new ExpandoObject();
                        record.gstin = TIN;
                        record.fp = finperiod;
                        record.hsn_sc = csv.GetField("HSN Code");
                        // Amounts are copied as raw strings and are never parsed as numbers.
                        record.txval = csv.GetField("Taxable Value");
                        record.iamt = csv.GetField("IGST");
                        record.camt = csv.GetField("CGST");
                        record.samt = csv.GetField("SGST/UT");
                        record.csamt = csv.GetField("Cess");
                        record.desc = csv.GetField("Description");
                        // The text before the last hyphen is kept, so "BOX-BOX" becomes "BOX". A
                        // value without a hyphen falls back to "PCS".
                        record.uqc = csv.GetField("UQC").Contains("-") ? csv.GetField("UQC").Substring(0, csv.GetField("UQC").LastIndexOf("-")) : "PCS"; // UQC
                        record.qty = csv.GetField("Total Qty"); //Total Qty 
                        record.rt = csv.GetField("Rate"); // Rate
                        records.Add(record);
                    }
                }
                else
                {
                    while (csv.Read())
                    {
                        dynamic record = new ExpandoObject();
                        record.gstin = TIN;
                        record.fp = finperiod;
                        record.hsn_sc = csv.GetField("HSN Code");
                        record.txval = csv.GetField("Taxable Value");
                        record.iamt = csv.GetField("IGST");
                        record.camt = csv.GetField("CGST");
                        record.samt = csv.GetField("SGST/UT");
                        record.csamt = csv.GetField("Cess");
                        record.desc = "";
                        record.uqc = "PCS"; // UQC
                        record.qty = csv.GetField("Total Qty"); //Total Qty 
                        record.rt = csv.GetField("Rate"); // Rate
                        records.Add(record);
                    }
                }
            }
            
            // Step 4: Write cleaned table to new CSV
            var config = new CsvConfiguration(CultureInfo.InvariantCulture) { ShouldQuote = (args) => true };
            // StreamWriter overwrites any existing HSN_Cleaned.csv.
            using (var writer = new StreamWriter(outputFilePath))
            using (var csv = new CsvWriter(writer, config))
            {
                csv.WriteRecords(records);
            }
            // This is called only after the writer is disposed, so the cleaned file is fully
            // flushed before the JSON step runs.
            GENERATEJSONHSN();
        }

       


    }
}
