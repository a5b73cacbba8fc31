using CrystalDecisions.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class POSRForm
    {
        private System.ComponentModel.IContainer components = null;
        private CrystalReportViewer crystalReportViewer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                Report.ShownReport.Release(crystalReportViewer1);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "POSRForm";
            this.Text = "POINT OF SALE REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.POSRForm_Load);
            this.KeyDown += new KeyEventHandler(this.POSRForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
