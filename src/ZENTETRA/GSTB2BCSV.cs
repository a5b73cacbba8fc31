/*
 * Gives GSTB2BCSV.rpt a typed class, so that report can be created and filled by type.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.ZENTETRA
{
    /// <summary>
    /// Typed report for GSTB2BCSV.rpt, created by CachedGSTB2BCSV.
    /// </summary>
    public class GSTB2BCSV : ReportClass
    {
        public GSTB2BCSV()
        {}

        /// <summary>
        /// Setters discard their value, keeping the names fixed.
        /// </summary>
        public override string ResourceName
        {
            get { return "GSTB2BCSV.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace-qualified form of ResourceName; the two must agree.
            get { return "POS.ZENTETRA.GSTB2BCSV.rpt"; }
            set { }
        }
    }
}
