using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class SubItem
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtItemCode;
        private Label label1;
        private ComboBox cmbColor;
        private Label label2;
        private ComboBox cmbSize;
        private Label label3;
        private TextBox txtRate;
        private Label label4;
        private DataGridView dgvSubItem;
        private Button btnSave;
        private Button btnDelete;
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
            this.txtItemCode = new TextBox();
            this.label1 = new Label();
            this.cmbColor = new ComboBox();
            this.label2 = new Label();
            this.cmbSize = new ComboBox();
            this.label3 = new Label();
            this.txtRate = new TextBox();
            this.label4 = new Label();
            this.dgvSubItem = new DataGridView();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Item Code";
            this.txtItemCode.Location = new Point(130, 12);
            this.txtItemCode.Size = new Size(278, 22);
            this.txtItemCode.Name = "txtItemCode";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Colour";
            this.cmbColor.Location = new Point(130, 42);
            this.cmbColor.Size = new Size(278, 22);
            this.cmbColor.Name = "cmbColor";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Size";
            this.cmbSize.Location = new Point(130, 72);
            this.cmbSize.Size = new Size(278, 22);
            this.cmbSize.Name = "cmbSize";
            this.label4.Location = new Point(12, 105);
            this.label4.AutoSize = true;
            this.label4.Text = "Rate";
            this.txtRate.Location = new Point(130, 102);
            this.txtRate.Size = new Size(278, 22);
            this.txtRate.Name = "txtRate";
            this.dgvSubItem.Location = new Point(12, 132);
            this.dgvSubItem.Size = new Size(396, 220);
            this.dgvSubItem.AllowUserToAddRows = false;
            this.dgvSubItem.ReadOnly = true;
            this.dgvSubItem.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSubItem.Name = "dgvSubItem";
            this.btnSave.Location = new Point(12, 366);
            this.btnSave.Size = new Size(90, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnDelete.Location = new Point(108, 366);
            this.btnDelete.Size = new Size(90, 30);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Name = "btnDelete";
            this.btnClose.Location = new Point(204, 366);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 408);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtItemCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbColor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.dgvSubItem);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SubItem";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SUB ITEM";
            this.Load += new System.EventHandler(this.SubItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
