namespace POS.ZENTETRA {
    using System;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    
    
    /// <summary>
    ///Summary description for CachedT8.
    ///</summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedT8 : Component, ICachedReport {
        /// <summary>
        /// Component wrapper that lets a report source cache and reuse T8 documents. Only
        /// CreateReport decides which report is built.
        /// </summary>
        public CachedT8() {
        }
        
        /// <summary>
        /// The setter is ignored, so instances of this class are always cacheable. To change that,
        /// override the property in a subclass.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always false, so database logon info is not shared between cached copies, and assigning
        /// this property has no effect.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                // do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Each call builds a new T8 and gives it this component's Site, so the report shares the
        /// same design-time container.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            T8 rpt = new T8();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returning null leaves the report source to build its own cache key for each request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            // the default behavior is to let the ReportSource implementation
            // generate a cache key.  Overriding this method allows you to 
            // specify a specific string to use for a given request.
            return null;
        }
    }
}
