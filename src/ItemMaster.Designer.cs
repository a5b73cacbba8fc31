namespace POS
{
    partial class ItemMaster
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbLSP = new System.Windows.Forms.ToolStripButton();
            this.tsbLPP = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itemPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rateListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.costCentreWisePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemPrintWithOnlySubItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supplierWiseItemListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryWiseItemListImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupWiseItemListImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hindiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtICode = new System.Windows.Forms.TextBox();
            this.pbItemHelp = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAName = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBARCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEANCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMANUFACT = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cmbITYPE = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbIGroup = new System.Windows.Forms.ComboBox();
            this.pbGroupHelp = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbICategory = new System.Windows.Forms.ComboBox();
            this.pbCategoryHelp = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbBrand = new System.Windows.Forms.ComboBox();
            this.pbBrand = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbUOM = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.cmbAlterUOM = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtConversion = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbPurcTax = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cmbSTCODE = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtCESS = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtOpnBal = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtSUPPCODE = new System.Windows.Forms.TextBox();
            this.phelpSUPP = new System.Windows.Forms.PictureBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtSUPPNAME = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPCost = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtLPCost = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtMRD = new System.Windows.Forms.TextBox();
            this.rbtnP = new System.Windows.Forms.RadioButton();
            this.rbtnA = new System.Windows.Forms.RadioButton();
            this.label40 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtSecondRate = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtThirdRate = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtPMRD = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cmbPurDisc = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbDiscount = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbDisc = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtPRack = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtPColumn = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtPBox = new System.Windows.Forms.TextBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.dateMFG = new System.Windows.Forms.DateTimePicker();
            this.label30 = new System.Windows.Forms.Label();
            this.dateExpiry = new System.Windows.Forms.DateTimePicker();
            this.chkExpire = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNDays = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.txtRQty = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtMinLevel = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtRLevel = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtMaxLevel = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.chkQSItem = new System.Windows.Forms.CheckBox();
            this.chkORate = new System.Windows.Forms.CheckBox();
            this.chkPOSBalance = new System.Windows.Forms.CheckBox();
            this.chkTRACKINVENTORY = new System.Windows.Forms.CheckBox();
            this.chkAltUnit = new System.Windows.Forms.CheckBox();
            this.chkCItem = new System.Windows.Forms.CheckBox();
            this.chkPItem = new System.Windows.Forms.CheckBox();
            this.chkPNTNAME = new System.Windows.Forms.CheckBox();
            this.chkSerialNo = new System.Windows.Forms.CheckBox();
            this.chkSerialNoGrp = new System.Windows.Forms.CheckBox();
            this.btnCItem = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.txtPos1 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtPos2 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btnImage = new System.Windows.Forms.Button();
            this.btnBColor = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.dgvPOSACTIVE = new System.Windows.Forms.DataGridView();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label18 = new System.Windows.Forms.Label();
            this.dgvMRP = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnTEMPMRP = new System.Windows.Forms.Button();
            this.btnSubItem = new System.Windows.Forms.Button();
            this.btnSCMaster = new System.Windows.Forms.Button();
            this.dgvBarcode = new System.Windows.Forms.DataGridView();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRODUCTPIC = new System.Windows.Forms.PictureBox();
            this.btnRemoveImage = new System.Windows.Forms.Button();
            this.grpBoxPM = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.lblMPPER = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.lblMPAMT = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lblSPPER = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lblSPAMT = new System.Windows.Forms.Label();
            this.lblDAPPON = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvITEMLIST = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grpBoxPM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbItemHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGroupHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCategoryHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phelpSUPP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPOSACTIVE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMRP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRODUCTPIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEMLIST)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "Close";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Text = "Alert";
            this.toolStripAlert.Click += new System.EventHandler(this.toolStripAlert_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "New";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // tsbLSP
            // 
            this.tsbLSP.Name = "tsbLSP";
            this.tsbLSP.Text = "Last Sale Price";
            this.tsbLSP.Click += new System.EventHandler(this.tsbLSP_Click);
            // 
            // tsbLPP
            // 
            this.tsbLPP.Name = "tsbLPP";
            this.tsbLPP.Text = "Last Purchase Price";
            this.tsbLPP.Click += new System.EventHandler(this.tsbLPP_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // itemPrintToolStripMenuItem
            // 
            this.itemPrintToolStripMenuItem.Name = "itemPrintToolStripMenuItem";
            this.itemPrintToolStripMenuItem.Text = "Item Print";
            this.itemPrintToolStripMenuItem.Click += new System.EventHandler(this.itemPrintToolStripMenuItem_Click);
            // 
            // categoryWisePrintToolStripMenuItem
            // 
            this.categoryWisePrintToolStripMenuItem.Name = "categoryWisePrintToolStripMenuItem";
            this.categoryWisePrintToolStripMenuItem.Text = "Category Wise Print";
            this.categoryWisePrintToolStripMenuItem.Click += new System.EventHandler(this.categoryWisePrintToolStripMenuItem_Click);
            // 
            // groupWisePrintToolStripMenuItem
            // 
            this.groupWisePrintToolStripMenuItem.Name = "groupWisePrintToolStripMenuItem";
            this.groupWisePrintToolStripMenuItem.Text = "Group Wise Print";
            this.groupWisePrintToolStripMenuItem.Click += new System.EventHandler(this.groupWisePrintToolStripMenuItem_Click);
            // 
            // rateListToolStripMenuItem
            // 
            this.rateListToolStripMenuItem.Name = "rateListToolStripMenuItem";
            this.rateListToolStripMenuItem.Text = "Rate List";
            // 
            // costCentreWisePrintToolStripMenuItem
            // 
            this.costCentreWisePrintToolStripMenuItem.Name = "costCentreWisePrintToolStripMenuItem";
            this.costCentreWisePrintToolStripMenuItem.Text = "Cost Centre Wise Print";
            // 
            // itemPrintWithOnlySubItemToolStripMenuItem
            // 
            this.itemPrintWithOnlySubItemToolStripMenuItem.Name = "itemPrintWithOnlySubItemToolStripMenuItem";
            this.itemPrintWithOnlySubItemToolStripMenuItem.Text = "Item Print With Only Sub Item";
            // 
            // supplierWiseItemListToolStripMenuItem
            // 
            this.supplierWiseItemListToolStripMenuItem.Name = "supplierWiseItemListToolStripMenuItem";
            this.supplierWiseItemListToolStripMenuItem.Text = "Supplier Wise Item List";
            this.supplierWiseItemListToolStripMenuItem.Click += new System.EventHandler(this.supplierWiseItemListToolStripMenuItem_Click);
            // 
            // categoryWiseItemListImageToolStripMenuItem
            // 
            this.categoryWiseItemListImageToolStripMenuItem.Name = "categoryWiseItemListImageToolStripMenuItem";
            this.categoryWiseItemListImageToolStripMenuItem.Text = "Category Wise Item List Image";
            this.categoryWiseItemListImageToolStripMenuItem.Click += new System.EventHandler(this.categoryWiseItemListImageToolStripMenuItem_Click);
            // 
            // groupWiseItemListImageToolStripMenuItem
            // 
            this.groupWiseItemListImageToolStripMenuItem.Name = "groupWiseItemListImageToolStripMenuItem";
            this.groupWiseItemListImageToolStripMenuItem.Text = "Group Wise Item List Image";
            this.groupWiseItemListImageToolStripMenuItem.Click += new System.EventHandler(this.groupWiseItemListImageToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // hindiToolStripMenuItem
            // 
            this.hindiToolStripMenuItem.Name = "hindiToolStripMenuItem";
            this.hindiToolStripMenuItem.Text = "Hindi";
            this.hindiToolStripMenuItem.Click += new System.EventHandler(this.hindiToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.itemPrintToolStripMenuItem,
            this.categoryWisePrintToolStripMenuItem,
            this.groupWisePrintToolStripMenuItem,
            this.rateListToolStripMenuItem,
            this.costCentreWisePrintToolStripMenuItem,
            this.itemPrintWithOnlySubItemToolStripMenuItem,
            this.supplierWiseItemListToolStripMenuItem,
            this.categoryWiseItemListImageToolStripMenuItem,
            this.groupWiseItemListImageToolStripMenuItem});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "Print";
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.englishToolStripMenuItem,
            this.hindiToolStripMenuItem});
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Text = "Language";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripButton1,
            this.toolStripButton3,
            this.toolStripDropDownButton1,
            this.toolStripAlert,
            this.toolStripDropDownButton2,
            this.toolStripSeparator1,
            this.tsbLSP,
            this.toolStripSeparator2,
            this.tsbLPP});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtICode);
            this.panel2.Controls.Add(this.pbItemHelp);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtDescription);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtAName);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtSCode);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txtBARCode);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txtEANCode);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtMANUFACT);
            this.panel2.Controls.Add(this.label36);
            this.panel2.Controls.Add(this.cmbITYPE);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.cmbIGroup);
            this.panel2.Controls.Add(this.pbGroupHelp);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.cmbICategory);
            this.panel2.Controls.Add(this.pbCategoryHelp);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.cmbBrand);
            this.panel2.Controls.Add(this.pbBrand);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.cmbUOM);
            this.panel2.Controls.Add(this.label60);
            this.panel2.Controls.Add(this.cmbAlterUOM);
            this.panel2.Controls.Add(this.label61);
            this.panel2.Controls.Add(this.txtConversion);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.cmbPurcTax);
            this.panel2.Controls.Add(this.label38);
            this.panel2.Controls.Add(this.cmbSTCODE);
            this.panel2.Controls.Add(this.label41);
            this.panel2.Controls.Add(this.txtHSN);
            this.panel2.Controls.Add(this.label42);
            this.panel2.Controls.Add(this.txtCESS);
            this.panel2.Controls.Add(this.label39);
            this.panel2.Controls.Add(this.cmbPOS);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.txtOpnBal);
            this.panel2.Controls.Add(this.label45);
            this.panel2.Controls.Add(this.txtSUPPCODE);
            this.panel2.Controls.Add(this.phelpSUPP);
            this.panel2.Controls.Add(this.label46);
            this.panel2.Controls.Add(this.txtSUPPNAME);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtPCost);
            this.panel2.Controls.Add(this.label48);
            this.panel2.Controls.Add(this.txtLPCost);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtMRP);
            this.panel2.Controls.Add(this.label47);
            this.panel2.Controls.Add(this.txtMRD);
            this.panel2.Controls.Add(this.rbtnP);
            this.panel2.Controls.Add(this.rbtnA);
            this.panel2.Controls.Add(this.label40);
            this.panel2.Controls.Add(this.txtRate);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.txtSecondRate);
            this.panel2.Controls.Add(this.label35);
            this.panel2.Controls.Add(this.txtThirdRate);
            this.panel2.Controls.Add(this.label58);
            this.panel2.Controls.Add(this.txtPMRD);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.cmbPurDisc);
            this.panel2.Controls.Add(this.label44);
            this.panel2.Controls.Add(this.cmbDiscount);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.cmbDisc);
            this.panel2.Controls.Add(this.label43);
            this.panel2.Controls.Add(this.txtDisc);
            this.panel2.Controls.Add(this.label49);
            this.panel2.Controls.Add(this.txtPRack);
            this.panel2.Controls.Add(this.label50);
            this.panel2.Controls.Add(this.txtPColumn);
            this.panel2.Controls.Add(this.label51);
            this.panel2.Controls.Add(this.txtPBox);
            this.panel2.Controls.Add(this.lblColor);
            this.panel2.Controls.Add(this.cmbColor);
            this.panel2.Controls.Add(this.lblSize);
            this.panel2.Controls.Add(this.cmbSize);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(8, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(906, 400);
            this.panel2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Item Code";
            // 
            // txtICode
            // 
            this.txtICode.Location = new System.Drawing.Point(106, 6);
            this.txtICode.Name = "txtICode";
            this.txtICode.Size = new System.Drawing.Size(164, 21);
            this.txtICode.TabIndex = 3;
            this.txtICode.TextChanged += new System.EventHandler(this.txtICode_TextChanged);
            this.txtICode.Leave += new System.EventHandler(this.txtICode_Leave);
            this.txtICode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtICode_KeyPress);
            // 
            // pbItemHelp
            // 
            this.pbItemHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbItemHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbItemHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbItemHelp.Location = new System.Drawing.Point(272, 6);
            this.pbItemHelp.Name = "pbItemHelp";
            this.pbItemHelp.Size = new System.Drawing.Size(22, 21);
            this.pbItemHelp.TabIndex = 4;
            this.pbItemHelp.Click += new System.EventHandler(this.pbItemHelp_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(306, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(406, 6);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(490, 21);
            this.txtDescription.TabIndex = 6;
            this.txtDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescription_KeyPress);
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "Alias Name";
            // 
            // txtAName
            // 
            this.txtAName.Location = new System.Drawing.Point(106, 34);
            this.txtAName.Name = "txtAName";
            this.txtAName.Size = new System.Drawing.Size(190, 21);
            this.txtAName.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(306, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "Short Code";
            // 
            // txtSCode
            // 
            this.txtSCode.Location = new System.Drawing.Point(406, 34);
            this.txtSCode.Name = "txtSCode";
            this.txtSCode.Size = new System.Drawing.Size(190, 21);
            this.txtSCode.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(606, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 20);
            this.label6.TabIndex = 11;
            this.label6.Text = "Bar Code";
            // 
            // txtBARCode
            // 
            this.txtBARCode.Location = new System.Drawing.Point(706, 34);
            this.txtBARCode.Name = "txtBARCode";
            this.txtBARCode.Size = new System.Drawing.Size(190, 21);
            this.txtBARCode.TabIndex = 12;
            this.txtBARCode.TextChanged += new System.EventHandler(this.txtBARCode_TextChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 20);
            this.label7.TabIndex = 13;
            this.label7.Text = "EAN Code";
            // 
            // txtEANCode
            // 
            this.txtEANCode.Location = new System.Drawing.Point(106, 62);
            this.txtEANCode.Name = "txtEANCode";
            this.txtEANCode.Size = new System.Drawing.Size(190, 21);
            this.txtEANCode.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(306, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 20);
            this.label4.TabIndex = 15;
            this.label4.Text = "Department";
            // 
            // txtMANUFACT
            // 
            this.txtMANUFACT.Location = new System.Drawing.Point(406, 62);
            this.txtMANUFACT.Name = "txtMANUFACT";
            this.txtMANUFACT.Size = new System.Drawing.Size(190, 21);
            this.txtMANUFACT.TabIndex = 16;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(606, 65);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(96, 20);
            this.label36.TabIndex = 17;
            this.label36.Text = "Item Type";
            // 
            // cmbITYPE
            // 
            this.cmbITYPE.Items.AddRange(new object[] {
                "I",
                "N"});
            this.cmbITYPE.Location = new System.Drawing.Point(706, 62);
            this.cmbITYPE.Name = "cmbITYPE";
            this.cmbITYPE.Size = new System.Drawing.Size(190, 21);
            this.cmbITYPE.TabIndex = 18;
            this.cmbITYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbITYPE_KeyPress);
            this.cmbITYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbITYPE_KeyDown);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 93);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 20);
            this.label8.TabIndex = 19;
            this.label8.Text = "Group";
            // 
            // cmbIGroup
            // 
            this.cmbIGroup.Location = new System.Drawing.Point(106, 90);
            this.cmbIGroup.Name = "cmbIGroup";
            this.cmbIGroup.Size = new System.Drawing.Size(164, 21);
            this.cmbIGroup.TabIndex = 20;
            this.cmbIGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIGroup_KeyPress);
            this.cmbIGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbIGroup_MouseClick);
            // 
            // pbGroupHelp
            // 
            this.pbGroupHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGroupHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbGroupHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbGroupHelp.Location = new System.Drawing.Point(272, 90);
            this.pbGroupHelp.Name = "pbGroupHelp";
            this.pbGroupHelp.Size = new System.Drawing.Size(22, 21);
            this.pbGroupHelp.TabIndex = 21;
            this.pbGroupHelp.Click += new System.EventHandler(this.pbGroupHelp_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(306, 93);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 20);
            this.label9.TabIndex = 22;
            this.label9.Text = "Category";
            // 
            // cmbICategory
            // 
            this.cmbICategory.Location = new System.Drawing.Point(406, 90);
            this.cmbICategory.Name = "cmbICategory";
            this.cmbICategory.Size = new System.Drawing.Size(164, 21);
            this.cmbICategory.TabIndex = 23;
            this.cmbICategory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbICategory_KeyPress);
            this.cmbICategory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbICategory_MouseClick);
            this.cmbICategory.TextChanged += new System.EventHandler(this.cmbICategory_TextChanged);
            // 
            // pbCategoryHelp
            // 
            this.pbCategoryHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCategoryHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCategoryHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCategoryHelp.Location = new System.Drawing.Point(572, 90);
            this.pbCategoryHelp.Name = "pbCategoryHelp";
            this.pbCategoryHelp.Size = new System.Drawing.Size(22, 21);
            this.pbCategoryHelp.TabIndex = 24;
            this.pbCategoryHelp.Click += new System.EventHandler(this.pbCategoryHelp_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(606, 93);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(96, 20);
            this.label10.TabIndex = 25;
            this.label10.Text = "Brand";
            // 
            // cmbBrand
            // 
            this.cmbBrand.Location = new System.Drawing.Point(706, 90);
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.Size = new System.Drawing.Size(164, 21);
            this.cmbBrand.TabIndex = 26;
            this.cmbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBrand_KeyPress);
            // 
            // pbBrand
            // 
            this.pbBrand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBrand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBrand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBrand.Location = new System.Drawing.Point(872, 90);
            this.pbBrand.Name = "pbBrand";
            this.pbBrand.Size = new System.Drawing.Size(22, 21);
            this.pbBrand.TabIndex = 27;
            this.pbBrand.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 20);
            this.label12.TabIndex = 28;
            this.label12.Text = "UOM";
            // 
            // cmbUOM
            // 
            this.cmbUOM.Location = new System.Drawing.Point(106, 118);
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Size = new System.Drawing.Size(190, 21);
            this.cmbUOM.TabIndex = 29;
            this.cmbUOM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUOM_KeyPress);
            this.cmbUOM.Leave += new System.EventHandler(this.cmbUOM_Leave);
            this.cmbUOM.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbUOM_MouseClick);
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(306, 121);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(96, 20);
            this.label60.TabIndex = 30;
            this.label60.Text = "Alternate UOM";
            // 
            // cmbAlterUOM
            // 
            this.cmbAlterUOM.Location = new System.Drawing.Point(406, 118);
            this.cmbAlterUOM.Name = "cmbAlterUOM";
            this.cmbAlterUOM.Size = new System.Drawing.Size(190, 21);
            this.cmbAlterUOM.TabIndex = 31;
            this.cmbAlterUOM.Enabled = false;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(606, 121);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(96, 20);
            this.label61.TabIndex = 32;
            this.label61.Text = "Conversion";
            // 
            // txtConversion
            // 
            this.txtConversion.Location = new System.Drawing.Point(706, 118);
            this.txtConversion.Name = "txtConversion";
            this.txtConversion.Size = new System.Drawing.Size(190, 21);
            this.txtConversion.TabIndex = 33;
            this.txtConversion.Text = "0";
            this.txtConversion.Enabled = false;
            this.txtConversion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConversion_KeyPress);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 149);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(96, 20);
            this.label13.TabIndex = 34;
            this.label13.Text = "Purchase Tax";
            // 
            // cmbPurcTax
            // 
            this.cmbPurcTax.Location = new System.Drawing.Point(106, 146);
            this.cmbPurcTax.Name = "cmbPurcTax";
            this.cmbPurcTax.Size = new System.Drawing.Size(190, 21);
            this.cmbPurcTax.TabIndex = 35;
            this.cmbPurcTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPurcTax_KeyPress);
            this.cmbPurcTax.TextChanged += new System.EventHandler(this.cmbPurcTax_TextChanged);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(306, 149);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(96, 20);
            this.label38.TabIndex = 36;
            this.label38.Text = "Sale Tax";
            // 
            // cmbSTCODE
            // 
            this.cmbSTCODE.Location = new System.Drawing.Point(406, 146);
            this.cmbSTCODE.Name = "cmbSTCODE";
            this.cmbSTCODE.Size = new System.Drawing.Size(190, 21);
            this.cmbSTCODE.TabIndex = 37;
            this.cmbSTCODE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTCODE_KeyPress);
            this.cmbSTCODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSTCODE_KeyDown);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(606, 149);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(96, 20);
            this.label41.TabIndex = 38;
            this.label41.Text = "HSN Code";
            // 
            // txtHSN
            // 
            this.txtHSN.Location = new System.Drawing.Point(706, 146);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(190, 21);
            this.txtHSN.TabIndex = 39;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(6, 177);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(96, 20);
            this.label42.TabIndex = 40;
            this.label42.Text = "CESS";
            // 
            // txtCESS
            // 
            this.txtCESS.Location = new System.Drawing.Point(106, 174);
            this.txtCESS.Name = "txtCESS";
            this.txtCESS.Size = new System.Drawing.Size(190, 21);
            this.txtCESS.TabIndex = 41;
            this.txtCESS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCESS_KeyPress);
            this.txtCESS.Leave += new System.EventHandler(this.txtCESS_Leave);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(306, 177);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(96, 20);
            this.label39.TabIndex = 42;
            this.label39.Text = "POS";
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(406, 174);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(190, 21);
            this.cmbPOS.TabIndex = 43;
            this.cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.cmbPOS.TextChanged += new System.EventHandler(this.cmbPOS_TextChanged);
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(606, 177);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(96, 20);
            this.label22.TabIndex = 44;
            this.label22.Text = "Opening Bal.";
            // 
            // txtOpnBal
            // 
            this.txtOpnBal.Location = new System.Drawing.Point(706, 174);
            this.txtOpnBal.Name = "txtOpnBal";
            this.txtOpnBal.Size = new System.Drawing.Size(190, 21);
            this.txtOpnBal.TabIndex = 45;
            this.txtOpnBal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(6, 205);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(96, 20);
            this.label45.TabIndex = 46;
            this.label45.Text = "Supplier Code";
            // 
            // txtSUPPCODE
            // 
            this.txtSUPPCODE.Location = new System.Drawing.Point(106, 202);
            this.txtSUPPCODE.Name = "txtSUPPCODE";
            this.txtSUPPCODE.Size = new System.Drawing.Size(164, 21);
            this.txtSUPPCODE.TabIndex = 47;
            // 
            // phelpSUPP
            // 
            this.phelpSUPP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.phelpSUPP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.phelpSUPP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.phelpSUPP.Location = new System.Drawing.Point(272, 202);
            this.phelpSUPP.Name = "phelpSUPP";
            this.phelpSUPP.Size = new System.Drawing.Size(22, 21);
            this.phelpSUPP.TabIndex = 48;
            this.phelpSUPP.Click += new System.EventHandler(this.phelpSUPP_Click);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(306, 205);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(96, 20);
            this.label46.TabIndex = 49;
            this.label46.Text = "Supplier Name";
            // 
            // txtSUPPNAME
            // 
            this.txtSUPPNAME.Location = new System.Drawing.Point(406, 202);
            this.txtSUPPNAME.Name = "txtSUPPNAME";
            this.txtSUPPNAME.Size = new System.Drawing.Size(490, 21);
            this.txtSUPPNAME.TabIndex = 50;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 233);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 20);
            this.label14.TabIndex = 51;
            this.label14.Text = "Purchase Cost";
            // 
            // txtPCost
            // 
            this.txtPCost.Location = new System.Drawing.Point(106, 230);
            this.txtPCost.Name = "txtPCost";
            this.txtPCost.Size = new System.Drawing.Size(190, 21);
            this.txtPCost.TabIndex = 52;
            this.txtPCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPurCost_KeyPress);
            this.txtPCost.Leave += new System.EventHandler(this.txtPCost_Leave);
            this.txtPCost.TextChanged += new System.EventHandler(this.txtPCost_TextChanged);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(306, 233);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(96, 20);
            this.label48.TabIndex = 53;
            this.label48.Text = "Last Pur. Cost";
            // 
            // txtLPCost
            // 
            this.txtLPCost.Location = new System.Drawing.Point(406, 230);
            this.txtLPCost.Name = "txtLPCost";
            this.txtLPCost.Size = new System.Drawing.Size(190, 21);
            this.txtLPCost.TabIndex = 54;
            this.txtLPCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLPCost_KeyPress);
            this.txtLPCost.Leave += new System.EventHandler(this.txtLPCost_Leave);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(606, 233);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 20);
            this.label15.TabIndex = 55;
            this.label15.Text = "MRP";
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(706, 230);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(190, 21);
            this.txtMRP.TabIndex = 56;
            this.txtMRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRP_KeyPress);
            this.txtMRP.TextChanged += new System.EventHandler(this.txtMRP_TextChanged);
            this.txtMRP.Leave += new System.EventHandler(this.txtMRP_Leave);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(6, 261);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(96, 20);
            this.label47.TabIndex = 57;
            this.label47.Text = "MRD";
            // 
            // txtMRD
            // 
            this.txtMRD.Location = new System.Drawing.Point(106, 258);
            this.txtMRD.Name = "txtMRD";
            this.txtMRD.Size = new System.Drawing.Size(190, 21);
            this.txtMRD.TabIndex = 58;
            this.txtMRD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRD_KeyPress);
            this.txtMRD.Leave += new System.EventHandler(this.txtMRD_Leave);
            this.txtMRD.TextChanged += new System.EventHandler(this.txtMRD_TextChanged);
            // 
            // rbtnP
            // 
            this.rbtnP.Checked = true;
            this.rbtnP.TabStop = true;
            this.rbtnP.Location = new System.Drawing.Point(306, 258);
            this.rbtnP.Name = "rbtnP";
            this.rbtnP.Size = new System.Drawing.Size(290, 23);
            this.rbtnP.TabIndex = 59;
            this.rbtnP.Text = "MRD in Percentage";
            this.rbtnP.CheckedChanged += new System.EventHandler(this.rbtnP_CheckedChanged);
            // 
            // rbtnA
            // 
            this.rbtnA.Location = new System.Drawing.Point(606, 258);
            this.rbtnA.Name = "rbtnA";
            this.rbtnA.Size = new System.Drawing.Size(290, 23);
            this.rbtnA.TabIndex = 60;
            this.rbtnA.Text = "MRD in Amount";
            this.rbtnA.CheckedChanged += new System.EventHandler(this.rbtnA_CheckedChanged);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(6, 289);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(96, 20);
            this.label40.TabIndex = 61;
            this.label40.Text = "Sale Rate";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(106, 286);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(190, 21);
            this.txtRate.TabIndex = 62;
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            this.txtRate.Leave += new System.EventHandler(this.txtRate_Leave);
            this.txtRate.TextChanged += new System.EventHandler(this.txtRate_TextChanged);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(306, 289);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(96, 20);
            this.label25.TabIndex = 63;
            this.label25.Text = "Second Rate";
            // 
            // txtSecondRate
            // 
            this.txtSecondRate.Location = new System.Drawing.Point(406, 286);
            this.txtSecondRate.Name = "txtSecondRate";
            this.txtSecondRate.Size = new System.Drawing.Size(190, 21);
            this.txtSecondRate.TabIndex = 64;
            this.txtSecondRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecondRate_KeyPress);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(606, 289);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(96, 20);
            this.label35.TabIndex = 65;
            this.label35.Text = "Third Rate";
            // 
            // txtThirdRate
            // 
            this.txtThirdRate.Location = new System.Drawing.Point(706, 286);
            this.txtThirdRate.Name = "txtThirdRate";
            this.txtThirdRate.Size = new System.Drawing.Size(190, 21);
            this.txtThirdRate.TabIndex = 66;
            this.txtThirdRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThirdRate_KeyPress);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(6, 317);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(96, 20);
            this.label58.TabIndex = 67;
            this.label58.Text = "Purchase MRD";
            // 
            // txtPMRD
            // 
            this.txtPMRD.Location = new System.Drawing.Point(106, 314);
            this.txtPMRD.Name = "txtPMRD";
            this.txtPMRD.Size = new System.Drawing.Size(190, 21);
            this.txtPMRD.TabIndex = 68;
            this.txtPMRD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPMRD_KeyPress);
            this.txtPMRD.TextChanged += new System.EventHandler(this.txtPMRD_TextChanged);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(306, 317);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(96, 20);
            this.label34.TabIndex = 69;
            this.label34.Text = "Pur. MRD Type";
            // 
            // cmbPurDisc
            // 
            this.cmbPurDisc.Items.AddRange(new object[] {
                "P",
            "A"});
            this.cmbPurDisc.Location = new System.Drawing.Point(406, 314);
            this.cmbPurDisc.Name = "cmbPurDisc";
            this.cmbPurDisc.Size = new System.Drawing.Size(190, 21);
            this.cmbPurDisc.TabIndex = 70;
            this.cmbPurDisc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPurDisc_KeyDown);
            this.cmbPurDisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPurDisc_KeyPress);
            this.cmbPurDisc.TextChanged += new System.EventHandler(this.cmbPurDisc_TextChanged);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(606, 317);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(96, 20);
            this.label44.TabIndex = 71;
            this.label44.Text = "Disc. Type";
            // 
            // cmbDiscount
            // 
            this.cmbDiscount.Location = new System.Drawing.Point(706, 314);
            this.cmbDiscount.Name = "cmbDiscount";
            this.cmbDiscount.Size = new System.Drawing.Size(190, 21);
            this.cmbDiscount.TabIndex = 72;
            this.cmbDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDiscount_KeyPress);
            this.cmbDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDiscount_KeyDown);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(6, 345);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(96, 20);
            this.label33.TabIndex = 73;
            this.label33.Text = "Discount Code";
            // 
            // cmbDisc
            // 
            this.cmbDisc.Location = new System.Drawing.Point(106, 342);
            this.cmbDisc.Name = "cmbDisc";
            this.cmbDisc.Size = new System.Drawing.Size(190, 21);
            this.cmbDisc.TabIndex = 74;
            this.cmbDisc.SelectedIndexChanged += new System.EventHandler(this.cmbDisc_SelectedIndexChanged);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(306, 345);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(96, 20);
            this.label43.TabIndex = 75;
            this.label43.Text = "Discount";
            // 
            // txtDisc
            // 
            this.txtDisc.Location = new System.Drawing.Point(406, 342);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(190, 21);
            this.txtDisc.TabIndex = 76;
            this.txtDisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDisc_KeyPress);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(606, 345);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(96, 20);
            this.label49.TabIndex = 77;
            this.label49.Text = "Rack";
            // 
            // txtPRack
            // 
            this.txtPRack.Location = new System.Drawing.Point(706, 342);
            this.txtPRack.Name = "txtPRack";
            this.txtPRack.Size = new System.Drawing.Size(190, 21);
            this.txtPRack.TabIndex = 78;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(6, 373);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(96, 20);
            this.label50.TabIndex = 79;
            this.label50.Text = "Column";
            // 
            // txtPColumn
            // 
            this.txtPColumn.Location = new System.Drawing.Point(106, 370);
            this.txtPColumn.Name = "txtPColumn";
            this.txtPColumn.Size = new System.Drawing.Size(190, 21);
            this.txtPColumn.TabIndex = 80;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(306, 373);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(96, 20);
            this.label51.TabIndex = 81;
            this.label51.Text = "Box";
            // 
            // txtPBox
            // 
            this.txtPBox.Location = new System.Drawing.Point(406, 370);
            this.txtPBox.Name = "txtPBox";
            this.txtPBox.Size = new System.Drawing.Size(190, 21);
            this.txtPBox.TabIndex = 82;
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(606, 373);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(96, 20);
            this.lblColor.TabIndex = 83;
            this.lblColor.Text = "Color";
            // 
            // cmbColor
            // 
            this.cmbColor.Location = new System.Drawing.Point(706, 370);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(190, 21);
            this.cmbColor.TabIndex = 84;
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(6, 401);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(96, 20);
            this.lblSize.TabIndex = 85;
            this.lblSize.Text = "Size";
            // 
            // cmbSize
            // 
            this.cmbSize.Location = new System.Drawing.Point(106, 398);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(190, 21);
            this.cmbSize.TabIndex = 86;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label23);
            this.panel5.Controls.Add(this.dateMFG);
            this.panel5.Controls.Add(this.label30);
            this.panel5.Controls.Add(this.dateExpiry);
            this.panel5.Controls.Add(this.chkExpire);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.txtNDays);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.cmbType);
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(8, 434);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(906, 64);
            this.panel5.TabIndex = 87;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 9);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(96, 20);
            this.label23.TabIndex = 88;
            this.label23.Text = "Mfg. Date";
            // 
            // dateMFG
            // 
            this.dateMFG.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateMFG.Location = new System.Drawing.Point(106, 6);
            this.dateMFG.Name = "dateMFG";
            this.dateMFG.Size = new System.Drawing.Size(190, 21);
            this.dateMFG.TabIndex = 89;
            this.dateMFG.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(306, 9);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(96, 20);
            this.label30.TabIndex = 90;
            this.label30.Text = "Expiry Date";
            // 
            // dateExpiry
            // 
            this.dateExpiry.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateExpiry.Location = new System.Drawing.Point(406, 6);
            this.dateExpiry.Name = "dateExpiry";
            this.dateExpiry.Size = new System.Drawing.Size(190, 21);
            this.dateExpiry.TabIndex = 91;
            // 
            // chkExpire
            // 
            this.chkExpire.Location = new System.Drawing.Point(606, 6);
            this.chkExpire.Name = "chkExpire";
            this.chkExpire.Size = new System.Drawing.Size(290, 23);
            this.chkExpire.TabIndex = 92;
            this.chkExpire.Text = "Expire";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 37);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 20);
            this.label11.TabIndex = 93;
            this.label11.Text = "No. of Days";
            // 
            // txtNDays
            // 
            this.txtNDays.Location = new System.Drawing.Point(106, 34);
            this.txtNDays.Name = "txtNDays";
            this.txtNDays.Size = new System.Drawing.Size(190, 21);
            this.txtNDays.TabIndex = 94;
            this.txtNDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNDays_KeyPress);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(306, 37);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(96, 20);
            this.label21.TabIndex = 95;
            this.label21.Text = "Combo Type";
            // 
            // cmbType
            // 
            this.cmbType.Items.AddRange(new object[] {
                "Fixed",
            "Open"});
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(406, 34);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(190, 21);
            this.cmbType.TabIndex = 96;
            this.cmbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbType_KeyPress);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.txtRQty);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.txtMinLevel);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.txtRLevel);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.txtMaxLevel);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(8, 502);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(906, 36);
            this.panel1.TabIndex = 97;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(91, 20);
            this.label16.TabIndex = 98;
            this.label16.Text = "Re-Order Qty";
            // 
            // txtRQty
            // 
            this.txtRQty.Location = new System.Drawing.Point(101, 6);
            this.txtRQty.Name = "txtRQty";
            this.txtRQty.Size = new System.Drawing.Size(120, 21);
            this.txtRQty.TabIndex = 99;
            this.txtRQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROQty_KeyPress);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(231, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 20);
            this.label17.TabIndex = 100;
            this.label17.Text = "Minimum Level";
            // 
            // txtMinLevel
            // 
            this.txtMinLevel.Location = new System.Drawing.Point(326, 6);
            this.txtMinLevel.Name = "txtMinLevel";
            this.txtMinLevel.Size = new System.Drawing.Size(120, 21);
            this.txtMinLevel.TabIndex = 101;
            this.txtMinLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinLevel_KeyPress);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(456, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(91, 20);
            this.label19.TabIndex = 102;
            this.label19.Text = "Re-Order Level";
            // 
            // txtRLevel
            // 
            this.txtRLevel.Location = new System.Drawing.Point(551, 6);
            this.txtRLevel.Name = "txtRLevel";
            this.txtRLevel.Size = new System.Drawing.Size(120, 21);
            this.txtRLevel.TabIndex = 103;
            this.txtRLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtROLevel_KeyPress);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(681, 9);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 20);
            this.label20.TabIndex = 104;
            this.label20.Text = "Maximum Level";
            // 
            // txtMaxLevel
            // 
            this.txtMaxLevel.Location = new System.Drawing.Point(776, 6);
            this.txtMaxLevel.Name = "txtMaxLevel";
            this.txtMaxLevel.Size = new System.Drawing.Size(120, 21);
            this.txtMaxLevel.TabIndex = 105;
            this.txtMaxLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxLevel_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkActive);
            this.groupBox1.Controls.Add(this.chkQSItem);
            this.groupBox1.Controls.Add(this.chkORate);
            this.groupBox1.Controls.Add(this.chkPOSBalance);
            this.groupBox1.Controls.Add(this.chkTRACKINVENTORY);
            this.groupBox1.Controls.Add(this.chkAltUnit);
            this.groupBox1.Controls.Add(this.chkCItem);
            this.groupBox1.Controls.Add(this.chkPItem);
            this.groupBox1.Controls.Add(this.chkPNTNAME);
            this.groupBox1.Controls.Add(this.chkSerialNo);
            this.groupBox1.Controls.Add(this.chkSerialNoGrp);
            this.groupBox1.Controls.Add(this.btnCItem);
            this.groupBox1.Location = new System.Drawing.Point(8, 542);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(906, 84);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.Text = "Options";
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(8, 18);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(140, 23);
            this.chkActive.TabIndex = 107;
            this.chkActive.Text = "Active";
            // 
            // chkQSItem
            // 
            this.chkQSItem.Location = new System.Drawing.Point(158, 18);
            this.chkQSItem.Name = "chkQSItem";
            this.chkQSItem.Size = new System.Drawing.Size(140, 23);
            this.chkQSItem.TabIndex = 108;
            this.chkQSItem.Text = "Quick Sale Item";
            // 
            // chkORate
            // 
            this.chkORate.Location = new System.Drawing.Point(308, 18);
            this.chkORate.Name = "chkORate";
            this.chkORate.Size = new System.Drawing.Size(140, 23);
            this.chkORate.TabIndex = 109;
            this.chkORate.Text = "Open Rate";
            // 
            // chkPOSBalance
            // 
            this.chkPOSBalance.Location = new System.Drawing.Point(458, 18);
            this.chkPOSBalance.Name = "chkPOSBalance";
            this.chkPOSBalance.Size = new System.Drawing.Size(140, 23);
            this.chkPOSBalance.TabIndex = 110;
            this.chkPOSBalance.Text = "POS Balance";
            // 
            // chkTRACKINVENTORY
            // 
            this.chkTRACKINVENTORY.Location = new System.Drawing.Point(608, 18);
            this.chkTRACKINVENTORY.Name = "chkTRACKINVENTORY";
            this.chkTRACKINVENTORY.Size = new System.Drawing.Size(140, 23);
            this.chkTRACKINVENTORY.TabIndex = 111;
            this.chkTRACKINVENTORY.Checked = true;
            this.chkTRACKINVENTORY.Text = "Track Inventory";
            // 
            // chkAltUnit
            // 
            this.chkAltUnit.Location = new System.Drawing.Point(758, 18);
            this.chkAltUnit.Name = "chkAltUnit";
            this.chkAltUnit.Size = new System.Drawing.Size(140, 23);
            this.chkAltUnit.TabIndex = 112;
            this.chkAltUnit.Text = "Alternate Unit";
            this.chkAltUnit.CheckedChanged += new System.EventHandler(this.chkAltUnit_CheckedChanged);
            // 
            // chkCItem
            // 
            this.chkCItem.Location = new System.Drawing.Point(8, 46);
            this.chkCItem.Name = "chkCItem";
            this.chkCItem.Size = new System.Drawing.Size(140, 23);
            this.chkCItem.TabIndex = 113;
            this.chkCItem.Text = "Combo Item";
            this.chkCItem.CheckedChanged += new System.EventHandler(this.chkCItem_CheckedChanged);
            // 
            // chkPItem
            // 
            this.chkPItem.Location = new System.Drawing.Point(158, 46);
            this.chkPItem.Name = "chkPItem";
            this.chkPItem.Size = new System.Drawing.Size(140, 23);
            this.chkPItem.TabIndex = 114;
            this.chkPItem.Text = "P Item";
            // 
            // chkPNTNAME
            // 
            this.chkPNTNAME.Location = new System.Drawing.Point(308, 46);
            this.chkPNTNAME.Name = "chkPNTNAME";
            this.chkPNTNAME.Size = new System.Drawing.Size(140, 23);
            this.chkPNTNAME.TabIndex = 115;
            this.chkPNTNAME.Text = "Print Name";
            // 
            // chkSerialNo
            // 
            this.chkSerialNo.Location = new System.Drawing.Point(458, 46);
            this.chkSerialNo.Name = "chkSerialNo";
            this.chkSerialNo.Size = new System.Drawing.Size(140, 23);
            this.chkSerialNo.TabIndex = 116;
            this.chkSerialNo.Text = "Serial No.";
            // 
            // chkSerialNoGrp
            // 
            this.chkSerialNoGrp.Location = new System.Drawing.Point(608, 46);
            this.chkSerialNoGrp.Name = "chkSerialNoGrp";
            this.chkSerialNoGrp.Size = new System.Drawing.Size(140, 23);
            this.chkSerialNoGrp.TabIndex = 117;
            this.chkSerialNoGrp.Text = "Serial No. Group";
            // 
            // btnCItem
            // 
            this.btnCItem.Location = new System.Drawing.Point(758, 46);
            this.btnCItem.Name = "btnCItem";
            this.btnCItem.Size = new System.Drawing.Size(140, 23);
            this.btnCItem.TabIndex = 118;
            this.btnCItem.Text = "Combo Items";
            this.btnCItem.Click += new System.EventHandler(this.btnCItem_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label26);
            this.panel3.Controls.Add(this.txtPos1);
            this.panel3.Controls.Add(this.label27);
            this.panel3.Controls.Add(this.txtPos2);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.txtOrderNo);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.btnImage);
            this.panel3.Controls.Add(this.btnBColor);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(8, 630);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(906, 36);
            this.panel3.TabIndex = 119;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(6, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(66, 20);
            this.label26.TabIndex = 120;
            this.label26.Text = "Position 1";
            // 
            // txtPos1
            // 
            this.txtPos1.Location = new System.Drawing.Point(76, 6);
            this.txtPos1.Name = "txtPos1";
            this.txtPos1.Size = new System.Drawing.Size(100, 21);
            this.txtPos1.TabIndex = 121;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(186, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(66, 20);
            this.label27.TabIndex = 122;
            this.label27.Text = "Position 2";
            // 
            // txtPos2
            // 
            this.txtPos2.Location = new System.Drawing.Point(256, 6);
            this.txtPos2.Name = "txtPos2";
            this.txtPos2.Size = new System.Drawing.Size(100, 21);
            this.txtPos2.TabIndex = 123;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(366, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(66, 20);
            this.label28.TabIndex = 124;
            this.label28.Text = "Order No.";
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Location = new System.Drawing.Point(436, 6);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(100, 21);
            this.txtOrderNo.TabIndex = 125;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(546, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(66, 20);
            this.label29.TabIndex = 126;
            this.label29.Text = "Image";
            // 
            // btnImage
            // 
            this.btnImage.Location = new System.Drawing.Point(616, 6);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(100, 21);
            this.btnImage.TabIndex = 127;
            this.btnImage.Text = "Browse";
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // btnBColor
            // 
            this.btnBColor.Location = new System.Drawing.Point(726, 6);
            this.btnBColor.Name = "btnBColor";
            this.btnBColor.Size = new System.Drawing.Size(170, 23);
            this.btnBColor.TabIndex = 128;
            this.btnBColor.Text = "Back Colour";
            this.btnBColor.Click += new System.EventHandler(this.btnBColor_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(922, 30);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(200, 18);
            this.label24.TabIndex = 129;
            this.label24.Text = "POS Rates";
            // 
            // dgvPOSACTIVE
            // 
            this.dgvPOSACTIVE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column10,
            this.Column11});
            this.dgvPOSACTIVE.AllowUserToAddRows = false;
            this.dgvPOSACTIVE.AllowUserToDeleteRows = false;
            this.dgvPOSACTIVE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPOSACTIVE.Location = new System.Drawing.Point(922, 50);
            this.dgvPOSACTIVE.Name = "dgvPOSACTIVE";
            this.dgvPOSACTIVE.Size = new System.Drawing.Size(330, 150);
            this.dgvPOSACTIVE.TabIndex = 130;
            this.dgvPOSACTIVE.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPOSACTIVE_CellClick);
            this.dgvPOSACTIVE.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvPOSACTIVE_DataBindingComplete);
            this.dgvPOSACTIVE.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPOSACTIVE_EditingControlShowing);
            // 
            // Column10
            // 
            this.Column10.HeaderText = "POS Code";
            this.Column10.Width = 90;
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Rate";
            this.Column11.Width = 80;
            this.Column11.Name = "Column11";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(922, 206);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(200, 18);
            this.label18.TabIndex = 131;
            this.label18.Text = "MRP List";
            // 
            // dgvMRP
            // 
            this.dgvMRP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn2,
            this.Column14});
            this.dgvMRP.AllowUserToAddRows = false;
            this.dgvMRP.AllowUserToDeleteRows = false;
            this.dgvMRP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMRP.Location = new System.Drawing.Point(922, 226);
            this.dgvMRP.Name = "dgvMRP";
            this.dgvMRP.Size = new System.Drawing.Size(330, 120);
            this.dgvMRP.TabIndex = 132;
            this.dgvMRP.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMRP_DataBindingComplete);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "TR Id";
            this.dataGridViewTextBoxColumn1.Width = 60;
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Select";
            this.dataGridViewTextBoxColumn3.Width = 50;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "MRP";
            this.dataGridViewTextBoxColumn2.Width = 90;
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // Column14
            // 
            this.Column14.HeaderText = "QOH";
            this.Column14.Width = 80;
            this.Column14.ReadOnly = true;
            this.Column14.Name = "Column14";
            // 
            // btnTEMPMRP
            // 
            this.btnTEMPMRP.Location = new System.Drawing.Point(922, 350);
            this.btnTEMPMRP.Name = "btnTEMPMRP";
            this.btnTEMPMRP.Size = new System.Drawing.Size(120, 26);
            this.btnTEMPMRP.TabIndex = 133;
            this.btnTEMPMRP.Text = "Delete MRP";
            this.btnTEMPMRP.Click += new System.EventHandler(this.btnTEMPMRP_Click);
            // 
            // btnSubItem
            // 
            this.btnSubItem.Location = new System.Drawing.Point(1048, 350);
            this.btnSubItem.Name = "btnSubItem";
            this.btnSubItem.Size = new System.Drawing.Size(100, 26);
            this.btnSubItem.TabIndex = 134;
            this.btnSubItem.Text = "Sub Item";
            this.btnSubItem.Click += new System.EventHandler(this.btnSubItem_Click);
            // 
            // btnSCMaster
            // 
            this.btnSCMaster.Location = new System.Drawing.Point(1152, 350);
            this.btnSCMaster.Name = "btnSCMaster";
            this.btnSCMaster.Size = new System.Drawing.Size(100, 26);
            this.btnSCMaster.TabIndex = 135;
            this.btnSCMaster.Text = "Colour/Size";
            this.btnSCMaster.Click += new System.EventHandler(this.btnSCMaster_Click);
            // 
            // dgvBarcode
            // 
            this.dgvBarcode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column9,
            this.Column12,
            this.Column13});
            this.dgvBarcode.Visible = false;
            this.dgvBarcode.AllowUserToAddRows = false;
            this.dgvBarcode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBarcode.Location = new System.Drawing.Point(922, 380);
            this.dgvBarcode.Name = "dgvBarcode";
            this.dgvBarcode.Size = new System.Drawing.Size(330, 100);
            this.dgvBarcode.TabIndex = 136;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Bar Code";
            this.Column9.Width = 110;
            this.Column9.Name = "Column9";
            // 
            // Column12
            // 
            this.Column12.HeaderText = "MRP";
            this.Column12.Width = 80;
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Quantity";
            this.Column13.Width = 80;
            this.Column13.Name = "Column13";
            // 
            // PRODUCTPIC
            // 
            this.PRODUCTPIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PRODUCTPIC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PRODUCTPIC.Location = new System.Drawing.Point(922, 484);
            this.PRODUCTPIC.Name = "PRODUCTPIC";
            this.PRODUCTPIC.Size = new System.Drawing.Size(150, 110);
            this.PRODUCTPIC.TabIndex = 137;
            this.PRODUCTPIC.Click += new System.EventHandler(this.PRODUCTPIC_Click);
            // 
            // btnRemoveImage
            // 
            this.btnRemoveImage.Location = new System.Drawing.Point(1078, 484);
            this.btnRemoveImage.Name = "btnRemoveImage";
            this.btnRemoveImage.Size = new System.Drawing.Size(110, 26);
            this.btnRemoveImage.TabIndex = 138;
            this.btnRemoveImage.Text = "Remove Image";
            this.btnRemoveImage.Click += new System.EventHandler(this.btnRemoveImage_Click);
            // 
            // grpBoxPM
            // 
            this.grpBoxPM.Controls.Add(this.label53);
            this.grpBoxPM.Controls.Add(this.lblMPPER);
            this.grpBoxPM.Controls.Add(this.label54);
            this.grpBoxPM.Controls.Add(this.lblMPAMT);
            this.grpBoxPM.Controls.Add(this.label56);
            this.grpBoxPM.Controls.Add(this.lblSPPER);
            this.grpBoxPM.Controls.Add(this.label37);
            this.grpBoxPM.Controls.Add(this.lblSPAMT);
            this.grpBoxPM.Location = new System.Drawing.Point(922, 598);
            this.grpBoxPM.Name = "grpBoxPM";
            this.grpBoxPM.Size = new System.Drawing.Size(330, 68);
            this.grpBoxPM.TabIndex = 139;
            this.grpBoxPM.Text = "Profit Margin";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(6, 19);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(66, 20);
            this.label53.TabIndex = 140;
            this.label53.Text = "MRP %";
            // 
            // lblMPPER
            // 
            this.lblMPPER.Location = new System.Drawing.Point(76, 16);
            this.lblMPPER.Name = "lblMPPER";
            this.lblMPPER.Size = new System.Drawing.Size(80, 21);
            this.lblMPPER.TabIndex = 141;
            this.lblMPPER.Text = "";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(166, 19);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(66, 20);
            this.label54.TabIndex = 142;
            this.label54.Text = "MRP Amt.";
            // 
            // lblMPAMT
            // 
            this.lblMPAMT.Location = new System.Drawing.Point(236, 16);
            this.lblMPAMT.Name = "lblMPAMT";
            this.lblMPAMT.Size = new System.Drawing.Size(80, 21);
            this.lblMPAMT.TabIndex = 143;
            this.lblMPAMT.Text = "";
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(6, 41);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(66, 20);
            this.label56.TabIndex = 144;
            this.label56.Text = "Sale %";
            // 
            // lblSPPER
            // 
            this.lblSPPER.Location = new System.Drawing.Point(76, 38);
            this.lblSPPER.Name = "lblSPPER";
            this.lblSPPER.Size = new System.Drawing.Size(80, 21);
            this.lblSPPER.TabIndex = 145;
            this.lblSPPER.Text = "";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(166, 41);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(66, 20);
            this.label37.TabIndex = 146;
            this.label37.Text = "Sale Amt.";
            // 
            // lblSPAMT
            // 
            this.lblSPAMT.Location = new System.Drawing.Point(236, 38);
            this.lblSPAMT.Name = "lblSPAMT";
            this.lblSPAMT.Size = new System.Drawing.Size(80, 21);
            this.lblSPAMT.TabIndex = 147;
            this.lblSPAMT.Text = "";
            // 
            // lblDAPPON
            // 
            this.lblDAPPON.Location = new System.Drawing.Point(1078, 516);
            this.lblDAPPON.Name = "lblDAPPON";
            this.lblDAPPON.Size = new System.Drawing.Size(174, 20);
            this.lblDAPPON.TabIndex = 148;
            this.lblDAPPON.Text = "";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(8, 672);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 149;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(104, 672);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(90, 28);
            this.btnDel.TabIndex = 150;
            this.btnDel.Text = "Delete";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(200, 672);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 28);
            this.btnClear.TabIndex = 151;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(296, 672);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 28);
            this.btnExit.TabIndex = 152;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnReset
            // 
            this.btnReset.Visible = false;
            this.btnReset.Location = new System.Drawing.Point(392, 672);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(90, 28);
            this.btnReset.TabIndex = 153;
            this.btnReset.Text = "Reset";
            // 
            // btnDelete
            // 
            this.btnDelete.Visible = false;
            this.btnDelete.Location = new System.Drawing.Point(392, 672);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 28);
            this.btnDelete.TabIndex = 154;
            this.btnDelete.Text = "Delete";
            // 
            // btnOk
            // 
            this.btnOk.Visible = false;
            this.btnOk.Location = new System.Drawing.Point(392, 672);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 28);
            this.btnOk.TabIndex = 155;
            this.btnOk.Text = "OK";
            // 
            // btnClose
            // 
            this.btnClose.Visible = false;
            this.btnClose.Location = new System.Drawing.Point(392, 672);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 156;
            this.btnClose.Text = "Close";
            // 
            // dgvITEMLIST
            // 
            this.dgvITEMLIST.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.dgvITEMLIST.AllowUserToAddRows = false;
            this.dgvITEMLIST.AllowUserToDeleteRows = false;
            this.dgvITEMLIST.ReadOnly = true;
            this.dgvITEMLIST.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvITEMLIST.MultiSelect = false;
            this.dgvITEMLIST.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvITEMLIST.Location = new System.Drawing.Point(8, 706);
            this.dgvITEMLIST.Name = "dgvITEMLIST";
            this.dgvITEMLIST.Size = new System.Drawing.Size(1244, 180);
            this.dgvITEMLIST.TabIndex = 157;
            this.dgvITEMLIST.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dgvITEMLIST.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Item Code";
            this.Column1.Width = 100;
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Description";
            this.Column2.Width = 250;
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Group";
            this.Column3.Width = 120;
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Pur. Tax";
            this.Column4.Width = 100;
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Tax Type";
            this.Column5.Width = 90;
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Category";
            this.Column6.Width = 120;
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Pur. Cost";
            this.Column7.Width = 90;
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "MRP";
            this.Column8.Width = 90;
            this.Column8.Name = "Column8";
            // 
            // timer1
            // 
            // 
            // timer2
            // 
            // 
            // colorDialog1
            // 
            // 
            // ItemMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1260, 892);
            this.KeyPreview = true;
            this.Name = "ItemMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(0, 0);
            this.Text = "Item Master";
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.dgvPOSACTIVE);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.dgvMRP);
            this.Controls.Add(this.btnTEMPMRP);
            this.Controls.Add(this.btnSubItem);
            this.Controls.Add(this.btnSCMaster);
            this.Controls.Add(this.dgvBarcode);
            this.Controls.Add(this.PRODUCTPIC);
            this.Controls.Add(this.btnRemoveImage);
            this.Controls.Add(this.grpBoxPM);
            this.Controls.Add(this.lblDAPPON);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvITEMLIST);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Item_Master_KeyDown);
            this.Load += new System.EventHandler(this.Item_Master_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbItemHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGroupHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCategoryHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phelpSUPP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPOSACTIVE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMRP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRODUCTPIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEMLIST)).EndInit();
            this.grpBoxPM.ResumeLayout(false);
            this.grpBoxPM.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
