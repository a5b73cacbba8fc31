using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class GeographyMaster
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtCity;
        private Label label1;
        private TextBox txtState;
        private Label label2;
        private TextBox txtCountry;
        private Label label3;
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
            this.txtCity = new TextBox();
            this.label1 = new Label();
            this.txtState = new TextBox();
            this.label2 = new Label();
            this.txtCountry = new TextBox();
            this.label3 = new Label();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "City";
            this.txtCity.Location = new Point(130, 12);
            this.txtCity.Size = new Size(278, 22);
            this.txtCity.Name = "txtCity";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "State";
            this.txtState.Location = new Point(130, 42);
            this.txtState.Size = new Size(278, 22);
            this.txtState.Name = "txtState";
            this.label3.Location = new Point(12, 75);
            this.label3.AutoSize = true;
            this.label3.Text = "Country";
            this.txtCountry.Location = new Point(130, 72);
            this.txtCountry.Size = new Size(278, 22);
            this.txtCountry.Name = "txtCountry";
            this.btnSave.Location = new Point(12, 108);
            this.btnSave.Size = new Size(90, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnClose.Location = new Point(108, 108);
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCountry);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GeographyMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GEOGRAPHY MASTER";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
