using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class PurchaseNonEntry
    {
        private System.ComponentModel.IContainer components = null;
        public TextBox txtRefNo;
        private Label label1;
        public TextBox txtCode;
        private Label label2;
        private TextBox txtDescription;
        private Label label3;
        public TextBox txtRate;
        private Label label4;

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
            this.txtRefNo = new TextBox();
            this.label1 = new Label();
            this.txtCode = new TextBox();
            this.label2 = new Label();
            this.txtDescription = new TextBox();
            this.label3 = new Label();
            this.txtRate = new TextBox();
            this.label4 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Reference No";
            this.txtRefNo.Location = new Point(130, 12);
            this.txtRefNo.Size = new Size(278, 22);
            this.txtRefNo.Name = "txtRefNo";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Item Code";
            this.txtCode.Location = new Point(130, 42);
            this.txtCode.Size = new Size(278, 22);
            this.txtCode.Name = "txtCode";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Description";
            this.txtDescription.Location = new Point(130, 72);
            this.txtDescription.Size = new Size(278, 22);
            this.txtDescription.Name = "txtDescription";
            this.label4.Location = new Point(12, 105);
            this.label4.AutoSize = true;
            this.label4.Text = "Rate";
            this.txtRate.Location = new Point(130, 102);
            this.txtRate.Size = new Size(278, 22);
            this.txtRate.Name = "txtRate";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 144);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRefNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRate);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PurchaseNonEntry";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PURCHASE NON ENTRY";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
