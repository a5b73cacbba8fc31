/*
 * Connects a Crystal Reports ReportClass to the embedded APTAXSINGLER.rpt resource using constant
 * property overrides.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for APTAXSINGLER.rpt, created by CachedAPTAXSINGLER.
    /// </summary>
    public class APTAXSINGLER : ReportClass
    {
        public APTAXSINGLER()
        {}

        public override string ResourceName
        {
            get { return "APTAXSINGLER.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "POS.ZENTETRA.APTAXSINGLER.rpt"; }
            // The setter does nothing, so the namespace-qualified resource name always stays as
            // written.
            set { }
        }
    }
}
