// Part of the Crystal Reports stand-in: turns what a report holds (parameter values and tables)
// into CSV rows, text, or a plain PDF (iTextSharp.LGPLv2.Core).
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class ReportWriter
    {
        private static string Cell(object v)
        {
            return v == null || v == DBNull.Value || v is byte[] ? "" : Convert.ToString(v);
        }

        /// <summary>The rows of the first table, comma-separated, with no header line.</summary>
        public static string Csv(ReportDocument r)
        {
            var sb = new StringBuilder();
            var t = r.Tables.FirstOrDefault();
            if (t != null)
                foreach (DataRow row in t.Rows)
                    sb.AppendLine(string.Join(",", row.ItemArray.Select(Cell)));
            return sb.ToString();
        }

        /// <summary>Title, parameter values, then each table with a header line.</summary>
        public static string Text(ReportDocument r, string sep)
        {
            var sb = new StringBuilder();
            sb.AppendLine(r.Title);
            foreach (var p in r.Parameters) sb.AppendLine(p.Key + sep + Cell(p.Value));
            foreach (var kv in r.AllTables())
            {
                var t = kv.Value;
                sb.AppendLine();
                sb.AppendLine(string.Join(sep, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in t.Rows) sb.AppendLine(string.Join(sep, row.ItemArray.Select(Cell)));
            }
            return sb.ToString();
        }

        public static void WritePdf(ReportDocument r, string fileName)
        {
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                // Pages are always landscape A4 with 20-point margins, whatever the report's own
                // page setup, which Crystal's PDF export follows.
                var doc = new Document(PageSize.A4.Rotate(), 20, 20, 20, 20);
                PdfWriter.GetInstance(doc, fs);
                doc.Open();
                var small = FontFactory.GetFont(FontFactory.HELVETICA, 7);
                doc.Add(new Paragraph(r.Title, FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 12)));
                foreach (var p in r.Parameters) doc.Add(new Paragraph(p.Key + ": " + Cell(p.Value), small));
                foreach (var kv in r.AllTables())
                {
                    var t = kv.Value;
                    if (t.Columns.Count == 0) continue;
                    var table = new PdfPTable(t.Columns.Count) { WidthPercentage = 100, SpacingBefore = 8 };
                    foreach (DataColumn c in t.Columns) table.AddCell(new Phrase(c.ColumnName, small));
                    foreach (DataRow row in t.Rows)
                        foreach (var v in row.ItemArray)
                            table.AddCell(new Phrase(Cell(v), small));
                    doc.Add(table);
                }
                doc.Close();
            }
        }
    }
}
