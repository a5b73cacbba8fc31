using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class Bill_Refund
    {
        private System.ComponentModel.IContainer components = null;
        public TextBox txtCode;
        private Label label1;
        private TextBox txtDescription;
        private Label label2;
        private TextBox txtRate;
        private Label label3;
        public NumericUpDown numericUpDown3;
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
            this.txtCode = new TextBox();
            this.label1 = new Label();
            this.txtDescription = new TextBox();
            this.label2 = new Label();
            this.txtRate = new TextBox();
            this.label3 = new Label();
            this.numericUpDown3 = new NumericUpDown();
            this.label4 = new Label();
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
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Rate";
            this.txtRate.Location = new Point(130, 72);
            this.txtRate.Size = new Size(278, 22);
            this.txtRate.Name = "txtRate";
            this.label4.Location = new Point(12, 105);
            this.label4.AutoSize = true;
            this.label4.Text = "Quantity";
            this.numericUpDown3.Location = new Point(130, 102);
            this.numericUpDown3.Size = new Size(278, 22);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.DecimalPlaces = 3;
            this.numericUpDown3.Maximum = 999999;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 144);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDown3);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Bill_Refund";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BILL REFUND";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
