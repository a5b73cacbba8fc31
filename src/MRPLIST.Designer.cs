using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class MRPLIST
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvMRP;
        private Button btnOk;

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
            this.dgvMRP = new DataGridView();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.dgvMRP.Location = new Point(12, 12);
            this.dgvMRP.Size = new Size(396, 220);
            this.dgvMRP.AllowUserToAddRows = false;
            this.dgvMRP.ReadOnly = true;
            this.dgvMRP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMRP.Name = "dgvMRP";
            this.btnOk.Location = new Point(12, 246);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Text = "Ok";
            this.btnOk.Name = "btnOk";
            this.dgvMRP.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvMRP_CellDoubleClick);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 288);
            this.Controls.Add(this.dgvMRP);
            this.Controls.Add(this.btnOk);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MRPLIST";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MRP LIST";
            this.Load += new System.EventHandler(this.MRPLIST_Load);
            this.KeyDown += new KeyEventHandler(this.MRPLIST_KeyDown);
            this.FormClosed += new FormClosedEventHandler(this.MRPLIST_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
