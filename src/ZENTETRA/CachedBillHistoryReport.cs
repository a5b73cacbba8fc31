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
    /// <para>This is the cached version of crystal report object.</para>
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions),"report.bmp")]
    public class CachedBillHistoryReport : Component, CrystalDecisions.ReportSource.ICachedReport
    {
       /// <summary>
       /// Cache wrapper that supplies the bill history report to the viewer.
       /// </summary>
       public CachedBillHistoryReport() : base()
        {
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Cacheability is fixed; assigning false has no effect.
            get { return true; }
            set { /* do nothing */ }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Logon details are never shared across cached copies.
            get { return false; }
            set { /* do nothing */ }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Uses the library default timeout; the setter is ignored.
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
            BillHistoryReport rptDoc = new BillHistoryReport();
            // Carries the component's Site over to the new document.
            rptDoc.Site = this.Site;
            return rptDoc;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null means no custom key, so keying follows the library default.
            return null;
        }
    }
}
