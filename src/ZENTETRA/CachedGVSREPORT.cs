/*
 * Serves GVSREPORT reports through the Crystal Reports cached-report interface. It reports them as
 * cacheable under the library's default timeout, does not share database logon, and builds a new
 * report for every CreateReport call.
 */
using System;
using System.ComponentModel;
using System.Drawing;


namespace POS.ZENTETRA
{
[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public class CachedGVSREPORT : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
{
public CachedGVSREPORT()
{
}
[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual bool IsCacheable
{
get
{
return true;
}
// Setters do nothing, so callers and the designer cannot change these settings.
set
{
}
}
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
}
}
public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
{
// Each call returns a new report that carries this component's Site.
return new POS.ZENTETRA.GVSREPORT() { Site = Site };
}

public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
{
// Null gives no custom cache key for the request.
return null;}
}
}
