using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class MUOMSELECTION
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblConversion;
        private Button btnMUOM;
        private Button btnSUOM;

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
            this.lblConversion = new Label();
            this.btnMUOM = new Button();
            this.btnSUOM = new Button();
            this.SuspendLayout();
            this.lblConversion.Location = new Point(12, 12);
            this.lblConversion.AutoSize = true;
            this.lblConversion.Text = "";
            this.lblConversion.Name = "lblConversion";
            this.btnMUOM.Location = new Point(12, 46);
            this.btnMUOM.Size = new Size(90, 30);
            this.btnMUOM.Text = "";
            this.btnMUOM.Name = "btnMUOM";
            this.btnSUOM.Location = new Point(108, 46);
            this.btnSUOM.Size = new Size(90, 30);
            this.btnSUOM.Text = "";
            this.btnSUOM.Name = "btnSUOM";
            this.btnMUOM.Click += new System.EventHandler(this.btnMUOM_Click);
            this.btnSUOM.Click += new System.EventHandler(this.btnSUOM_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 120);
            this.Controls.Add(this.lblConversion);
            this.Controls.Add(this.btnMUOM);
            this.Controls.Add(this.btnSUOM);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MUOMSELECTION";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "UNIT SELECTION";
            this.Load += new System.EventHandler(this.MUOMSELECTION_Load);
            this.KeyDown += new KeyEventHandler(this.MUOMSELECTION_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
