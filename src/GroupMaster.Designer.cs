using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class GroupMaster
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtGroup;
        private Label label1;
        private TextBox txtCommodity;
        private Label label2;
        private DataGridView dgvGroup;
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
            this.txtGroup = new TextBox();
            this.label1 = new Label();
            this.txtCommodity = new TextBox();
            this.label2 = new Label();
            this.dgvGroup = new DataGridView();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Group Code";
            this.txtGroup.Location = new Point(130, 12);
            this.txtGroup.Size = new Size(278, 22);
            this.txtGroup.Name = "txtGroup";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Commodity Code";
            this.txtCommodity.Location = new Point(130, 42);
            this.txtCommodity.Size = new Size(278, 22);
            this.txtCommodity.Name = "txtCommodity";
            this.dgvGroup.Location = new Point(12, 72);
            this.dgvGroup.Size = new Size(396, 220);
            this.dgvGroup.AllowUserToAddRows = false;
            this.dgvGroup.ReadOnly = true;
            this.dgvGroup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroup.Name = "dgvGroup";
            this.btnSave.Location = new Point(12, 306);
            this.btnSave.Size = new Size(90, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnClose.Location = new Point(108, 306);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 348);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtGroup);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCommodity);
            this.Controls.Add(this.dgvGroup);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GroupMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GROUP MASTER";
            this.Load += new System.EventHandler(this.GroupMaster_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
