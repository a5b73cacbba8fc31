/*
 * Binds a typed report class to GuestReport.rpt, so code can create and fill that report by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for GuestReport.rpt, created by CachedGuestReport.
    /// </summary>
    public class GuestReport : ReportClass
    {
        public GuestReport()
        {}

        /// <summary>
        /// Setters ignore their value, keeping the names fixed.
        /// </summary>
        public override string ResourceName
        {
            get { return "GuestReport.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace-qualified form of ResourceName; keep the two matching.
            get { return "POS.ZENTETRA.GuestReport.rpt"; }
            set { }
        }
    }
}
