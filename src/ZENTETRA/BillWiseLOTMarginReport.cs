/*
 * Binds a typed report class to the BillWiseLOTMarginReport.rpt layout, so code can create and
 * fill it by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for BillWiseLOTMarginReport.rpt, created by CachedBillWiseLOTMarginReport.
    /// </summary>
    public class BillWiseLOTMarginReport : ReportClass
    {
        public BillWiseLOTMarginReport()
        {}

        /// <summary>
        /// Assignments to these three properties are dropped by their empty setters.
        /// </summary>
        public override string ResourceName
        {
            get { return "BillWiseLOTMarginReport.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Adds the namespace to ResourceName; renaming either one means updating the other.
            get { return "POS.ZENTETRA.BillWiseLOTMarginReport.rpt"; }
            set { }
        }
    }
}
