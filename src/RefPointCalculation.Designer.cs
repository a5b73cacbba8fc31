using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class RefPointCalculation
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtCard;
        private Label label1;
        private TextBox txtCustName;
        private Label label2;
        private TextBox txtPoint;
        private Label label3;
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
            this.txtCard = new TextBox();
            this.label1 = new Label();
            this.txtCustName = new TextBox();
            this.label2 = new Label();
            this.txtPoint = new TextBox();
            this.label3 = new Label();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Card / Mobile";
            this.txtCard.Location = new Point(130, 12);
            this.txtCard.Size = new Size(238, 22);
            this.txtCard.Name = "txtCard";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Name";
            this.txtCustName.Location = new Point(130, 42);
            this.txtCustName.Size = new Size(238, 22);
            this.txtCustName.Name = "txtCustName";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Points";
            this.txtPoint.Location = new Point(130, 72);
            this.txtPoint.Size = new Size(238, 22);
            this.txtPoint.Name = "txtPoint";
            this.btnOk.Location = new Point(12, 108);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Text = "Ok";
            this.btnOk.Name = "btnOk";
            this.btnClose.Location = new Point(108, 108);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.txtCard.Leave += new System.EventHandler(this.txtCard_Leave);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(380, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCard);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCustName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPoint);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "RefPointCalculation";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "REFERRAL POINT";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
