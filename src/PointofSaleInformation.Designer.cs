namespace POS
{
    partial class PointofSaleInformation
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointofSaleInformation));
            this.label6 = new System.Windows.Forms.Label();
            this.btnImage = new System.Windows.Forms.Button();
            this.txtBILLFOOTER = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnMAKEDEFAULT = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cmbDSMode = new System.Windows.Forms.ComboBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.cmbPOSCode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkSignImage = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btnSignImage = new System.Windows.Forms.Button();
            this.chkPrintImage = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtOtherInfo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chkPrintPaymentQR = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hindiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkPrintTaxInfo = new System.Windows.Forms.CheckBox();
            this.btnholdedit = new System.Windows.Forms.Button();
            this.chkHoldPrint = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.numerichold = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbHoldType = new System.Windows.Forms.ComboBox();
            this.btndeedit = new System.Windows.Forms.Button();
            this.btnwalletedit = new System.Windows.Forms.Button();
            this.btncanceledit = new System.Windows.Forms.Button();
            this.btncoupnedit = new System.Windows.Forms.Button();
            this.btnorderedit = new System.Windows.Forms.Button();
            this.btnbilledit = new System.Windows.Forms.Button();
            this.numericdecopies = new System.Windows.Forms.NumericUpDown();
            this.cmbDayEndType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.chkDEPrint = new System.Windows.Forms.CheckBox();
            this.numericwallet = new System.Windows.Forms.NumericUpDown();
            this.cmbWalletType = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.chkWalletPrint = new System.Windows.Forms.CheckBox();
            this.numericcoupon = new System.Windows.Forms.NumericUpDown();
            this.cmbCouponType = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.chkCouponPrint = new System.Windows.Forms.CheckBox();
            this.chkED = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtCOUPON = new System.Windows.Forms.TextBox();
            this.txtOHEADER = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.numericCDown = new System.Windows.Forms.NumericUpDown();
            this.cmbCType = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.chkCP = new System.Windows.Forms.CheckBox();
            this.checkSBS = new System.Windows.Forms.CheckBox();
            this.numericorder = new System.Windows.Forms.NumericUpDown();
            this.cmbOType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.chkOE = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtOFOOTER = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtBILLHEADER = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbBType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.txtLFBefore = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txtLFAfter = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numerichold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericdecopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericwallet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericcoupon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericorder)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(650, 209);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 16);
            this.label6.TabIndex = 6;
            // 
            // btnImage
            // 
            this.btnImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnImage.Location = new System.Drawing.Point(641, 25);
            this.btnImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(123, 80);
            this.btnImage.TabIndex = 44;
            this.btnImage.TabStop = false;
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // txtBILLFOOTER
            // 
            this.txtBILLFOOTER.AcceptsTab = true;
            this.txtBILLFOOTER.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtBILLFOOTER.Location = new System.Drawing.Point(164, 98);
            this.txtBILLFOOTER.MaxLength = 1000;
            this.txtBILLFOOTER.Multiline = true;
            this.txtBILLFOOTER.Name = "txtBILLFOOTER";
            this.txtBILLFOOTER.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBILLFOOTER.Size = new System.Drawing.Size(384, 83);
            this.txtBILLFOOTER.TabIndex = 32;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btnMAKEDEFAULT);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.txtDescription);
            this.panel2.Controls.Add(this.cmbDSMode);
            this.panel2.Controls.Add(this.cmbType);
            this.panel2.Controls.Add(this.cmbPOSCode);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(1, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(387, 130);
            this.panel2.TabIndex = 0;
            this.panel2.TabStop = true;
            // 
            // btnMAKEDEFAULT
            // 
            this.btnMAKEDEFAULT.BackColor = System.Drawing.Color.Linen;
            this.btnMAKEDEFAULT.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMAKEDEFAULT.Location = new System.Drawing.Point(257, 9);
            this.btnMAKEDEFAULT.Name = "btnMAKEDEFAULT";
            this.btnMAKEDEFAULT.Size = new System.Drawing.Size(124, 26);
            this.btnMAKEDEFAULT.TabIndex = 32;
            this.btnMAKEDEFAULT.TabStop = false;
            this.btnMAKEDEFAULT.Text = "Make Default(F1)";
            this.btnMAKEDEFAULT.UseVisualStyleBackColor = false;
            this.btnMAKEDEFAULT.Click += new System.EventHandler(this.btnMAKEDEFAULT_Click);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(421, 305);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(284, 43);
            this.panel4.TabIndex = 31;
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDescription.Location = new System.Drawing.Point(116, 36);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 35;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(197, 23);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.Enter += new System.EventHandler(this.txtDescription_Enter);
            this.txtDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescription_KeyPress);
            this.txtDescription.Leave += new System.EventHandler(this.txtDescription_Leave);
            // 
            // cmbDSMode
            // 
            this.cmbDSMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDSMode.FormattingEnabled = true;
            this.cmbDSMode.Location = new System.Drawing.Point(116, 87);
            this.cmbDSMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDSMode.Name = "cmbDSMode";
            this.cmbDSMode.Size = new System.Drawing.Size(140, 24);
            this.cmbDSMode.TabIndex = 4;
            this.cmbDSMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDSMode_KeyPress);
            // 
            // cmbType
            // 
            this.cmbType.BackColor = System.Drawing.Color.White;
            this.cmbType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "H - Home Delivery",
            "T - Self Service"});
            this.cmbType.Location = new System.Drawing.Point(116, 61);
            this.cmbType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(140, 24);
            this.cmbType.TabIndex = 3;
            this.cmbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbType_KeyPress);
            this.cmbType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbType_MouseClick);
            // 
            // cmbPOSCode
            // 
            this.cmbPOSCode.BackColor = System.Drawing.Color.RoyalBlue;
            this.cmbPOSCode.ForeColor = System.Drawing.Color.White;
            this.cmbPOSCode.FormattingEnabled = true;
            this.cmbPOSCode.Location = new System.Drawing.Point(116, 10);
            this.cmbPOSCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbPOSCode.MaxLength = 5;
            this.cmbPOSCode.Name = "cmbPOSCode";
            this.cmbPOSCode.Size = new System.Drawing.Size(140, 24);
            this.cmbPOSCode.TabIndex = 1;
            this.cmbPOSCode.TextChanged += new System.EventHandler(this.cmbPOSCode_TextChanged);
            this.cmbPOSCode.Enter += new System.EventHandler(this.cmbPOSCode_Enter);
            this.cmbPOSCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOSCode_KeyPress);
            this.cmbPOSCode.Leave += new System.EventHandler(this.cmbPOSCode_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(5, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 16);
            this.label4.TabIndex = 25;
            this.label4.Text = "Def Sett Mode";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(5, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 24;
            this.label3.Text = "POS Type*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(5, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "POS Description*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(5, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 16);
            this.label1.TabIndex = 22;
            this.label1.Text = "POS Code *";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.chkSignImage);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.btnSignImage);
            this.panel3.Controls.Add(this.chkPrintImage);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.txtOtherInfo);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.btnImage);
            this.panel3.Location = new System.Drawing.Point(388, 25);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(896, 130);
            this.panel3.TabIndex = 41;
            // 
            // chkSignImage
            // 
            this.chkSignImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSignImage.AutoSize = true;
            this.chkSignImage.Location = new System.Drawing.Point(784, 2);
            this.chkSignImage.Name = "chkSignImage";
            this.chkSignImage.Size = new System.Drawing.Size(92, 20);
            this.chkSignImage.TabIndex = 46;
            this.chkSignImage.TabStop = false;
            this.chkSignImage.Text = "Sign Image";
            this.chkSignImage.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(793, 106);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(73, 16);
            this.label29.TabIndex = 45;
            this.label29.Text = "Sign Image";
            // 
            // btnSignImage
            // 
            this.btnSignImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSignImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSignImage.Location = new System.Drawing.Point(766, 25);
            this.btnSignImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSignImage.Name = "btnSignImage";
            this.btnSignImage.Size = new System.Drawing.Size(123, 80);
            this.btnSignImage.TabIndex = 47;
            this.btnSignImage.TabStop = false;
            this.btnSignImage.UseVisualStyleBackColor = true;
            this.btnSignImage.Click += new System.EventHandler(this.btnSignImage_Click);
            // 
            // chkPrintImage
            // 
            this.chkPrintImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPrintImage.AutoSize = true;
            this.chkPrintImage.Location = new System.Drawing.Point(658, 2);
            this.chkPrintImage.Name = "chkPrintImage";
            this.chkPrintImage.Size = new System.Drawing.Size(93, 20);
            this.chkPrintImage.TabIndex = 43;
            this.chkPrintImage.TabStop = false;
            this.chkPrintImage.Text = "Print Image";
            this.chkPrintImage.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(0, 2);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(66, 16);
            this.label17.TabIndex = 30;
            this.label17.Text = "Other Info";
            // 
            // txtOtherInfo
            // 
            this.txtOtherInfo.AcceptsTab = true;
            this.txtOtherInfo.Location = new System.Drawing.Point(4, 19);
            this.txtOtherInfo.MaxLength = 1000;
            this.txtOtherInfo.Multiline = true;
            this.txtOtherInfo.Name = "txtOtherInfo";
            this.txtOtherInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOtherInfo.Size = new System.Drawing.Size(398, 105);
            this.txtOtherInfo.TabIndex = 42;
            this.txtOtherInfo.TabStop = false;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(664, 106);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 16);
            this.label11.TabIndex = 26;
            this.label11.Text = "Header Image";
            // 
            // chkPrintPaymentQR
            // 
            this.chkPrintPaymentQR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPrintPaymentQR.AutoSize = true;
            this.chkPrintPaymentQR.Location = new System.Drawing.Point(1145, 274);
            this.chkPrintPaymentQR.Name = "chkPrintPaymentQR";
            this.chkPrintPaymentQR.Size = new System.Drawing.Size(127, 20);
            this.chkPrintPaymentQR.TabIndex = 34;
            this.chkPrintPaymentQR.TabStop = false;
            this.chkPrintPaymentQR.Text = "Print Payment QR";
            this.chkPrintPaymentQR.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.AutoScroll = true;
            this.panel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel7.Controls.Add(this.btnReset);
            this.panel7.Controls.Add(this.btnDelete);
            this.panel7.Controls.Add(this.btnCancel);
            this.panel7.Controls.Add(this.btnOk);
            this.panel7.Controls.Add(this.dataGridView1);
            this.panel7.Location = new System.Drawing.Point(1, 517);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1282, 184);
            this.panel7.TabIndex = 36;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnReset.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReset.Image = global::POS.Properties.Resources.refresh;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReset.Location = new System.Drawing.Point(1060, 7);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(73, 45);
            this.btnReset.TabIndex = 38;
            this.btnReset.Text = "&RESET";
            this.btnReset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDelete.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Image = global::POS.Properties.Resources.delete;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelete.Location = new System.Drawing.Point(1132, 7);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(73, 45);
            this.btnDelete.TabIndex = 39;
            this.btnDelete.Text = "&DELETE";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCancel.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Image = global::POS.Properties.Resources.close_icon;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancel.Location = new System.Drawing.Point(1204, 7);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 45);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.Text = "CLOS&E";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnOk.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOk.Image = global::POS.Properties.Resources.save1;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOk.Location = new System.Drawing.Point(988, 7);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(73, 45);
            this.btnOk.TabIndex = 37;
            this.btnOk.Text = "&SAVE";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.Khaki;
            this.dataGridView1.Location = new System.Drawing.Point(-1, -2);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Cornsilk;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.Size = new System.Drawing.Size(706, 137);
            this.dataGridView1.TabIndex = 36;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.dataGridView1.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseClick);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.Width = 150;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "POS Type";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Def Sett Mode";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Bill Type";
            this.Column5.Name = "Column5";
            this.Column5.Width = 80;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Bill Printing";
            this.Column6.Name = "Column6";
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 80;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Copies";
            this.Column7.Name = "Column7";
            this.Column7.Width = 60;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton4,
            this.toolStripButton3,
            this.toolStripButton2,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1284, 25);
            this.toolStrip1.TabIndex = 24;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Close";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::POS.Properties.Resources._new;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "Edit";
            this.toolStripButton4.ToolTipText = "New";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::POS.Properties.Resources.alert;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "Erase";
            this.toolStripButton3.ToolTipText = "Alert";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::POS.Properties.Resources.print;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "Print";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.hindiToolStripMenuItem});
            this.toolStripDropDownButton1.Image = global::POS.Properties.Resources.ToolTipHelpIcon_Blue;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ToolTipText = "Help";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // hindiToolStripMenuItem
            // 
            this.hindiToolStripMenuItem.Name = "hindiToolStripMenuItem";
            this.hindiToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.hindiToolStripMenuItem.Text = "Hindi";
            this.hindiToolStripMenuItem.Click += new System.EventHandler(this.hindiToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.chkPrintPaymentQR);
            this.panel1.Controls.Add(this.chkPrintTaxInfo);
            this.panel1.Controls.Add(this.btnholdedit);
            this.panel1.Controls.Add(this.chkHoldPrint);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.numerichold);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.cmbHoldType);
            this.panel1.Controls.Add(this.btndeedit);
            this.panel1.Controls.Add(this.btnwalletedit);
            this.panel1.Controls.Add(this.btncanceledit);
            this.panel1.Controls.Add(this.btncoupnedit);
            this.panel1.Controls.Add(this.btnorderedit);
            this.panel1.Controls.Add(this.btnbilledit);
            this.panel1.Controls.Add(this.numericdecopies);
            this.panel1.Controls.Add(this.cmbDayEndType);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.chkDEPrint);
            this.panel1.Controls.Add(this.numericwallet);
            this.panel1.Controls.Add(this.cmbWalletType);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.chkWalletPrint);
            this.panel1.Controls.Add(this.numericcoupon);
            this.panel1.Controls.Add(this.cmbCouponType);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.chkCouponPrint);
            this.panel1.Controls.Add(this.chkED);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.txtCOUPON);
            this.panel1.Controls.Add(this.txtOHEADER);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.numericCDown);
            this.panel1.Controls.Add(this.cmbCType);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.chkCP);
            this.panel1.Controls.Add(this.checkSBS);
            this.panel1.Controls.Add(this.numericorder);
            this.panel1.Controls.Add(this.cmbOType);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.chkOE);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbBType);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.numericUpDown1);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtLFBefore);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.txtLFAfter);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Location = new System.Drawing.Point(1, 156);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1283, 360);
            this.panel1.TabIndex = 5;
            // 
            // chkPrintTaxInfo
            // 
            this.chkPrintTaxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPrintTaxInfo.AutoSize = true;
            this.chkPrintTaxInfo.Location = new System.Drawing.Point(1168, 298);
            this.chkPrintTaxInfo.Name = "chkPrintTaxInfo";
            this.chkPrintTaxInfo.Size = new System.Drawing.Size(104, 20);
            this.chkPrintTaxInfo.TabIndex = 35;
            this.chkPrintTaxInfo.TabStop = false;
            this.chkPrintTaxInfo.Text = "Print Tax Info";
            this.chkPrintTaxInfo.UseVisualStyleBackColor = true;
            // 
            // btnholdedit
            // 
            this.btnholdedit.Location = new System.Drawing.Point(579, 106);
            this.btnholdedit.Name = "btnholdedit";
            this.btnholdedit.Size = new System.Drawing.Size(49, 24);
            this.btnholdedit.TabIndex = 70;
            this.btnholdedit.TabStop = false;
            this.btnholdedit.Text = "Edit";
            this.btnholdedit.UseVisualStyleBackColor = true;
            this.btnholdedit.Visible = false;
            this.btnholdedit.Click += new System.EventHandler(this.btnholdedit_Click);
            // 
            // chkHoldPrint
            // 
            this.chkHoldPrint.AutoSize = true;
            this.chkHoldPrint.Location = new System.Drawing.Point(520, 134);
            this.chkHoldPrint.Name = "chkHoldPrint";
            this.chkHoldPrint.Size = new System.Drawing.Size(99, 20);
            this.chkHoldPrint.TabIndex = 30;
            this.chkHoldPrint.Text = "Hold Printing";
            this.chkHoldPrint.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(431, 110);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(46, 16);
            this.label20.TabIndex = 69;
            this.label20.Text = "Copies";
            // 
            // numerichold
            // 
            this.numerichold.ForeColor = System.Drawing.SystemColors.WindowText;
            this.numerichold.Location = new System.Drawing.Point(520, 107);
            this.numerichold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numerichold.Name = "numerichold";
            this.numerichold.Size = new System.Drawing.Size(57, 23);
            this.numerichold.TabIndex = 29;
            this.numerichold.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(431, 84);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(73, 16);
            this.label26.TabIndex = 68;
            this.label26.Text = "Hold Type*";
            // 
            // cmbHoldType
            // 
            this.cmbHoldType.BackColor = System.Drawing.Color.White;
            this.cmbHoldType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbHoldType.FormattingEnabled = true;
            this.cmbHoldType.Location = new System.Drawing.Point(520, 81);
            this.cmbHoldType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbHoldType.Name = "cmbHoldType";
            this.cmbHoldType.Size = new System.Drawing.Size(108, 24);
            this.cmbHoldType.TabIndex = 28;
            // 
            // btndeedit
            // 
            this.btndeedit.Location = new System.Drawing.Point(579, 30);
            this.btndeedit.Name = "btndeedit";
            this.btndeedit.Size = new System.Drawing.Size(49, 23);
            this.btndeedit.TabIndex = 64;
            this.btndeedit.TabStop = false;
            this.btndeedit.Text = "Edit";
            this.btndeedit.UseVisualStyleBackColor = true;
            this.btndeedit.Visible = false;
            this.btndeedit.Click += new System.EventHandler(this.btndeedit_Click);
            // 
            // btnwalletedit
            // 
            this.btnwalletedit.Location = new System.Drawing.Point(379, 184);
            this.btnwalletedit.Name = "btnwalletedit";
            this.btnwalletedit.Size = new System.Drawing.Size(49, 23);
            this.btnwalletedit.TabIndex = 63;
            this.btnwalletedit.TabStop = false;
            this.btnwalletedit.Text = "Edit";
            this.btnwalletedit.UseVisualStyleBackColor = true;
            this.btnwalletedit.Visible = false;
            this.btnwalletedit.Click += new System.EventHandler(this.btnwalletedit_Click);
            // 
            // btncanceledit
            // 
            this.btncanceledit.Location = new System.Drawing.Point(379, 107);
            this.btncanceledit.Name = "btncanceledit";
            this.btncanceledit.Size = new System.Drawing.Size(49, 23);
            this.btncanceledit.TabIndex = 62;
            this.btncanceledit.TabStop = false;
            this.btncanceledit.Text = "Edit";
            this.btncanceledit.UseVisualStyleBackColor = true;
            this.btncanceledit.Visible = false;
            this.btncanceledit.Click += new System.EventHandler(this.btncanceledit_Click);
            // 
            // btncoupnedit
            // 
            this.btncoupnedit.Location = new System.Drawing.Point(147, 184);
            this.btncoupnedit.Name = "btncoupnedit";
            this.btncoupnedit.Size = new System.Drawing.Size(49, 23);
            this.btncoupnedit.TabIndex = 61;
            this.btncoupnedit.TabStop = false;
            this.btncoupnedit.Text = "Edit";
            this.btncoupnedit.UseVisualStyleBackColor = true;
            this.btncoupnedit.Visible = false;
            this.btncoupnedit.Click += new System.EventHandler(this.btncoupnedit_Click);
            // 
            // btnorderedit
            // 
            this.btnorderedit.Location = new System.Drawing.Point(147, 107);
            this.btnorderedit.Name = "btnorderedit";
            this.btnorderedit.Size = new System.Drawing.Size(49, 23);
            this.btnorderedit.TabIndex = 60;
            this.btnorderedit.TabStop = false;
            this.btnorderedit.Text = "Edit";
            this.btnorderedit.UseVisualStyleBackColor = true;
            this.btnorderedit.Visible = false;
            this.btnorderedit.Click += new System.EventHandler(this.btnorderedit_Click);
            // 
            // btnbilledit
            // 
            this.btnbilledit.Location = new System.Drawing.Point(147, 31);
            this.btnbilledit.Name = "btnbilledit";
            this.btnbilledit.Size = new System.Drawing.Size(49, 23);
            this.btnbilledit.TabIndex = 59;
            this.btnbilledit.TabStop = false;
            this.btnbilledit.Text = "Edit";
            this.btnbilledit.UseVisualStyleBackColor = true;
            this.btnbilledit.Visible = false;
            this.btnbilledit.Click += new System.EventHandler(this.btnbilledit_Click);
            // 
            // numericdecopies
            // 
            this.numericdecopies.ForeColor = System.Drawing.SystemColors.WindowText;
            this.numericdecopies.Location = new System.Drawing.Point(520, 30);
            this.numericdecopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericdecopies.Name = "numericdecopies";
            this.numericdecopies.Size = new System.Drawing.Size(56, 23);
            this.numericdecopies.TabIndex = 26;
            this.numericdecopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbDayEndType
            // 
            this.cmbDayEndType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDayEndType.FormattingEnabled = true;
            this.cmbDayEndType.Location = new System.Drawing.Point(520, 4);
            this.cmbDayEndType.Name = "cmbDayEndType";
            this.cmbDayEndType.Size = new System.Drawing.Size(108, 24);
            this.cmbDayEndType.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(431, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 16);
            this.label10.TabIndex = 58;
            this.label10.Text = "Copies";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(431, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(86, 16);
            this.label12.TabIndex = 57;
            this.label12.Text = "Day End Type";
            // 
            // chkDEPrint
            // 
            this.chkDEPrint.AutoSize = true;
            this.chkDEPrint.Location = new System.Drawing.Point(520, 57);
            this.chkDEPrint.Name = "chkDEPrint";
            this.chkDEPrint.Size = new System.Drawing.Size(120, 20);
            this.chkDEPrint.TabIndex = 27;
            this.chkDEPrint.Text = "Day End Printing";
            this.chkDEPrint.UseVisualStyleBackColor = true;
            // 
            // numericwallet
            // 
            this.numericwallet.Location = new System.Drawing.Point(320, 184);
            this.numericwallet.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericwallet.Name = "numericwallet";
            this.numericwallet.Size = new System.Drawing.Size(56, 23);
            this.numericwallet.TabIndex = 23;
            this.numericwallet.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbWalletType
            // 
            this.cmbWalletType.FormattingEnabled = true;
            this.cmbWalletType.Location = new System.Drawing.Point(320, 158);
            this.cmbWalletType.Name = "cmbWalletType";
            this.cmbWalletType.Size = new System.Drawing.Size(108, 24);
            this.cmbWalletType.TabIndex = 22;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(216, 184);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 16);
            this.label27.TabIndex = 53;
            this.label27.Text = "Copies";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(216, 161);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(76, 16);
            this.label28.TabIndex = 52;
            this.label28.Text = "Wallet Type";
            // 
            // chkWalletPrint
            // 
            this.chkWalletPrint.AutoSize = true;
            this.chkWalletPrint.Location = new System.Drawing.Point(320, 210);
            this.chkWalletPrint.Name = "chkWalletPrint";
            this.chkWalletPrint.Size = new System.Drawing.Size(110, 20);
            this.chkWalletPrint.TabIndex = 24;
            this.chkWalletPrint.Text = "Wallet Printing";
            this.chkWalletPrint.UseVisualStyleBackColor = true;
            // 
            // numericcoupon
            // 
            this.numericcoupon.Location = new System.Drawing.Point(88, 184);
            this.numericcoupon.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericcoupon.Name = "numericcoupon";
            this.numericcoupon.Size = new System.Drawing.Size(56, 23);
            this.numericcoupon.TabIndex = 13;
            this.numericcoupon.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbCouponType
            // 
            this.cmbCouponType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCouponType.FormattingEnabled = true;
            this.cmbCouponType.Location = new System.Drawing.Point(88, 158);
            this.cmbCouponType.Name = "cmbCouponType";
            this.cmbCouponType.Size = new System.Drawing.Size(108, 24);
            this.cmbCouponType.TabIndex = 12;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(6, 186);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(46, 16);
            this.label24.TabIndex = 47;
            this.label24.Text = "Copies";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(6, 161);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(83, 16);
            this.label25.TabIndex = 46;
            this.label25.Text = "Coupon Type";
            // 
            // chkCouponPrint
            // 
            this.chkCouponPrint.AutoSize = true;
            this.chkCouponPrint.Location = new System.Drawing.Point(88, 210);
            this.chkCouponPrint.Name = "chkCouponPrint";
            this.chkCouponPrint.Size = new System.Drawing.Size(117, 20);
            this.chkCouponPrint.TabIndex = 14;
            this.chkCouponPrint.Text = "Coupon Printing";
            this.chkCouponPrint.UseVisualStyleBackColor = true;
            // 
            // chkED
            // 
            this.chkED.AutoSize = true;
            this.chkED.Location = new System.Drawing.Point(370, 57);
            this.chkED.Name = "chkED";
            this.chkED.Size = new System.Drawing.Size(92, 20);
            this.chkED.TabIndex = 18;
            this.chkED.Text = "Extra Detail";
            this.chkED.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(265, 243);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(97, 16);
            this.label23.TabIndex = 41;
            this.label23.Text = "Coupon Section";
            // 
            // txtCOUPON
            // 
            this.txtCOUPON.AcceptsTab = true;
            this.txtCOUPON.Location = new System.Drawing.Point(268, 262);
            this.txtCOUPON.MaxLength = 1000;
            this.txtCOUPON.Multiline = true;
            this.txtCOUPON.Name = "txtCOUPON";
            this.txtCOUPON.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCOUPON.Size = new System.Drawing.Size(264, 94);
            this.txtCOUPON.TabIndex = 26;
            // 
            // txtOHEADER
            // 
            this.txtOHEADER.AcceptsTab = true;
            this.txtOHEADER.Location = new System.Drawing.Point(3, 262);
            this.txtOHEADER.MaxLength = 1000;
            this.txtOHEADER.Multiline = true;
            this.txtOHEADER.Name = "txtOHEADER";
            this.txtOHEADER.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOHEADER.Size = new System.Drawing.Size(264, 94);
            this.txtOHEADER.TabIndex = 25;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(0, 243);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(140, 16);
            this.label22.TabIndex = 39;
            this.label22.Text = "Order/Estimate Header";
            // 
            // numericCDown
            // 
            this.numericCDown.Location = new System.Drawing.Point(320, 107);
            this.numericCDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericCDown.Name = "numericCDown";
            this.numericCDown.Size = new System.Drawing.Size(56, 23);
            this.numericCDown.TabIndex = 20;
            this.numericCDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbCType
            // 
            this.cmbCType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCType.FormattingEnabled = true;
            this.cmbCType.Location = new System.Drawing.Point(320, 81);
            this.cmbCType.Name = "cmbCType";
            this.cmbCType.Size = new System.Drawing.Size(108, 24);
            this.cmbCType.TabIndex = 19;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(216, 109);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(46, 16);
            this.label18.TabIndex = 37;
            this.label18.Text = "Copies";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(216, 84);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(78, 16);
            this.label19.TabIndex = 36;
            this.label19.Text = "Cancel Type";
            // 
            // chkCP
            // 
            this.chkCP.AutoSize = true;
            this.chkCP.Location = new System.Drawing.Point(320, 134);
            this.chkCP.Name = "chkCP";
            this.chkCP.Size = new System.Drawing.Size(112, 20);
            this.chkCP.TabIndex = 21;
            this.chkCP.Text = "Cancel Printing";
            this.chkCP.UseVisualStyleBackColor = true;
            // 
            // checkSBS
            // 
            this.checkSBS.AutoSize = true;
            this.checkSBS.ForeColor = System.Drawing.Color.Black;
            this.checkSBS.Location = new System.Drawing.Point(321, 57);
            this.checkSBS.Name = "checkSBS";
            this.checkSBS.Size = new System.Drawing.Size(50, 20);
            this.checkSBS.TabIndex = 17;
            this.checkSBS.Text = "SBS";
            this.checkSBS.UseVisualStyleBackColor = true;
            // 
            // numericorder
            // 
            this.numericorder.Location = new System.Drawing.Point(88, 107);
            this.numericorder.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericorder.Name = "numericorder";
            this.numericorder.Size = new System.Drawing.Size(56, 23);
            this.numericorder.TabIndex = 10;
            this.numericorder.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbOType
            // 
            this.cmbOType.FormattingEnabled = true;
            this.cmbOType.Location = new System.Drawing.Point(88, 81);
            this.cmbOType.Name = "cmbOType";
            this.cmbOType.Size = new System.Drawing.Size(108, 24);
            this.cmbOType.TabIndex = 9;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(6, 109);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(46, 16);
            this.label16.TabIndex = 30;
            this.label16.Text = "Copies";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(6, 84);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(73, 16);
            this.label13.TabIndex = 29;
            this.label13.Text = "Order Type";
            // 
            // chkOE
            // 
            this.chkOE.AutoSize = true;
            this.chkOE.Location = new System.Drawing.Point(89, 134);
            this.chkOE.Name = "chkOE";
            this.chkOE.Size = new System.Drawing.Size(161, 20);
            this.chkOE.TabIndex = 11;
            this.chkOE.Text = "Order/Estimate Printing";
            this.chkOE.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txtOFOOTER);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.txtBILLHEADER);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtBILLFOOTER);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.groupBox1.Location = new System.Drawing.Point(724, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(555, 271);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Header/Footer";
            // 
            // txtOFOOTER
            // 
            this.txtOFOOTER.AcceptsTab = true;
            this.txtOFOOTER.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtOFOOTER.Location = new System.Drawing.Point(164, 183);
            this.txtOFOOTER.MaxLength = 1000;
            this.txtOFOOTER.Multiline = true;
            this.txtOFOOTER.Name = "txtOFOOTER";
            this.txtOFOOTER.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOFOOTER.Size = new System.Drawing.Size(384, 83);
            this.txtOFOOTER.TabIndex = 33;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(6, 217);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(136, 16);
            this.label21.TabIndex = 32;
            this.label21.Text = "Order/Estimate Footer";
            // 
            // txtBILLHEADER
            // 
            this.txtBILLHEADER.AcceptsTab = true;
            this.txtBILLHEADER.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtBILLHEADER.Location = new System.Drawing.Point(164, 13);
            this.txtBILLHEADER.MaxLength = 1000;
            this.txtBILLHEADER.Multiline = true;
            this.txtBILLHEADER.Name = "txtBILLHEADER";
            this.txtBILLHEADER.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBILLHEADER.Size = new System.Drawing.Size(384, 83);
            this.txtBILLHEADER.TabIndex = 31;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(6, 135);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 16);
            this.label15.TabIndex = 28;
            this.label15.Text = "Bill Footer";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(6, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 16);
            this.label14.TabIndex = 27;
            this.label14.Text = "Bill Header";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(6, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 16);
            this.label5.TabIndex = 17;
            this.label5.Text = "Bill Type*";
            // 
            // cmbBType
            // 
            this.cmbBType.BackColor = System.Drawing.Color.White;
            this.cmbBType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbBType.FormattingEnabled = true;
            this.cmbBType.Location = new System.Drawing.Point(88, 5);
            this.cmbBType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBType.Name = "cmbBType";
            this.cmbBType.Size = new System.Drawing.Size(108, 24);
            this.cmbBType.TabIndex = 6;
            this.cmbBType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBType_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(5, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 16);
            this.label7.TabIndex = 18;
            this.label7.Text = "Copies";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(88, 31);
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(57, 23);
            this.numericUpDown1.TabIndex = 7;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Enter += new System.EventHandler(this.numericUpDown1_Enter);
            this.numericUpDown1.Leave += new System.EventHandler(this.numericUpDown1_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(215, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 16);
            this.label8.TabIndex = 19;
            this.label8.Text = "Line Feed Before";
            // 
            // txtLFBefore
            // 
            this.txtLFBefore.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLFBefore.Location = new System.Drawing.Point(320, 5);
            this.txtLFBefore.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLFBefore.MaxLength = 2;
            this.txtLFBefore.Name = "txtLFBefore";
            this.txtLFBefore.Size = new System.Drawing.Size(72, 23);
            this.txtLFBefore.TabIndex = 15;
            this.txtLFBefore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLFBefore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLFBefore_KeyPress);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1.ForeColor = System.Drawing.Color.Black;
            this.checkBox1.Location = new System.Drawing.Point(89, 58);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(90, 20);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = "Bill Printing";
            this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Enter += new System.EventHandler(this.checkBox1_Enter);
            this.checkBox1.Leave += new System.EventHandler(this.checkBox1_Leave);
            // 
            // txtLFAfter
            // 
            this.txtLFAfter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLFAfter.Location = new System.Drawing.Point(320, 30);
            this.txtLFAfter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLFAfter.MaxLength = 2;
            this.txtLFAfter.Name = "txtLFAfter";
            this.txtLFAfter.Size = new System.Drawing.Size(72, 23);
            this.txtLFAfter.TabIndex = 16;
            this.txtLFAfter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLFAfter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLFAfter_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(215, 33);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 16);
            this.label9.TabIndex = 20;
            this.label9.Text = "Line Feed After";
            // 
            // PointofSaleInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1284, 702);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label6);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PointofSaleInformation";
            this.ShowInTaskbar = false;
            this.Text = "POINT OF SALE ";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Point_of_Sale_Information_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PointofSale_Information_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numerichold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericdecopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericwallet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericcoupon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericorder)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.TextBox txtBILLFOOTER;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.ComboBox cmbDSMode;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.ComboBox cmbPOSCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbBType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtLFBefore;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox txtLFAfter;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hindiToolStripMenuItem;
        private System.Windows.Forms.TextBox txtBILLHEADER;
        private System.Windows.Forms.CheckBox chkOE;
        private System.Windows.Forms.NumericUpDown numericorder;
        private System.Windows.Forms.ComboBox cmbOType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtOtherInfo;
        private System.Windows.Forms.CheckBox checkSBS;
        private System.Windows.Forms.NumericUpDown numericCDown;
        private System.Windows.Forms.ComboBox cmbCType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkCP;
        private System.Windows.Forms.TextBox txtOFOOTER;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtOHEADER;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtCOUPON;
        private System.Windows.Forms.CheckBox chkED;
        private System.Windows.Forms.CheckBox chkPrintImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.NumericUpDown numericwallet;
        private System.Windows.Forms.ComboBox cmbWalletType;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox chkWalletPrint;
        private System.Windows.Forms.NumericUpDown numericcoupon;
        private System.Windows.Forms.ComboBox cmbCouponType;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkCouponPrint;
        private System.Windows.Forms.NumericUpDown numericdecopies;
        private System.Windows.Forms.ComboBox cmbDayEndType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkDEPrint;
        private System.Windows.Forms.Button btndeedit;
        private System.Windows.Forms.Button btnwalletedit;
        private System.Windows.Forms.Button btncanceledit;
        private System.Windows.Forms.Button btncoupnedit;
        private System.Windows.Forms.Button btnorderedit;
        private System.Windows.Forms.Button btnbilledit;
        private System.Windows.Forms.Button btnholdedit;
        private System.Windows.Forms.CheckBox chkHoldPrint;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numerichold;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbHoldType;
        private System.Windows.Forms.Button btnMAKEDEFAULT;
        private System.Windows.Forms.CheckBox chkPrintPaymentQR;
        private System.Windows.Forms.CheckBox chkPrintTaxInfo;
        private System.Windows.Forms.CheckBox chkSignImage;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnSignImage;
    }
}
