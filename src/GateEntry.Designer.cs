using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class GateEntry
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtCode;
        private Label label1;
        private TextBox txtDescription;
        private Label label2;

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
            this.txtCode = new TextBox();
            this.label1 = new Label();
            this.txtDescription = new TextBox();
            this.label2 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Item Code";
            this.txtCode.Location = new Point(130, 12);
            this.txtCode.Size = new Size(278, 22);
            this.txtCode.Name = "txtCode";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Description";
            this.txtDescription.Location = new Point(130, 42);
            this.txtDescription.Size = new Size(278, 22);
            this.txtDescription.Name = "txtDescription";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescription);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GateEntry";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GATE ENTRY";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
