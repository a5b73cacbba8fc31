using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class SupplierMaster
    {
        private System.ComponentModel.IContainer components = null;
        public ComboBox cmbSCode;
        private Label label1;
        private TextBox txtSName;
        private Label label2;
        public TextBox txtItemCategory;
        private Label label3;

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
            this.cmbSCode = new ComboBox();
            this.label1 = new Label();
            this.txtSName = new TextBox();
            this.label2 = new Label();
            this.txtItemCategory = new TextBox();
            this.label3 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Supplier Code";
            this.cmbSCode.Location = new Point(130, 12);
            this.cmbSCode.Size = new Size(278, 22);
            this.cmbSCode.Name = "cmbSCode";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Name";
            this.txtSName.Location = new Point(130, 42);
            this.txtSName.Size = new Size(278, 22);
            this.txtSName.Name = "txtSName";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Item Category";
            this.txtItemCategory.Location = new Point(130, 72);
            this.txtItemCategory.Size = new Size(278, 22);
            this.txtItemCategory.Name = "txtItemCategory";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbSCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtItemCategory);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SupplierMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SUPPLIER MASTER";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
