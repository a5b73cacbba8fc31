// Stand-in for ExcelDataReader.DataSet (not served here): the AsDataSet extension on
// IExcelDataReader with ExcelDataSetConfiguration / ExcelDataTableConfiguration, only the members
// the program's files use. One DataTable per sheet, named after the sheet; empty cells are DBNull.
using System;
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataTableConfiguration
    {
        /// <summary>The sheet's first row gives the column names and is not a data row.</summary>
        public bool UseHeaderRow { get; set; }
    }

    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self, ExcelDataSetConfiguration configuration = null)
        {
            var result = new DataSet();
            self.Reset();
            do
            {
                var conf = configuration?.ConfigureDataTable?.Invoke(self) ?? new ExcelDataTableConfiguration();
                var table = new DataTable(self.Name);
                bool first = true;
                while (self.Read())
                {
                    if (first)
                    {
                        for (int i = 0; i < self.FieldCount; i++)
                        {
                            string name = conf.UseHeaderRow ? Convert.ToString(self.GetValue(i)) : null;
                            if (string.IsNullOrEmpty(name)) name = "Column" + i;
                            string unique = name;
                            for (int n = 1; table.Columns.Contains(unique); n++) unique = name + "_" + n;
                            table.Columns.Add(unique, typeof(object));
                        }
                        first = false;
                        if (conf.UseHeaderRow) continue;
                    }
                    var row = table.NewRow();
                    for (int i = 0; i < self.FieldCount && i < table.Columns.Count; i++)
                        row[i] = self.GetValue(i) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
                result.Tables.Add(table);
            } while (self.NextResult());
            return result;
        }
    }
}
