namespace POS
{
    partial class ChangeTaxStructure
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeTaxStructure));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbCTStruct = new System.Windows.Forms.GroupBox();
            this.cmbTAXTYPE = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbtnMasterData = new System.Windows.Forms.RadioButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.cmbNTStruct = new System.Windows.Forms.ComboBox();
            this.cmbOTStruct = new System.Windows.Forms.ComboBox();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.rbtnGROUP = new System.Windows.Forms.RadioButton();
            this.rbtnCATEGORY = new System.Windows.Forms.RadioButton();
            this.gbCTStruct.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::POS.Properties.Resources.save1;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(207, 313);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 45);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "SAVE";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(291, 313);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 45);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbCTStruct
            // 
            this.gbCTStruct.Controls.Add(this.cmbTAXTYPE);
            this.gbCTStruct.Controls.Add(this.label6);
            this.gbCTStruct.Controls.Add(this.cmbGroup);
            this.gbCTStruct.Controls.Add(this.label5);
            this.gbCTStruct.Controls.Add(this.rbtnMasterData);
            this.gbCTStruct.Controls.Add(this.dateTimePicker1);
            this.gbCTStruct.Controls.Add(this.cmbNTStruct);
            this.gbCTStruct.Controls.Add(this.cmbOTStruct);
            this.gbCTStruct.Controls.Add(this.cmbPOS);
            this.gbCTStruct.Controls.Add(this.label4);
            this.gbCTStruct.Controls.Add(this.label3);
            this.gbCTStruct.Controls.Add(this.label2);
            this.gbCTStruct.Controls.Add(this.label1);
            this.gbCTStruct.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCTStruct.ForeColor = System.Drawing.Color.DarkBlue;
            this.gbCTStruct.Location = new System.Drawing.Point(5, 71);
            this.gbCTStruct.Name = "gbCTStruct";
            this.gbCTStruct.Size = new System.Drawing.Size(418, 232);
            this.gbCTStruct.TabIndex = 3;
            this.gbCTStruct.TabStop = false;
            this.gbCTStruct.Text = "Change Tax Structure";
            // 
            // cmbTAXTYPE
            // 
            this.cmbTAXTYPE.FormattingEnabled = true;
            this.cmbTAXTYPE.Items.AddRange(new object[] {
            "SALE TAX",
            "PURCHASE TAX"});
            this.cmbTAXTYPE.Location = new System.Drawing.Point(202, 144);
            this.cmbTAXTYPE.Name = "cmbTAXTYPE";
            this.cmbTAXTYPE.Size = new System.Drawing.Size(146, 27);
            this.cmbTAXTYPE.TabIndex = 8;
            this.cmbTAXTYPE.Text = "SALE TAX";
            this.cmbTAXTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTAXTYPE_KeyDown);
            this.cmbTAXTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTAXTYPE_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(33, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 19);
            this.label6.TabIndex = 14;
            this.label6.Text = "TAX TYPE";
            // 
            // cmbGroup
            // 
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(202, 57);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(210, 27);
            this.cmbGroup.TabIndex = 5;
            this.cmbGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbGroup_KeyPress);
            this.cmbGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbGroup_MouseClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(33, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 19);
            this.label5.TabIndex = 12;
            this.label5.Text = "GROUP NAME";
            // 
            // rbtnMasterData
            // 
            this.rbtnMasterData.AutoSize = true;
            this.rbtnMasterData.Checked = true;
            this.rbtnMasterData.ForeColor = System.Drawing.Color.Black;
            this.rbtnMasterData.Location = new System.Drawing.Point(202, 203);
            this.rbtnMasterData.Name = "rbtnMasterData";
            this.rbtnMasterData.Size = new System.Drawing.Size(146, 23);
            this.rbtnMasterData.TabIndex = 10;
            this.rbtnMasterData.TabStop = true;
            this.rbtnMasterData.Text = "Master Data Only";
            this.rbtnMasterData.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(202, 173);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(187, 26);
            this.dateTimePicker1.TabIndex = 9;
            // 
            // cmbNTStruct
            // 
            this.cmbNTStruct.FormattingEnabled = true;
            this.cmbNTStruct.Location = new System.Drawing.Point(202, 115);
            this.cmbNTStruct.Name = "cmbNTStruct";
            this.cmbNTStruct.Size = new System.Drawing.Size(111, 27);
            this.cmbNTStruct.TabIndex = 7;
            this.cmbNTStruct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbNTStruct_KeyPress);
            this.cmbNTStruct.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbNTStruct_MouseClick);
            // 
            // cmbOTStruct
            // 
            this.cmbOTStruct.FormattingEnabled = true;
            this.cmbOTStruct.Location = new System.Drawing.Point(202, 86);
            this.cmbOTStruct.Name = "cmbOTStruct";
            this.cmbOTStruct.Size = new System.Drawing.Size(111, 27);
            this.cmbOTStruct.TabIndex = 6;
            this.cmbOTStruct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbOTStruct_KeyPress);
            this.cmbOTStruct.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbOTStruct_MouseClick);
            // 
            // cmbPOS
            // 
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new System.Drawing.Point(202, 28);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(121, 27);
            this.cmbPOS.TabIndex = 4;
            this.cmbPOS.TextChanged += new System.EventHandler(this.cmbPOS_TextChanged);
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.cmbPOS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbPOS_MouseClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(33, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 19);
            this.label4.TabIndex = 11;
            this.label4.Text = "EFFECTIVE DATE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(33, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(163, 19);
            this.label3.TabIndex = 9;
            this.label3.Text = "NEW TAX STRUCTURE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(33, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 19);
            this.label2.TabIndex = 8;
            this.label2.Text = "OLD TAX STRUCTURE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(33, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "POS CODE";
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
            this.toolStrip1.TabIndex = 8;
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
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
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
            this.toolStripAlert.Visible = false;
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
            this.toolStripPrint.Visible = false;
            // 
            // rbtnGROUP
            // 
            this.rbtnGROUP.AutoSize = true;
            this.rbtnGROUP.Checked = true;
            this.rbtnGROUP.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnGROUP.Location = new System.Drawing.Point(53, 35);
            this.rbtnGROUP.Name = "rbtnGROUP";
            this.rbtnGROUP.Size = new System.Drawing.Size(76, 23);
            this.rbtnGROUP.TabIndex = 1;
            this.rbtnGROUP.TabStop = true;
            this.rbtnGROUP.Text = "GROUP";
            this.rbtnGROUP.UseVisualStyleBackColor = true;
            this.rbtnGROUP.CheckedChanged += new System.EventHandler(this.rbtnGROUP_CheckedChanged);
            // 
            // rbtnCATEGORY
            // 
            this.rbtnCATEGORY.AutoSize = true;
            this.rbtnCATEGORY.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnCATEGORY.Location = new System.Drawing.Point(258, 35);
            this.rbtnCATEGORY.Name = "rbtnCATEGORY";
            this.rbtnCATEGORY.Size = new System.Drawing.Size(101, 23);
            this.rbtnCATEGORY.TabIndex = 2;
            this.rbtnCATEGORY.Text = "CATEGORY";
            this.rbtnCATEGORY.UseVisualStyleBackColor = true;
            this.rbtnCATEGORY.CheckedChanged += new System.EventHandler(this.rbtnCATEGORY_CheckedChanged);
            // 
            // ChangeTaxStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(427, 372);
            this.Controls.Add(this.rbtnCATEGORY);
            this.Controls.Add(this.rbtnGROUP);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.gbCTStruct);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "ChangeTaxStructure";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CHANGE TAX STRUCTURE";
            this.Load += new System.EventHandler(this.Change_TaxStructure_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Change_TaxStructure_KeyDown);
            this.gbCTStruct.ResumeLayout(false);
            this.gbCTStruct.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gbCTStruct;
        private System.Windows.Forms.RadioButton rbtnMasterData;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.ComboBox cmbNTStruct;
        private System.Windows.Forms.ComboBox cmbOTStruct;
        private System.Windows.Forms.ComboBox cmbPOS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.RadioButton rbtnGROUP;
        private System.Windows.Forms.RadioButton rbtnCATEGORY;
        private System.Windows.Forms.ComboBox cmbTAXTYPE;
        private System.Windows.Forms.Label label6;
    }
}
