using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class ITEMLPP
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvLPP;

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
            this.dgvLPP = new DataGridView();
            this.SuspendLayout();
            this.dgvLPP.Location = new Point(12, 12);
            this.dgvLPP.Size = new Size(616, 220);
            this.dgvLPP.AllowUserToAddRows = false;
            this.dgvLPP.ReadOnly = true;
            this.dgvLPP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvLPP.Name = "dgvLPP";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 252);
            this.Controls.Add(this.dgvLPP);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ITEMLPP";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LAST PURCHASE PRICE";
            this.Load += new System.EventHandler(this.ITEMLPP_Load);
            this.KeyDown += new KeyEventHandler(this.ITEMLPP_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
