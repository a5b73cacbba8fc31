using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class ItemCategoryMaster
    {
        private System.ComponentModel.IContainer components = null;
        public TextBox txtCode;
        private Label label1;
        private TextBox txtDescription;
        private Label label2;
        private TextBox txtHSN;
        private Label label3;
        private DataGridView dgvCategory;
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
            this.txtCode = new TextBox();
            this.label1 = new Label();
            this.txtDescription = new TextBox();
            this.label2 = new Label();
            this.txtHSN = new TextBox();
            this.label3 = new Label();
            this.dgvCategory = new DataGridView();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Category Code";
            this.txtCode.Location = new Point(130, 12);
            this.txtCode.Size = new Size(278, 22);
            this.txtCode.Name = "txtCode";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Description";
            this.txtDescription.Location = new Point(130, 42);
            this.txtDescription.Size = new Size(278, 22);
            this.txtDescription.Name = "txtDescription";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "HSN";
            this.txtHSN.Location = new Point(130, 72);
            this.txtHSN.Size = new Size(278, 22);
            this.txtHSN.Name = "txtHSN";
            this.dgvCategory.Location = new Point(12, 102);
            this.dgvCategory.Size = new Size(396, 220);
            this.dgvCategory.AllowUserToAddRows = false;
            this.dgvCategory.ReadOnly = true;
            this.dgvCategory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCategory.Name = "dgvCategory";
            this.btnSave.Location = new Point(12, 336);
            this.btnSave.Size = new Size(90, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnClose.Location = new Point(108, 336);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.dgvCategory.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvCategory_CellDoubleClick);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 378);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.dgvCategory);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ItemCategoryMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ITEM CATEGORY MASTER";
            this.Load += new System.EventHandler(this.ItemCategoryMaster_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
