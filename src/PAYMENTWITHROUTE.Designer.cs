using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class PAYMENTWITHROUTE
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox cmbRoute;
        private Label label1;
        private CheckBox chkWithDate;
        private DateTimePicker dtpFrom;
        private Label label2;
        private DateTimePicker dtpTo;
        private Label label3;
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
            this.cmbRoute = new ComboBox();
            this.label1 = new Label();
            this.chkWithDate = new CheckBox();
            this.dtpFrom = new DateTimePicker();
            this.label2 = new Label();
            this.dtpTo = new DateTimePicker();
            this.label3 = new Label();
            this.btnPrint = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Route";
            this.cmbRoute.Location = new Point(130, 12);
            this.cmbRoute.Size = new Size(278, 22);
            this.cmbRoute.Name = "cmbRoute";
            this.chkWithDate.Location = new Point(12, 42);
            this.chkWithDate.AutoSize = true;
            this.chkWithDate.Text = "With Date";
            this.chkWithDate.Name = "chkWithDate";
            this.label2.Location = new Point(12, 73);
            this.label2.AutoSize = true;
            this.label2.Text = "From";
            this.dtpFrom.Location = new Point(130, 70);
            this.dtpFrom.Size = new Size(278, 22);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.CustomFormat = "dd/MM/yyyy";
            this.label3.Location = new Point(12, 103);
            this.label3.AutoSize = true;
            this.label3.Text = "To";
            this.dtpTo.Location = new Point(130, 100);
            this.dtpTo.Size = new Size(278, 22);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.CustomFormat = "dd/MM/yyyy";
            this.btnPrint.Location = new Point(12, 136);
            this.btnPrint.Size = new Size(90, 30);
            this.btnPrint.Text = "Print";
            this.btnPrint.Name = "btnPrint";
            this.btnClose.Location = new Point(108, 136);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 178);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbRoute);
            this.Controls.Add(this.chkWithDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PAYMENTWITHROUTE";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PENDING PAYMENT BY ROUTE";
            this.Load += new System.EventHandler(this.PAYMENTWITHROUTE_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
