/*
 * Wraps the embedded Crystal Reports layout BILLAUTOPARTS2.rpt as a typed report, and adds a cache
 * component that creates instances of it on demand. The report class pins its resource names and
 * exposes five sections and seven parameter fields by position. These are the same first seven
 * parameters as BILLAUTOPARTS1, without TYPEB. CachedBILLAUTOPARTS2 returns fixed cache settings
 * and builds a new BILLAUTOPARTS2 whenever CreateReport is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;


namespace POS.ZENTETRA
{
    /// <summary>
    /// Summary description for BILLAUTOPARTS2.
    /// </summary>
    public class BILLAUTOPARTS2 : ReportClass
    {
        public BILLAUTOPARTS2()
        {
        }

        /// <summary>
        /// Returns a constant file name; because the setter is empty, the report cannot be pointed
        /// at another .rpt through this property.
        /// </summary>
        public override string ResourceName
        {
            get { return "BILLAUTOPARTS2.rpt"; }
            set { /* Do nothing*/ }
        }

        /// <summary>
        /// Always true, and assignments are ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set { /* Do nothing*/ }
        }

        /// <summary>
        /// Must name the same file as ResourceName, qualified by the POS.ZENTETRA namespace; a
        /// mismatch would separate the two names.
        /// </summary>
        public override string FullResourceName
        { 
            get { return "POS.ZENTETRA.BILLAUTOPARTS2.rpt"; }
            set { /* Do nothing*/ }
        }
                /// <summary>
                /// SectionN reads Sections[N−1]; for example, Section5 is Sections[4]. The
                /// properties depend only on section order in the .rpt, not on section names.
                /// </summary>
                [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get { return ReportDefinition.Sections[0]; }
        }
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }

        /// <summary>
        /// Parameters are read by index 0 through 6 in the order CMPNAME, ADDRESS, ADDRESS1,
        /// ADDRESS2, CONTACT, EMAIL, TIN. Changing that order in the .rpt makes these names refer
        /// to different fields.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CMPNAME
        {
            get { return DataDefinition.ParameterFields[0]; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ADDRESS
        {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ADDRESS1
        {
            get { return DataDefinition.ParameterFields[2]; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ADDRESS2
        {
            get { return DataDefinition.ParameterFields[3]; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CONTACT
        {
            get { return DataDefinition.ParameterFields[4]; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_EMAIL
        {
            get { return DataDefinition.ParameterFields[5]; }
        }

        /// <summary>
        /// TIN is the last mapped parameter, at index 6. Unlike BILLAUTOPARTS1, there is no index 7
        /// property here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TIN
        {
            get { return DataDefinition.ParameterFields[6]; }
        }
    }

    /// <summary>
    /// Supplies BILLAUTOPARTS2 reports to the Crystal cache, with every setting hard-coded and
    /// every setter a no-op.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions),"report.bmp")]
    public class CachedBILLAUTOPARTS2 : Component, CrystalDecisions.ReportSource.ICachedReport
    {
       public CachedBILLAUTOPARTS2() : base()
        {
        }

        /// <summary>
        /// True allows instances built by CreateReport to be cached and reused.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { /* do nothing */ }
        }

        /// <summary>
        /// False stops database logon information from being shared between cached instances.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { /* do nothing */ }
        }
        
        /// <summary>
        /// Returns the library's default cache timeout; assigned values are dropped.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { /* do nothing */}
        }

        /// <summary>
        /// Method for creating instance of the object that will be cached
        /// </summary>
        /// <returns>Returns the ReportDocument object as needed by the Cache Manager</returns>
        public virtual ReportDocument CreateReport()
        {
            //create instance of the ReportDocument
            BILLAUTOPARTS2 rptDoc = new BILLAUTOPARTS2();
            // The new report takes this component's Site, which is null if the component has no
            // site. Each call returns a distinct object.
            rptDoc.Site = this.Site;
            return rptDoc;
        }

        /// <summary>
        /// Null means no custom cache key is given, and the request context goes unused.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
