// Stand-in for CrystalDecisions.CrystalReports.Engine (Crystal Reports runtime). No layout is rendered:
// a report holds the data and parameter values it is given; export writes them (CSV rows, a
// tab-separated sheet, or a plain PDF table), printing writes a text copy to a folder, and the viewer
// shows them in a grid. Only the members the program's files use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly List<ReportDocument> subreports = new List<ReportDocument>();
        private string fileName;
        internal ReportDocument parent;

        /// <summary>Raised when data or a parameter value changes, here or in a subreport (the viewer listens).</summary>
        internal event Action Changed;

        private void OnChanged()
        {
            Changed?.Invoke();
            parent?.OnChanged();
        }

        /// <summary>Tables given by SetDataSource, in order.</summary>
        internal List<DataTable> Tables { get; } = new List<DataTable>();
        /// <summary>Parameter values by name, in the order they were first set.</summary>
        internal List<KeyValuePair<string, object>> Parameters { get; } = new List<KeyValuePair<string, object>>();

        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public Subreports Subreports { get; }

        public ReportDocument() { Subreports = new Subreports(subreports, this); }

        /// <summary>The title shown and written: the loaded file's name, else the class name.</summary>
        internal string Title
        {
            get { return string.IsNullOrEmpty(fileName) ? GetType().Name : Path.GetFileNameWithoutExtension(fileName.Replace('\\', '/')); }
        }

        /// <summary>Only the file name is kept; the layout file need not exist.</summary>
        public void Load(string filename) { fileName = filename; }

        public void SetDataSource(DataTable dataTable)
        {
            Tables.Clear();
            if (dataTable != null) Tables.Add(dataTable);
            OnChanged();
        }

        public void SetDataSource(DataSet dataSet)
        {
            Tables.Clear();
            if (dataSet != null) Tables.AddRange(dataSet.Tables.Cast<DataTable>());
            OnChanged();
        }

        public void SetParameterValue(string name, object val)
        {
            int i = Parameters.FindIndex(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
            if (i >= 0) Parameters[i] = new KeyValuePair<string, object>(name, val);
            else Parameters.Add(new KeyValuePair<string, object>(name, val));
            OnChanged();
        }

        public void Export() { Export(ExportOptions); }

        public void Export(ExportOptions options)
        {
            var disk = options.ExportDestinationOptions as DiskFileDestinationOptions;
            if (disk == null || string.IsNullOrEmpty(disk.DiskFileName))
                throw new InvalidOperationException("No disk file name set for the export.");
            ExportToDisk(options.ExportFormatType, disk.DiskFileName);
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            switch (formatType)
            {
                case ExportFormatType.PortableDocFormat: ReportWriter.WritePdf(this, fileName); break;
                case ExportFormatType.CharacterSeparatedValues: File.WriteAllText(fileName, ReportWriter.Csv(this)); break;
                default: File.WriteAllText(fileName, ReportWriter.Text(this, "\t"), Encoding.UTF8); break;
            }
        }

        /// <summary>No printer here: a text copy goes to the folder named by CR_STUB_PRINT_DIR (default "Printed").</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string dir = Environment.GetEnvironmentVariable("CR_STUB_PRINT_DIR");
            if (string.IsNullOrEmpty(dir)) dir = "Printed";
            Directory.CreateDirectory(dir);
            string name = Title + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt";
            File.WriteAllText(Path.Combine(dir, name), "Printer: " + PrintOptions.PrinterName + "\r\nCopies: " + nCopies + "\r\n" + ReportWriter.Text(this, "\t"), Encoding.UTF8);
        }

        public void Close()
        {
            Tables.Clear();
            Parameters.Clear();
        }

        /// <summary>Every table of the report and its subreports, with a caption each.</summary>
        internal IEnumerable<KeyValuePair<string, DataTable>> AllTables()
        {
            foreach (var t in Tables) yield return new KeyValuePair<string, DataTable>(t.TableName, t);
            foreach (var s in subreports)
                foreach (var t in s.Tables) yield return new KeyValuePair<string, DataTable>("Subreport " + t.TableName, t);
        }
    }

    /// <summary>Base of the typed report classes; they override the resource names.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }

    /// <summary>Subreports by position; an index not seen before adds an empty subreport.</summary>
    public class Subreports
    {
        private readonly List<ReportDocument> list;
        private readonly ReportDocument owner;
        internal Subreports(List<ReportDocument> list, ReportDocument owner) { this.list = list; this.owner = owner; }
        public ReportDocument this[int index]
        {
            get
            {
                while (list.Count <= index) list.Add(new ReportDocument { parent = owner });
                return list[index];
            }
        }
    }

    public class Section { }

    public class Sections
    {
        private readonly List<Section> list = new List<Section>();
        public Section this[int index]
        {
            get
            {
                while (list.Count <= index) list.Add(new Section());
                return list[index];
            }
        }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    public class ParameterFieldDefinition : IParameterField { }

    public class ParameterFieldDefinitions
    {
        private readonly List<ParameterFieldDefinition> list = new List<ParameterFieldDefinition>();
        public ParameterFieldDefinition this[int index]
        {
            get
            {
                while (list.Count <= index) list.Add(new ParameterFieldDefinition());
                return list[index];
            }
        }
    }

    public class DataDefinition
    {
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
    }
}
