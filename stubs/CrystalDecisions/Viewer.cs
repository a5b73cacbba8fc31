// Stand-in for CrystalDecisions.Windows.Forms.CrystalReportViewer (Crystal Reports runtime): no layout
// is drawn; the viewer lists the report's title and parameter values and shows its tables in a grid.
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None }

    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox info = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Top, Height = 90 };
        private readonly ComboBox tablePicker = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        private object reportSource;
        private ReportDocument report;

        /// <summary>
        /// These toolbar and view settings are only stored and change nothing here, unlike
        /// Crystal's viewer, where they show or hide its logo, buttons and tool panel.
        /// </summary>
        public int ActiveViewIndex { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public int ToolPanelWidth { get; set; }

        public CrystalReportViewer()
        {
            Controls.Add(grid);
            Controls.Add(tablePicker);
            Controls.Add(info);
            grid.DataError += (s, e) => { };
            tablePicker.SelectedIndexChanged += (s, e) => grid.DataSource = (tablePicker.SelectedItem as TableItem)?.Table;
        }

        /// <summary>A ReportDocument, or a cached-report component that makes one.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            // A string path gives no report here, whereas Crystal's viewer also loads a report
            // file given by path.
            set
            {
                if (report != null) report.Changed -= RefreshReport;
                reportSource = value;
                var cached = value as ICachedReport;
                report = cached != null ? cached.CreateReport() : value as ReportDocument;
                if (report != null) report.Changed += RefreshReport;
                RefreshReport();
            }
        }

        /// <summary>Shows the report's current title, parameter values and tables.</summary>
        public void RefreshReport()
        {
            tablePicker.Items.Clear();
            grid.DataSource = null;
            if (report == null) { info.Text = ""; return; }
            info.Text = report.Title + "\r\n" + string.Join("\r\n", report.Parameters.Select(p => p.Key + ": " + p.Value));
            foreach (var kv in report.AllTables()) tablePicker.Items.Add(new TableItem { Name = kv.Key, Table = kv.Value });
            tablePicker.Visible = tablePicker.Items.Count > 1;
            if (tablePicker.Items.Count > 0) tablePicker.SelectedIndex = 0;
        }

        private class TableItem
        {
            public string Name;
            public DataTable Table;
            public override string ToString() { return Name; }
        }
    }
}
