/*
 * Component that serves APTAXPERIODIC reports through ICachedReport, with caching settings that
 * are fixed in code and a CreateReport method that builds a fresh report on each call. Assignments
 * to the settings are thrown away, so they stay at the values shown.
 */
namespace POS.ZENTETRA
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Summary description for CachedAPTAXPERIODIC.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedAPTAXPERIODIC : Component, ICachedReport
    {
        public CachedAPTAXPERIODIC()
        {
        }
        
        /// <summary>
        /// Fixed true, so the reports this component creates are flagged as cacheable; the setter
        /// ignores its value.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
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
        /// Fixed false, and setting it has no effect.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // The timeout is the shared default from CachedReportConstants, not a value chosen
                // for this report.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            APTAXPERIODIC rpt = new APTAXPERIODIC();
            // Gives the new report this component's Site so it lives in the same container; when
            // the component has no Site, null is copied and the report has none either.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey (RequestContext request)
        {
            // Null for every request; the request argument is unused, so no custom key comes from
            // it.
            return null;
        }
    }
}
