/*
 * Builds GSTR-1 B2B and B2CS JSON files from CSV files in the folder given by getpath, naming each
 * output from TIN and finperiod. The B2B path reads flat rows from B2B_Cleaned.csv, nests them by
 * ctin and then by invoice header fields, writes indented JSON and deletes the CSV. The B2CS path
 * starts in GENERATEB2CSTOCLEANEDB2CS. It rewrites B2CS.csv into B2CS_Cleaned.csv and then calls
 * GENERATEJSONB2CS, which totals the rows and writes the JSON. getpath, TIN and finperiod must be
 * set before any of these methods runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using POS.CLASS;
using System.Net.NetworkInformation;
using System.Management;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;
using System.Configuration;
using CsvHelper;
using CsvHelper.Configuration;
using System.Globalization;
using Newtonsoft.Json;
using System.Dynamic;

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        public void GENERATEJSONB2B()
        {
            try
            {
                // getpath is joined to the file name with plain concatenation, so it must already
                // end with a directory separator.
                string csvFile = getpath + "B2B_Cleaned.csv";
                string jsonFile = getpath + TIN + "_GSTR1_B2B_" + finperiod + ".json";
                using (StreamReader reader = new StreamReader(csvFile))
                {
                    // CSV headers must match FlatInvoiceRow property names. An empty file makes
                    // the First() calls below throw, and the catch then shows that error. Rows are
                    // grouped first by ctin and then by the whole set inum, idt, val, pos, rchrg
                    // and inv_typ. Two rows with the same inum but a different val therefore
                    // become two separate invoices. For example, rows for ctin A with invoice 1
                    // and items 2 then 1 give one CTINGroup holding one Invoice, with its items
                    // ordered 1, 2.
                    List<FlatInvoiceRow> flatData = new CsvReader(reader, System.Globalization.CultureInfo.InvariantCulture, false).GetRecords<FlatInvoiceRow>().ToList();

                    // Convert flat data into nested JSON structure
                    var b2bEntry = new B2BEntry
                    {
                        gstin = flatData.First().gstin,
                        fp = flatData.First().fp,
                        b2b = flatData
                                .GroupBy(r => r.ctin)
                                .Select(ctinGroup => new CTINGroup
                                {
                                    ctin = ctinGroup.Key,
                                    inv = ctinGroup
                                            .GroupBy(i => new { i.inum, i.idt, i.val, i.pos, i.rchrg, i.inv_typ })
                                            .Select(invGroup => new Invoice
                                            {
                                                inum = invGroup.Key.inum,
                                                idt = invGroup.Key.idt,
                                                val = invGroup.Key.val,
                                                pos = invGroup.Key.pos,
                                                rchrg = invGroup.Key.rchrg,
                                                inv_typ = invGroup.Key.inv_typ,
                                                itms = invGroup
                                                        .OrderBy(i => i.item_num)
                                                        .Select(i => new Item
                                                        {
                                                            num = i.item_num,
                                                            itm_det = new ItemDetails
                                                            {
                                                                txval = i.txval,
                                                                rt = i.rt,
                                                                iamt = i.iamt,
                                                                camt = i.camt,
                                                                samt = i.samt,
                                                                csamt = i.csamt
                                                            }
                                                        })
                                                        .ToList()
                                            })
                                            .ToList()
                                })
                                .ToList()
                    };

                    // Serialize and save JSON
                    string json = JsonConvert.SerializeObject(b2bEntry, Newtonsoft.Json.Formatting.Indented);
                    File.WriteAllText(jsonFile, json);

                }
                // This is reached only if the JSON write succeeded, since an exception jumps to
                // the catch. On failure the CSV stays in place.
                if (File.Exists(getpath + "B2B_Cleaned.csv"))
                {
                    File.Delete(getpath + "B2B_Cleaned.csv");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// There is no try/catch here, so a missing B2CS.csv or a missing column surfaces to the
        /// caller. This differs from the two JSON methods.
        /// </summary>
        private void GENERATEB2CSTOCLEANEDB2CS()
        {
            string csvFile = getpath + "B2CS.csv";
            string csvFileB2CS = getpath + "B2CS_Cleaned.csv";

            var records = new List<dynamic>();

            using (var reader = new StreamReader(csvFile))
            using (var csv = new CsvReader(reader, System.Globalization.CultureInfo.InvariantCulture, false))
            {
                // The first row is read as the header so that GetField can look up columns by
                // name. A column name that is not present makes GetField throw.
                csv.Read();
                csv.ReadHeader();

                while (csv.Read())
                {
                    dynamic record = new ExpandoObject();

                    // gstin and fp come from the form's fields rather than from the CSV. sply_ty
                    // is fixed to INTRA for every row.
                    record.gstin = TIN;
                    record.fp = finperiod;
                    record.typ = csv.GetField("Type");
                    record.sply_ty = "INTRA";
                    record.rt = csv.GetField("Rate");
                    // Keeps only the first two characters of the place of supply, so "AB-rest"
                    // becomes "AB". A null value or one shorter than two characters becomes an
                    // empty string.
                    record.pos = csv.GetField("Place of Supply")?.Length >= 2 ? csv.GetField("Place of Supply").Substring(0, 2) : "";
                    // Amounts are kept as raw strings here. They become typed values only when
                    // GENERATEJSONB2CS maps them onto B2CSItemDetails.
                    record.txval = csv.GetField("Taxable Value");
                    record.camt = csv.GetField("CGST");
                    record.samt = csv.GetField("SGST");
                    record.csamt = csv.GetField("Cess");

                    // Add record to list
                    records.Add(record);
                }
            }

            var config = new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
            {
                ShouldQuote = args => true, // Forces quotes around every field
            };

            using (var writer = new StreamWriter(csvFileB2CS))
            using (var csv = new CsvWriter(writer, config, false))
            {
                // The ExpandoObject property names become the header row, in the order they were
                // assigned above.
                csv.WriteRecords(records);                
            }
            // This runs after both using blocks have disposed the writer, so the cleaned file is
            // complete before it is read back.
            GENERATEJSONB2CS();
        }
        public void GENERATEJSONB2CS()
        {
            try
            {
                string csvFileB2CS = getpath + "B2CS_Cleaned.csv";
                string jsonFile = getpath + TIN + "_GSTR1_B2CS_" + finperiod + ".json";
                // Setting HeaderValidated and MissingFieldFound to null stops header or column
                // mismatches with B2CSItemDetails from throwing.
                var config = new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    HeaderValidated = null,
                    MissingFieldFound = null
                };
                var rows1 = new List<B2CSItemDetails>();
                using (var reader = new StreamReader(csvFileB2CS))
                using (var csv = new CsvReader(reader, config, false))
                {
                    rows1 = csv.GetRecords<B2CSItemDetails>().ToList();
                }
                // Rows sharing typ, sply_ty, rt and pos collapse into one entry with summed
                // amounts. For example, two rows at rate 18 for the same pos with txval 100 and 50
                // give one entry with txval 150. Results are ordered by rate, ascending.
                var b2cstotal = rows1.GroupBy(x => new { x.typ, x.sply_ty, x.rt, x.pos })
                               .Select(g => new B2CSItemDetails
                                {
                                    typ = g.Key.typ,
                                    sply_ty = g.Key.sply_ty,
                                    rt = g.Key.rt,
                                    pos = g.Key.pos,
                                    txval = g.Sum(x => x.txval),
                                    camt = g.Sum(x => x.camt),
                                    samt = g.Sum(x => x.samt),
                                    csamt = g.Sum(x => x.csamt),
                                }).OrderBy(x => x.rt).ToList();

                string b2cs_total_new_json = JsonConvert.SerializeObject(
                    new B2CSEntry
                    {
                        gstin = TIN,
                        fp = finperiod,
                        b2cs = b2cstotal
                    }, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(jsonFile, b2cs_total_new_json);
                // The cleaned CSV is removed only after the JSON has been written.
                if (File.Exists(getpath + "B2CS_Cleaned.csv"))
                {
                    File.Delete(getpath + "B2CS_Cleaned.csv");
                }
            }
            catch (Exception ex)
            {
                // Any read, parse or write error is shown in a message box and not rethrown, so
                // B2CS_Cleaned.csv may remain on disk.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
