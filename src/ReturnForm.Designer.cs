using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class ReturnForm
    {
        private System.ComponentModel.IContainer components = null;
        public TextBox txtRefNo;
        private Label label1;
        public ComboBox cmbSCode;
        private Label label2;
        public TextBox txtCode;
        private Label label3;
        private TextBox txtDescription;
        private Label label4;
        public NumericUpDown numericUpDown1;
        private Label label5;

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
            this.cmbSCode = new ComboBox();
            this.label2 = new Label();
            this.txtCode = new TextBox();
            this.label3 = new Label();
            this.txtDescription = new TextBox();
            this.label4 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.label5 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Reference No";
            this.txtRefNo.Location = new Point(130, 12);
            this.txtRefNo.Size = new Size(278, 22);
            this.txtRefNo.Name = "txtRefNo";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Supplier";
            this.cmbSCode.Location = new Point(130, 42);
            this.cmbSCode.Size = new Size(278, 22);
            this.cmbSCode.Name = "cmbSCode";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Item Code";
            this.txtCode.Location = new Point(130, 72);
            this.txtCode.Size = new Size(278, 22);
            this.txtCode.Name = "txtCode";
            this.label4.Location = new Point(12, 105);
            this.label4.AutoSize = true;
            this.label4.Text = "Description";
            this.txtDescription.Location = new Point(130, 102);
            this.txtDescription.Size = new Size(278, 22);
            this.txtDescription.Name = "txtDescription";
            this.label5.Location = new Point(12, 135);
            this.label5.AutoSize = true;
            this.label5.Text = "Quantity";
            this.numericUpDown1.Location = new Point(130, 132);
            this.numericUpDown1.Size = new Size(278, 22);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.DecimalPlaces = 3;
            this.numericUpDown1.Maximum = 999999;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 174);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRefNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbSCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDown1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ReturnForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RETURN";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
