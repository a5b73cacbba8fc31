using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class PurchaseEntry
    {
        private System.ComponentModel.IContainer components = null;
        public TextBox txtRefNo;
        private Label label1;
        public TextBox txtPONO;
        private Label label2;
        public TextBox txtSupCode;
        private Label label3;
        private TextBox txtSupName;
        private Label label4;
        public TextBox txtCode;
        private Label label5;
        private TextBox txtDescription;
        private Label label6;
        public TextBox txtRate;
        private Label label7;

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
            this.txtPONO = new TextBox();
            this.label2 = new Label();
            this.txtSupCode = new TextBox();
            this.label3 = new Label();
            this.txtSupName = new TextBox();
            this.label4 = new Label();
            this.txtCode = new TextBox();
            this.label5 = new Label();
            this.txtDescription = new TextBox();
            this.label6 = new Label();
            this.txtRate = new TextBox();
            this.label7 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Reference No";
            this.txtRefNo.Location = new Point(130, 12);
            this.txtRefNo.Size = new Size(278, 22);
            this.txtRefNo.Name = "txtRefNo";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "PO No";
            this.txtPONO.Location = new Point(130, 42);
            this.txtPONO.Size = new Size(278, 22);
            this.txtPONO.Name = "txtPONO";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Supplier";
            this.txtSupCode.Location = new Point(130, 72);
            this.txtSupCode.Size = new Size(278, 22);
            this.txtSupCode.Name = "txtSupCode";
            this.label4.Location = new Point(12, 105);
            this.label4.AutoSize = true;
            this.label4.Text = "Name";
            this.txtSupName.Location = new Point(130, 102);
            this.txtSupName.Size = new Size(278, 22);
            this.txtSupName.Name = "txtSupName";
            this.label5.Location = new Point(12, 135);
            this.label5.AutoSize = true;
            this.label5.Text = "Item Code";
            this.txtCode.Location = new Point(130, 132);
            this.txtCode.Size = new Size(278, 22);
            this.txtCode.Name = "txtCode";
            this.label6.Location = new Point(12, 165);
            this.label6.AutoSize = true;
            this.label6.Text = "Description";
            this.txtDescription.Location = new Point(130, 162);
            this.txtDescription.Size = new Size(278, 22);
            this.txtDescription.Name = "txtDescription";
            this.label7.Location = new Point(12, 195);
            this.label7.AutoSize = true;
            this.label7.Text = "Rate";
            this.txtRate.Location = new Point(130, 192);
            this.txtRate.Size = new Size(278, 22);
            this.txtRate.Name = "txtRate";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 234);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRefNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPONO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSupCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSupName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtRate);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PurchaseEntry";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PURCHASE ENTRY";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
