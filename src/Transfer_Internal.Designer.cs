using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class Transfer_Internal
    {
        private System.ComponentModel.IContainer components = null;
        public TextBox txtRefNo;
        private Label label1;
        public TextBox txtReceived;
        private Label label2;
        public TextBox txtICode;
        private Label label3;
        private TextBox txtDescription;
        private Label label4;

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
            this.txtReceived = new TextBox();
            this.label2 = new Label();
            this.txtICode = new TextBox();
            this.label3 = new Label();
            this.txtDescription = new TextBox();
            this.label4 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Reference No";
            this.txtRefNo.Location = new Point(130, 12);
            this.txtRefNo.Size = new Size(278, 22);
            this.txtRefNo.Name = "txtRefNo";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Received";
            this.txtReceived.Location = new Point(130, 42);
            this.txtReceived.Size = new Size(278, 22);
            this.txtReceived.Name = "txtReceived";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Item Code";
            this.txtICode.Location = new Point(130, 72);
            this.txtICode.Size = new Size(278, 22);
            this.txtICode.Name = "txtICode";
            this.label4.Location = new Point(12, 105);
            this.label4.AutoSize = true;
            this.label4.Text = "Description";
            this.txtDescription.Location = new Point(130, 102);
            this.txtDescription.Size = new Size(278, 22);
            this.txtDescription.Name = "txtDescription";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 144);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRefNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtReceived);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtICode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDescription);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Transfer_Internal";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TRANSFER INTERNAL";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
