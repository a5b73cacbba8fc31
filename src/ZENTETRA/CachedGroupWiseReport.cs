using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using System.Windows.Forms;
using CrystalDecisions.Shared;


namespace POS.ZENTETRA
{
    /// <summary>
    /// Summary description for CachedGroupWiseReport.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedGroupWiseReport : System.ComponentModel.Component, ICachedReport
    {
        /// <summary>
        /// Crystal Reports cached-report source for GroupWiseReport; each CreateReport call builds
        /// a fresh document, so instances hold no report state of their own.
        /// </summary>
        public CachedGroupWiseReport()
        {
        }

	
		//<summary>
		// Only needs to return back IsCacheable.  The engine will decide
		// internally if the report needs to be refreshed 
		//</summary>
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get {return true;}
            // Setter is a no-op so designer or engine assignments never change the fixed value of
            // true.
            set {;}
        }

		//<summary>
		// Determines whether this instance can be shared between users
		//</summary>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get {return false;}
            // Always false, so cached copies are not shared on database logon info; assigning a
            // value has no effect.
            set {;}
        }
	
		//<summary>
		// The engine will request expiration when request.Context is set.  
		// Since this report will be used across sessions, don't worry about Context
		//</summary>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            // Fixed to CachedReportConstants.DEFAULT_TIMEOUT; the empty setter discards any other
            // span.
            get {return CachedReportConstants.DEFAULT_TIMEOUT;}
            set {;}
        }
		
		public virtual ReportDocument CreateReport()
		{
			//create a new instance of the strong-typed ReportDocument			
			GroupWiseReport rpt = new GroupWiseReport();
			// Passing on the component Site lets the document reach the same design-time container
			// services as this source.
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Returning null makes the engine fall back to its default cache key for every request.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			//default cache key is good for most cases...
			//otherwise, return a string representing the key
			return null;
		}
	}
}
