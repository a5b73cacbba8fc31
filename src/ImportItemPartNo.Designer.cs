using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class ImportItemPartNo
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtPartNo;
        private Label label1;
        private DataGridView dgvItem;
        private Button btnSearch;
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
            this.txtPartNo = new TextBox();
            this.label1 = new Label();
            this.dgvItem = new DataGridView();
            this.btnSearch = new Button();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Part No";
            this.txtPartNo.Location = new Point(130, 12);
            this.txtPartNo.Size = new Size(378, 22);
            this.txtPartNo.Name = "txtPartNo";
            this.dgvItem.Location = new Point(12, 42);
            this.dgvItem.Size = new Size(496, 220);
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.ReadOnly = true;
            this.dgvItem.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvItem.Name = "dgvItem";
            this.btnSearch.Location = new Point(12, 276);
            this.btnSearch.Size = new Size(90, 30);
            this.btnSearch.Text = "Search";
            this.btnSearch.Name = "btnSearch";
            this.btnOk.Location = new Point(108, 276);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Text = "Ok";
            this.btnOk.Name = "btnOk";
            this.btnClose.Location = new Point(204, 276);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.dgvItem.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvItem_CellDoubleClick);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(520, 318);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPartNo);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ImportItemPartNo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ITEM BY PART NO";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
