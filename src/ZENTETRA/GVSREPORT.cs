/*
 * Binds a typed report class to the GVSREPORT.rpt layout, so callers can create and fill it by
 * type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for GVSREPORT.rpt, created by CachedGVSREPORT.
    /// </summary>
    public class GVSREPORT : ReportClass
    {
        public GVSREPORT()
        {}

        /// <summary>
        /// Setters ignore their value; the names cannot be reassigned.
        /// </summary>
        public override string ResourceName
        {
            get { return "GVSREPORT.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace-qualified form of ResourceName; both must match.
            get { return "POS.ZENTETRA.GVSREPORT.rpt"; }
            set { }
        }
    }
}
