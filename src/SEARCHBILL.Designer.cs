using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class SEARCHBILL
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtSearch;
        private Label label1;
        private DataGridView dgvBill;
        private Button btnSearch;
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
            this.txtSearch = new TextBox();
            this.label1 = new Label();
            this.dgvBill = new DataGridView();
            this.btnSearch = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Bill / Customer";
            this.txtSearch.Location = new Point(130, 12);
            this.txtSearch.Size = new Size(498, 22);
            this.txtSearch.Name = "txtSearch";
            this.dgvBill.Location = new Point(12, 42);
            this.dgvBill.Size = new Size(616, 220);
            this.dgvBill.AllowUserToAddRows = false;
            this.dgvBill.ReadOnly = true;
            this.dgvBill.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBill.Name = "dgvBill";
            this.btnSearch.Location = new Point(12, 276);
            this.btnSearch.Size = new Size(90, 30);
            this.btnSearch.Text = "Search";
            this.btnSearch.Name = "btnSearch";
            this.btnClose.Location = new Point(108, 276);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 318);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.dgvBill);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SEARCHBILL";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SEARCH BILL";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
