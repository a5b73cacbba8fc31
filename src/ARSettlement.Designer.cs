namespace POS
{
    partial class ARSettlement
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripCDOPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbReceipt = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPOS1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateReceived = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbCINVOICE = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCRAmt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbSMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbCRBANK = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCNarration = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbBName = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbTBName = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkMSMODE = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtCash = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCCard = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtTAmount = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCMemCredit = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtCLLCard = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtPAYTM = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtGPAY = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtPHONEPE = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtUPI = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtBHARATPE = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtAMAZONPAY = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.txtPoint = new System.Windows.Forms.TextBox();
            this.rbtnpercent = new System.Windows.Forms.RadioButton();
            this.rbtnFixed = new System.Windows.Forms.RadioButton();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbSRECEIPT = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.datePayment = new System.Windows.Forms.DateTimePicker();
            this.label46 = new System.Windows.Forms.Label();
            this.txtSCode = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtSName = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.cmbSINVOICE = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtPAmount = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtSRA = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.cmbSSMode = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.cmbSPBANK = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtSNarration = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.cmbDNNO = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.txtDNAMT = new System.Windows.Forms.TextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label72 = new System.Windows.Forms.Label();
            this.txtCCCheque = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.cmbSCBName = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label74 = new System.Windows.Forms.Label();
            this.cmbSTBName = new System.Windows.Forms.ComboBox();
            this.label75 = new System.Windows.Forms.Label();
            this.txtSTAmt = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkSMSMODE = new System.Windows.Forms.CheckBox();
            this.label76 = new System.Windows.Forms.Label();
            this.txtSCash = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.txtSCCard = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.txtSCheque = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.txtSMemCredit = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.txtSLLCard = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.txtSPAYTM = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.txtSGPAY = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.txtSPHONEPE = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.txtSUPI = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.txtSBHARATPE = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.txtSAMAZONPAY = new System.Windows.Forms.TextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label56 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label98 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripNew, this.toolStripPrint, this.toolStripCDOPrint, this.toolStripAlert, this.toolStripClose});
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNew.Text = "New";
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripPrint.Text = "Payment Route";
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // toolStripCDOPrint
            // 
            this.toolStripCDOPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripCDOPrint.Text = "CDO Print";
            this.toolStripCDOPrint.Name = "toolStripCDOPrint";
            this.toolStripCDOPrint.Click += new System.EventHandler(this.toolStripCDOPrint_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripAlert.Text = "Alert";
            this.toolStripAlert.Name = "toolStripAlert";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripClose.Text = "Close";
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 28);
            this.tabControl1.Size = new System.Drawing.Size(1000, 612);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cmbReceipt);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cmbPOS1);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.dateReceived);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtCCode);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtCName);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cmbCINVOICE);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtCRAmt);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.cmbSMode);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.cmbCRBANK);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.txtCNarration);
            this.tabPage1.Controls.Add(this.pictureBox3);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.label32);
            this.tabPage1.Controls.Add(this.label58);
            this.tabPage1.Controls.Add(this.label33);
            this.tabPage1.Controls.Add(this.label91);
            this.tabPage1.Controls.Add(this.label34);
            this.tabPage1.Controls.Add(this.label79);
            this.tabPage1.Controls.Add(this.label35);
            this.tabPage1.Controls.Add(this.label62);
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.label66);
            this.tabPage1.Controls.Add(this.label37);
            this.tabPage1.Controls.Add(this.label68);
            this.tabPage1.Controls.Add(this.label38);
            this.tabPage1.Controls.Add(this.label70);
            this.tabPage1.Controls.Add(this.label60);
            this.tabPage1.Controls.Add(this.label64);
            this.tabPage1.Controls.Add(this.label39);
            this.tabPage1.Controls.Add(this.txtPoint);
            this.tabPage1.Controls.Add(this.rbtnpercent);
            this.tabPage1.Controls.Add(this.rbtnFixed);
            this.tabPage1.Text = "Customer Receipt (F2)";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label40);
            this.tabPage2.Controls.Add(this.cmbSRECEIPT);
            this.tabPage2.Controls.Add(this.label44);
            this.tabPage2.Controls.Add(this.cmbPOS);
            this.tabPage2.Controls.Add(this.label45);
            this.tabPage2.Controls.Add(this.datePayment);
            this.tabPage2.Controls.Add(this.label46);
            this.tabPage2.Controls.Add(this.txtSCode);
            this.tabPage2.Controls.Add(this.label47);
            this.tabPage2.Controls.Add(this.txtSName);
            this.tabPage2.Controls.Add(this.label57);
            this.tabPage2.Controls.Add(this.cmbSINVOICE);
            this.tabPage2.Controls.Add(this.label59);
            this.tabPage2.Controls.Add(this.txtPAmount);
            this.tabPage2.Controls.Add(this.label61);
            this.tabPage2.Controls.Add(this.txtSRA);
            this.tabPage2.Controls.Add(this.label63);
            this.tabPage2.Controls.Add(this.cmbSSMode);
            this.tabPage2.Controls.Add(this.label65);
            this.tabPage2.Controls.Add(this.cmbSPBANK);
            this.tabPage2.Controls.Add(this.label67);
            this.tabPage2.Controls.Add(this.txtSNarration);
            this.tabPage2.Controls.Add(this.label69);
            this.tabPage2.Controls.Add(this.cmbDNNO);
            this.tabPage2.Controls.Add(this.label71);
            this.tabPage2.Controls.Add(this.txtDNAMT);
            this.tabPage2.Controls.Add(this.pictureBox4);
            this.tabPage2.Controls.Add(this.pictureBox2);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.label92);
            this.tabPage2.Controls.Add(this.label41);
            this.tabPage2.Controls.Add(this.label93);
            this.tabPage2.Controls.Add(this.label42);
            this.tabPage2.Controls.Add(this.label94);
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.label95);
            this.tabPage2.Controls.Add(this.label83);
            this.tabPage2.Controls.Add(this.label96);
            this.tabPage2.Controls.Add(this.label87);
            this.tabPage2.Controls.Add(this.label97);
            this.tabPage2.Controls.Add(this.label88);
            this.tabPage2.Text = "Supplier Payment (F3)";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.AutoSize = true;
            this.label1.Text = "Receipt No.";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // cmbReceipt
            // 
            this.cmbReceipt.Location = new System.Drawing.Point(120, 10);
            this.cmbReceipt.Size = new System.Drawing.Size(200, 22);
            this.cmbReceipt.Name = "cmbReceipt";
            this.cmbReceipt.TabIndex = 1;
            this.cmbReceipt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbReceipt_KeyPress);
            this.cmbReceipt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbReceipt_KeyDown);
            this.cmbReceipt.TextChanged += new System.EventHandler(this.cmbReceipt_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 41);
            this.label2.AutoSize = true;
            this.label2.Text = "POS";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // cmbPOS1
            // 
            this.cmbPOS1.Location = new System.Drawing.Point(120, 38);
            this.cmbPOS1.Size = new System.Drawing.Size(200, 22);
            this.cmbPOS1.Name = "cmbPOS1";
            this.cmbPOS1.TabIndex = 3;
            this.cmbPOS1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS1_KeyPress);
            this.cmbPOS1.TextChanged += new System.EventHandler(this.cmbPOS1_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 69);
            this.label3.AutoSize = true;
            this.label3.Text = "Date";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // dateReceived
            // 
            this.dateReceived.Location = new System.Drawing.Point(120, 66);
            this.dateReceived.Size = new System.Drawing.Size(200, 22);
            this.dateReceived.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateReceived.CustomFormat = "dd/MM/yyyy";
            this.dateReceived.Name = "dateReceived";
            this.dateReceived.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 97);
            this.label4.AutoSize = true;
            this.label4.Text = "Customer Code";
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            // 
            // txtCCode
            // 
            this.txtCCode.Location = new System.Drawing.Point(120, 94);
            this.txtCCode.Size = new System.Drawing.Size(200, 22);
            this.txtCCode.Name = "txtCCode";
            this.txtCCode.TabIndex = 7;
            this.txtCCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCCode_KeyPress);
            this.txtCCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCCode_KeyDown);
            this.txtCCode.TextChanged += new System.EventHandler(this.txtCCode_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 125);
            this.label5.AutoSize = true;
            this.label5.Text = "Customer Name";
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            // 
            // txtCName
            // 
            this.txtCName.Location = new System.Drawing.Point(120, 122);
            this.txtCName.Size = new System.Drawing.Size(200, 22);
            this.txtCName.Name = "txtCName";
            this.txtCName.TabIndex = 9;
            this.txtCName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCName_KeyPress);
            this.txtCName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCName_KeyDown);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 153);
            this.label6.AutoSize = true;
            this.label6.Text = "Invoice No.";
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            // 
            // cmbCINVOICE
            // 
            this.cmbCINVOICE.Location = new System.Drawing.Point(120, 150);
            this.cmbCINVOICE.Size = new System.Drawing.Size(200, 22);
            this.cmbCINVOICE.Name = "cmbCINVOICE";
            this.cmbCINVOICE.TabIndex = 11;
            this.cmbCINVOICE.TextChanged += new System.EventHandler(this.cmbCINVOICE_TextChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 181);
            this.label7.AutoSize = true;
            this.label7.Text = "Received Amt";
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            // 
            // txtCRAmt
            // 
            this.txtCRAmt.Location = new System.Drawing.Point(120, 178);
            this.txtCRAmt.Size = new System.Drawing.Size(200, 22);
            this.txtCRAmt.Name = "txtCRAmt";
            this.txtCRAmt.TabIndex = 13;
            this.txtCRAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCRAmt_KeyPress);
            this.txtCRAmt.Leave += new System.EventHandler(this.txtCRAmt_Leave);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 209);
            this.label8.AutoSize = true;
            this.label8.Text = "Sett. Mode";
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            // 
            // cmbSMode
            // 
            this.cmbSMode.Location = new System.Drawing.Point(120, 206);
            this.cmbSMode.Size = new System.Drawing.Size(200, 22);
            this.cmbSMode.Name = "cmbSMode";
            this.cmbSMode.TabIndex = 15;
            this.cmbSMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSMode_KeyPress);
            this.cmbSMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSMode_KeyDown);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 237);
            this.label9.AutoSize = true;
            this.label9.Text = "Bank";
            this.label9.Name = "label9";
            this.label9.TabIndex = 16;
            // 
            // cmbCRBANK
            // 
            this.cmbCRBANK.Location = new System.Drawing.Point(120, 234);
            this.cmbCRBANK.Size = new System.Drawing.Size(200, 22);
            this.cmbCRBANK.Name = "cmbCRBANK";
            this.cmbCRBANK.TabIndex = 17;
            this.cmbCRBANK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCRBANK_KeyPress);
            this.cmbCRBANK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCRBANK_KeyDown);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 265);
            this.label10.AutoSize = true;
            this.label10.Text = "Narration";
            this.label10.Name = "label10";
            this.label10.TabIndex = 18;
            // 
            // txtCNarration
            // 
            this.txtCNarration.Location = new System.Drawing.Point(120, 262);
            this.txtCNarration.Size = new System.Drawing.Size(200, 22);
            this.txtCNarration.Name = "txtCNarration";
            this.txtCNarration.TabIndex = 19;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(324, 10);
            this.pictureBox3.Size = new System.Drawing.Size(22, 22);
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabIndex = 20;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(324, 94);
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtChequeNo);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.cmbBName);
            this.groupBox3.Location = new System.Drawing.Point(10, 296);
            this.groupBox3.Size = new System.Drawing.Size(340, 84);
            this.groupBox3.Text = "Cheque / Card";
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 23);
            this.label11.AutoSize = true;
            this.label11.Text = "Cheque/Card No.";
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.Location = new System.Drawing.Point(118, 20);
            this.txtChequeNo.Size = new System.Drawing.Size(206, 22);
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.TabIndex = 1;
            this.txtChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChequeNo_KeyPress);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 51);
            this.label12.AutoSize = true;
            this.label12.Text = "Bank";
            this.label12.Name = "label12";
            this.label12.TabIndex = 2;
            // 
            // cmbBName
            // 
            this.cmbBName.Location = new System.Drawing.Point(118, 48);
            this.cmbBName.Size = new System.Drawing.Size(206, 22);
            this.cmbBName.Name = "cmbBName";
            this.cmbBName.TabIndex = 3;
            this.cmbBName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBName_KeyPress);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.cmbTBName);
            this.groupBox5.Location = new System.Drawing.Point(10, 386);
            this.groupBox5.Size = new System.Drawing.Size(340, 56);
            this.groupBox5.Text = "Transfer";
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 23);
            this.label13.AutoSize = true;
            this.label13.Text = "Bank";
            this.label13.Name = "label13";
            this.label13.TabIndex = 0;
            // 
            // cmbTBName
            // 
            this.cmbTBName.Location = new System.Drawing.Point(118, 20);
            this.cmbTBName.Size = new System.Drawing.Size(206, 22);
            this.cmbTBName.Name = "cmbTBName";
            this.cmbTBName.TabIndex = 1;
            this.cmbTBName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTBName_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkMSMODE);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.txtCash);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.txtCCard);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.txtCheque);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.txtTAmount);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.txtCMemCredit);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.txtCLLCard);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.txtPAYTM);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.txtGPAY);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.txtPHONEPE);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.txtUPI);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.txtBHARATPE);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.txtAMAZONPAY);
            this.groupBox4.Location = new System.Drawing.Point(362, 10);
            this.groupBox4.Size = new System.Drawing.Size(320, 392);
            this.groupBox4.Text = "Multiple Settlement";
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabIndex = 24;
            // 
            // chkMSMODE
            // 
            this.chkMSMODE.Location = new System.Drawing.Point(8, 20);
            this.chkMSMODE.Size = new System.Drawing.Size(304, 22);
            this.chkMSMODE.Text = "Multiple Settlement Mode";
            this.chkMSMODE.Name = "chkMSMODE";
            this.chkMSMODE.TabIndex = 0;
            this.chkMSMODE.CheckedChanged += new System.EventHandler(this.chkMSMODE_CheckedChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 51);
            this.label14.AutoSize = true;
            this.label14.Text = "Cash";
            this.label14.Name = "label14";
            this.label14.TabIndex = 1;
            // 
            // txtCash
            // 
            this.txtCash.Location = new System.Drawing.Point(118, 48);
            this.txtCash.Size = new System.Drawing.Size(186, 22);
            this.txtCash.Name = "txtCash";
            this.txtCash.TabIndex = 2;
            this.txtCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCash_KeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 79);
            this.label15.AutoSize = true;
            this.label15.Text = "Credit Card";
            this.label15.Name = "label15";
            this.label15.TabIndex = 3;
            // 
            // txtCCard
            // 
            this.txtCCard.Location = new System.Drawing.Point(118, 76);
            this.txtCCard.Size = new System.Drawing.Size(186, 22);
            this.txtCCard.Name = "txtCCard";
            this.txtCCard.TabIndex = 4;
            this.txtCCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCCard_KeyPress);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 107);
            this.label16.AutoSize = true;
            this.label16.Text = "Cheque";
            this.label16.Name = "label16";
            this.label16.TabIndex = 5;
            // 
            // txtCheque
            // 
            this.txtCheque.Location = new System.Drawing.Point(118, 104);
            this.txtCheque.Size = new System.Drawing.Size(186, 22);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.TabIndex = 6;
            this.txtCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCheque_KeyPress);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 135);
            this.label17.AutoSize = true;
            this.label17.Text = "Transfer";
            this.label17.Name = "label17";
            this.label17.TabIndex = 7;
            // 
            // txtTAmount
            // 
            this.txtTAmount.Location = new System.Drawing.Point(118, 132);
            this.txtTAmount.Size = new System.Drawing.Size(186, 22);
            this.txtTAmount.Name = "txtTAmount";
            this.txtTAmount.TabIndex = 8;
            this.txtTAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTAmount_KeyPress);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 163);
            this.label18.AutoSize = true;
            this.label18.Text = "Member Credit";
            this.label18.Name = "label18";
            this.label18.TabIndex = 9;
            // 
            // txtCMemCredit
            // 
            this.txtCMemCredit.Location = new System.Drawing.Point(118, 160);
            this.txtCMemCredit.Size = new System.Drawing.Size(186, 22);
            this.txtCMemCredit.Name = "txtCMemCredit";
            this.txtCMemCredit.TabIndex = 10;
            this.txtCMemCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCMemCredit_KeyPress);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 191);
            this.label19.AutoSize = true;
            this.label19.Text = "Loyalty Card";
            this.label19.Name = "label19";
            this.label19.TabIndex = 11;
            // 
            // txtCLLCard
            // 
            this.txtCLLCard.Location = new System.Drawing.Point(118, 188);
            this.txtCLLCard.Size = new System.Drawing.Size(186, 22);
            this.txtCLLCard.Name = "txtCLLCard";
            this.txtCLLCard.TabIndex = 12;
            this.txtCLLCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCLLCard_KeyPress);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 219);
            this.label20.AutoSize = true;
            this.label20.Text = "PAYTM";
            this.label20.Name = "label20";
            this.label20.TabIndex = 13;
            // 
            // txtPAYTM
            // 
            this.txtPAYTM.Location = new System.Drawing.Point(118, 216);
            this.txtPAYTM.Size = new System.Drawing.Size(186, 22);
            this.txtPAYTM.Name = "txtPAYTM";
            this.txtPAYTM.TabIndex = 14;
            this.txtPAYTM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPAYTM_KeyPress);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 247);
            this.label21.AutoSize = true;
            this.label21.Text = "GPAY";
            this.label21.Name = "label21";
            this.label21.TabIndex = 15;
            // 
            // txtGPAY
            // 
            this.txtGPAY.Location = new System.Drawing.Point(118, 244);
            this.txtGPAY.Size = new System.Drawing.Size(186, 22);
            this.txtGPAY.Name = "txtGPAY";
            this.txtGPAY.TabIndex = 16;
            this.txtGPAY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGPAY_KeyPress);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 275);
            this.label22.AutoSize = true;
            this.label22.Text = "PHONEPE";
            this.label22.Name = "label22";
            this.label22.TabIndex = 17;
            // 
            // txtPHONEPE
            // 
            this.txtPHONEPE.Location = new System.Drawing.Point(118, 272);
            this.txtPHONEPE.Size = new System.Drawing.Size(186, 22);
            this.txtPHONEPE.Name = "txtPHONEPE";
            this.txtPHONEPE.TabIndex = 18;
            this.txtPHONEPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPHONEPE_KeyPress);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 303);
            this.label26.AutoSize = true;
            this.label26.Text = "UPI";
            this.label26.Name = "label26";
            this.label26.TabIndex = 19;
            // 
            // txtUPI
            // 
            this.txtUPI.Location = new System.Drawing.Point(118, 300);
            this.txtUPI.Size = new System.Drawing.Size(186, 22);
            this.txtUPI.Name = "txtUPI";
            this.txtUPI.TabIndex = 20;
            this.txtUPI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUPI_KeyPress);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 331);
            this.label27.AutoSize = true;
            this.label27.Text = "BHARATPE";
            this.label27.Name = "label27";
            this.label27.TabIndex = 21;
            // 
            // txtBHARATPE
            // 
            this.txtBHARATPE.Location = new System.Drawing.Point(118, 328);
            this.txtBHARATPE.Size = new System.Drawing.Size(186, 22);
            this.txtBHARATPE.Name = "txtBHARATPE";
            this.txtBHARATPE.TabIndex = 22;
            this.txtBHARATPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBHARATPE_KeyPress);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 359);
            this.label28.AutoSize = true;
            this.label28.Text = "AMAZONPAY";
            this.label28.Name = "label28";
            this.label28.TabIndex = 23;
            // 
            // txtAMAZONPAY
            // 
            this.txtAMAZONPAY.Location = new System.Drawing.Point(118, 356);
            this.txtAMAZONPAY.Size = new System.Drawing.Size(186, 22);
            this.txtAMAZONPAY.Name = "txtAMAZONPAY";
            this.txtAMAZONPAY.TabIndex = 24;
            this.txtAMAZONPAY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMAZONPAY_KeyPress);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(694, 13);
            this.label29.AutoSize = true;
            this.label29.Text = "Receipt Total";
            this.label29.Name = "label29";
            this.label29.TabIndex = 25;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(814, 10);
            this.label23.Size = new System.Drawing.Size(130, 22);
            this.label23.AutoSize = false;
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Text = "0.00";
            this.label23.Name = "label23";
            this.label23.TabIndex = 26;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(694, 39);
            this.label30.AutoSize = true;
            this.label30.Text = "Bill Amount";
            this.label30.Name = "label30";
            this.label30.TabIndex = 27;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(814, 36);
            this.label24.Size = new System.Drawing.Size(130, 22);
            this.label24.AutoSize = false;
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Text = "0.00";
            this.label24.Name = "label24";
            this.label24.TabIndex = 28;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(694, 65);
            this.label31.AutoSize = true;
            this.label31.Text = "Difference";
            this.label31.Name = "label31";
            this.label31.TabIndex = 29;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(814, 62);
            this.label25.Size = new System.Drawing.Size(130, 22);
            this.label25.AutoSize = false;
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Text = "0.00";
            this.label25.Name = "label25";
            this.label25.TabIndex = 30;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.label49);
            this.panel1.Controls.Add(this.label50);
            this.panel1.Controls.Add(this.label51);
            this.panel1.Location = new System.Drawing.Point(694, 90);
            this.panel1.Size = new System.Drawing.Size(270, 60);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 31;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(4, 7);
            this.label48.AutoSize = true;
            this.label48.Text = "Invoice Amount";
            this.label48.Name = "label48";
            this.label48.TabIndex = 0;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(120, 4);
            this.label49.Size = new System.Drawing.Size(130, 22);
            this.label49.AutoSize = false;
            this.label49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label49.Text = "0.00";
            this.label49.Name = "label49";
            this.label49.TabIndex = 1;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(4, 33);
            this.label50.AutoSize = true;
            this.label50.Text = "Received";
            this.label50.Name = "label50";
            this.label50.TabIndex = 2;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(120, 30);
            this.label51.Size = new System.Drawing.Size(130, 22);
            this.label51.AutoSize = false;
            this.label51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label51.Text = "0.00";
            this.label51.Name = "label51";
            this.label51.TabIndex = 3;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(694, 161);
            this.label32.AutoSize = true;
            this.label32.Text = "Credit Note";
            this.label32.Name = "label32";
            this.label32.TabIndex = 32;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(814, 158);
            this.label58.Size = new System.Drawing.Size(130, 22);
            this.label58.AutoSize = false;
            this.label58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label58.Text = "0.00";
            this.label58.Name = "label58";
            this.label58.TabIndex = 33;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(694, 187);
            this.label33.AutoSize = true;
            this.label33.Text = "Balance";
            this.label33.Name = "label33";
            this.label33.TabIndex = 34;
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(814, 184);
            this.label91.Size = new System.Drawing.Size(130, 22);
            this.label91.AutoSize = false;
            this.label91.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label91.Text = "0.00";
            this.label91.Name = "label91";
            this.label91.TabIndex = 35;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(694, 213);
            this.label34.AutoSize = true;
            this.label34.Text = "Customer ID";
            this.label34.Name = "label34";
            this.label34.TabIndex = 36;
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(814, 210);
            this.label79.Size = new System.Drawing.Size(130, 22);
            this.label79.AutoSize = false;
            this.label79.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label79.Text = "";
            this.label79.Name = "label79";
            this.label79.TabIndex = 37;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(694, 239);
            this.label35.AutoSize = true;
            this.label35.Text = "Points";
            this.label35.Name = "label35";
            this.label35.TabIndex = 38;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(814, 236);
            this.label62.Size = new System.Drawing.Size(130, 22);
            this.label62.AutoSize = false;
            this.label62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label62.Text = "0.00";
            this.label62.Name = "label62";
            this.label62.TabIndex = 39;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(694, 265);
            this.label36.AutoSize = true;
            this.label36.Text = "Receipt Card";
            this.label36.Name = "label36";
            this.label36.TabIndex = 40;
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(814, 262);
            this.label66.Size = new System.Drawing.Size(130, 22);
            this.label66.AutoSize = false;
            this.label66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label66.Text = "0.00";
            this.label66.Name = "label66";
            this.label66.TabIndex = 41;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(694, 291);
            this.label37.AutoSize = true;
            this.label37.Text = "Point Type";
            this.label37.Name = "label37";
            this.label37.TabIndex = 42;
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(814, 288);
            this.label68.Size = new System.Drawing.Size(130, 22);
            this.label68.AutoSize = false;
            this.label68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label68.Text = "F";
            this.label68.Name = "label68";
            this.label68.TabIndex = 43;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(694, 317);
            this.label38.AutoSize = true;
            this.label38.Text = "Receipt Points";
            this.label38.Name = "label38";
            this.label38.TabIndex = 44;
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(814, 314);
            this.label70.Size = new System.Drawing.Size(130, 22);
            this.label70.AutoSize = false;
            this.label70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label70.Text = "0.00";
            this.label70.Name = "label70";
            this.label70.TabIndex = 45;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(694, 343);
            this.label60.AutoSize = true;
            this.label60.Text = "Card Value";
            this.label60.Name = "label60";
            this.label60.TabIndex = 46;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(814, 340);
            this.label64.Size = new System.Drawing.Size(130, 22);
            this.label64.AutoSize = false;
            this.label64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label64.Text = "0.00";
            this.label64.Name = "label64";
            this.label64.TabIndex = 47;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(694, 373);
            this.label39.AutoSize = true;
            this.label39.Text = "Discount";
            this.label39.Name = "label39";
            this.label39.TabIndex = 48;
            // 
            // txtPoint
            // 
            this.txtPoint.Location = new System.Drawing.Point(814, 370);
            this.txtPoint.Size = new System.Drawing.Size(130, 22);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.TabIndex = 49;
            this.txtPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPoint_KeyPress);
            this.txtPoint.Leave += new System.EventHandler(this.txtPoint_Leave);
            // 
            // rbtnpercent
            // 
            this.rbtnpercent.Location = new System.Drawing.Point(814, 398);
            this.rbtnpercent.Size = new System.Drawing.Size(60, 22);
            this.rbtnpercent.Text = "%";
            this.rbtnpercent.Name = "rbtnpercent";
            this.rbtnpercent.TabIndex = 50;
            this.rbtnpercent.CheckedChanged += new System.EventHandler(this.rbtnpercent_CheckedChanged);
            // 
            // rbtnFixed
            // 
            this.rbtnFixed.Location = new System.Drawing.Point(880, 398);
            this.rbtnFixed.Size = new System.Drawing.Size(64, 22);
            this.rbtnFixed.Text = "Fixed";
            this.rbtnFixed.Name = "rbtnFixed";
            this.rbtnFixed.TabIndex = 51;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(10, 13);
            this.label40.AutoSize = true;
            this.label40.Text = "Payment No.";
            this.label40.Name = "label40";
            this.label40.TabIndex = 0;
            // 
            // cmbSRECEIPT
            // 
            this.cmbSRECEIPT.Location = new System.Drawing.Point(120, 10);
            this.cmbSRECEIPT.Size = new System.Drawing.Size(200, 22);
            this.cmbSRECEIPT.Name = "cmbSRECEIPT";
            this.cmbSRECEIPT.TabIndex = 1;
            this.cmbSRECEIPT.TextChanged += new System.EventHandler(this.cmbSRECEIPT_TextChanged);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(10, 41);
            this.label44.AutoSize = true;
            this.label44.Text = "POS";
            this.label44.Name = "label44";
            this.label44.TabIndex = 2;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(120, 38);
            this.cmbPOS.Size = new System.Drawing.Size(200, 22);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.TabIndex = 3;
            this.cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            this.cmbPOS.TextChanged += new System.EventHandler(this.cmbPOS_TextChanged);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(10, 69);
            this.label45.AutoSize = true;
            this.label45.Text = "Date";
            this.label45.Name = "label45";
            this.label45.TabIndex = 4;
            // 
            // datePayment
            // 
            this.datePayment.Location = new System.Drawing.Point(120, 66);
            this.datePayment.Size = new System.Drawing.Size(200, 22);
            this.datePayment.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePayment.CustomFormat = "dd/MM/yyyy";
            this.datePayment.Name = "datePayment";
            this.datePayment.TabIndex = 5;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(10, 97);
            this.label46.AutoSize = true;
            this.label46.Text = "Supplier Code";
            this.label46.Name = "label46";
            this.label46.TabIndex = 6;
            // 
            // txtSCode
            // 
            this.txtSCode.Location = new System.Drawing.Point(120, 94);
            this.txtSCode.Size = new System.Drawing.Size(200, 22);
            this.txtSCode.Name = "txtSCode";
            this.txtSCode.TabIndex = 7;
            this.txtSCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSCode_KeyPress);
            this.txtSCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSCode_KeyDown);
            this.txtSCode.TextChanged += new System.EventHandler(this.txtSCode_TextChanged);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(10, 125);
            this.label47.AutoSize = true;
            this.label47.Text = "Supplier Name";
            this.label47.Name = "label47";
            this.label47.TabIndex = 8;
            // 
            // txtSName
            // 
            this.txtSName.Location = new System.Drawing.Point(120, 122);
            this.txtSName.Size = new System.Drawing.Size(200, 22);
            this.txtSName.Name = "txtSName";
            this.txtSName.TabIndex = 9;
            this.txtSName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSName_KeyPress);
            this.txtSName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSName_KeyDown);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(10, 153);
            this.label57.AutoSize = true;
            this.label57.Text = "Invoice No.";
            this.label57.Name = "label57";
            this.label57.TabIndex = 10;
            // 
            // cmbSINVOICE
            // 
            this.cmbSINVOICE.Location = new System.Drawing.Point(120, 150);
            this.cmbSINVOICE.Size = new System.Drawing.Size(200, 22);
            this.cmbSINVOICE.Name = "cmbSINVOICE";
            this.cmbSINVOICE.TabIndex = 11;
            this.cmbSINVOICE.TextChanged += new System.EventHandler(this.cmbSINVOICE_TextChanged);
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(10, 181);
            this.label59.AutoSize = true;
            this.label59.Text = "Paid Amount";
            this.label59.Name = "label59";
            this.label59.TabIndex = 12;
            // 
            // txtPAmount
            // 
            this.txtPAmount.Location = new System.Drawing.Point(120, 178);
            this.txtPAmount.Size = new System.Drawing.Size(200, 22);
            this.txtPAmount.Name = "txtPAmount";
            this.txtPAmount.TabIndex = 13;
            this.txtPAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPAmount_KeyPress);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(10, 209);
            this.label61.AutoSize = true;
            this.label61.Text = "Return Amt";
            this.label61.Name = "label61";
            this.label61.TabIndex = 14;
            // 
            // txtSRA
            // 
            this.txtSRA.Location = new System.Drawing.Point(120, 206);
            this.txtSRA.Size = new System.Drawing.Size(200, 22);
            this.txtSRA.Name = "txtSRA";
            this.txtSRA.TabIndex = 15;
            this.txtSRA.Leave += new System.EventHandler(this.txtSRA_Leave);
            this.txtSRA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSRA_KeyPress);
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(10, 237);
            this.label63.AutoSize = true;
            this.label63.Text = "Sett. Mode";
            this.label63.Name = "label63";
            this.label63.TabIndex = 16;
            // 
            // cmbSSMode
            // 
            this.cmbSSMode.Location = new System.Drawing.Point(120, 234);
            this.cmbSSMode.Size = new System.Drawing.Size(200, 22);
            this.cmbSSMode.Name = "cmbSSMode";
            this.cmbSSMode.TabIndex = 17;
            this.cmbSSMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSSMode_KeyPress);
            this.cmbSSMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSSMode_KeyDown);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(10, 265);
            this.label65.AutoSize = true;
            this.label65.Text = "Bank";
            this.label65.Name = "label65";
            this.label65.TabIndex = 18;
            // 
            // cmbSPBANK
            // 
            this.cmbSPBANK.Location = new System.Drawing.Point(120, 262);
            this.cmbSPBANK.Size = new System.Drawing.Size(200, 22);
            this.cmbSPBANK.Name = "cmbSPBANK";
            this.cmbSPBANK.TabIndex = 19;
            this.cmbSPBANK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSPBANK_KeyPress);
            this.cmbSPBANK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSPBANK_KeyDown);
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(10, 293);
            this.label67.AutoSize = true;
            this.label67.Text = "Narration";
            this.label67.Name = "label67";
            this.label67.TabIndex = 20;
            // 
            // txtSNarration
            // 
            this.txtSNarration.Location = new System.Drawing.Point(120, 290);
            this.txtSNarration.Size = new System.Drawing.Size(200, 22);
            this.txtSNarration.Name = "txtSNarration";
            this.txtSNarration.TabIndex = 21;
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(10, 321);
            this.label69.AutoSize = true;
            this.label69.Text = "Debit Note No.";
            this.label69.Name = "label69";
            this.label69.TabIndex = 22;
            // 
            // cmbDNNO
            // 
            this.cmbDNNO.Location = new System.Drawing.Point(120, 318);
            this.cmbDNNO.Size = new System.Drawing.Size(200, 22);
            this.cmbDNNO.Name = "cmbDNNO";
            this.cmbDNNO.TabIndex = 23;
            this.cmbDNNO.TextChanged += new System.EventHandler(this.cmbDNNO_TextChanged);
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(10, 349);
            this.label71.AutoSize = true;
            this.label71.Text = "DN Amount";
            this.label71.Name = "label71";
            this.label71.TabIndex = 24;
            // 
            // txtDNAMT
            // 
            this.txtDNAMT.Location = new System.Drawing.Point(120, 346);
            this.txtDNAMT.Size = new System.Drawing.Size(200, 22);
            this.txtDNAMT.Name = "txtDNAMT";
            this.txtDNAMT.TabIndex = 25;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(324, 10);
            this.pictureBox4.Size = new System.Drawing.Size(22, 22);
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabIndex = 26;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(324, 94);
            this.pictureBox2.Size = new System.Drawing.Size(22, 22);
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabIndex = 27;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label72);
            this.groupBox2.Controls.Add(this.txtCCCheque);
            this.groupBox2.Controls.Add(this.label73);
            this.groupBox2.Controls.Add(this.cmbSCBName);
            this.groupBox2.Location = new System.Drawing.Point(10, 380);
            this.groupBox2.Size = new System.Drawing.Size(340, 84);
            this.groupBox2.Text = "Cheque / Card";
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 28;
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(8, 23);
            this.label72.AutoSize = true;
            this.label72.Text = "Cheque/Card No.";
            this.label72.Name = "label72";
            this.label72.TabIndex = 0;
            // 
            // txtCCCheque
            // 
            this.txtCCCheque.Location = new System.Drawing.Point(118, 20);
            this.txtCCCheque.Size = new System.Drawing.Size(206, 22);
            this.txtCCCheque.Name = "txtCCCheque";
            this.txtCCCheque.TabIndex = 1;
            this.txtCCCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCCCheque_KeyPress);
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(8, 51);
            this.label73.AutoSize = true;
            this.label73.Text = "Bank";
            this.label73.Name = "label73";
            this.label73.TabIndex = 2;
            // 
            // cmbSCBName
            // 
            this.cmbSCBName.Location = new System.Drawing.Point(118, 48);
            this.cmbSCBName.Size = new System.Drawing.Size(206, 22);
            this.cmbSCBName.Name = "cmbSCBName";
            this.cmbSCBName.TabIndex = 3;
            this.cmbSCBName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSCBName_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label74);
            this.groupBox1.Controls.Add(this.cmbSTBName);
            this.groupBox1.Controls.Add(this.label75);
            this.groupBox1.Controls.Add(this.txtSTAmt);
            this.groupBox1.Location = new System.Drawing.Point(10, 470);
            this.groupBox1.Size = new System.Drawing.Size(340, 84);
            this.groupBox1.Text = "Transfer";
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 29;
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(8, 23);
            this.label74.AutoSize = true;
            this.label74.Text = "Bank";
            this.label74.Name = "label74";
            this.label74.TabIndex = 0;
            // 
            // cmbSTBName
            // 
            this.cmbSTBName.Location = new System.Drawing.Point(118, 20);
            this.cmbSTBName.Size = new System.Drawing.Size(206, 22);
            this.cmbSTBName.Name = "cmbSTBName";
            this.cmbSTBName.TabIndex = 1;
            this.cmbSTBName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTBName_KeyPress);
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(8, 51);
            this.label75.AutoSize = true;
            this.label75.Text = "Amount";
            this.label75.Name = "label75";
            this.label75.TabIndex = 2;
            // 
            // txtSTAmt
            // 
            this.txtSTAmt.Location = new System.Drawing.Point(118, 48);
            this.txtSTAmt.Size = new System.Drawing.Size(206, 22);
            this.txtSTAmt.Name = "txtSTAmt";
            this.txtSTAmt.TabIndex = 3;
            this.txtSTAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSTAmt_KeyPress);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkSMSMODE);
            this.groupBox6.Controls.Add(this.label76);
            this.groupBox6.Controls.Add(this.txtSCash);
            this.groupBox6.Controls.Add(this.label77);
            this.groupBox6.Controls.Add(this.txtSCCard);
            this.groupBox6.Controls.Add(this.label78);
            this.groupBox6.Controls.Add(this.txtSCheque);
            this.groupBox6.Controls.Add(this.label80);
            this.groupBox6.Controls.Add(this.txtSMemCredit);
            this.groupBox6.Controls.Add(this.label81);
            this.groupBox6.Controls.Add(this.txtSLLCard);
            this.groupBox6.Controls.Add(this.label82);
            this.groupBox6.Controls.Add(this.txtSPAYTM);
            this.groupBox6.Controls.Add(this.label84);
            this.groupBox6.Controls.Add(this.txtSGPAY);
            this.groupBox6.Controls.Add(this.label85);
            this.groupBox6.Controls.Add(this.txtSPHONEPE);
            this.groupBox6.Controls.Add(this.label86);
            this.groupBox6.Controls.Add(this.txtSUPI);
            this.groupBox6.Controls.Add(this.label89);
            this.groupBox6.Controls.Add(this.txtSBHARATPE);
            this.groupBox6.Controls.Add(this.label90);
            this.groupBox6.Controls.Add(this.txtSAMAZONPAY);
            this.groupBox6.Location = new System.Drawing.Point(362, 10);
            this.groupBox6.Size = new System.Drawing.Size(320, 364);
            this.groupBox6.Text = "Multiple Settlement";
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabIndex = 30;
            // 
            // chkSMSMODE
            // 
            this.chkSMSMODE.Location = new System.Drawing.Point(8, 20);
            this.chkSMSMODE.Size = new System.Drawing.Size(304, 22);
            this.chkSMSMODE.Text = "Multiple Settlement Mode";
            this.chkSMSMODE.Name = "chkSMSMODE";
            this.chkSMSMODE.TabIndex = 0;
            this.chkSMSMODE.CheckedChanged += new System.EventHandler(this.chkSMSMODE_CheckedChanged);
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(8, 51);
            this.label76.AutoSize = true;
            this.label76.Text = "Cash";
            this.label76.Name = "label76";
            this.label76.TabIndex = 1;
            // 
            // txtSCash
            // 
            this.txtSCash.Location = new System.Drawing.Point(118, 48);
            this.txtSCash.Size = new System.Drawing.Size(186, 22);
            this.txtSCash.Name = "txtSCash";
            this.txtSCash.TabIndex = 2;
            this.txtSCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSCash_KeyPress);
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(8, 79);
            this.label77.AutoSize = true;
            this.label77.Text = "Credit Card";
            this.label77.Name = "label77";
            this.label77.TabIndex = 3;
            // 
            // txtSCCard
            // 
            this.txtSCCard.Location = new System.Drawing.Point(118, 76);
            this.txtSCCard.Size = new System.Drawing.Size(186, 22);
            this.txtSCCard.Name = "txtSCCard";
            this.txtSCCard.TabIndex = 4;
            this.txtSCCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSCCard_KeyPress);
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(8, 107);
            this.label78.AutoSize = true;
            this.label78.Text = "Cheque";
            this.label78.Name = "label78";
            this.label78.TabIndex = 5;
            // 
            // txtSCheque
            // 
            this.txtSCheque.Location = new System.Drawing.Point(118, 104);
            this.txtSCheque.Size = new System.Drawing.Size(186, 22);
            this.txtSCheque.Name = "txtSCheque";
            this.txtSCheque.TabIndex = 6;
            this.txtSCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSCheque_KeyPress);
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(8, 135);
            this.label80.AutoSize = true;
            this.label80.Text = "Member Credit";
            this.label80.Name = "label80";
            this.label80.TabIndex = 7;
            // 
            // txtSMemCredit
            // 
            this.txtSMemCredit.Location = new System.Drawing.Point(118, 132);
            this.txtSMemCredit.Size = new System.Drawing.Size(186, 22);
            this.txtSMemCredit.Name = "txtSMemCredit";
            this.txtSMemCredit.TabIndex = 8;
            this.txtSMemCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSMemCredit_KeyPress);
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(8, 163);
            this.label81.AutoSize = true;
            this.label81.Text = "Loyalty Card";
            this.label81.Name = "label81";
            this.label81.TabIndex = 9;
            // 
            // txtSLLCard
            // 
            this.txtSLLCard.Location = new System.Drawing.Point(118, 160);
            this.txtSLLCard.Size = new System.Drawing.Size(186, 22);
            this.txtSLLCard.Name = "txtSLLCard";
            this.txtSLLCard.TabIndex = 10;
            this.txtSLLCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSLLCard_KeyPress);
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(8, 191);
            this.label82.AutoSize = true;
            this.label82.Text = "PAYTM";
            this.label82.Name = "label82";
            this.label82.TabIndex = 11;
            // 
            // txtSPAYTM
            // 
            this.txtSPAYTM.Location = new System.Drawing.Point(118, 188);
            this.txtSPAYTM.Size = new System.Drawing.Size(186, 22);
            this.txtSPAYTM.Name = "txtSPAYTM";
            this.txtSPAYTM.TabIndex = 12;
            this.txtSPAYTM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSPAYTM_KeyPress);
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(8, 219);
            this.label84.AutoSize = true;
            this.label84.Text = "GPAY";
            this.label84.Name = "label84";
            this.label84.TabIndex = 13;
            // 
            // txtSGPAY
            // 
            this.txtSGPAY.Location = new System.Drawing.Point(118, 216);
            this.txtSGPAY.Size = new System.Drawing.Size(186, 22);
            this.txtSGPAY.Name = "txtSGPAY";
            this.txtSGPAY.TabIndex = 14;
            this.txtSGPAY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSGPAY_KeyPress);
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(8, 247);
            this.label85.AutoSize = true;
            this.label85.Text = "PHONEPE";
            this.label85.Name = "label85";
            this.label85.TabIndex = 15;
            // 
            // txtSPHONEPE
            // 
            this.txtSPHONEPE.Location = new System.Drawing.Point(118, 244);
            this.txtSPHONEPE.Size = new System.Drawing.Size(186, 22);
            this.txtSPHONEPE.Name = "txtSPHONEPE";
            this.txtSPHONEPE.TabIndex = 16;
            this.txtSPHONEPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSPHONEPE_KeyPress);
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(8, 275);
            this.label86.AutoSize = true;
            this.label86.Text = "UPI";
            this.label86.Name = "label86";
            this.label86.TabIndex = 17;
            // 
            // txtSUPI
            // 
            this.txtSUPI.Location = new System.Drawing.Point(118, 272);
            this.txtSUPI.Size = new System.Drawing.Size(186, 22);
            this.txtSUPI.Name = "txtSUPI";
            this.txtSUPI.TabIndex = 18;
            this.txtSUPI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPI_KeyPress);
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(8, 303);
            this.label89.AutoSize = true;
            this.label89.Text = "BHARATPE";
            this.label89.Name = "label89";
            this.label89.TabIndex = 19;
            // 
            // txtSBHARATPE
            // 
            this.txtSBHARATPE.Location = new System.Drawing.Point(118, 300);
            this.txtSBHARATPE.Size = new System.Drawing.Size(186, 22);
            this.txtSBHARATPE.Name = "txtSBHARATPE";
            this.txtSBHARATPE.TabIndex = 20;
            this.txtSBHARATPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSBHARATPE_KeyPress);
            // 
            // label90
            // 
            this.label90.Location = new System.Drawing.Point(8, 331);
            this.label90.AutoSize = true;
            this.label90.Text = "AMAZONPAY";
            this.label90.Name = "label90";
            this.label90.TabIndex = 21;
            // 
            // txtSAMAZONPAY
            // 
            this.txtSAMAZONPAY.Location = new System.Drawing.Point(118, 328);
            this.txtSAMAZONPAY.Size = new System.Drawing.Size(186, 22);
            this.txtSAMAZONPAY.Name = "txtSAMAZONPAY";
            this.txtSAMAZONPAY.TabIndex = 22;
            this.txtSAMAZONPAY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSAMAZONPAY_KeyPress);
            // 
            // label92
            // 
            this.label92.Location = new System.Drawing.Point(694, 13);
            this.label92.AutoSize = true;
            this.label92.Text = "Balance";
            this.label92.Name = "label92";
            this.label92.TabIndex = 31;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(814, 10);
            this.label41.Size = new System.Drawing.Size(130, 22);
            this.label41.AutoSize = false;
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label41.Text = "0.00";
            this.label41.Name = "label41";
            this.label41.TabIndex = 32;
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(694, 39);
            this.label93.AutoSize = true;
            this.label93.Text = "Paid";
            this.label93.Name = "label93";
            this.label93.TabIndex = 33;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(814, 36);
            this.label42.Size = new System.Drawing.Size(130, 22);
            this.label42.AutoSize = false;
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label42.Text = "0.00";
            this.label42.Name = "label42";
            this.label42.TabIndex = 34;
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(694, 65);
            this.label94.AutoSize = true;
            this.label94.Text = "Purchase + Return";
            this.label94.Name = "label94";
            this.label94.TabIndex = 35;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(814, 62);
            this.label43.Size = new System.Drawing.Size(130, 22);
            this.label43.AutoSize = false;
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label43.Text = "0.00";
            this.label43.Name = "label43";
            this.label43.TabIndex = 36;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label56);
            this.panel2.Controls.Add(this.label53);
            this.panel2.Controls.Add(this.label52);
            this.panel2.Controls.Add(this.label55);
            this.panel2.Controls.Add(this.label54);
            this.panel2.Location = new System.Drawing.Point(694, 90);
            this.panel2.Size = new System.Drawing.Size(270, 86);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 37;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(4, 4);
            this.label56.AutoSize = true;
            this.label56.Text = "Selected Invoice";
            this.label56.Name = "label56";
            this.label56.TabIndex = 0;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(4, 29);
            this.label53.AutoSize = true;
            this.label53.Text = "Invoice + Return";
            this.label53.Name = "label53";
            this.label53.TabIndex = 1;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(120, 26);
            this.label52.Size = new System.Drawing.Size(130, 22);
            this.label52.AutoSize = false;
            this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label52.Text = "0.00";
            this.label52.Name = "label52";
            this.label52.TabIndex = 2;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(4, 55);
            this.label55.AutoSize = true;
            this.label55.Text = "Paid";
            this.label55.Name = "label55";
            this.label55.TabIndex = 3;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(120, 52);
            this.label54.Size = new System.Drawing.Size(130, 22);
            this.label54.AutoSize = false;
            this.label54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label54.Text = "0.00";
            this.label54.Name = "label54";
            this.label54.TabIndex = 4;
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(694, 187);
            this.label95.AutoSize = true;
            this.label95.Text = "Invoice Balance";
            this.label95.Name = "label95";
            this.label95.TabIndex = 38;
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(814, 184);
            this.label83.Size = new System.Drawing.Size(130, 22);
            this.label83.AutoSize = false;
            this.label83.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label83.Text = "0.00";
            this.label83.Name = "label83";
            this.label83.TabIndex = 39;
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(694, 213);
            this.label96.AutoSize = true;
            this.label96.Text = "Entry Date";
            this.label96.Name = "label96";
            this.label96.TabIndex = 40;
            // 
            // label87
            // 
            this.label87.Location = new System.Drawing.Point(814, 210);
            this.label87.Size = new System.Drawing.Size(130, 22);
            this.label87.AutoSize = false;
            this.label87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label87.Text = "";
            this.label87.Name = "label87";
            this.label87.TabIndex = 41;
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(694, 239);
            this.label97.AutoSize = true;
            this.label97.Text = "Invoice Date";
            this.label97.Name = "label97";
            this.label97.TabIndex = 42;
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(814, 236);
            this.label88.Size = new System.Drawing.Size(130, 22);
            this.label88.AutoSize = false;
            this.label88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label88.Text = "";
            this.label88.Name = "label88";
            this.label88.TabIndex = 43;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(574, 646);
            this.btnNew.Size = new System.Drawing.Size(98, 32);
            this.btnNew.Text = "New";
            this.btnNew.Name = "btnNew";
            this.btnNew.TabIndex = 2;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(678, 646);
            this.btnSave.Size = new System.Drawing.Size(98, 32);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 3;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(782, 646);
            this.btnDELETE.Size = new System.Drawing.Size(98, 32);
            this.btnDELETE.Text = "Delete";
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.TabIndex = 4;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(886, 646);
            this.btnClose.Size = new System.Drawing.Size(98, 32);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 5;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(10, 652);
            this.label98.AutoSize = true;
            this.label98.Text = "";
            this.label98.Name = "label98";
            this.label98.TabIndex = 6;
            // 
            // ARSettlement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 690);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AR / AS Settlement";
            this.Controls.Add(this.label98);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ARSettlement";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AR_Settlement_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AR_Settlement_FormClosed);
            this.Load += new System.EventHandler(this.AR_Settlement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
