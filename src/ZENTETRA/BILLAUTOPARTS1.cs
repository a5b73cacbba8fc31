/*
 * Wraps the embedded Crystal Reports layout BILLAUTOPARTS1.rpt as a typed report, and adds a
 * component that hands new instances of it to the Crystal report cache. BILLAUTOPARTS1 reports
 * fixed resource names and ignores writes to them. It exposes the layout's five sections and eight
 * parameter fields (company name, three address lines, contact, email, TIN and TYPEB) through
 * properties that read them by position. CachedBILLAUTOPARTS1 answers the cache's settings with
 * constants and builds a fresh BILLAUTOPARTS1 on each CreateReport call.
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
    /// Summary description for BILLAUTOPARTS1.
    /// </summary>
    public class BILLAUTOPARTS1 : ReportClass
    {
        public BILLAUTOPARTS1()
        {
        }

        /// <summary>
        /// Both resource names are fixed and the setter bodies are empty, so assigning either
        /// property leaves the report bound to the same .rpt resource.
        /// </summary>
        public override string ResourceName
        {
            get { return "BILLAUTOPARTS1.rpt"; }
            set { /* Do nothing*/ }
        }

        /// <summary>
        /// Always returns true and, like the resource name properties, discards any value assigned
        /// to it.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set { /* Do nothing*/ }
        }

        /// <summary>
        /// Namespace-qualified form of ResourceName; the two strings must stay in step if the .rpt
        /// is renamed or moved to another namespace.
        /// </summary>
        public override string FullResourceName
        { 
            get { return "POS.ZENTETRA.BILLAUTOPARTS1.rpt"; }
            set { /* Do nothing*/ }
        }
                /// <summary>
                /// Each SectionN property returns the section at index N−1; for example, Section3
                /// reads Sections[2]. The mapping is purely positional, so reordering sections in
                /// the .rpt changes what each property returns without any error here.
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
        /// The parameter properties map to DataDefinition.ParameterFields by position, using
        /// indexes 0 to 7. If parameters in the .rpt are added, removed or reordered, these names
        /// will point at different fields.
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

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TIN
        {
            get { return DataDefinition.ParameterFields[6]; }
        }

        /// <summary>
        /// TYPEB is the eighth parameter, at index 7. BILLAUTOPARTS2 has no such property, so code
        /// shared by both reports cannot use it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TYPEB
        {
            get { return DataDefinition.ParameterFields[7]; }
        }
    }

    /// <summary>
    /// The Crystal cache asks this component for BILLAUTOPARTS1 instances; each property below
    /// returns a constant and discards writes.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions),"report.bmp")]
    public class CachedBILLAUTOPARTS1 : Component, CrystalDecisions.ReportSource.ICachedReport
    {
       public CachedBILLAUTOPARTS1() : base()
        {
        }

        /// <summary>
        /// Returning true lets the cache keep and reuse the instances that CreateReport builds.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { /* do nothing */ }
        }

        /// <summary>
        /// Returning false keeps database logon details from being shared among cached instances.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { /* do nothing */ }
        }
        
        /// <summary>
        /// Uses the library's default timeout constant instead of a value specific to this report.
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
            BILLAUTOPARTS1 rptDoc = new BILLAUTOPARTS1();
            // Copies this component's Site onto the new report, which is null when the component
            // is not sited. A new object is built on every call.
            rptDoc.Site = this.Site;
            return rptDoc;
        }

        /// <summary>
        /// Returning null supplies no customized key, and the request argument is never read.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
