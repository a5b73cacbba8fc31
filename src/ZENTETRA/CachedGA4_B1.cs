/*
 * Supplies a cached wrapper for report GA4_B1. CreateReport builds a fresh GA4_B1 and gives it
 * this component's Site. The property getters return fixed answers: cacheable, no shared logon
 * info, and the default timeout. Any value assigned to them is ignored, and GetCustomizedCacheKey
 * returns null, so no request-specific key is supplied.
 */
namespace POS.ZENTETRA {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    
    
    /// <summary>
    /// Represents a cached instance of report <see cref="GA4_B1"/>.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedGA4_B1 : Component, ICachedReport {
        
        public CachedGA4_B1() {
        }
        
        /// <summary>
        /// Gets a value indicating whether the report source is cacheable (always true).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // The setter is empty, so assigning false has no effect and the getter keeps returning
            // true.
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                // The timeout comes from CachedReportConstants.DEFAULT_TIMEOUT, so changing it
                // means changing that constant, not assigning this property.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Creates a new report instance.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            GA4_B1 report = new GA4_B1();
            // Copying Site places the new report in the same container site as this component,
            // when it has one.
            report.Site = this.Site;
            return report;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            return null;
        }
    }
}
