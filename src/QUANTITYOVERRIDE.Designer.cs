using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class QUANTITYOVERRIDE
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtCurrent;
        private Label label1;
        private TextBox txtNew;
        private Label label2;
        private Button btnOk;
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
            this.txtCurrent = new TextBox();
            this.label1 = new Label();
            this.txtNew = new TextBox();
            this.label2 = new Label();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Current Qty";
            this.txtCurrent.Location = new Point(130, 12);
            this.txtCurrent.Size = new Size(178, 22);
            this.txtCurrent.Name = "txtCurrent";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "New Qty";
            this.txtNew.Location = new Point(130, 42);
            this.txtNew.Size = new Size(178, 22);
            this.txtNew.Name = "txtNew";
            this.btnOk.Location = new Point(12, 78);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Text = "Ok";
            this.btnOk.Name = "btnOk";
            this.btnClose.Location = new Point(108, 78);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCurrent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNew);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "QUANTITYOVERRIDE";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "QUANTITY OVERRIDE";
            this.Load += new System.EventHandler(this.QUANTITYOVERRIDE_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
