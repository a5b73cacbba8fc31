/*
 * Binds a typed report class to the CashSaleReport.rpt layout, so callers can create and fill it
 * by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for CashSaleReport.rpt, created by CachedCashSaleReport.
    /// </summary>
    public class CashSaleReport : ReportClass
    {
        public CashSaleReport()
        {}

        /// <summary>
        /// Empty setters: the three names cannot be changed.
        /// </summary>
        public override string ResourceName
        {
            get { return "CashSaleReport.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace plus ResourceName; renaming one requires renaming the other.
            get { return "POS.ZENTETRA.CashSaleReport.rpt"; }
            set { }
        }
    }
}
