// Stand-in for CrystalDecisions.Shared and CrystalDecisions.ReportSource (Crystal Reports runtime):
// only the types and members the program's files use, written from those callers.
using System;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { Excel, PortableDocFormat, CharacterSeparatedValues }

    public enum ExportDestinationType { DiskFile }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class CharacterSeparatedValuesFormatOptions { }

    public class ExcelFormatOptions
    {
        public bool ShowGridLines { get; set; }
    }

    /// <summary>Where and in which format Export() writes the report.</summary>
    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }
        public ExportDestinationType ExportDestinationType { get; set; }
        public object ExportFormatOptions { get; set; }
        public object ExportDestinationOptions { get; set; }
        public object FormatOptions { get { return ExportFormatOptions; } set { ExportFormatOptions = value; } }
        public object DestinationOptions { get { return ExportDestinationOptions; } set { ExportDestinationOptions = value; } }

        public static DiskFileDestinationOptions CreateDiskFileDestinationOptions()
        {
            return new DiskFileDestinationOptions();
        }
    }

    public interface IParameterField { }

    /// <summary>
    /// Empty here; Crystal's TableLogOnInfo carries ConnectionInfo with the server, database and
    /// login, none of which this stub holds.
    /// </summary>
    public class TableLogOnInfo { }

    public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    /// <summary>What the Cached* report components implement.</summary>
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(1);
    }
}
