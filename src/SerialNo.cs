/*
 * A borderless dialog that takes free-text serial numbers and returns the trimmed text to the
 * billing or bill-modify form that opened it. The caller passes itself to a constructor, then
 * calls SNODATA or SSNODATA with a form code before OK is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    public class SerialNo : Form
    {
        POSBilling pOS_Billing;
        BillModify bill_Modify;
        /// <summary>
        /// Form code compared in btnOK_Click against "PB" or "BM"; any other value, or null, makes
        /// OK do nothing and leaves the dialog open.
        /// </summary>
        private string frmnm;

        private IContainer components;
        private Button btnOK;
        private Label label1;
        private TextBox txtSerialNo;

        public SerialNo()
        {
            InitializeComponent();
        }

        public SerialNo(POSBilling pOS_Billing)
        {
            this.pOS_Billing = pOS_Billing;
            InitializeComponent();
        }

        public SerialNo(BillModify bill_Modify)
        {
            this.bill_Modify = bill_Modify;
            InitializeComponent();
        }

        public void SNODATA(string frmname)
        {
            frmnm = frmname;
        }

        /// <summary>
        /// Also prefills the box with an existing serial number so it can be edited.
        /// </summary>
        public void SSNODATA(string frmname, string setserialno)
        {
            frmnm = frmname;
            txtSerialNo.Text = setserialno;
        }

        private void SerialNo_Load(object sender, EventArgs e)
        {
            txtSerialNo.Focus();
        }

        /// <summary>
        /// Each branch uses the reference stored by the matching constructor, so "PB" needs the
        /// POSBilling constructor and "BM" the BillModify one.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (frmnm == "PB")
            {
                pOS_Billing.PassSnoDetail(txtSerialNo.Text.Trim());
                this.Close();
            }

            if (frmnm == "BM")
            {
                bill_Modify.PassSnoDetail(txtSerialNo.Text.Trim());
                this.Close();
            }
        }

        private void SerialNo_KeyDown(object sender, KeyEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SerialNo));
            this.btnOK = new Button();
            this.label1 = new Label();
            this.txtSerialNo = new TextBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(255, 255, 192);
            this.btnOK.FlatStyle = FlatStyle.Popup;
            this.btnOK.Image = POS.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(89, 174);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 39);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(15, 80);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Serial No.";
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNo.Location = new Point(89, 12);
            this.txtSerialNo.MaxLength = 200;
            this.txtSerialNo.Multiline = true;
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.Size = new Size(266, 156);
            this.txtSerialNo.TabIndex = 1;
            // 
            // SerialNo
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(367, 223);
            this.Controls.Add(this.txtSerialNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SerialNo";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SerialNo";
            this.Load += new EventHandler(this.SerialNo_Load);
            this.KeyDown += new KeyEventHandler(this.SerialNo_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
