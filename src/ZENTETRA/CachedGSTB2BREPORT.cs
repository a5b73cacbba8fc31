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
    /// Summary description for CachedGSTB2BREPORT.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedGSTB2BREPORT : System.ComponentModel.Component, ICachedReport
    {
        /// <summary>
        /// Cached-report source for GSTB2BREPORT, the report layout of the business-to-business tax
        /// invoices; every CreateReport returns a new document.
        /// </summary>
        public CachedGSTB2BREPORT()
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
            // Ignored setter keeps the source always cacheable.
            set {;}
        }

		//<summary>
		// Determines whether this instance can be shared between users
		//</summary>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get {return false;}
            // Always false, so logon info is never shared across cached copies; assignments are
            // discarded.
            set {;}
        }
	
		//<summary>
		// The engine will request expiration when request.Context is set.  
		// Since this report will be used across sessions, don't worry about Context
		//</summary>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            // Returns CachedReportConstants.DEFAULT_TIMEOUT; the setter cannot change it.
            get {return CachedReportConstants.DEFAULT_TIMEOUT;}
            set {;}
        }
		
		public virtual ReportDocument CreateReport()
		{
			//create a new instance of the strong-typed ReportDocument			
			GSTB2BREPORT rpt = new GSTB2BREPORT();
			// The document inherits this component's Site and so its container services.
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// A null result means the engine's default cache key is used.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			//default cache key is good for most cases...
			//otherwise, return a string representing the key
			return null;
		}
	}
}
