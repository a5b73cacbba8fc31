using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class MSMODE
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtPayable;
        private Label label1;
        public CheckBox chkPaymentQR;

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
            this.txtPayable = new TextBox();
            this.label1 = new Label();
            this.chkPaymentQR = new CheckBox();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Payable";
            this.txtPayable.Location = new Point(130, 12);
            this.txtPayable.Size = new Size(218, 22);
            this.txtPayable.Name = "txtPayable";
            this.chkPaymentQR.Location = new Point(12, 42);
            this.chkPaymentQR.AutoSize = true;
            this.chkPaymentQR.Text = "Payment QR";
            this.chkPaymentQR.Name = "chkPaymentQR";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPayable);
            this.Controls.Add(this.chkPaymentQR);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MSMODE";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MULTI SETTLEMENT";
            this.Load += new System.EventHandler(this.MSMODE_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
