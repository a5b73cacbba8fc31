using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class RATELIST
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvRate;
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
            this.dgvRate = new DataGridView();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.dgvRate.Location = new Point(12, 12);
            this.dgvRate.Size = new Size(296, 220);
            this.dgvRate.AllowUserToAddRows = false;
            this.dgvRate.ReadOnly = true;
            this.dgvRate.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvRate.Name = "dgvRate";
            this.btnOk.Location = new Point(12, 246);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Text = "Ok";
            this.btnOk.Name = "btnOk";
            this.dgvRate.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvRate_CellDoubleClick);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 288);
            this.Controls.Add(this.dgvRate);
            this.Controls.Add(this.btnOk);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "RATELIST";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RATE LIST";
            this.Load += new System.EventHandler(this.RATELIST_Load);
            this.KeyDown += new KeyEventHandler(this.RATELIST_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
