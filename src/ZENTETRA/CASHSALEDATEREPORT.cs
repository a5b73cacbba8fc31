/*
 * Binds a typed report class to CASHSALEDATEREPORT.rpt, so the report can be created and filled by
 * type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for CASHSALEDATEREPORT.rpt, created by CachedCASHSALEDATEREPORT.
    /// </summary>
    public class CASHSALEDATEREPORT : ReportClass
    {
        public CASHSALEDATEREPORT()
        {}

        /// <summary>
        /// Setters ignore their value, so callers cannot redirect the layout.
        /// </summary>
        public override string ResourceName
        {
            get { return "CASHSALEDATEREPORT.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // ResourceName with the namespace in front; both must stay in step.
            get { return "POS.ZENTETRA.CASHSALEDATEREPORT.rpt"; }
            set { }
        }
    }
}
