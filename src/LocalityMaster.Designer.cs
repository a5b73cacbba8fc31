using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class LocalityMaster
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtLocality;
        private Label label1;
        private Button btnSave;
        private Button btnClose;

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
            this.txtLocality = new TextBox();
            this.label1 = new Label();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Locality";
            this.txtLocality.Location = new Point(130, 12);
            this.txtLocality.Size = new Size(278, 22);
            this.txtLocality.Name = "txtLocality";
            this.btnSave.Location = new Point(12, 48);
            this.btnSave.Size = new Size(90, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnClose.Location = new Point(108, 48);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLocality);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "LocalityMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LOCALITY MASTER";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
