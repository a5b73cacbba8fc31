/*
 * Maps a Crystal Reports ReportClass onto the embedded BelowReorderReport.rpt resource through
 * overrides returning fixed strings.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for BelowReorderReport.rpt, created by CachedBelowReorderReport.
    /// </summary>
    public class BelowReorderReport : ReportClass
    {
        public BelowReorderReport()
        {}

        public override string ResourceName
        {
            get { return "BelowReorderReport.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "POS.ZENTETRA.BelowReorderReport.rpt"; }
            // Nothing assigned here is kept; the getter returns this name, which must match the
            // embedded resource's full name.
            set { }
        }
    }
}
