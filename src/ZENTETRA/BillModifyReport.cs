/*
 * Gives BillModifyReport.rpt a typed class, so the report can be created and filled by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for BillModifyReport.rpt, created by CachedBillModifyReport.
    /// </summary>
    public class BillModifyReport : ReportClass
    {
        public BillModifyReport()
        {}

        /// <summary>
        /// The setters here ignore their value, so the names stay as returned.
        /// </summary>
        public override string ResourceName
        {
            get { return "BillModifyReport.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace-qualified form of ResourceName; both must name the same layout file.
            get { return "POS.ZENTETRA.BillModifyReport.rpt"; }
            set { }
        }
    }
}
