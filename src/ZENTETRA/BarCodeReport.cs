/*
 * Makes a Crystal Reports ReportClass load the embedded BarCodeReport.rpt resource via overrides
 * with fixed values.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for BarCodeReport.rpt, created by CachedBarCodeReport.
    /// </summary>
    public class BarCodeReport : ReportClass
    {
        public BarCodeReport()
        {}

        public override string ResourceName
        {
            get { return "BarCodeReport.rpt"; }
            // Values assigned here are ignored by the empty setter, so the resource name stays the
            // same.
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "POS.ZENTETRA.BarCodeReport.rpt"; }
            set { }
        }
    }
}
