/*
 * Binds a typed report class to the CashCreditSaleReport.rpt layout, so callers can create and
 * fill that report by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for CashCreditSaleReport.rpt, created by CachedCashCreditSaleReport.
    /// </summary>
    public class CashCreditSaleReport : ReportClass
    {
        public CashCreditSaleReport()
        {}

        /// <summary>
        /// Setters drop their value, so the names cannot be reassigned.
        /// </summary>
        public override string ResourceName
        {
            get { return "CashCreditSaleReport.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace-qualified name of the file in ResourceName; keep the two matching.
            get { return "POS.ZENTETRA.CashCreditSaleReport.rpt"; }
            set { }
        }
    }
}
