using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class ReconcileForm
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvRecon;
        private Button btnSave;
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
            this.dgvRecon = new DataGridView();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.dgvRecon.Location = new Point(12, 12);
            this.dgvRecon.Size = new Size(616, 220);
            this.dgvRecon.AllowUserToAddRows = false;
            this.dgvRecon.ReadOnly = true;
            this.dgvRecon.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecon.Name = "dgvRecon";
            this.btnSave.Location = new Point(12, 246);
            this.btnSave.Size = new Size(90, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnClose.Location = new Point(108, 246);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 288);
            this.Controls.Add(this.dgvRecon);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ReconcileForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RECONCILE";
            this.Load += new System.EventHandler(this.ReconcileForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
