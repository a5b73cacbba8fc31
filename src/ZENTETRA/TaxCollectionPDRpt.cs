/*
 * Binds a typed report class to TaxCollectionPDRpt.rpt, so code can create and fill that report by
 * type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for TaxCollectionPDRpt.rpt, created by CachedTaxCollectionPDRpt.
    /// </summary>
    public class TaxCollectionPDRpt : ReportClass
    {
        public TaxCollectionPDRpt()
        {}

        /// <summary>
        /// These setters ignore assignments, leaving the names fixed.
        /// </summary>
        public override string ResourceName
        {
            get { return "TaxCollectionPDRpt.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // ResourceName with the namespace in front; both must agree.
            get { return "POS.ZENTETRA.TaxCollectionPDRpt.rpt"; }
            set { }
        }
    }
}
