namespace POS
{
    partial class EmployeePaymentCommission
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.currentDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEMPID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtADVAMT = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbSMode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbPMTTYPE = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEMPCOMMNO = new System.Windows.Forms.TextBox();
            this.btnCANCEL = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.pbhEMPID = new System.Windows.Forms.PictureBox();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.employeePaymentCommissionReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbhEMPID)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripButton3,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(536, 25);
            this.toolStrip1.TabIndex = 89;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.rbtnMODIFY.Location = new System.Drawing.Point(323, 38);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(77, 22);
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.rbtnNEW.Location = new System.Drawing.Point(124, 38);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(57, 22);
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(350, 138);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 15);
            this.label8.TabIndex = 122;
            this.label8.Text = "label8";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(310, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 15);
            this.label7.TabIndex = 121;
            this.label7.Text = "label7";
            // 
            // currentDate
            // 
            this.currentDate.CustomFormat = "dd MMMM yyyy";
            this.currentDate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.currentDate.Location = new System.Drawing.Point(180, 133);
            this.currentDate.Name = "currentDate";
            this.currentDate.Size = new System.Drawing.Size(166, 26);
            this.currentDate.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 19);
            this.label2.TabIndex = 120;
            this.label2.Text = "DATE";
            // 
            // txtEMPID
            // 
            this.txtEMPID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEMPID.Location = new System.Drawing.Point(180, 105);
            this.txtEMPID.Name = "txtEMPID";
            this.txtEMPID.Size = new System.Drawing.Size(216, 27);
            this.txtEMPID.TabIndex = 4;
            this.txtEMPID.TextChanged += new System.EventHandler(this.txtEMPID_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 19);
            this.label1.TabIndex = 119;
            this.label1.Text = "EMPLOYEE ID";
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMARK.Location = new System.Drawing.Point(180, 244);
            this.txtREMARK.MaxLength = 45;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(350, 27);
            this.txtREMARK.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(13, 248);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 19);
            this.label11.TabIndex = 130;
            this.label11.Text = "REMARK";
            // 
            // txtADVAMT
            // 
            this.txtADVAMT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtADVAMT.Location = new System.Drawing.Point(180, 188);
            this.txtADVAMT.MaxLength = 15;
            this.txtADVAMT.Name = "txtADVAMT";
            this.txtADVAMT.Size = new System.Drawing.Size(127, 27);
            this.txtADVAMT.TabIndex = 7;
            this.txtADVAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtADVAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtADVAMT_KeyPress);
            this.txtADVAMT.Leave += new System.EventHandler(this.txtADVAMT_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(13, 192);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(164, 19);
            this.label10.TabIndex = 129;
            this.label10.Text = "PMT./COMM. AMOUNT";
            // 
            // cmbSMode
            // 
            this.cmbSMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSMode.FormattingEnabled = true;
            this.cmbSMode.Location = new System.Drawing.Point(180, 216);
            this.cmbSMode.Name = "cmbSMode";
            this.cmbSMode.Size = new System.Drawing.Size(166, 27);
            this.cmbSMode.TabIndex = 8;
            this.cmbSMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSMode_KeyDown);
            this.cmbSMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSMode_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(13, 220);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(151, 19);
            this.label6.TabIndex = 132;
            this.label6.Text = "SETTLEMENT MODE";
            // 
            // cmbPMTTYPE
            // 
            this.cmbPMTTYPE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPMTTYPE.FormattingEnabled = true;
            this.cmbPMTTYPE.Items.AddRange(new object[] {
            "COMMISSION",
            "PAYMENT"});
            this.cmbPMTTYPE.Location = new System.Drawing.Point(180, 160);
            this.cmbPMTTYPE.Name = "cmbPMTTYPE";
            this.cmbPMTTYPE.Size = new System.Drawing.Size(166, 27);
            this.cmbPMTTYPE.Sorted = true;
            this.cmbPMTTYPE.TabIndex = 6;
            this.cmbPMTTYPE.Text = "COMMISSION";
            this.cmbPMTTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPMTTYPE_KeyDown);
            this.cmbPMTTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPMTTYPE_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(13, 164);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 19);
            this.label3.TabIndex = 134;
            this.label3.Text = "PAYMENT TYPE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(13, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 19);
            this.label4.TabIndex = 135;
            this.label4.Text = "PMT/COMM. NO.";
            // 
            // txtEMPCOMMNO
            // 
            this.txtEMPCOMMNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEMPCOMMNO.Enabled = false;
            this.txtEMPCOMMNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEMPCOMMNO.Location = new System.Drawing.Point(180, 77);
            this.txtEMPCOMMNO.MaxLength = 15;
            this.txtEMPCOMMNO.Name = "txtEMPCOMMNO";
            this.txtEMPCOMMNO.Size = new System.Drawing.Size(127, 27);
            this.txtEMPCOMMNO.TabIndex = 3;
            this.txtEMPCOMMNO.TextChanged += new System.EventHandler(this.txtEMPCOMMNO_TextChanged);
            this.txtEMPCOMMNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEMPCOMMNO_KeyPress);
            this.txtEMPCOMMNO.Leave += new System.EventHandler(this.txtEMPCOMMNO_Leave);
            // 
            // btnCANCEL
            // 
            this.btnCANCEL.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCANCEL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCANCEL.Image = global::POS.Properties.Resources.delete;
            this.btnCANCEL.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCANCEL.Location = new System.Drawing.Point(346, 280);
            this.btnCANCEL.Name = "btnCANCEL";
            this.btnCANCEL.Size = new System.Drawing.Size(85, 45);
            this.btnCANCEL.TabIndex = 12;
            this.btnCANCEL.Text = "CANCEL";
            this.btnCANCEL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCANCEL.UseVisualStyleBackColor = false;
            this.btnCANCEL.Click += new System.EventHandler(this.btnCANCEL_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::POS.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(430, 280);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 13;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRESET.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::POS.Properties.Resources.reset;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(262, 280);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 11;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSAVE.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::POS.Properties.Resources.save1;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(178, 280);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 10;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // pbhEMPID
            // 
            this.pbhEMPID.Image = global::POS.Properties.Resources.help;
            this.pbhEMPID.Location = new System.Drawing.Point(397, 106);
            this.pbhEMPID.Name = "pbhEMPID";
            this.pbhEMPID.Size = new System.Drawing.Size(23, 25);
            this.pbhEMPID.TabIndex = 123;
            this.pbhEMPID.TabStop = false;
            this.pbhEMPID.Click += new System.EventHandler(this.pbhEMPID_Click);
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
            this.toolStripNew.Text = "New";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::POS.Properties.Resources.alert;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Alert";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.employeePaymentCommissionReportToolStripMenuItem});
            this.toolStripDropDownButton1.Image = global::POS.Properties.Resources.print;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ToolTipText = "Print";
            // 
            // employeePaymentCommissionReportToolStripMenuItem
            // 
            this.employeePaymentCommissionReportToolStripMenuItem.Name = "employeePaymentCommissionReportToolStripMenuItem";
            this.employeePaymentCommissionReportToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.employeePaymentCommissionReportToolStripMenuItem.Text = "Employee Payment/Commission Report";
            this.employeePaymentCommissionReportToolStripMenuItem.Click += new System.EventHandler(this.employeePaymentCommissionReportToolStripMenuItem_Click);
            // 
            // EmployeePaymentCommission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(536, 337);
            this.Controls.Add(this.btnCANCEL);
            this.Controls.Add(this.txtEMPCOMMNO);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbPMTTYPE);
            this.Controls.Add(this.cmbSMode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtADVAMT);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.pbhEMPID);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.currentDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEMPID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "EmployeePaymentCommission";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee Payment/Commission";
            this.Load += new System.EventHandler(this.EmployeePaymentCommission_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EmployeePaymentCommission_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbhEMPID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.PictureBox pbhEMPID;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker currentDate;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtEMPID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtADVAMT;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.ComboBox cmbSMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbPMTTYPE;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEMPCOMMNO;
        private System.Windows.Forms.Button btnCANCEL;
        private System.Windows.Forms.ToolStripMenuItem employeePaymentCommissionReportToolStripMenuItem;
    }
}
