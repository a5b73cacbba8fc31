using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class OtherDetail
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtChequeNo;
        private Label label1;
        private TextBox txtChqBank;
        private Label label2;
        private TextBox txtTransactionNo;
        private Label label3;
        private TextBox txtTranBank;
        private Label label4;
        private TextBox txtPaymentDue;
        private Label label5;
        private DateTimePicker dtpDueDate;
        private Label label6;
        private TextBox txtBuyerOrderNo;
        private Label label7;
        private DateTimePicker dtpBuyerOrderDate;
        private Label label8;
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
            this.txtChequeNo = new TextBox();
            this.label1 = new Label();
            this.txtChqBank = new TextBox();
            this.label2 = new Label();
            this.txtTransactionNo = new TextBox();
            this.label3 = new Label();
            this.txtTranBank = new TextBox();
            this.label4 = new Label();
            this.txtPaymentDue = new TextBox();
            this.label5 = new Label();
            this.dtpDueDate = new DateTimePicker();
            this.label6 = new Label();
            this.txtBuyerOrderNo = new TextBox();
            this.label7 = new Label();
            this.dtpBuyerOrderDate = new DateTimePicker();
            this.label8 = new Label();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Cheque No";
            this.txtChequeNo.Location = new Point(130, 12);
            this.txtChequeNo.Size = new Size(278, 22);
            this.txtChequeNo.Name = "txtChequeNo";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Cheque Bank";
            this.txtChqBank.Location = new Point(130, 42);
            this.txtChqBank.Size = new Size(278, 22);
            this.txtChqBank.Name = "txtChqBank";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Transaction No";
            this.txtTransactionNo.Location = new Point(130, 72);
            this.txtTransactionNo.Size = new Size(278, 22);
            this.txtTransactionNo.Name = "txtTransactionNo";
            this.label4.Location = new Point(12, 105);
            this.label4.AutoSize = true;
            this.label4.Text = "Transfer Bank";
            this.txtTranBank.Location = new Point(130, 102);
            this.txtTranBank.Size = new Size(278, 22);
            this.txtTranBank.Name = "txtTranBank";
            this.label5.Location = new Point(12, 135);
            this.label5.AutoSize = true;
            this.label5.Text = "Payment Due";
            this.txtPaymentDue.Location = new Point(130, 132);
            this.txtPaymentDue.Size = new Size(278, 22);
            this.txtPaymentDue.Name = "txtPaymentDue";
            this.label6.Location = new Point(12, 165);
            this.label6.AutoSize = true;
            this.label6.Text = "Due Date";
            this.dtpDueDate.Location = new Point(130, 162);
            this.dtpDueDate.Size = new Size(278, 22);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Format = DateTimePickerFormat.Custom;
            this.dtpDueDate.CustomFormat = "dd/MM/yyyy";
            this.label7.Location = new Point(12, 195);
            this.label7.AutoSize = true;
            this.label7.Text = "Buyer Order No";
            this.txtBuyerOrderNo.Location = new Point(130, 192);
            this.txtBuyerOrderNo.Size = new Size(278, 22);
            this.txtBuyerOrderNo.Name = "txtBuyerOrderNo";
            this.label8.Location = new Point(12, 225);
            this.label8.AutoSize = true;
            this.label8.Text = "Buyer Order Date";
            this.dtpBuyerOrderDate.Location = new Point(130, 222);
            this.dtpBuyerOrderDate.Size = new Size(278, 22);
            this.dtpBuyerOrderDate.Name = "dtpBuyerOrderDate";
            this.dtpBuyerOrderDate.Format = DateTimePickerFormat.Custom;
            this.dtpBuyerOrderDate.CustomFormat = "dd/MM/yyyy";
            this.btnOk.Location = new Point(12, 258);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Text = "Ok";
            this.btnOk.Name = "btnOk";
            this.btnClose.Location = new Point(108, 258);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtChequeNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtChqBank);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTransactionNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTranBank);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPaymentDue);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dtpDueDate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtBuyerOrderNo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dtpBuyerOrderDate);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "OtherDetail";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "OTHER DETAIL";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
