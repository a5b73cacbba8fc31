/*
 * Binds a typed report class to CashCreditSaleReportPD.rpt, so code can create and fill that
 * report by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for CashCreditSaleReportPD.rpt, created by CachedCashCreditSaleReportPD.
    /// </summary>
    public class CashCreditSaleReportPD : ReportClass
    {
        public CashCreditSaleReportPD()
        {}

        /// <summary>
        /// These setters ignore assignments, so the returned names never change.
        /// </summary>
        public override string ResourceName
        {
            get { return "CashCreditSaleReportPD.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // ResourceName with the namespace prefixed; both must name the same file.
            get { return "POS.ZENTETRA.CashCreditSaleReportPD.rpt"; }
            set { }
        }
    }
}
