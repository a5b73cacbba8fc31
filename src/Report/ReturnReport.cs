/*
 * Wraps the ReturnReport.rpt layout embedded in the assembly as a typed Crystal Reports class,
 * together with a cache-aware factory for it. ReturnReport fixes the resource names and exposes
 * the first five report sections. CachedReturnReport tells a caching report source to cache the
 * report with the default timeout, and creates a new ReturnReport on each CreateReport call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    /// <summary>
    /// Summary description for ReturnReport.
    /// </summary>
	public class ReturnReport : ReportClass
	{
		public ReturnReport() : base()
		{
		}

		/// <summary>
		/// Like the other two overridden properties, the setter ignores the value, so the name
		/// cannot be changed at run time.
		/// </summary>
		public override string ResourceName
		{
			get
			{
                return "ReturnReport.rpt";
			}
			set
			{
				// do nothing
			}
		}

		public override bool NewGenerator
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
		/// Namespace-qualified name the layout is looked up under; it has to match the name the
		/// .rpt is embedded with, or the layout is not found.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "POS.Report.ReturnReport.rpt";
			}
			set
			{
				// do nothing
			}
		}

        /// <summary>
        /// Section1 to Section5 return sections 0 to 4 of the loaded definition in order, and are
        /// hidden from the property grid and from designer serialization.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
	}

	/// <summary>
	/// Summary description for CachedReturnReport.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedReturnReport : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedReturnReport()
		{
		}

		/// <summary>
		/// The three cache settings are fixed values; their setters ignore assignments.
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
                //do nothing
            }
		}

		/// <summary>
		/// False keeps each created report's database logon details separate rather than shared.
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
                //do nothing
            }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
            set
            {
                //do nothing
            }
		}

		/// <summary>
		/// Copies this component's Site so the new report belongs to the same container.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
            ReportDocument document = new ReturnReport();
            document.Site = Site;
			return document;
		}

		/// <summary>
		/// Returns null, so no custom cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			return null;
		}
	}

}
