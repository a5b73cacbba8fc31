using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.ZENTETRA
{
    /// <summary>
    /// A cached report object. This object is "lighter weight" than
    /// a report object and has most of the same functionality. You can 
    /// use a Cached Report Document to retrieve cached pages or 
    /// set it in the ReportSource property on a CrystalReportViewer 
    /// and do almost everything you can do with a report document.
    /// Use a Cached Report Object to share a single copy of a report 
    /// among various requests and user sessions. 
    /// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCASHIERCOLLECTIONREPORT : Component, ICachedReport
    {
        /// <summary>
        /// The constructor sets nothing; every setting below comes from fixed getters, so a new
        /// instance behaves the same as a designer-created one.
        /// </summary>
        public CachedCASHIERCOLLECTIONREPORT()
        {
        }

        /// <summary>
        /// Turns caching of report's pages on or off.
        /// </summary>
        [BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable 
        {
            get
            {
                return true;
            }
            // Assigned values are discarded, so a viewer or designer that sets this property still
            // reads true afterward.
            set
            {
            }

        }

        /// <summary>
        /// Report will always be shared because each client shares the same connection information.
        /// </summary>
        [BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo 
        {
            get
            {
                // Always false, whatever the property comment says; any value assigned through the
                // setter is dropped.
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Timespan representing the length of time a report's pages
        /// will stay in the cache before being invalidated.
        /// </summary>
        [BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut 
        {
            get
            {
                // Every cached report wrapper shares this one timeout, so changing the constant
                // changes all of them at once.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Override CreateReport() to return a ReportDocument object
        /// created with the ReportDocument.Load(Stream) method.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            // A new CASHIERCOLLECTIONREPORT is built on each call and takes this component's Site,
            // so it sees the same designer or container services.
            return new CASHIERCOLLECTIONREPORT{Site = Site};
        }

        /// <summary>
        /// A developer may customize the caching algorithm and timestamp information by 
        /// overriding GetCustomizedCacheKey.  The default is to cache per user, per control values.
        /// Return null to indicate that the report should not be cached.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request is never consulted, so every request gets the same null key.
            return null;
        }
    }
}
