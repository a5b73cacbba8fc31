/*
 * Binds Crystal Reports to the embedded APTAXPERIODIC.rpt resource through fixed property
 * overrides.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for APTAXPERIODIC.rpt, created by CachedAPTAXPERIODIC.
    /// </summary>
    public class APTAXPERIODIC : ReportClass
    {
        public APTAXPERIODIC()
        {}

        public override string ResourceName
        {
            get { return "APTAXPERIODIC.rpt"; }
            // The empty setter discards any assignment, so the resource name cannot change.
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            // Reads true whatever is assigned.
            set { }
        }

        public override string FullResourceName
        {
            get { return "POS.ZENTETRA.APTAXPERIODIC.rpt"; }
            set { }
        }
    }
}
