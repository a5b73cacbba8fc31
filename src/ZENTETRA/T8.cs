/*
 * Wraps the Crystal Reports layout embedded under the resource name POS.ZENTETRA.T8.rpt as a
 * ReportClass, so code can load it and reach its parts by typed properties. CachedT8.CreateReport
 * builds an instance with the parameterless constructor and copies its own Site onto it before
 * returning it. The resource-name and generator properties return fixed values and ignore any
 * assignment. Each Section and parameter property looks up ReportDefinition.Sections or
 * DataDefinition.ParameterFields by a fixed position on every read, with no cached copy, so each
 * result depends on the order of items in the loaded report.
 */
namespace POS.ZENTETRA {
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    
    
    /// <summary>
    ///Summary description for T8.
    ///</summary>
    public class T8 : ReportClass {
        
        /// <summary>
        /// Does no setup of its own; report state comes from the ReportClass base and from the
        /// caller, as when CachedT8.CreateReport sets Site right after construction.
        /// </summary>
        public T8() {
        }
        /// <summary>
        /// The getter always gives the short file name, and the empty setter drops any assigned
        /// value, so this name cannot be changed at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "T8.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always reports true; assignments have no effect.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Gives the namespace followed by the file name, so this value has to stay in step with
        /// the namespace and report file if either is renamed. Like the other overrides here, it
        /// discards assignments.
        /// </summary>
        public override string FullResourceName {
            get {
                return "POS.ZENTETRA.T8.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Index 0 of the section collection. These attributes hide the property from the
        /// designer's property grid and keep it out of serialized designer code. All 30 section
        /// properties, indexes 0 to 29, map by position only, so adding, removing or reordering
        /// sections in the report file shifts which section each name returns. A lookup past the
        /// end of the collection fails.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                return ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Numbers in the section names do not follow index order: ReportHeaderSection4 is index 1,
        /// ReportHeaderSection5 is index 2 and ReportHeaderSection2 is index 3. A name therefore
        /// says nothing about its position.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection4 {
            get {
                return ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection5 {
            get {
                return ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection2 {
            get {
                return ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Index 4 sits between the report-header group (indexes 1 to 3) and the page-header group
        /// (indexes 5 to 10).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// The page-header group runs from index 5 to 10, with names in the order 4, 5, 3, 6, 2, 7.
        /// Look up a section by its index here, not by the digit in its name.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection4 {
            get {
                return ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection5 {
            get {
                return ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection3 {
            get {
                return ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection6 {
            get {
                return ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2 {
            get {
                return ReportDefinition.Sections[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection7 {
            get {
                return ReportDefinition.Sections[10];
            }
        }
        
        /// <summary>
        /// Index 11 comes just before the detail section.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return ReportDefinition.Sections[11];
            }
        }
        
        /// <summary>
        /// Index 12 is the only property named as a detail section. The report's rows are laid out
        /// here when the report runs against its data.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection2 {
            get {
                return ReportDefinition.Sections[12];
            }
        }
        
        /// <summary>
        /// Index 13 follows the detail section and precedes the report-footer group.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return ReportDefinition.Sections[13];
            }
        }
        
        /// <summary>
        /// Start of the report-footer group, which fills indexes 14 to 28. Its 15 properties are
        /// named out of numeric order (13, 14, 7, 3, 16, 8 and so on), so the same rule of looking
        /// up by index applies.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection13 {
            get {
                return ReportDefinition.Sections[14];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection14 {
            get {
                return ReportDefinition.Sections[15];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection7 {
            get {
                return ReportDefinition.Sections[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection3 {
            get {
                return ReportDefinition.Sections[17];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection16 {
            get {
                return ReportDefinition.Sections[18];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection8 {
            get {
                return ReportDefinition.Sections[19];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection9 {
            get {
                return ReportDefinition.Sections[20];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection10 {
            get {
                return ReportDefinition.Sections[21];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection11 {
            get {
                return ReportDefinition.Sections[22];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection12 {
            get {
                return ReportDefinition.Sections[23];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection15 {
            get {
                return ReportDefinition.Sections[24];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection2 {
            get {
                return ReportDefinition.Sections[25];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection6 {
            get {
                return ReportDefinition.Sections[26];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection4 {
            get {
                return ReportDefinition.Sections[27];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection5 {
            get {
                return ReportDefinition.Sections[28];
            }
        }
        
        /// <summary>
        /// Index 29 is the last section mapped. It assumes the report holds at least 30 sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return ReportDefinition.Sections[29];
            }
        }
        
        /// <summary>
        /// Position 0 in the parameter collection. Like the sections, parameters map by position,
        /// so reordering parameters in the report swaps what Parameter_Header and Parameter_SNO
        /// return.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Header {
            get {
                return DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        /// Position 1 in the parameter collection. It assumes the report defines at least two
        /// parameters.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SNO {
            get {
                return DataDefinition.ParameterFields[1];
            }
        }
    }
}
