/*
 * Binds a typed report class to the GroupWiseReportPD.rpt layout, so callers can create and fill
 * it by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for GroupWiseReportPD.rpt, created by CachedGroupWiseReportPD.
    /// </summary>
    public class GroupWiseReportPD : ReportClass
    {
        public GroupWiseReportPD()
        {}

        /// <summary>
        /// Assignments to these names are dropped by the empty setters.
        /// </summary>
        public override string ResourceName
        {
            get { return "GroupWiseReportPD.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace plus ResourceName; both must refer to the same file.
            get { return "POS.ZENTETRA.GroupWiseReportPD.rpt"; }
            set { }
        }
    }
}
