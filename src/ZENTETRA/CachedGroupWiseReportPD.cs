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
    /// Cached-report source for GroupWiseReportPD, the second group-wise layout; behaviour matches
    /// CachedGroupWiseReport apart from the document type created.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedGroupWiseReportPD : System.ComponentModel.Component, ICachedReport
    {
        public CachedGroupWiseReportPD()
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
            // No-op setter, so the source stays cacheable whatever is assigned.
            set {;}
        }

		//<summary>
		// Determines whether this instance can be shared between users
		//</summary>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get {return false;}
            // Always false; cached copies are never shared on database logon info, and assignments
            // are ignored.
            set {;}
        }
	
		//<summary>
		// The engine will request expiration when request.Context is set.  
		// Since this report will be used across sessions, don't worry about Context
		//</summary>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            // Always CachedReportConstants.DEFAULT_TIMEOUT; values set here are dropped.
            get {return CachedReportConstants.DEFAULT_TIMEOUT;}
            set {;}
        }
		
		public virtual ReportDocument CreateReport()
		{
			//create a new instance of the strong-typed ReportDocument			
			GroupWiseReportPD rpt = new GroupWiseReportPD();
			// Hands the component Site to the new document so it shares this source's container
			// services.
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Null asks the engine to build its default cache key.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			//default cache key is good for most cases...
			//otherwise, return a string representing the key
			return null;
		}
	}
}
