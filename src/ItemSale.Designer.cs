using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class ItemSale
    {
        private System.ComponentModel.IContainer components = null;
        public ComboBox cmbFICode;
        private Label label1;
        public ComboBox cmbTICode;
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
            this.cmbFICode = new ComboBox();
            this.label1 = new Label();
            this.cmbTICode = new ComboBox();
            this.label2 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "From Item";
            this.cmbFICode.Location = new Point(130, 12);
            this.cmbFICode.Size = new Size(278, 22);
            this.cmbFICode.Name = "cmbFICode";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "To Item";
            this.cmbTICode.Location = new Point(130, 42);
            this.cmbTICode.Size = new Size(278, 22);
            this.cmbTICode.Name = "cmbTICode";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbFICode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbTICode);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ItemSale";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ITEM SALE";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
