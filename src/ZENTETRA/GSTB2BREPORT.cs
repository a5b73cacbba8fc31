/*
 * Binds a typed report class to GSTB2BREPORT.rpt, so callers can create and fill it by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for GSTB2BREPORT.rpt, created by CachedGSTB2BREPORT.
    /// </summary>
    public class GSTB2BREPORT : ReportClass
    {
        public GSTB2BREPORT()
        {}

        /// <summary>
        /// Any assignment to these names is ignored by the empty setters.
        /// </summary>
        public override string ResourceName
        {
            get { return "GSTB2BREPORT.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // ResourceName with the namespace in front; keep them matching.
            get { return "POS.ZENTETRA.GSTB2BREPORT.rpt"; }
            set { }
        }
    }
}
