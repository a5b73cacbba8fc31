namespace POS
{
    partial class SaleQRDisplay
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleQRDisplay));
            this.pbPAYMENTQRCODE = new System.Windows.Forms.PictureBox();
            this.txtTEXT = new System.Windows.Forms.TextBox();
            this.pbPANEL = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbPAYMENTQRCODE)).BeginInit();
            this.pbPANEL.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbPAYMENTQRCODE
            // 
            this.pbPAYMENTQRCODE.Location = new System.Drawing.Point(36, 53);
            this.pbPAYMENTQRCODE.Name = "pbPAYMENTQRCODE";
            this.pbPAYMENTQRCODE.Size = new System.Drawing.Size(236, 216);
            this.pbPAYMENTQRCODE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbPAYMENTQRCODE.TabIndex = 3;
            this.pbPAYMENTQRCODE.TabStop = false;
            // 
            // txtTEXT
            // 
            this.txtTEXT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTEXT.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTEXT.Location = new System.Drawing.Point(2, 15);
            this.txtTEXT.Name = "txtTEXT";
            this.txtTEXT.Size = new System.Drawing.Size(301, 19);
            this.txtTEXT.TabIndex = 4;
            this.txtTEXT.TabStop = false;
            this.txtTEXT.Text = "Scan QR Code to Pay Amount";
            this.txtTEXT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTEXT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTEXT_KeyDown);
            this.txtTEXT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTEXT_KeyPress);
            // 
            // pbPANEL
            // 
            this.pbPANEL.Controls.Add(this.pbPAYMENTQRCODE);
            this.pbPANEL.Controls.Add(this.txtTEXT);
            this.pbPANEL.Location = new System.Drawing.Point(328, 103);
            this.pbPANEL.Name = "pbPANEL";
            this.pbPANEL.Size = new System.Drawing.Size(305, 289);
            this.pbPANEL.TabIndex = 5;
            // 
            // SaleQRDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(933, 485);
            this.Controls.Add(this.pbPANEL);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaleQRDisplay";
            this.Text = "Sale QR Display";
            this.Load += new System.EventHandler(this.SaleQRDisplay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbPAYMENTQRCODE)).EndInit();
            this.pbPANEL.ResumeLayout(false);
            this.pbPANEL.PerformLayout();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.PictureBox pbPAYMENTQRCODE;
        private System.Windows.Forms.TextBox txtTEXT;
        private System.Windows.Forms.Panel pbPANEL;
    }
}
