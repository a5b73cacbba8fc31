using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class ItemWiseLedger
    {
        private System.ComponentModel.IContainer components = null;
        public ComboBox cmbFrmCode;
        private Label label1;
        public ComboBox cmbtoCode;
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
            this.cmbFrmCode = new ComboBox();
            this.label1 = new Label();
            this.cmbtoCode = new ComboBox();
            this.label2 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "From Code";
            this.cmbFrmCode.Location = new Point(130, 12);
            this.cmbFrmCode.Size = new Size(278, 22);
            this.cmbFrmCode.Name = "cmbFrmCode";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "To Code";
            this.cmbtoCode.Location = new Point(130, 42);
            this.cmbtoCode.Size = new Size(278, 22);
            this.cmbtoCode.Name = "cmbtoCode";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbFrmCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbtoCode);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ItemWiseLedger";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ITEM WISE LEDGER";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
