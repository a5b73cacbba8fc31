/*
 * Wraps a Crystal Reports bank ledger layout as a typed ReportClass whose base class is pointed at
 * the embedded BANKLEDGERREPORT.rpt resource. Typed accessors expose the layout's nine sections
 * and ten parameter fields by fixed position, so callers can set values such as debit and credit
 * amounts without looking fields up by name. Each accessor reads the base ReportDefinition or
 * DataDefinition on every call and keeps no state of its own, so the positions stay correct only
 * while the .rpt keeps its sections and parameters in the same order.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace POS.ZENTETRA
{
    public class BANKLEDGERREPORT : ReportClass
    {
        public BANKLEDGERREPORT()
        {}

        /// <summary>
        /// Short resource file name reported to the ReportClass base; it must stay consistent with
        /// FullResourceName below.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "BANKLEDGERREPORT.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Fixed at true whatever is assigned, so callers cannot switch the base class's generator
        /// mode through this property.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Namespace-qualified manifest name of the embedded .rpt, built from the POS.ZENTETRA
        /// namespace plus ResourceName; renaming the namespace or the file without updating this
        /// string would leave the resource unfound.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "POS.ZENTETRA.BANKLEDGERREPORT.rpt";
            }
            set
            {
                // do nothing
            }
        }

        #region Section Accessor
        /// <summary>
        /// Section accessors map by index, not by name: Section1 is Sections[0] and Section5 is
        /// Sections[8], so adding or reordering a section in the .rpt shifts every later accessor
        /// onto a different band.
        /// </summary>
        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Index 4 follows PageHeaderSection2 at 3; the accessor names do not follow one numbering
        /// scheme, so the index, not the name, decides which band is returned.
        /// </summary>
        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return ReportDefinition.Sections[8];
            }
        }
        #endregion

        #region Parameter Field Accessor
        /// <summary>
        /// Parameter accessors likewise read DataDefinition.ParameterFields by position:
        /// Parameter_Header is the first field (index 0) and Parameter_TCRDR the tenth (index 9),
        /// so the property name has no effect on which parameter comes back.
        /// </summary>
        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Header
        {
            get
            {
                return DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FIRM
        {
            get
            {
                return DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_RPHEAD
        {
            get
            {
                return DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SNO
        {
            get
            {
                return DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_BNKNAME
        {
            get
            {
                return DataDefinition.ParameterFields[4];
            }
        }

        /// <summary>
        /// Indices 5 and 6 return the DRAMT and CRAMT slots; values set through these accessors go
        /// to whatever parameter occupies that position in the .rpt.
        /// </summary>
        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DRAMT
        {
            get
            {
                return DataDefinition.ParameterFields[5];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CRAMT
        {
            get
            {
                return DataDefinition.ParameterFields[6];
            }
        }

        /// <summary>
        /// TRDR, TRCR and TCRDR occupy indices 7 to 9, the last three slots; a layout with fewer
        /// than ten parameters makes these accessors throw when read.
        /// </summary>
        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TRDR
        {
            get
            {
                return DataDefinition.ParameterFields[7];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TRCR
        {
            get
            {
                return DataDefinition.ParameterFields[8];
            }
        }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TCRDR
        {
            get
            {
                return DataDefinition.ParameterFields[9];
            }
        }

        #endregion
    }
}
