/*
 * Binds a typed report class to the CASHIERCOLLECTIONREPORT.rpt layout, so callers can create and
 * fill it by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for CASHIERCOLLECTIONREPORT.rpt, created by CachedCASHIERCOLLECTIONREPORT.
    /// </summary>
    public class CASHIERCOLLECTIONREPORT : ReportClass
    {
        public CASHIERCOLLECTIONREPORT()
        {}

        /// <summary>
        /// Empty setters discard any value, leaving the names fixed.
        /// </summary>
        public override string ResourceName
        {
            get { return "CASHIERCOLLECTIONREPORT.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace-qualified name of the same file as ResourceName; keep the two in step.
            get { return "POS.ZENTETRA.CASHIERCOLLECTIONREPORT.rpt"; }
            set { }
        }
    }
}
