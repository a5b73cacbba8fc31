using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    /// <summary>
    /// Releases the report document a report form's viewer shows, when the form closes or is
    /// disposed: a loaded document left open keeps its report engine job and temp files.
    /// </summary>
    public static class ShownReport
    {
        public static void Release(CrystalReportViewer viewer)
        {
            ReportDocument shown = viewer == null ? null : viewer.ReportSource as ReportDocument;
            if (shown != null)
            {
                viewer.ReportSource = null;
                shown.Close();
                shown.Dispose();
            }
        }
    }
}
