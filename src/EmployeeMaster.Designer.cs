using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    partial class EmployeeMaster
    {
        private System.ComponentModel.IContainer components = null;
        public ComboBox cmbEMPID;
        private Label label1;
        private TextBox txtEmpName;
        private Label label2;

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
            this.cmbEMPID = new ComboBox();
            this.label1 = new Label();
            this.txtEmpName = new TextBox();
            this.label2 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Employee Id";
            this.cmbEMPID.Location = new Point(130, 12);
            this.cmbEMPID.Size = new Size(278, 22);
            this.cmbEMPID.Name = "cmbEMPID";
            this.label2.Location = new Point(12, 45);
            this.label2.AutoSize = true;
            this.label2.Text = "Name";
            this.txtEmpName.Location = new Point(130, 42);
            this.txtEmpName.Size = new Size(278, 22);
            this.txtEmpName.Name = "txtEmpName";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbEMPID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEmpName);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "EmployeeMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "EMPLOYEE MASTER";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
