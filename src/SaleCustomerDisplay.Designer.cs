using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class SaleCustomerDisplay
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtCustName;
        private Label label1;
        private DataGridView dgvItems;
        private TextBox txtSTotal;
        private Label label2;
        private TextBox txtDiscount;
        private Label label3;
        private TextBox txtTaxAmt;
        private Label label4;
        private TextBox txtNAmount;
        private Label label5;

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
            this.txtCustName = new TextBox();
            this.label1 = new Label();
            this.dgvItems = new DataGridView();
            this.txtSTotal = new TextBox();
            this.label2 = new Label();
            this.txtDiscount = new TextBox();
            this.label3 = new Label();
            this.txtTaxAmt = new TextBox();
            this.label4 = new Label();
            this.txtNAmount = new TextBox();
            this.label5 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Customer";
            this.txtCustName.Location = new Point(130, 12);
            this.txtCustName.Size = new Size(498, 22);
            this.txtCustName.Name = "txtCustName";
            this.dgvItems.Location = new Point(12, 42);
            this.dgvItems.Size = new Size(616, 220);
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.ReadOnly = true;
            this.dgvItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvItems.Name = "dgvItems";
            this.label2.Location = new Point(12, 273);
            this.label2.AutoSize = true;
            this.label2.Text = "Sub Total";
            this.txtSTotal.Location = new Point(130, 270);
            this.txtSTotal.Size = new Size(498, 22);
            this.txtSTotal.Name = "txtSTotal";
            this.label3.Location = new Point(12, 303);
            this.label3.AutoSize = true;
            this.label3.Text = "Discount";
            this.txtDiscount.Location = new Point(130, 300);
            this.txtDiscount.Size = new Size(498, 22);
            this.txtDiscount.Name = "txtDiscount";
            this.label4.Location = new Point(12, 333);
            this.label4.AutoSize = true;
            this.label4.Text = "Tax";
            this.txtTaxAmt.Location = new Point(130, 330);
            this.txtTaxAmt.Size = new Size(498, 22);
            this.txtTaxAmt.Name = "txtTaxAmt";
            this.label5.Location = new Point(12, 363);
            this.label5.AutoSize = true;
            this.label5.Text = "Net Amount";
            this.txtNAmount.Location = new Point(130, 360);
            this.txtNAmount.Size = new Size(498, 22);
            this.txtNAmount.Name = "txtNAmount";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 402);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCustName);
            this.Controls.Add(this.dgvItems);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSTotal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDiscount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTaxAmt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNAmount);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SaleCustomerDisplay";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CUSTOMER DISPLAY";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
