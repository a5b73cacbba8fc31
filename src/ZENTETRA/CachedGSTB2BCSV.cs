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
    /// Summary description for CachedGSTB2BCSV.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedGSTB2BCSV : System.ComponentModel.Component, ICachedReport
    {
        /// <summary>
        /// Cached-report source for GSTB2BCSV, the CSV layout of the business-to-business tax
        /// invoices; a new document is built on each CreateReport call.
        /// </summary>
        public CachedGSTB2BCSV()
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
            // Setter discards its value, so IsCacheable is always true.
            set {;}
        }

		//<summary>
		// Determines whether this instance can be shared between users
		//</summary>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get {return false;}
            // Always false; the engine will not share logon info between cached copies, and
            // setting has no effect.
            set {;}
        }
	
		//<summary>
		// The engine will request expiration when request.Context is set.  
		// Since this report will be used across sessions, don't worry about Context
		//</summary>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            // Fixed at CachedReportConstants.DEFAULT_TIMEOUT regardless of any assignment.
            get {return CachedReportConstants.DEFAULT_TIMEOUT;}
            set {;}
        }
		
		public virtual ReportDocument CreateReport()
		{
			//create a new instance of the strong-typed ReportDocument			
			GSTB2BCSV rpt = new GSTB2BCSV();
			// Copying Site gives the new document this component's container services.
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Null leaves cache keying to the engine default for every request.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			//default cache key is good for most cases...
			//otherwise, return a string representing the key
			return null;
		}
	}
}
