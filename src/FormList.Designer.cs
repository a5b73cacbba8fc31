using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class FormList
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtSearch;
        private Label label1;
        private DataGridView dgvList;
        private Button btnSelect;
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
            this.dgvList = new DataGridView();
            this.btnSelect = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Search";
            this.txtSearch.Location = new Point(130, 12);
            this.txtSearch.Size = new Size(378, 22);
            this.txtSearch.Name = "txtSearch";
            this.dgvList.Location = new Point(12, 42);
            this.dgvList.Size = new Size(496, 220);
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.ReadOnly = true;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Name = "dgvList";
            this.btnSelect.Location = new Point(12, 276);
            this.btnSelect.Size = new Size(90, 30);
            this.btnSelect.Text = "Select";
            this.btnSelect.Name = "btnSelect";
            this.btnClose.Location = new Point(108, 276);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(520, 318);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LIST";
            this.Load += new System.EventHandler(this.FormList_Load);
            this.KeyDown += new KeyEventHandler(this.FormList_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
