using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class VoucherPrint
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox cmbPOS;
        private Label label1;
        private DateTimePicker dtpDate;
        private Label label2;
        private ComboBox cmbVoucherNo;
        private Label label3;
        private ComboBox cmbPaperType;
        private Label label4;
        private Button btnPrint;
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
            this.cmbPOS = new ComboBox();
            this.label1 = new Label();
            this.dtpDate = new DateTimePicker();
            this.label2 = new Label();
            this.cmbVoucherNo = new ComboBox();
            this.label3 = new Label();
            this.cmbPaperType = new ComboBox();
            this.label4 = new Label();
            this.btnPrint = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "POS";
            this.cmbPOS.Location = new Point(130, 12);
            this.cmbPOS.Size = new Size(278, 22);
            this.cmbPOS.Name = "cmbPOS";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Date";
            this.dtpDate.Location = new Point(130, 42);
            this.dtpDate.Size = new Size(278, 22);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Format = DateTimePickerFormat.Custom;
            this.dtpDate.CustomFormat = "dd/MM/yyyy";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Voucher No";
            this.cmbVoucherNo.Location = new Point(130, 72);
            this.cmbVoucherNo.Size = new Size(278, 22);
            this.cmbVoucherNo.Name = "cmbVoucherNo";
            this.label4.Location = new Point(12, 105);
            this.label4.AutoSize = true;
            this.label4.Text = "Paper";
            this.cmbPaperType.Location = new Point(130, 102);
            this.cmbPaperType.Size = new Size(278, 22);
            this.cmbPaperType.Name = "cmbPaperType";
            this.btnPrint.Location = new Point(12, 138);
            this.btnPrint.Size = new Size(90, 30);
            this.btnPrint.Text = "Print";
            this.btnPrint.Name = "btnPrint";
            this.btnClose.Location = new Point(108, 138);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 180);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbVoucherNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbPaperType);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "VoucherPrint";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VOUCHER PRINT";
            this.Load += new System.EventHandler(this.VoucherPrint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
