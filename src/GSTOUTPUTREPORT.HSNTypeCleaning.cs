/*
 * Turns one HSN summary CSV into a cleaned CSV and then starts JSON generation for the same type.
 * Each data row becomes a dynamic record tagged with the form's TIN and finperiod, and hsnfrmt
 * decides whether description and UQC come from the file or get fixed defaults. All records are
 * held in memory, then written in one pass to a "_Cleaned" file beside the source, and
 * GENERATEJSONHSNTYPE is called last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using System.Net.Http;
using System.Net.Http.Headers;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics.Eventing;
using CsvHelper;
using System.Globalization;
using System.Dynamic;
using CsvHelper.Configuration;

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        private void GENERATEHSNTYPETOCLEANEDHSN(string hsntype)
        {
            // Paths are plain concatenation, so getpath must already end with a separator; for
            // example hsntype "X" reads getpath + "HSNX.csv" and writes getpath +
            // "HSNX_Cleaned.csv".
            string fileToRead = getpath + "HSN" + hsntype + ".csv";
            string fileToWrite = getpath + "HSN" + hsntype + "_Cleaned.csv";
            List<dynamic> records = new List<dynamic>();
            using (var reader = new StreamReader(fileToRead))
            using (var csv = new CsvReader(reader, CultureInfo.InvariantCulture))
            {
                // The first row is taken as the header so that fields below can be fetched by
                // column name; every name used must appear in that header or the read fails.
                csv.Read();
                csv.ReadHeader();

                // Only the format "1" branch reads the Description and UQC columns; any other
                // value leaves them out.
                if (hsnfrmt.Equals("1"))
                {

                    // Iterate over rows
                    while (csv.Read())
                    {
                        // Dynamic object to store each row's data
                        dynamic record = new System.Dynamic.ExpandoObject();
                        // Every record gets the same TIN and finperiod, and all other fields are
                        // copied as raw text with no numeric parsing.
                        record.gstin = TIN;
                        record.fp = finperiod;
                        record.hsn_type = csv.GetField("Type");
                        record.hsn_sc = csv.GetField("HSN Code");
                        record.txval = csv.GetField("Taxable Value");
                        record.iamt = csv.GetField("IGST");
                        record.camt = csv.GetField("CGST");
                        record.samt = csv.GetField("SGST/UT");
                        record.csamt = csv.GetField("Cess");
                        record.desc = csv.GetField("Description");
                        record.user_desc = "";

                        // UQC keeps the text before its last hyphen, so "NOS-NUMBERS" becomes
                        // "NOS" and "A-B-C" becomes "A-B"; a value with no hyphen falls back to
                        // "PCS".
                        record.uqc = csv.GetField("UQC").Contains("-") == true ? csv.GetField("UQC").Substring(0, csv.GetField("UQC").LastIndexOf("-")) : "PCS";
                        record.qty = csv.GetField("Total Qty");
                        record.rt = csv.GetField("Rate");
                        // Add the cleaned record to the list
                        records.Add(record);
                    }

                }
                else
                {
                    // Iterate over rows
                    while (csv.Read())
                    {
                        // Dynamic object to store each row's data
                        dynamic record = new System.Dynamic.ExpandoObject();
                        record.gstin = TIN;
                        record.fp = finperiod;
                        record.hsn_type = csv.GetField("Type");
                        record.hsn_sc = csv.GetField("HSN Code");
                        record.txval = csv.GetField("Taxable Value");
                        record.iamt = csv.GetField("IGST");
                        record.camt = csv.GetField("CGST");
                        record.samt = csv.GetField("SGST/UT");
                        record.csamt = csv.GetField("Cess");
                        // This format always gets a blank description and the unit "PCS".
                        record.desc = "";
                        record.user_desc = "";
                        record.uqc = "PCS";
                        record.qty = csv.GetField("Total Qty");
                        record.rt = csv.GetField("Rate");
                        // Add the cleaned record to the list
                        records.Add(record);
                    }
                }
            }
            // Write the cleaned data to a new CSV file
            var config = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                ShouldQuote = args => true
            };
            // Any existing cleaned file is overwritten, and the header comes from the record
            // property names in the order they were assigned above.
            using (var writer = new StreamWriter(fileToWrite))
            using (var csv = new CsvWriter(writer, config))
            {
                // Write records to the file
                csv.WriteRecords(records);
            }
            // This runs after both writers are disposed, so the cleaned file is complete and
            // closed by then.
            GENERATEJSONHSNTYPE(hsntype);
        }
    }
}
