/*
 * Binds the embedded ANNEXUREA.rpt layout to a typed ReportClass and exposes its sections and
 * parameter fields as named properties. The report engine finds the layout through ResourceName
 * and FullResourceName. Each section or parameter property then reads base.ReportDefinition or
 * base.DataDefinition at a fixed position, so the names only match the layout while its section
 * and parameter order stays as these indices assume. CachedANNEXUREA creates instances of this
 * class through its CreateReport method.
 */
namespace POS.ZENTETRA
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Summary description for ANNEXUREA.
    /// </summary>
    public class ANNEXUREA : ReportClass
    {
        
        /// <summary>
        /// No setup happens here; anything done at construction comes from the ReportClass base.
        /// </summary>
        public ANNEXUREA()
        {
        }
        
        /// <summary>
        /// Short name of the embedded .rpt layout that the engine uses to find the report; it has
        /// to agree with the resource's file name.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "ANNEXUREA.rpt";
            }
            // Assignments are discarded, so the resource name cannot be changed at run time, and
            // reading it after a set still gives ANNEXUREA.rpt.
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Hands the engine a fixed true; as with the other overrides here, the setter throws the
        /// value away.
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
        /// Namespace-qualified form of the resource name; embedded resource names follow the
        /// namespace and folder, so moving the class or the .rpt file means this string must change
        /// with it.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "POS.ZENTETRA.ANNEXUREA.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Hidden from the property grid and never written out by the designer serializer, so the
        /// section is reached only from code; the same two attributes sit on every section and
        /// parameter property below.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Sections are read by position, not by name, and index 0 is the first section in
                // the layout. Adding, removing or reordering sections in ANNEXUREA.rpt shifts
                // every later index, so a property can return the wrong section, or fail once its
                // index passes the last section.
                return base.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection5
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                // Index 6 is the group header; GroupFooterSection1 comes after the two detail
                // sections, at index 10.
                return base.ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection3
        {
            get
            {
                // DetailSection3 (8) and DetailSection4 (9) are adjacent, so both lie between the
                // group header at 6 and the group footer at 10.
                return base.ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection4
        {
            get
            {
                return base.ReportDefinition.Sections[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[10];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection2
        {
            get
            {
                // Index 13 is the highest section index read, so every property here works only if
                // the layout has at least 14 sections.
                return base.ReportDefinition.Sections[13];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SESSION
        {
            get
            {
                // Parameter fields are also taken by position from DataDefinition.ParameterFields:
                // SESSION at 0, FIRM at 1, TINNO at 2. The property name does not pick the field,
                // so reordering the parameters in the layout makes the names and the fields drift
                // apart.
                return base.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FIRM
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TINNO
        {
            get
            {
                // Index 2 is the highest parameter index used, so the layout needs at least three
                // parameter fields.
                return base.DataDefinition.ParameterFields[2];
            }
        }
    }
}
