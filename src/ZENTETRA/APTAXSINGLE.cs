/*
 * Points a Crystal Reports ReportClass at the embedded APTAXSINGLE.rpt resource by returning fixed
 * names.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for APTAXSINGLE.rpt, created by CachedAPTAXSINGLE.
    /// </summary>
    public class APTAXSINGLE : ReportClass
    {
        public APTAXSINGLE()
        {}

        public override string ResourceName
        {
            get { return "APTAXSINGLE.rpt"; }
            // Assignments are dropped by the empty setter, keeping the short resource name
            // constant.
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            // Always true.
            set { }
        }

        public override string FullResourceName
        {
            get { return "POS.ZENTETRA.APTAXSINGLE.rpt"; }
            set { }
        }
    }
}
