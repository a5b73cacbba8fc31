/*
 * Binds a typed report class to the TaxCollectionPDRptR.rpt layout, so callers can create and fill
 * it by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for TaxCollectionPDRptR.rpt, created by CachedTaxCollectionPDRptR.
    /// </summary>
    public class TaxCollectionPDRptR : ReportClass
    {
        public TaxCollectionPDRptR()
        {}

        /// <summary>
        /// Setters drop their value, so the layout names stay fixed.
        /// </summary>
        public override string ResourceName
        {
            get { return "TaxCollectionPDRptR.rpt"; }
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
            get { return "POS.ZENTETRA.TaxCollectionPDRptR.rpt"; }
            set { }
        }
    }
}
