/*
 * Binds the embedded ANNEXUREB.rpt layout to a typed ReportClass and gives its sections and
 * parameter fields names. It follows the same pattern as ANNEXUREA, but has eighteen section
 * properties. There are two group headers and four group footers around two detail sections. The
 * report engine locates the layout from ResourceName and FullResourceName. Each property then
 * indexes base.ReportDefinition.Sections or base.DataDefinition.ParameterFields at a fixed
 * position, so the property names stay correct only while the layout keeps that order.
 * CachedANNEXUREB builds instances of this class.
 */
namespace POS.ZENTETRA
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Summary description for ANNEXUREB.
    /// </summary>
    public class ANNEXUREB : ReportClass
    {
        
        /// <summary>
        /// The constructor adds nothing; construction behaviour comes from the ReportClass base.
        /// </summary>
        public ANNEXUREB()
        {
        }
        
        /// <summary>
        /// File name of the embedded layout that the engine uses to locate the report; it must
        /// match the .rpt resource exactly.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "ANNEXUREB.rpt";
            }
            // Writes are dropped, so ResourceName stays ANNEXUREB.rpt whatever a caller assigns.
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed true for the engine; assigning to it has no effect.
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
        /// Resource name qualified by POS.ZENTETRA; because embedded resource names follow the
        /// namespace and folder, relocating the class or layout requires editing this string.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "POS.ZENTETRA.ANNEXUREB.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Kept out of the property grid and out of designer serialization, like every section and
        /// parameter property in this class, so these are reached only through code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Index 0 is the first section of the layout. Every section here is picked by
                // position, so inserting or deleting a section in ANNEXUREB.rpt moves all later
                // indices, and a property may then return a different section or fail past the
                // end.
                return base.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection7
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
                // Index 6 is GroupHeaderSection1 and the next one, 7, is GroupHeaderSection2, so
                // both group headers come before Section3 at 8.
                return base.ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection3
        {
            get
            {
                // DetailSection3 at 9 and DetailSection4 at 10 sit between the group headers and
                // the run of group footers that starts at 11.
                return base.ReportDefinition.Sections[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection4
        {
            get
            {
                return base.ReportDefinition.Sections[10];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                // Group footers occupy indices 11 to 14 in the order 2, 4, 5, 1, so the number in
                // a footer's name does not give its position; use the index in the getter.
                return base.ReportDefinition.Sections[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4
        {
            get
            {
                return base.ReportDefinition.Sections[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection5
        {
            get
            {
                return base.ReportDefinition.Sections[13];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                // GroupFooterSection1 is the last group footer, at 14, even though its name
                // carries the lowest number.
                return base.ReportDefinition.Sections[14];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[15];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection2
        {
            get
            {
                // Index 17 is the highest section index read, so the layout must hold at least 18
                // sections for all these properties to work.
                return base.ReportDefinition.Sections[17];
            }
        }
        
        /// <summary>
        /// Parameters are read by position as well, with the same three names and indices as in
        /// ANNEXUREA: SESSION 0, FIRM 1, TINNO 2.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SESSION
        {
            get
            {
                // Position 0 is used regardless of the field's name in the layout, so reordering
                // the parameters there silently swaps what this property returns.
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
                // Index 2 is the top parameter index, so the layout needs at least three parameter
                // fields.
                return base.DataDefinition.ParameterFields[2];
            }
        }
    }
}
