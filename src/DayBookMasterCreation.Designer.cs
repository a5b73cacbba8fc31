using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class DayBookMasterCreation
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtHead;
        private Label label1;
        private DataGridView dgvHead;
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
            this.txtHead = new TextBox();
            this.label1 = new Label();
            this.dgvHead = new DataGridView();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Head";
            this.txtHead.Location = new Point(130, 12);
            this.txtHead.Size = new Size(278, 22);
            this.txtHead.Name = "txtHead";
            this.dgvHead.Location = new Point(12, 42);
            this.dgvHead.Size = new Size(396, 220);
            this.dgvHead.AllowUserToAddRows = false;
            this.dgvHead.ReadOnly = true;
            this.dgvHead.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvHead.Name = "dgvHead";
            this.btnSave.Location = new Point(12, 276);
            this.btnSave.Size = new Size(90, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnClose.Location = new Point(108, 276);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 318);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHead);
            this.Controls.Add(this.dgvHead);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "DayBookMasterCreation";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DAY BOOK HEAD";
            this.Load += new System.EventHandler(this.DayBookMasterCreation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
