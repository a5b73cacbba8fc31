using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class ITEMLSP
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvLSP;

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
            this.dgvLSP = new DataGridView();
            this.SuspendLayout();
            this.dgvLSP.Location = new Point(12, 12);
            this.dgvLSP.Size = new Size(616, 220);
            this.dgvLSP.AllowUserToAddRows = false;
            this.dgvLSP.ReadOnly = true;
            this.dgvLSP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvLSP.Name = "dgvLSP";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 252);
            this.Controls.Add(this.dgvLSP);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ITEMLSP";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LAST SALE PRICE";
            this.Load += new System.EventHandler(this.ITEMLSP_Load);
            this.KeyDown += new KeyEventHandler(this.ITEMLSP_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
