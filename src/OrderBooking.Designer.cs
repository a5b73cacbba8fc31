using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class OrderBooking
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtCustomer;
        private Label label1;
        public TextBox txtCode;
        private Label label2;
        private TextBox txtDescription;
        private Label label3;
        private TextBox txtRate;
        private Label label4;
        public NumericUpDown numericUpDown3;
        private Label label5;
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
            this.txtCustomer = new TextBox();
            this.label1 = new Label();
            this.txtCode = new TextBox();
            this.label2 = new Label();
            this.txtDescription = new TextBox();
            this.label3 = new Label();
            this.txtRate = new TextBox();
            this.label4 = new Label();
            this.numericUpDown3 = new NumericUpDown();
            this.label5 = new Label();
            this.chkPaymentQR = new CheckBox();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Customer";
            this.txtCustomer.Location = new Point(130, 12);
            this.txtCustomer.Size = new Size(278, 22);
            this.txtCustomer.Name = "txtCustomer";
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
            this.label5.Location = new Point(12, 135);
            this.label5.AutoSize = true;
            this.label5.Text = "Quantity";
            this.numericUpDown3.Location = new Point(130, 132);
            this.numericUpDown3.Size = new Size(278, 22);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.DecimalPlaces = 3;
            this.numericUpDown3.Maximum = 999999;
            this.chkPaymentQR.Location = new Point(12, 162);
            this.chkPaymentQR.AutoSize = true;
            this.chkPaymentQR.Text = "Payment QR";
            this.chkPaymentQR.Name = "chkPaymentQR";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 202);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCustomer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDown3);
            this.Controls.Add(this.chkPaymentQR);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "OrderBooking";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ORDER BOOKING";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
