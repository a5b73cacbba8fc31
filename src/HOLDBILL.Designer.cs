using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class HOLDBILL
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvHold;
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
            this.dgvHold = new DataGridView();
            this.btnOk = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.dgvHold.Location = new Point(12, 12);
            this.dgvHold.Size = new Size(456, 220);
            this.dgvHold.AllowUserToAddRows = false;
            this.dgvHold.ReadOnly = true;
            this.dgvHold.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvHold.Name = "dgvHold";
            this.btnOk.Location = new Point(12, 246);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Text = "Ok";
            this.btnOk.Name = "btnOk";
            this.btnClose.Location = new Point(108, 246);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.dgvHold.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvHold_CellDoubleClick);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 288);
            this.Controls.Add(this.dgvHold);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "HOLDBILL";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "HOLD BILL";
            this.Load += new System.EventHandler(this.HOLDBILL_Load);
            this.KeyDown += new KeyEventHandler(this.HOLDBILL_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
