/*
 * Supplies APTAXSINGLER reports to Crystal Reports caching through ICachedReport. Each property
 * returns a fixed value: cacheable, no shared database logon, and the CachedReportConstants
 * default timeout. CreateReport hands out a new APTAXSINGLER per call, carrying this component's
 * Site.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace POS.ZENTETRA
{
	[ToolboxBitmapAttribute(typeof(ExportOptions),"report.bmp")]
	public class CachedAPTAXSINGLER : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedAPTAXSINGLER()
		{
		}
		[Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{}
		}

		[Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{}
		}

		[Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}


		/// <summary>
		/// A new instance per call means callers never share parameter values or data bindings
		/// through the returned report.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
		    APTAXSINGLER rptObj = new APTAXSINGLER();
               rptObj.Site=Site;
			  return rptObj;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			return null;
		}

	}
}
