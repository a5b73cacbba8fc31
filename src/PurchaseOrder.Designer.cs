using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class PurchaseOrder
    {
        private System.ComponentModel.IContainer components = null;
        public TextBox txtRefNo;
        private Label label1;
        public TextBox txtSupplier;
        private Label label2;
        private TextBox txtSupplierName;
        private Label label3;
        public TextBox txtEmpCode;
        private Label label4;
        private TextBox txtEmpName;
        private Label label5;
        public TextBox txtCode;
        private Label label6;
        private TextBox txtDescription;
        private Label label7;
        public TextBox txtRate;
        private Label label8;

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
            this.txtSupplier = new TextBox();
            this.label2 = new Label();
            this.txtSupplierName = new TextBox();
            this.label3 = new Label();
            this.txtEmpCode = new TextBox();
            this.label4 = new Label();
            this.txtEmpName = new TextBox();
            this.label5 = new Label();
            this.txtCode = new TextBox();
            this.label6 = new Label();
            this.txtDescription = new TextBox();
            this.label7 = new Label();
            this.txtRate = new TextBox();
            this.label8 = new Label();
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
            this.txtSupplier.Location = new Point(130, 42);
            this.txtSupplier.Size = new Size(278, 22);
            this.txtSupplier.Name = "txtSupplier";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Name";
            this.txtSupplierName.Location = new Point(130, 72);
            this.txtSupplierName.Size = new Size(278, 22);
            this.txtSupplierName.Name = "txtSupplierName";
            this.label4.Location = new Point(12, 105);
            this.label4.AutoSize = true;
            this.label4.Text = "Employee";
            this.txtEmpCode.Location = new Point(130, 102);
            this.txtEmpCode.Size = new Size(278, 22);
            this.txtEmpCode.Name = "txtEmpCode";
            this.label5.Location = new Point(12, 135);
            this.label5.AutoSize = true;
            this.label5.Text = "Name";
            this.txtEmpName.Location = new Point(130, 132);
            this.txtEmpName.Size = new Size(278, 22);
            this.txtEmpName.Name = "txtEmpName";
            this.label6.Location = new Point(12, 165);
            this.label6.AutoSize = true;
            this.label6.Text = "Item Code";
            this.txtCode.Location = new Point(130, 162);
            this.txtCode.Size = new Size(278, 22);
            this.txtCode.Name = "txtCode";
            this.label7.Location = new Point(12, 195);
            this.label7.AutoSize = true;
            this.label7.Text = "Description";
            this.txtDescription.Location = new Point(130, 192);
            this.txtDescription.Size = new Size(278, 22);
            this.txtDescription.Name = "txtDescription";
            this.label8.Location = new Point(12, 225);
            this.label8.AutoSize = true;
            this.label8.Text = "Rate";
            this.txtRate.Location = new Point(130, 222);
            this.txtRate.Size = new Size(278, 22);
            this.txtRate.Name = "txtRate";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 264);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRefNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSupplier);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSupplierName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtEmpCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtEmpName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtRate);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PurchaseOrder";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PURCHASE ORDER";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
