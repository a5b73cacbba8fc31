/*
 * Reads a cleaned HSN CSV from the report folder, numbers each row in file order, sorts the rows
 * by rate, and writes them under the GSTIN and filing period as an indented JSON file. It then
 * deletes the CSV. Any exception is shown in a message box instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using POS.CLASS;
using System.IO;
using CsvHelper;
using System.Globalization;
using CsvHelper.Configuration;
using Newtonsoft.Json;

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        public void GENERATEJSONHSN()
        {
            try
            {
                string csvPath = getpath + "HSN_Cleaned.csv";
                // getpath is joined directly to the file names, so it must already end with a path
                // separator.
                string jsonPath = getpath + TIN + "_GSTR1_HSN_" + finperiod + ".json";

                // Configure CSV reader
                var csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    HeaderValidated = null,
                    MissingFieldFound = null,
                    PrepareHeaderForMatch = args => args.Header.ToLower().Trim()
                };

                // Read and parse CSV
                List<HSNEntry> csvEntries;
                using (var reader = new StreamReader(csvPath))
                using (var csv = new CsvReader(reader, csvConfig))
                {
                    // GetRecords is lazy, so ToList must run inside the using blocks to read every
                    // row before the reader closes. Headers are matched lowercased and trimmed,
                    // and missing headers or fields do not throw.
                    csvEntries = csv.GetRecords<HSNEntry>().ToList();
                }

                // Transform data
                var formattedEntries = csvEntries
                    .Select((x, i) => new HsnEntryFormatted
                    {
                        num = i + 1,
                        hsn_sc = x.hsn_sc,
                        txval = x.txval,
                        iamt = x.iamt,
                        camt = x.camt,
                        samt = x.samt,
                        csamt = x.csamt,
                        desc = x.desc,
                        uqc = x.uqc,
                        qty = x.qty,
                        rt = x.rt
                    })
                    .OrderBy(x => x.rt)
                    .ToList();

                // Create final structure
                var jsonData = new
                {
                    gstin = TIN,
                    fp = finperiod,
                    hsn = new
                    {
                        data = formattedEntries
                    }
                };

                // Serialize and combine
                string jsonOutput = JsonConvert.SerializeObject(jsonData, Formatting.Indented);

                // Write to file
                File.WriteAllText(jsonPath, jsonOutput);

                // The delete is reached only after a successful write, because any earlier
                // exception jumps to the catch.
                if (File.Exists(getpath + "HSN_Cleaned.csv"))
                {
                    File.Delete(getpath + "HSN_Cleaned.csv");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
           
        }
    }
}
