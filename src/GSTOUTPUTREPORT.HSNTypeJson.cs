/*
 * Turns one cleaned HSN CSV into an indented GSTR-1 HSN JSON file and then deletes the CSV. Rows
 * are read as HSNEntry objects, numbered in file order, sorted by rate, and wrapped under a key
 * picked from hsntype, with gstin and fp taken from the form's TIN and finperiod. Any exception
 * stops the remaining steps and only shows its message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using POS.CLASS;
using CsvHelper;
using System.Globalization;
using CsvHelper.Configuration;
using Newtonsoft.Json;

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        /// <summary>
        /// Same as GENERATEJSONHSN, for one HSN split: reads HSN{hsntype}_Cleaned.csv from getpath
        /// and writes TIN_GSTR1_HSN{hsntype}_finperiod.json beside it. "B2B" rows go under hsn_b2b,
        /// "B2C" rows under hsn_b2c, any other type under data.
        /// </summary>
        public void GENERATEJSONHSNTYPE(string hsntype)
        {
            try
            {
                string csvPath = getpath + "HSN" + hsntype + "_Cleaned.csv";
                string jsonPath = getpath + TIN + "_GSTR1_HSN" + hsntype + "_" + finperiod + ".json";

                // Header names are lower-cased and trimmed before matching, so " HSN_SC" still
                // binds to hsn_sc. With HeaderValidated and MissingFieldFound set to null, absent
                // columns leave default values instead of throwing.
                var csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    HeaderValidated = null,
                    MissingFieldFound = null,
                    PrepareHeaderForMatch = args => args.Header.ToLower().Trim()
                };

                List<HSNEntry> csvEntries;
                using (var reader = new StreamReader(csvPath))
                using (var csv = new CsvReader(reader, csvConfig))
                {
                    csvEntries = csv.GetRecords<HSNEntry>().ToList();
                }

                // num is set from the CSV position before OrderBy runs, so it records file order
                // rather than the sorted position. OrderBy is stable, so equal rates keep their
                // file order.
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

                object hsn;
                if (hsntype == "B2B")
                {
                    hsn = new { hsn_b2b = formattedEntries };
                }
                else if (hsntype == "B2C")
                {
                    hsn = new { hsn_b2c = formattedEntries };
                }
                else
                {
                    hsn = new { data = formattedEntries };
                }

                var jsonData = new
                {
                    gstin = TIN,
                    fp = finperiod,
                    hsn = hsn
                };

                string jsonOutput = JsonConvert.SerializeObject(jsonData, Formatting.Indented);
                File.WriteAllText(jsonPath, jsonOutput);

                // The cleaned CSV is deleted only after the JSON write returns. If serializing or
                // writing throws, the catch skips this step and the CSV stays in place.
                if (File.Exists(csvPath))
                {
                    File.Delete(csvPath);
                }
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so the calling cleaning step gets no sign that the JSON was
                // not written.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
