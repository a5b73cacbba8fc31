/*
 * Binds a typed report class to GSTR3BOSIS.rpt, so callers can create and fill it by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for GSTR3BOSIS.rpt, created by CachedGSTR3BOSIS.
    /// </summary>
    public class GSTR3BOSIS : ReportClass
    {
        public GSTR3BOSIS()
        {}

        /// <summary>
        /// Setters do nothing, so the layout names stay fixed.
        /// </summary>
        public override string ResourceName
        {
            get { return "GSTR3BOSIS.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace-qualified name of the same layout as ResourceName.
            get { return "POS.ZENTETRA.GSTR3BOSIS.rpt"; }
            set { }
        }
    }
}
