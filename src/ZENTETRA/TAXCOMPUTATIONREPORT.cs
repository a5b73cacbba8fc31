/*
 * Binds a typed report class to the TAXCOMPUTATIONREPORT.rpt layout, so callers can create and
 * fill it by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for TAXCOMPUTATIONREPORT.rpt, created by CachedTAXCOMPUTATIONREPORT.
    /// </summary>
    public class TAXCOMPUTATIONREPORT : ReportClass
    {
        public TAXCOMPUTATIONREPORT()
        {}

        /// <summary>
        /// Empty setters discard any value, so the names cannot change.
        /// </summary>
        public override string ResourceName
        {
            get { return "TAXCOMPUTATIONREPORT.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace-qualified name of the same file as ResourceName; keep them in step.
            get { return "POS.ZENTETRA.TAXCOMPUTATIONREPORT.rpt"; }
            set { }
        }
    }
}
