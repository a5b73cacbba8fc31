namespace POS
{
    partial class PURCHASEIMPORT
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnIMPORT = new System.Windows.Forms.Button();
            this.btnBLANKFORMAT = new System.Windows.Forms.Button();
            this.btnBROWSE = new System.Windows.Forms.Button();
            this.txtPATH = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(427, 25);
            this.toolStrip1.TabIndex = 25;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Location = new System.Drawing.Point(309, 106);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 24;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnIMPORT
            // 
            this.btnIMPORT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnIMPORT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIMPORT.Location = new System.Drawing.Point(225, 106);
            this.btnIMPORT.Name = "btnIMPORT";
            this.btnIMPORT.Size = new System.Drawing.Size(85, 45);
            this.btnIMPORT.TabIndex = 23;
            this.btnIMPORT.Text = "IMPORT";
            this.btnIMPORT.UseVisualStyleBackColor = false;
            this.btnIMPORT.Click += new System.EventHandler(this.btnIMPORT_Click);
            // 
            // btnBLANKFORMAT
            // 
            this.btnBLANKFORMAT.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnBLANKFORMAT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBLANKFORMAT.Location = new System.Drawing.Point(101, 106);
            this.btnBLANKFORMAT.Name = "btnBLANKFORMAT";
            this.btnBLANKFORMAT.Size = new System.Drawing.Size(125, 45);
            this.btnBLANKFORMAT.TabIndex = 22;
            this.btnBLANKFORMAT.Text = "BLANK FORMAT";
            this.btnBLANKFORMAT.UseVisualStyleBackColor = false;
            this.btnBLANKFORMAT.Click += new System.EventHandler(this.btnBLANKFORMAT_Click);
            // 
            // btnBROWSE
            // 
            this.btnBROWSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnBROWSE.Location = new System.Drawing.Point(348, 59);
            this.btnBROWSE.Name = "btnBROWSE";
            this.btnBROWSE.Size = new System.Drawing.Size(46, 26);
            this.btnBROWSE.TabIndex = 21;
            this.btnBROWSE.Text = ".....";
            this.btnBROWSE.UseVisualStyleBackColor = false;
            // 
            // txtPATH
            // 
            this.txtPATH.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPATH.Location = new System.Drawing.Point(101, 59);
            this.txtPATH.Name = "txtPATH";
            this.txtPATH.Size = new System.Drawing.Size(241, 26);
            this.txtPATH.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 17);
            this.label1.TabIndex = 19;
            this.label1.Text = "FILE PATH";
            // 
            // PURCHASEIMPORT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(427, 189);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnIMPORT);
            this.Controls.Add(this.btnBLANKFORMAT);
            this.Controls.Add(this.btnBROWSE);
            this.Controls.Add(this.txtPATH);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PURCHASEIMPORT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PURCHASE IMPORT";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PURCHASEIMPORT_FormClosed);
            this.Load += new System.EventHandler(this.PURCHASEIMPORT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PURCHASEIMPORT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnIMPORT;
        private System.Windows.Forms.Button btnBLANKFORMAT;
        private System.Windows.Forms.Button btnBROWSE;
        private System.Windows.Forms.TextBox txtPATH;
        private System.Windows.Forms.Label label1;
    }
}
