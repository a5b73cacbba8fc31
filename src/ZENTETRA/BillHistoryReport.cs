/*
 * Binds a typed report class to the BillHistoryReport.rpt layout, so callers can create and fill
 * that report by its type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for BillHistoryReport.rpt, created by CachedBillHistoryReport.
    /// </summary>
    public class BillHistoryReport : ReportClass
    {
        public BillHistoryReport()
        {}

        /// <summary>
        /// Each setter throws away its value, so the three names cannot be changed.
        /// </summary>
        public override string ResourceName
        {
            get { return "BillHistoryReport.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace plus file name; keep it in step with ResourceName.
            get { return "POS.ZENTETRA.BillHistoryReport.rpt"; }
            set { }
        }
    }
}
