/*
 * Binds a typed report class to GroupWiseReport.rpt, so code can create and fill that report by
 * type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for GroupWiseReport.rpt, created by CachedGroupWiseReport.
    /// </summary>
    public class GroupWiseReport : ReportClass
    {
        public GroupWiseReport()
        {}

        /// <summary>
        /// Empty setters discard any value, so the three names stay fixed.
        /// </summary>
        public override string ResourceName
        {
            get { return "GroupWiseReport.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // ResourceName with the namespace prefixed; keep them in step.
            get { return "POS.ZENTETRA.GroupWiseReport.rpt"; }
            set { }
        }
    }
}
