using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class CATEGORYITEMLISTIMAGE
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox cmbLocation;
        private Label label1;
        private TextBox txtFrom;
        private Label label2;
        private TextBox txtTo;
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
            this.cmbLocation = new ComboBox();
            this.label1 = new Label();
            this.txtFrom = new TextBox();
            this.label2 = new Label();
            this.txtTo = new TextBox();
            this.label3 = new Label();
            this.btnPrint = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Location";
            this.cmbLocation.Location = new Point(130, 12);
            this.cmbLocation.Size = new Size(278, 22);
            this.cmbLocation.Name = "cmbLocation";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "From Category";
            this.txtFrom.Location = new Point(130, 42);
            this.txtFrom.Size = new Size(278, 22);
            this.txtFrom.Name = "txtFrom";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "To Category";
            this.txtTo.Location = new Point(130, 72);
            this.txtTo.Size = new Size(278, 22);
            this.txtTo.Name = "txtTo";
            this.btnPrint.Location = new Point(12, 108);
            this.btnPrint.Size = new Size(90, 30);
            this.btnPrint.Text = "Print";
            this.btnPrint.Name = "btnPrint";
            this.btnClose.Location = new Point(108, 108);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CATEGORYITEMLISTIMAGE";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CATEGORY WISE ITEM LIST (IMAGE)";
            this.Load += new System.EventHandler(this.CATEGORYITEMLISTIMAGE_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
