using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class ColorSizeMaster
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtColor;
        private Label label1;
        private Button btnAddColor;
        private DataGridView dgvColor;
        private TextBox txtSize;
        private Label label2;
        private Button btnAddSize;
        private DataGridView dgvSize;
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
            this.txtColor = new TextBox();
            this.label1 = new Label();
            this.btnAddColor = new Button();
            this.dgvColor = new DataGridView();
            this.txtSize = new TextBox();
            this.label2 = new Label();
            this.btnAddSize = new Button();
            this.dgvSize = new DataGridView();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Colour";
            this.txtColor.Location = new Point(130, 12);
            this.txtColor.Size = new Size(218, 22);
            this.txtColor.Name = "txtColor";
            this.btnAddColor.Location = new Point(12, 534);
            this.btnAddColor.Size = new Size(90, 30);
            this.btnAddColor.Text = "Add Colour";
            this.btnAddColor.Name = "btnAddColor";
            this.dgvColor.Location = new Point(12, 42);
            this.dgvColor.Size = new Size(336, 220);
            this.dgvColor.AllowUserToAddRows = false;
            this.dgvColor.ReadOnly = true;
            this.dgvColor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvColor.Name = "dgvColor";
            this.label2.Location = new Point(12, 273);
            this.label2.AutoSize = true;
            this.label2.Text = "Size";
            this.txtSize.Location = new Point(130, 270);
            this.txtSize.Size = new Size(218, 22);
            this.txtSize.Name = "txtSize";
            this.btnAddSize.Location = new Point(108, 534);
            this.btnAddSize.Size = new Size(90, 30);
            this.btnAddSize.Text = "Add Size";
            this.btnAddSize.Name = "btnAddSize";
            this.dgvSize.Location = new Point(12, 300);
            this.dgvSize.Size = new Size(336, 220);
            this.dgvSize.AllowUserToAddRows = false;
            this.dgvSize.ReadOnly = true;
            this.dgvSize.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSize.Name = "dgvSize";
            this.btnClose.Location = new Point(204, 534);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnAddColor.Click += new System.EventHandler(this.btnAddColor_Click);
            this.btnAddSize.Click += new System.EventHandler(this.btnAddSize_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 576);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtColor);
            this.Controls.Add(this.btnAddColor);
            this.Controls.Add(this.dgvColor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.btnAddSize);
            this.Controls.Add(this.dgvSize);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ColorSizeMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "COLOUR / SIZE MASTER";
            this.Load += new System.EventHandler(this.ColorSizeMaster_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
