using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.Drawing;
namespace POS.ZENTETRA
{
  /// <summary>
  /// This is a cached version of the report.  Crystal Report Engine recognizes objects of this type and handles them specially.
  /// Crystal Report Engine will create instances of this object instead of BillWiseLOTMarginReport.  BillWiseLOTMarginReport will
  /// never be instantiated.
  /// </summary>
  [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
  public class CachedBillWiseLOTMarginReport : System.ComponentModel.Component, ICachedReport
  {
    /// <summary>
    /// Only the cached factory appears in this file; it builds BillWiseLOTMarginReport, and caching
    /// follows the same fixed settings as the bill reprint factories.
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
        // do nothing
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool ShareDBLogonInfo
    {
      // Fixed at false, so database logon details are not shared between cached instances.
      get
      {
        return false;
      }
      set
      {
        // do nothing
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual System.TimeSpan CacheTimeOut
    {
      get
      {
        return CachedReportConstants.DEFAULT_TIMEOUT;
      }
      set
      {
        // do nothing
      }
    }

    /// <summary>
    /// Builds a new report instance each time the engine asks, passing on this component's Site.
    /// </summary>
    public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
    {
      BillWiseLOTMarginReport rpt = new BillWiseLOTMarginReport();
      rpt.Site = Site;
      return rpt;
    }

    /// <summary>
    /// Null keeps the engine's default cache key.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
      // Default key generation logic is used.
      return null;
    }
  }
}
