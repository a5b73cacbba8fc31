using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class GuestCategory
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 120);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GuestCategory";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GUEST CATEGORY";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
