using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class Brand
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtValue;
        private Label label1;
        private DataGridView dgvList;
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
            this.txtValue = new TextBox();
            this.label1 = new Label();
            this.dgvList = new DataGridView();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Value";
            this.txtValue.Location = new Point(130, 12);
            this.txtValue.Size = new Size(218, 22);
            this.txtValue.Name = "txtValue";
            this.dgvList.Location = new Point(12, 42);
            this.dgvList.Size = new Size(336, 220);
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.ReadOnly = true;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Name = "dgvList";
            this.btnOk.Location = new Point(12, 276);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Text = "Ok";
            this.btnOk.Name = "btnOk";
            this.btnClose.Location = new Point(108, 276);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.dgvList.CellClick += new DataGridViewCellEventHandler(this.dgvList_CellClick);
            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 318);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Brand";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BRAND";
            this.Load += new System.EventHandler(this.Brand_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
