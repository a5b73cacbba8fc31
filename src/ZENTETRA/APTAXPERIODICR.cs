/*
 * Ties a Crystal Reports ReportClass to the embedded APTAXPERIODICR.rpt through overrides that
 * return constants.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for APTAXPERIODICR.rpt, created by CachedAPTAXPERIODICR.
    /// </summary>
    public class APTAXPERIODICR : ReportClass
    {
        public APTAXPERIODICR()
        {}

        public override string ResourceName
        {
            get { return "APTAXPERIODICR.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "POS.ZENTETRA.APTAXPERIODICR.rpt"; }
            // Like the other setters here, this one ignores its value, so the full name stays
            // fixed.
            set { }
        }
    }
}
