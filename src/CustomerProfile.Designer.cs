namespace POS
{
    partial class CustomerProfile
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
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.detailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.summaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hindiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbtnCUSTN = new System.Windows.Forms.RadioButton();
            this.rbtnCUSTM = new System.Windows.Forms.RadioButton();
            this.picCUSTIMAGE = new System.Windows.Forms.PictureBox();
            this.listCUSTOMER = new System.Windows.Forms.ListBox();
            this.listLOYALITYCUSTOMER = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCustCode = new System.Windows.Forms.ComboBox();
            this.pbCustHelp = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTitle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCName = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtIdentifier = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbCustSource = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPhoneNo = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtEmailId = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbLocality = new System.Windows.Forms.ComboBox();
            this.pbLocality = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.pbCity = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtPincode = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtSCode = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cmbStateType = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtTIN = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txtPANNO = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtAADHARNO = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtROUTE = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.cmbCT = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.cmbGRT = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dateDOB = new System.Windows.Forms.DateTimePicker();
            this.label55 = new System.Windows.Forms.Label();
            this.cmbMS = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSpouseName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.dateSDOB = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.dateMARRIAGE = new System.Windows.Forms.DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbCCRating = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCCredit = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label23 = new System.Windows.Forms.Label();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbRCard = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cmbMemType = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtPoint = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtSMob = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.cmbSalePerson = new System.Windows.Forms.ComboBox();
            this.label78 = new System.Windows.Forms.Label();
            this.cmbDEFCUST = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtDueDays = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtOpnBal = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.cmbOpnBalType = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.chkPMNO = new System.Windows.Forms.CheckBox();
            this.chkSMS = new System.Windows.Forms.CheckBox();
            this.checkYES = new System.Windows.Forms.CheckBox();
            this.checkNO = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnM = new System.Windows.Forms.RadioButton();
            this.rbtnF = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbDiscount = new System.Windows.Forms.TabPage();
            this.tbGrpCatCredit = new System.Windows.Forms.TabPage();
            this.tbVisitDetail = new System.Windows.Forms.TabPage();
            this.tbBillHistory = new System.Windows.Forms.TabPage();
            this.tbCommunication = new System.Windows.Forms.TabPage();
            this.tbLikeDislike = new System.Windows.Forms.TabPage();
            this.tbCards = new System.Windows.Forms.TabPage();
            this.tbOther = new System.Windows.Forms.TabPage();
            this.tbComment = new System.Windows.Forms.TabPage();
            this.tbShippingInfo = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
            this.label50 = new System.Windows.Forms.Label();
            this.dateTimePicker7 = new System.Windows.Forms.DateTimePicker();
            this.chkACTIVEDISC = new System.Windows.Forms.CheckBox();
            this.chkTAXACTIVE = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnGrp = new System.Windows.Forms.RadioButton();
            this.rbtnCat = new System.Windows.Forms.RadioButton();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label49 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.rbtnBILLPOINT = new System.Windows.Forms.RadioButton();
            this.rbtnREFERPOINT = new System.Windows.Forms.RadioButton();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label47 = new System.Windows.Forms.Label();
            this.listBill = new System.Windows.Forms.ListBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.datagrid = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label26 = new System.Windows.Forms.Label();
            this.rtxtCustLike = new System.Windows.Forms.RichTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.rtxtCustDislike = new System.Windows.Forms.RichTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbVType = new System.Windows.Forms.ComboBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtVNo = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtDesignation = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtProfession = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtEducation = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.NDTFMembers = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.txtLifeStyle = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtPersonality = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.rtxtComment = new System.Windows.Forms.RichTextBox();
            this.rtbShippingAddress = new System.Windows.Forms.RichTextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tbDiscount.SuspendLayout();
            this.tbGrpCatCredit.SuspendLayout();
            this.tbVisitDetail.SuspendLayout();
            this.tbBillHistory.SuspendLayout();
            this.tbCommunication.SuspendLayout();
            this.tbLikeDislike.SuspendLayout();
            this.tbCards.SuspendLayout();
            this.tbOther.SuspendLayout();
            this.tbComment.SuspendLayout();
            this.tbShippingInfo.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCUSTIMAGE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLocality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDTFMembers)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "Close";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "Help";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "New";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // detailToolStripMenuItem
            // 
            this.detailToolStripMenuItem.Name = "detailToolStripMenuItem";
            this.detailToolStripMenuItem.Text = "Detail";
            this.detailToolStripMenuItem.Click += new System.EventHandler(this.detailToolStripMenuItem_Click);
            // 
            // summaryToolStripMenuItem
            // 
            this.summaryToolStripMenuItem.Name = "summaryToolStripMenuItem";
            this.summaryToolStripMenuItem.Text = "Summary";
            this.summaryToolStripMenuItem.Click += new System.EventHandler(this.summaryToolStripMenuItem_Click);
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
                this.detailToolStripMenuItem,
            this.summaryToolStripMenuItem});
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
            this.toolStripButton2,
            this.toolStripDropDownButton2});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbtnCUSTN);
            this.panel2.Controls.Add(this.rbtnCUSTM);
            this.panel2.Controls.Add(this.picCUSTIMAGE);
            this.panel2.Controls.Add(this.listCUSTOMER);
            this.panel2.Controls.Add(this.listLOYALITYCUSTOMER);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cmbCustCode);
            this.panel2.Controls.Add(this.pbCustHelp);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cmbTitle);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtCName);
            this.panel2.Controls.Add(this.label42);
            this.panel2.Controls.Add(this.txtIdentifier);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.cmbCustSource);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtMobileNo);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtPhoneNo);
            this.panel2.Controls.Add(this.label41);
            this.panel2.Controls.Add(this.txtEmailId);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.txtAddress);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.cmbLocality);
            this.panel2.Controls.Add(this.pbLocality);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.cmbCity);
            this.panel2.Controls.Add(this.pbCity);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.cmbState);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.cmbCountry);
            this.panel2.Controls.Add(this.label68);
            this.panel2.Controls.Add(this.txtPincode);
            this.panel2.Controls.Add(this.label58);
            this.panel2.Controls.Add(this.txtSCode);
            this.panel2.Controls.Add(this.label39);
            this.panel2.Controls.Add(this.cmbStateType);
            this.panel2.Controls.Add(this.label57);
            this.panel2.Controls.Add(this.txtTIN);
            this.panel2.Controls.Add(this.label64);
            this.panel2.Controls.Add(this.txtPANNO);
            this.panel2.Controls.Add(this.label63);
            this.panel2.Controls.Add(this.txtAADHARNO);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txtROUTE);
            this.panel2.Controls.Add(this.label59);
            this.panel2.Controls.Add(this.cmbCT);
            this.panel2.Controls.Add(this.label61);
            this.panel2.Controls.Add(this.cmbGRT);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.dateDOB);
            this.panel2.Controls.Add(this.label55);
            this.panel2.Controls.Add(this.cmbMS);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.txtSpouseName);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.dateSDOB);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.dateMARRIAGE);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.cmbCategory);
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.cmbCCRating);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.txtCCredit);
            this.panel2.Controls.Add(this.pictureBox3);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.dateTimePicker4);
            this.panel2.Controls.Add(this.label24);
            this.panel2.Controls.Add(this.dateTimePicker5);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.cmbRCard);
            this.panel2.Controls.Add(this.label43);
            this.panel2.Controls.Add(this.cmbPOS);
            this.panel2.Controls.Add(this.label51);
            this.panel2.Controls.Add(this.cmbMemType);
            this.panel2.Controls.Add(this.label52);
            this.panel2.Controls.Add(this.txtPoint);
            this.panel2.Controls.Add(this.label53);
            this.panel2.Controls.Add(this.txtValue);
            this.panel2.Controls.Add(this.label54);
            this.panel2.Controls.Add(this.txtSMob);
            this.panel2.Controls.Add(this.label76);
            this.panel2.Controls.Add(this.cmbSalePerson);
            this.panel2.Controls.Add(this.label78);
            this.panel2.Controls.Add(this.cmbDEFCUST);
            this.panel2.Controls.Add(this.label56);
            this.panel2.Controls.Add(this.txtDueDays);
            this.panel2.Controls.Add(this.label67);
            this.panel2.Controls.Add(this.txtOpnBal);
            this.panel2.Controls.Add(this.label69);
            this.panel2.Controls.Add(this.cmbOpnBalType);
            this.panel2.Controls.Add(this.label60);
            this.panel2.Controls.Add(this.label40);
            this.panel2.Controls.Add(this.label62);
            this.panel2.Controls.Add(this.label65);
            this.panel2.Controls.Add(this.chkPMNO);
            this.panel2.Controls.Add(this.chkSMS);
            this.panel2.Controls.Add(this.checkYES);
            this.panel2.Controls.Add(this.checkNO);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(8, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1244, 372);
            this.panel2.TabIndex = 1;
            // 
            // rbtnCUSTN
            // 
            this.rbtnCUSTN.Checked = true;
            this.rbtnCUSTN.TabStop = true;
            this.rbtnCUSTN.Location = new System.Drawing.Point(8, 6);
            this.rbtnCUSTN.Name = "rbtnCUSTN";
            this.rbtnCUSTN.Size = new System.Drawing.Size(120, 22);
            this.rbtnCUSTN.TabIndex = 2;
            this.rbtnCUSTN.Text = "New Customer";
            // 
            // rbtnCUSTM
            // 
            this.rbtnCUSTM.Location = new System.Drawing.Point(134, 6);
            this.rbtnCUSTM.Name = "rbtnCUSTM";
            this.rbtnCUSTM.Size = new System.Drawing.Size(130, 22);
            this.rbtnCUSTM.TabIndex = 3;
            this.rbtnCUSTM.Text = "Modify Customer";
            // 
            // picCUSTIMAGE
            // 
            this.picCUSTIMAGE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picCUSTIMAGE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCUSTIMAGE.Location = new System.Drawing.Point(1086, 6);
            this.picCUSTIMAGE.Name = "picCUSTIMAGE";
            this.picCUSTIMAGE.Size = new System.Drawing.Size(150, 150);
            this.picCUSTIMAGE.TabIndex = 4;
            this.picCUSTIMAGE.Click += new System.EventHandler(this.picCUSTIMAGE_Click);
            // 
            // listCUSTOMER
            // 
            this.listCUSTOMER.Location = new System.Drawing.Point(1086, 162);
            this.listCUSTOMER.Name = "listCUSTOMER";
            this.listCUSTOMER.Size = new System.Drawing.Size(150, 96);
            this.listCUSTOMER.TabIndex = 5;
            // 
            // listLOYALITYCUSTOMER
            // 
            this.listLOYALITYCUSTOMER.Location = new System.Drawing.Point(1086, 262);
            this.listLOYALITYCUSTOMER.Name = "listLOYALITYCUSTOMER";
            this.listLOYALITYCUSTOMER.Size = new System.Drawing.Size(150, 96);
            this.listLOYALITYCUSTOMER.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "Customer Code";
            // 
            // cmbCustCode
            // 
            this.cmbCustCode.Location = new System.Drawing.Point(111, 32);
            this.cmbCustCode.Name = "cmbCustCode";
            this.cmbCustCode.Size = new System.Drawing.Size(129, 21);
            this.cmbCustCode.TabIndex = 8;
            this.cmbCustCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCustCode_KeyPress);
            this.cmbCustCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCustCode_KeyDown);
            this.cmbCustCode.TextChanged += new System.EventHandler(this.cmbCustCode_TextChanged);
            // 
            // pbCustHelp
            // 
            this.pbCustHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCustHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCustHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCustHelp.Location = new System.Drawing.Point(242, 32);
            this.pbCustHelp.Name = "pbCustHelp";
            this.pbCustHelp.Size = new System.Drawing.Size(22, 21);
            this.pbCustHelp.TabIndex = 9;
            this.pbCustHelp.Click += new System.EventHandler(this.pbCustHelp_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(276, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "Title";
            // 
            // cmbTitle
            // 
            this.cmbTitle.Location = new System.Drawing.Point(381, 32);
            this.cmbTitle.Name = "cmbTitle";
            this.cmbTitle.Size = new System.Drawing.Size(155, 21);
            this.cmbTitle.TabIndex = 11;
            this.cmbTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTitle_KeyPress);
            this.cmbTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTitle_KeyDown);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(546, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "Customer Name";
            // 
            // txtCName
            // 
            this.txtCName.Location = new System.Drawing.Point(651, 32);
            this.txtCName.Name = "txtCName";
            this.txtCName.Size = new System.Drawing.Size(425, 21);
            this.txtCName.TabIndex = 13;
            this.txtCName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCName_KeyPress);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(6, 63);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(101, 20);
            this.label42.TabIndex = 14;
            this.label42.Text = "Identifier";
            // 
            // txtIdentifier
            // 
            this.txtIdentifier.Location = new System.Drawing.Point(111, 60);
            this.txtIdentifier.Name = "txtIdentifier";
            this.txtIdentifier.Size = new System.Drawing.Size(155, 21);
            this.txtIdentifier.TabIndex = 15;
            this.txtIdentifier.Leave += new System.EventHandler(this.txtIdentifier_Leave);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(276, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 20);
            this.label4.TabIndex = 16;
            this.label4.Text = "Customer Source";
            // 
            // cmbCustSource
            // 
            this.cmbCustSource.Location = new System.Drawing.Point(381, 60);
            this.cmbCustSource.Name = "cmbCustSource";
            this.cmbCustSource.Size = new System.Drawing.Size(155, 21);
            this.cmbCustSource.TabIndex = 17;
            this.cmbCustSource.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCustSource_KeyDown);
            this.cmbCustSource.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCustSource_KeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(546, 63);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 20);
            this.label15.TabIndex = 18;
            this.label15.Text = "Mobile No.";
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Location = new System.Drawing.Point(651, 60);
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(155, 21);
            this.txtMobileNo.TabIndex = 19;
            this.txtMobileNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobileNo_KeyPress);
            this.txtMobileNo.Leave += new System.EventHandler(this.txtMobileNo_Leave);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(816, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(101, 20);
            this.label14.TabIndex = 20;
            this.label14.Text = "Phone No.";
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Location = new System.Drawing.Point(921, 60);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new System.Drawing.Size(155, 21);
            this.txtPhoneNo.TabIndex = 21;
            this.txtPhoneNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhoneNo_KeyPress);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(6, 91);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(101, 20);
            this.label41.TabIndex = 22;
            this.label41.Text = "Email Id";
            // 
            // txtEmailId
            // 
            this.txtEmailId.Location = new System.Drawing.Point(111, 88);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(425, 21);
            this.txtEmailId.TabIndex = 23;
            this.txtEmailId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmailId_KeyPress);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(546, 91);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 20);
            this.label9.TabIndex = 24;
            this.label9.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(651, 88);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(425, 21);
            this.txtAddress.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 119);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 20);
            this.label10.TabIndex = 26;
            this.label10.Text = "Locality";
            // 
            // cmbLocality
            // 
            this.cmbLocality.Location = new System.Drawing.Point(111, 116);
            this.cmbLocality.Name = "cmbLocality";
            this.cmbLocality.Size = new System.Drawing.Size(129, 21);
            this.cmbLocality.TabIndex = 27;
            // 
            // pbLocality
            // 
            this.pbLocality.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLocality.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLocality.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLocality.Location = new System.Drawing.Point(242, 116);
            this.pbLocality.Name = "pbLocality";
            this.pbLocality.Size = new System.Drawing.Size(22, 21);
            this.pbLocality.TabIndex = 28;
            this.pbLocality.Click += new System.EventHandler(this.pbLocality_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(276, 119);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 20);
            this.label11.TabIndex = 29;
            this.label11.Text = "City";
            // 
            // cmbCity
            // 
            this.cmbCity.Location = new System.Drawing.Point(381, 116);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Size = new System.Drawing.Size(129, 21);
            this.cmbCity.TabIndex = 30;
            this.cmbCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCity_KeyPress);
            // 
            // pbCity
            // 
            this.pbCity.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCity.Location = new System.Drawing.Point(512, 116);
            this.pbCity.Name = "pbCity";
            this.pbCity.Size = new System.Drawing.Size(22, 21);
            this.pbCity.TabIndex = 31;
            this.pbCity.Click += new System.EventHandler(this.pbCity_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(546, 119);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(101, 20);
            this.label12.TabIndex = 32;
            this.label12.Text = "State";
            // 
            // cmbState
            // 
            this.cmbState.Location = new System.Drawing.Point(651, 116);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(155, 21);
            this.cmbState.TabIndex = 33;
            this.cmbState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbState_KeyPress);
            this.cmbState.TextChanged += new System.EventHandler(this.cmbState_TextChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(816, 119);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(101, 20);
            this.label13.TabIndex = 34;
            this.label13.Text = "Country";
            // 
            // cmbCountry
            // 
            this.cmbCountry.Location = new System.Drawing.Point(921, 116);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(155, 21);
            this.cmbCountry.TabIndex = 35;
            this.cmbCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCountry_KeyPress);
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(6, 147);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(101, 20);
            this.label68.TabIndex = 36;
            this.label68.Text = "Pincode";
            // 
            // txtPincode
            // 
            this.txtPincode.Location = new System.Drawing.Point(111, 144);
            this.txtPincode.Name = "txtPincode";
            this.txtPincode.Size = new System.Drawing.Size(155, 21);
            this.txtPincode.TabIndex = 37;
            this.txtPincode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPincode_KeyPress);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(276, 147);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(101, 20);
            this.label58.TabIndex = 38;
            this.label58.Text = "State Code";
            // 
            // txtSCode
            // 
            this.txtSCode.ReadOnly = true;
            this.txtSCode.Location = new System.Drawing.Point(381, 144);
            this.txtSCode.Name = "txtSCode";
            this.txtSCode.Size = new System.Drawing.Size(155, 21);
            this.txtSCode.TabIndex = 39;
            this.txtSCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSCode_KeyPress);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(546, 147);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(101, 20);
            this.label39.TabIndex = 40;
            this.label39.Text = "State Type";
            // 
            // cmbStateType
            // 
            this.cmbStateType.Location = new System.Drawing.Point(651, 144);
            this.cmbStateType.Name = "cmbStateType";
            this.cmbStateType.Size = new System.Drawing.Size(155, 21);
            this.cmbStateType.TabIndex = 41;
            this.cmbStateType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStateType_KeyPress);
            this.cmbStateType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStateType_KeyDown);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(816, 147);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(101, 20);
            this.label57.TabIndex = 42;
            this.label57.Text = "GSTIN";
            // 
            // txtTIN
            // 
            this.txtTIN.Location = new System.Drawing.Point(921, 144);
            this.txtTIN.Name = "txtTIN";
            this.txtTIN.Size = new System.Drawing.Size(155, 21);
            this.txtTIN.TabIndex = 43;
            this.txtTIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTIN_KeyPress);
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(6, 175);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(101, 20);
            this.label64.TabIndex = 44;
            this.label64.Text = "PAN No.";
            // 
            // txtPANNO
            // 
            this.txtPANNO.Location = new System.Drawing.Point(111, 172);
            this.txtPANNO.Name = "txtPANNO";
            this.txtPANNO.Size = new System.Drawing.Size(155, 21);
            this.txtPANNO.TabIndex = 45;
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(276, 175);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(101, 20);
            this.label63.TabIndex = 46;
            this.label63.Text = "Aadhar No.";
            // 
            // txtAADHARNO
            // 
            this.txtAADHARNO.Location = new System.Drawing.Point(381, 172);
            this.txtAADHARNO.Name = "txtAADHARNO";
            this.txtAADHARNO.Size = new System.Drawing.Size(155, 21);
            this.txtAADHARNO.TabIndex = 47;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(546, 175);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 20);
            this.label7.TabIndex = 48;
            this.label7.Text = "Route";
            // 
            // txtROUTE
            // 
            this.txtROUTE.Location = new System.Drawing.Point(651, 172);
            this.txtROUTE.Name = "txtROUTE";
            this.txtROUTE.Size = new System.Drawing.Size(155, 21);
            this.txtROUTE.TabIndex = 49;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(816, 175);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(101, 20);
            this.label59.TabIndex = 50;
            this.label59.Text = "Cust. Type";
            // 
            // cmbCT
            // 
            this.cmbCT.Location = new System.Drawing.Point(921, 172);
            this.cmbCT.Name = "cmbCT";
            this.cmbCT.Size = new System.Drawing.Size(155, 21);
            this.cmbCT.TabIndex = 51;
            this.cmbCT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCT_KeyDown);
            this.cmbCT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCT_KeyPress);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(6, 203);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(101, 20);
            this.label61.TabIndex = 52;
            this.label61.Text = "GRT";
            // 
            // cmbGRT
            // 
            this.cmbGRT.Location = new System.Drawing.Point(111, 200);
            this.cmbGRT.Name = "cmbGRT";
            this.cmbGRT.Size = new System.Drawing.Size(155, 21);
            this.cmbGRT.TabIndex = 53;
            this.cmbGRT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cnbGRT_KeyPress);
            this.cmbGRT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cnbGRT_KeyDown);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(276, 203);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(101, 20);
            this.label16.TabIndex = 54;
            this.label16.Text = "Date of Birth";
            // 
            // dateDOB
            // 
            this.dateDOB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDOB.Location = new System.Drawing.Point(381, 200);
            this.dateDOB.Name = "dateDOB";
            this.dateDOB.Size = new System.Drawing.Size(155, 21);
            this.dateDOB.TabIndex = 55;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(546, 203);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(101, 20);
            this.label55.TabIndex = 56;
            this.label55.Text = "Marital Status";
            // 
            // cmbMS
            // 
            this.cmbMS.Items.AddRange(new object[] {
                "--Select Status--",
            "Single",
            "Married"});
            this.cmbMS.Location = new System.Drawing.Point(651, 200);
            this.cmbMS.Name = "cmbMS";
            this.cmbMS.Size = new System.Drawing.Size(155, 21);
            this.cmbMS.TabIndex = 57;
            this.cmbMS.TextChanged += new System.EventHandler(this.cmbMS_TextChanged);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(816, 203);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(101, 20);
            this.label17.TabIndex = 58;
            this.label17.Text = "Spouse Name";
            // 
            // txtSpouseName
            // 
            this.txtSpouseName.Location = new System.Drawing.Point(921, 200);
            this.txtSpouseName.Name = "txtSpouseName";
            this.txtSpouseName.Size = new System.Drawing.Size(155, 21);
            this.txtSpouseName.TabIndex = 59;
            this.txtSpouseName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpouseName_KeyPress);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 231);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(101, 20);
            this.label18.TabIndex = 60;
            this.label18.Text = "Spouse DOB";
            // 
            // dateSDOB
            // 
            this.dateSDOB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateSDOB.Location = new System.Drawing.Point(111, 228);
            this.dateSDOB.Name = "dateSDOB";
            this.dateSDOB.Size = new System.Drawing.Size(155, 21);
            this.dateSDOB.TabIndex = 61;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(276, 231);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(101, 20);
            this.label19.TabIndex = 62;
            this.label19.Text = "Marriage Date";
            // 
            // dateMARRIAGE
            // 
            this.dateMARRIAGE.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateMARRIAGE.Location = new System.Drawing.Point(381, 228);
            this.dateMARRIAGE.Name = "dateMARRIAGE";
            this.dateMARRIAGE.Size = new System.Drawing.Size(155, 21);
            this.dateMARRIAGE.TabIndex = 63;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(546, 231);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(101, 20);
            this.label20.TabIndex = 64;
            this.label20.Text = "Category";
            // 
            // cmbCategory
            // 
            this.cmbCategory.Location = new System.Drawing.Point(651, 228);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(129, 21);
            this.cmbCategory.TabIndex = 65;
            // 
            // pictureBox4
            // 
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Location = new System.Drawing.Point(782, 228);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(22, 21);
            this.pictureBox4.TabIndex = 66;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(816, 231);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(101, 20);
            this.label21.TabIndex = 67;
            this.label21.Text = "Credit Rating";
            // 
            // cmbCCRating
            // 
            this.cmbCCRating.Location = new System.Drawing.Point(921, 228);
            this.cmbCCRating.Name = "cmbCCRating";
            this.cmbCCRating.Size = new System.Drawing.Size(155, 21);
            this.cmbCCRating.TabIndex = 68;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 259);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(101, 20);
            this.label22.TabIndex = 69;
            this.label22.Text = "Credit";
            // 
            // txtCCredit
            // 
            this.txtCCredit.Location = new System.Drawing.Point(111, 256);
            this.txtCCredit.Name = "txtCCredit";
            this.txtCCredit.Size = new System.Drawing.Size(129, 21);
            this.txtCCredit.TabIndex = 70;
            this.txtCCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCCredit_KeyPress);
            // 
            // pictureBox3
            // 
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Location = new System.Drawing.Point(242, 256);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(22, 21);
            this.pictureBox3.TabIndex = 71;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(276, 259);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(101, 20);
            this.label23.TabIndex = 72;
            this.label23.Text = "Info Date";
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker4.Location = new System.Drawing.Point(381, 256);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Size = new System.Drawing.Size(155, 21);
            this.dateTimePicker4.TabIndex = 73;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(546, 259);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(101, 20);
            this.label24.TabIndex = 74;
            this.label24.Text = "Loyalty Eff. Date";
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker5.Location = new System.Drawing.Point(651, 256);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.Size = new System.Drawing.Size(155, 21);
            this.dateTimePicker5.TabIndex = 75;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(816, 259);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(101, 20);
            this.label25.TabIndex = 76;
            this.label25.Text = "Rate Card";
            // 
            // cmbRCard
            // 
            this.cmbRCard.Location = new System.Drawing.Point(921, 256);
            this.cmbRCard.Name = "cmbRCard";
            this.cmbRCard.Size = new System.Drawing.Size(155, 21);
            this.cmbRCard.TabIndex = 77;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(6, 287);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(101, 20);
            this.label43.TabIndex = 78;
            this.label43.Text = "POS";
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(111, 284);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(155, 21);
            this.cmbPOS.TabIndex = 79;
            this.cmbPOS.TextChanged += new System.EventHandler(this.cmbPOS_TextChanged);
            this.cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(276, 287);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(101, 20);
            this.label51.TabIndex = 80;
            this.label51.Text = "Member Type";
            // 
            // cmbMemType
            // 
            this.cmbMemType.Location = new System.Drawing.Point(381, 284);
            this.cmbMemType.Name = "cmbMemType";
            this.cmbMemType.Size = new System.Drawing.Size(155, 21);
            this.cmbMemType.TabIndex = 81;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(546, 287);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(101, 20);
            this.label52.TabIndex = 82;
            this.label52.Text = "Point";
            // 
            // txtPoint
            // 
            this.txtPoint.Location = new System.Drawing.Point(651, 284);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(155, 21);
            this.txtPoint.TabIndex = 83;
            this.txtPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPoint_KeyPress);
            this.txtPoint.Leave += new System.EventHandler(this.txtPoint_Leave);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(816, 287);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(101, 20);
            this.label53.TabIndex = 84;
            this.label53.Text = "Value";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(921, 284);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(155, 21);
            this.txtValue.TabIndex = 85;
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(6, 315);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(101, 20);
            this.label54.TabIndex = 86;
            this.label54.Text = "Refer Mobile";
            // 
            // txtSMob
            // 
            this.txtSMob.Location = new System.Drawing.Point(111, 312);
            this.txtSMob.Name = "txtSMob";
            this.txtSMob.Size = new System.Drawing.Size(155, 21);
            this.txtSMob.TabIndex = 87;
            this.txtSMob.Leave += new System.EventHandler(this.txtSMob_Leave);
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(276, 315);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(101, 20);
            this.label76.TabIndex = 88;
            this.label76.Text = "Sale Person";
            // 
            // cmbSalePerson
            // 
            this.cmbSalePerson.Location = new System.Drawing.Point(381, 312);
            this.cmbSalePerson.Name = "cmbSalePerson";
            this.cmbSalePerson.Size = new System.Drawing.Size(155, 21);
            this.cmbSalePerson.TabIndex = 89;
            this.cmbSalePerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSalePerson_KeyPress);
            this.cmbSalePerson.Leave += new System.EventHandler(this.cmbSalePerson_Leave);
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(546, 315);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(101, 20);
            this.label78.TabIndex = 90;
            this.label78.Text = "Default Cust.";
            // 
            // cmbDEFCUST
            // 
            this.cmbDEFCUST.Items.AddRange(new object[] {
                "N",
            "Y"});
            this.cmbDEFCUST.Location = new System.Drawing.Point(651, 312);
            this.cmbDEFCUST.Name = "cmbDEFCUST";
            this.cmbDEFCUST.Text = "N";
            this.cmbDEFCUST.Size = new System.Drawing.Size(155, 21);
            this.cmbDEFCUST.TabIndex = 91;
            this.cmbDEFCUST.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDEFCUST_KeyDown);
            this.cmbDEFCUST.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDEFCUST_KeyPress);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(816, 315);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(101, 20);
            this.label56.TabIndex = 92;
            this.label56.Text = "Due Days";
            // 
            // txtDueDays
            // 
            this.txtDueDays.Location = new System.Drawing.Point(921, 312);
            this.txtDueDays.Name = "txtDueDays";
            this.txtDueDays.Text = "0";
            this.txtDueDays.Size = new System.Drawing.Size(155, 21);
            this.txtDueDays.TabIndex = 93;
            this.txtDueDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDueDays_KeyPress);
            this.txtDueDays.Leave += new System.EventHandler(this.txtDueDays_Leave);
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(6, 343);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(101, 20);
            this.label67.TabIndex = 94;
            this.label67.Text = "Opening Bal.";
            // 
            // txtOpnBal
            // 
            this.txtOpnBal.Location = new System.Drawing.Point(111, 340);
            this.txtOpnBal.Name = "txtOpnBal";
            this.txtOpnBal.Text = "0.00";
            this.txtOpnBal.Size = new System.Drawing.Size(155, 21);
            this.txtOpnBal.TabIndex = 95;
            this.txtOpnBal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpnBal_KeyPress);
            this.txtOpnBal.Leave += new System.EventHandler(this.txtOpnBal_Leave);
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(276, 343);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(101, 20);
            this.label69.TabIndex = 96;
            this.label69.Text = "Bal. Type";
            // 
            // cmbOpnBalType
            // 
            this.cmbOpnBalType.Items.AddRange(new object[] {
                "Dr",
            "Cr"});
            this.cmbOpnBalType.Location = new System.Drawing.Point(381, 340);
            this.cmbOpnBalType.Name = "cmbOpnBalType";
            this.cmbOpnBalType.Size = new System.Drawing.Size(155, 21);
            this.cmbOpnBalType.TabIndex = 97;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(546, 343);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(101, 20);
            this.label60.TabIndex = 98;
            this.label60.Text = "Credit Limit";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(651, 340);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(155, 21);
            this.label40.TabIndex = 99;
            this.label40.Text = "";
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(816, 343);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(101, 20);
            this.label62.TabIndex = 100;
            this.label62.Text = "Value Info";
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(921, 340);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(155, 21);
            this.label65.TabIndex = 101;
            this.label65.Text = "";
            // 
            // chkPMNO
            // 
            this.chkPMNO.Location = new System.Drawing.Point(6, 368);
            this.chkPMNO.Name = "chkPMNO";
            this.chkPMNO.Size = new System.Drawing.Size(260, 23);
            this.chkPMNO.TabIndex = 102;
            this.chkPMNO.Text = "Mobile No. Mandatory";
            // 
            // chkSMS
            // 
            this.chkSMS.Location = new System.Drawing.Point(276, 368);
            this.chkSMS.Name = "chkSMS";
            this.chkSMS.Size = new System.Drawing.Size(260, 23);
            this.chkSMS.TabIndex = 103;
            this.chkSMS.Text = "Send SMS";
            // 
            // checkYES
            // 
            this.checkYES.Location = new System.Drawing.Point(546, 368);
            this.checkYES.Name = "checkYES";
            this.checkYES.Size = new System.Drawing.Size(260, 23);
            this.checkYES.TabIndex = 104;
            this.checkYES.Text = "Yes";
            this.checkYES.CheckedChanged += new System.EventHandler(this.checkYES_CheckedChanged);
            // 
            // checkNO
            // 
            this.checkNO.Location = new System.Drawing.Point(816, 368);
            this.checkNO.Name = "checkNO";
            this.checkNO.Size = new System.Drawing.Size(260, 23);
            this.checkNO.TabIndex = 105;
            this.checkNO.Text = "No";
            this.checkNO.CheckedChanged += new System.EventHandler(this.checkNO_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnM);
            this.groupBox1.Controls.Add(this.rbtnF);
            this.groupBox1.Location = new System.Drawing.Point(818, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 26);
            this.groupBox1.TabIndex = 106;
            // 
            // rbtnM
            // 
            this.rbtnM.Checked = true;
            this.rbtnM.TabStop = true;
            this.rbtnM.Location = new System.Drawing.Point(6, 4);
            this.rbtnM.Name = "rbtnM";
            this.rbtnM.Size = new System.Drawing.Size(80, 20);
            this.rbtnM.TabIndex = 107;
            this.rbtnM.Text = "Male";
            // 
            // rbtnF
            // 
            this.rbtnF.Location = new System.Drawing.Point(96, 4);
            this.rbtnF.Name = "rbtnF";
            this.rbtnF.Size = new System.Drawing.Size(80, 20);
            this.rbtnF.TabIndex = 108;
            this.rbtnF.Text = "Female";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbDiscount);
            this.tabControl1.Controls.Add(this.tbGrpCatCredit);
            this.tabControl1.Controls.Add(this.tbVisitDetail);
            this.tabControl1.Controls.Add(this.tbBillHistory);
            this.tabControl1.Controls.Add(this.tbCommunication);
            this.tabControl1.Controls.Add(this.tbLikeDislike);
            this.tabControl1.Controls.Add(this.tbCards);
            this.tabControl1.Controls.Add(this.tbOther);
            this.tabControl1.Controls.Add(this.tbComment);
            this.tabControl1.Controls.Add(this.tbShippingInfo);
            this.tabControl1.Location = new System.Drawing.Point(8, 406);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1244, 290);
            this.tabControl1.TabIndex = 109;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tbDiscount
            // 
            this.tbDiscount.Controls.Add(this.label28);
            this.tbDiscount.Controls.Add(this.dateTimePicker6);
            this.tbDiscount.Controls.Add(this.label50);
            this.tbDiscount.Controls.Add(this.dateTimePicker7);
            this.tbDiscount.Controls.Add(this.chkACTIVEDISC);
            this.tbDiscount.Controls.Add(this.chkTAXACTIVE);
            this.tbDiscount.Controls.Add(this.label29);
            this.tbDiscount.Controls.Add(this.dataGridView2);
            this.tbDiscount.UseVisualStyleBackColor = true;
            this.tbDiscount.Location = new System.Drawing.Point(4, 22);
            this.tbDiscount.Name = "tbDiscount";
            this.tbDiscount.Size = new System.Drawing.Size(1236, 264);
            this.tbDiscount.Text = "Discount";
            // 
            // tbGrpCatCredit
            // 
            this.tbGrpCatCredit.Controls.Add(this.groupBox3);
            this.tbGrpCatCredit.Controls.Add(this.dataGridView5);
            this.tbGrpCatCredit.Controls.Add(this.label49);
            this.tbGrpCatCredit.Controls.Add(this.checkBox1);
            this.tbGrpCatCredit.Controls.Add(this.checkedListBox1);
            this.tbGrpCatCredit.UseVisualStyleBackColor = true;
            this.tbGrpCatCredit.Location = new System.Drawing.Point(4, 22);
            this.tbGrpCatCredit.Name = "tbGrpCatCredit";
            this.tbGrpCatCredit.Size = new System.Drawing.Size(1236, 264);
            this.tbGrpCatCredit.Text = "Group/Category Credit";
            // 
            // tbVisitDetail
            // 
            this.tbVisitDetail.Controls.Add(this.rbtnBILLPOINT);
            this.tbVisitDetail.Controls.Add(this.rbtnREFERPOINT);
            this.tbVisitDetail.Controls.Add(this.dataGridView4);
            this.tbVisitDetail.UseVisualStyleBackColor = true;
            this.tbVisitDetail.Location = new System.Drawing.Point(4, 22);
            this.tbVisitDetail.Name = "tbVisitDetail";
            this.tbVisitDetail.Size = new System.Drawing.Size(1236, 264);
            this.tbVisitDetail.Text = "Visit Detail";
            // 
            // tbBillHistory
            // 
            this.tbBillHistory.Controls.Add(this.label47);
            this.tbBillHistory.Controls.Add(this.listBill);
            this.tbBillHistory.Controls.Add(this.dataGridView1);
            this.tbBillHistory.Controls.Add(this.label5);
            this.tbBillHistory.Controls.Add(this.label6);
            this.tbBillHistory.Controls.Add(this.label8);
            this.tbBillHistory.Controls.Add(this.label44);
            this.tbBillHistory.Controls.Add(this.label46);
            this.tbBillHistory.Controls.Add(this.label45);
            this.tbBillHistory.Controls.Add(this.label66);
            this.tbBillHistory.Controls.Add(this.label48);
            this.tbBillHistory.UseVisualStyleBackColor = true;
            this.tbBillHistory.Location = new System.Drawing.Point(4, 22);
            this.tbBillHistory.Name = "tbBillHistory";
            this.tbBillHistory.Size = new System.Drawing.Size(1236, 264);
            this.tbBillHistory.Text = "Bill History";
            // 
            // tbCommunication
            // 
            this.tbCommunication.Controls.Add(this.datagrid);
            this.tbCommunication.UseVisualStyleBackColor = true;
            this.tbCommunication.Location = new System.Drawing.Point(4, 22);
            this.tbCommunication.Name = "tbCommunication";
            this.tbCommunication.Size = new System.Drawing.Size(1236, 264);
            this.tbCommunication.Text = "Communication";
            // 
            // tbLikeDislike
            // 
            this.tbLikeDislike.Controls.Add(this.label26);
            this.tbLikeDislike.Controls.Add(this.rtxtCustLike);
            this.tbLikeDislike.Controls.Add(this.label27);
            this.tbLikeDislike.Controls.Add(this.rtxtCustDislike);
            this.tbLikeDislike.UseVisualStyleBackColor = true;
            this.tbLikeDislike.Location = new System.Drawing.Point(4, 22);
            this.tbLikeDislike.Name = "tbLikeDislike";
            this.tbLikeDislike.Size = new System.Drawing.Size(1236, 264);
            this.tbLikeDislike.Text = "Like / Dislike";
            // 
            // tbCards
            // 
            this.tbCards.Controls.Add(this.dataGridView3);
            this.tbCards.UseVisualStyleBackColor = true;
            this.tbCards.Location = new System.Drawing.Point(4, 22);
            this.tbCards.Name = "tbCards";
            this.tbCards.Size = new System.Drawing.Size(1236, 264);
            this.tbCards.Text = "Cards";
            // 
            // tbOther
            // 
            this.tbOther.Controls.Add(this.label30);
            this.tbOther.Controls.Add(this.cmbVType);
            this.tbOther.Controls.Add(this.pictureBox7);
            this.tbOther.Controls.Add(this.label31);
            this.tbOther.Controls.Add(this.txtVNo);
            this.tbOther.Controls.Add(this.label32);
            this.tbOther.Controls.Add(this.txtCompany);
            this.tbOther.Controls.Add(this.label33);
            this.tbOther.Controls.Add(this.txtDesignation);
            this.tbOther.Controls.Add(this.label34);
            this.tbOther.Controls.Add(this.txtProfession);
            this.tbOther.Controls.Add(this.label35);
            this.tbOther.Controls.Add(this.txtEducation);
            this.tbOther.Controls.Add(this.label36);
            this.tbOther.Controls.Add(this.NDTFMembers);
            this.tbOther.Controls.Add(this.label37);
            this.tbOther.Controls.Add(this.txtLifeStyle);
            this.tbOther.Controls.Add(this.label38);
            this.tbOther.Controls.Add(this.txtPersonality);
            this.tbOther.Controls.Add(this.txtRemarks);
            this.tbOther.UseVisualStyleBackColor = true;
            this.tbOther.Location = new System.Drawing.Point(4, 22);
            this.tbOther.Name = "tbOther";
            this.tbOther.Size = new System.Drawing.Size(1236, 264);
            this.tbOther.Text = "Other";
            // 
            // tbComment
            // 
            this.tbComment.Controls.Add(this.rtxtComment);
            this.tbComment.UseVisualStyleBackColor = true;
            this.tbComment.Location = new System.Drawing.Point(4, 22);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(1236, 264);
            this.tbComment.Text = "Comment";
            // 
            // tbShippingInfo
            // 
            this.tbShippingInfo.Controls.Add(this.rtbShippingAddress);
            this.tbShippingInfo.UseVisualStyleBackColor = true;
            this.tbShippingInfo.Location = new System.Drawing.Point(4, 22);
            this.tbShippingInfo.Name = "tbShippingInfo";
            this.tbShippingInfo.Size = new System.Drawing.Size(1236, 264);
            this.tbShippingInfo.Text = "Shipping Info";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 10);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 20);
            this.label28.TabIndex = 110;
            this.label28.Text = "Valid From";
            // 
            // dateTimePicker6
            // 
            this.dateTimePicker6.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker6.Location = new System.Drawing.Point(100, 8);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.Size = new System.Drawing.Size(120, 20);
            this.dateTimePicker6.TabIndex = 111;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(240, 10);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(70, 20);
            this.label50.TabIndex = 112;
            this.label50.Text = "Valid To";
            // 
            // dateTimePicker7
            // 
            this.dateTimePicker7.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker7.Location = new System.Drawing.Point(312, 8);
            this.dateTimePicker7.Name = "dateTimePicker7";
            this.dateTimePicker7.Size = new System.Drawing.Size(120, 20);
            this.dateTimePicker7.TabIndex = 113;
            // 
            // chkACTIVEDISC
            // 
            this.chkACTIVEDISC.Location = new System.Drawing.Point(450, 8);
            this.chkACTIVEDISC.Name = "chkACTIVEDISC";
            this.chkACTIVEDISC.Size = new System.Drawing.Size(110, 22);
            this.chkACTIVEDISC.TabIndex = 114;
            this.chkACTIVEDISC.Text = "Active";
            // 
            // chkTAXACTIVE
            // 
            this.chkTAXACTIVE.Location = new System.Drawing.Point(566, 8);
            this.chkTAXACTIVE.Name = "chkTAXACTIVE";
            this.chkTAXACTIVE.Size = new System.Drawing.Size(110, 22);
            this.chkTAXACTIVE.TabIndex = 115;
            this.chkTAXACTIVE.Text = "Tax Active";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(8, 36);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(300, 18);
            this.label29.TabIndex = 116;
            this.label29.Text = "Group wise discount";
            // 
            // dataGridView2
            // 
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column2,
            this.Column3});
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(8, 56);
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(660, 200);
            this.dataGridView2.TabIndex = 117;
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            this.dataGridView2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView2_DataError);
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Group";
            this.Column2.Width = 200;
            this.Column2.ReadOnly = true;
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Discount";
            this.Column3.Width = 100;
            this.Column3.Name = "Column3";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtnGrp);
            this.groupBox3.Controls.Add(this.rbtnCat);
            this.groupBox3.Location = new System.Drawing.Point(8, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(260, 40);
            this.groupBox3.TabIndex = 118;
            // 
            // rbtnGrp
            // 
            this.rbtnGrp.Checked = true;
            this.rbtnGrp.TabStop = true;
            this.rbtnGrp.Location = new System.Drawing.Point(8, 14);
            this.rbtnGrp.Name = "rbtnGrp";
            this.rbtnGrp.Size = new System.Drawing.Size(110, 20);
            this.rbtnGrp.TabIndex = 119;
            this.rbtnGrp.Text = "Group";
            this.rbtnGrp.CheckedChanged += new System.EventHandler(this.rbtnGrp_CheckedChanged);
            // 
            // rbtnCat
            // 
            this.rbtnCat.Location = new System.Drawing.Point(130, 14);
            this.rbtnCat.Name = "rbtnCat";
            this.rbtnCat.Size = new System.Drawing.Size(110, 20);
            this.rbtnCat.TabIndex = 120;
            this.rbtnCat.Text = "Category";
            this.rbtnCat.CheckedChanged += new System.EventHandler(this.rbtnCat_CheckedChanged);
            // 
            // dataGridView5
            // 
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column16,
            this.Column17});
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Location = new System.Drawing.Point(8, 50);
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.Size = new System.Drawing.Size(500, 206);
            this.dataGridView5.TabIndex = 121;
            this.dataGridView5.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView5_DataError);
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Group";
            this.Column16.Width = 220;
            this.Column16.ReadOnly = true;
            this.Column16.Name = "Column16";
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Credit";
            this.Column17.Width = 100;
            this.Column17.Name = "Column17";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(520, 8);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(200, 18);
            this.label49.TabIndex = 122;
            this.label49.Text = "POS";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(520, 28);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(200, 22);
            this.checkBox1.TabIndex = 123;
            this.checkBox1.Text = "Select All POS";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Location = new System.Drawing.Point(520, 54);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(220, 200);
            this.checkedListBox1.TabIndex = 124;
            // 
            // rbtnBILLPOINT
            // 
            this.rbtnBILLPOINT.Checked = true;
            this.rbtnBILLPOINT.TabStop = true;
            this.rbtnBILLPOINT.Location = new System.Drawing.Point(8, 6);
            this.rbtnBILLPOINT.Name = "rbtnBILLPOINT";
            this.rbtnBILLPOINT.Size = new System.Drawing.Size(120, 22);
            this.rbtnBILLPOINT.TabIndex = 125;
            this.rbtnBILLPOINT.Text = "Bill Point";
            this.rbtnBILLPOINT.CheckedChanged += new System.EventHandler(this.rbtnBILLPOINT_CheckedChanged);
            // 
            // rbtnREFERPOINT
            // 
            this.rbtnREFERPOINT.Location = new System.Drawing.Point(140, 6);
            this.rbtnREFERPOINT.Name = "rbtnREFERPOINT";
            this.rbtnREFERPOINT.Size = new System.Drawing.Size(120, 22);
            this.rbtnREFERPOINT.TabIndex = 126;
            this.rbtnREFERPOINT.Text = "Refer Point";
            this.rbtnREFERPOINT.CheckedChanged += new System.EventHandler(this.rbtnREFERPOINT_CheckedChanged);
            // 
            // dataGridView4
            // 
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column7,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column19,
            this.Column18});
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.ReadOnly = true;
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Location = new System.Drawing.Point(8, 32);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Size = new System.Drawing.Size(900, 224);
            this.dataGridView4.TabIndex = 127;
            this.dataGridView4.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView4_DataError);
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Date";
            this.Column7.Width = 100;
            this.Column7.Name = "Column7";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Bill No.";
            this.Column9.Width = 100;
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Amount";
            this.Column10.Width = 100;
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Point";
            this.Column11.Width = 100;
            this.Column11.Name = "Column11";
            // 
            // Column19
            // 
            this.Column19.HeaderText = "Point Discount";
            this.Column19.Width = 110;
            this.Column19.Name = "Column19";
            // 
            // Column18
            // 
            this.Column18.HeaderText = "Bill Status";
            this.Column18.Width = 110;
            this.Column18.Name = "Column18";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(8, 6);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(120, 18);
            this.label47.TabIndex = 128;
            this.label47.Text = "Bills";
            // 
            // listBill
            // 
            this.listBill.Location = new System.Drawing.Point(8, 26);
            this.listBill.Name = "listBill";
            this.listBill.Size = new System.Drawing.Size(150, 230);
            this.listBill.TabIndex = 129;
            this.listBill.SelectedIndexChanged += new System.EventHandler(this.listBill_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column8,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15});
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(166, 26);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(640, 230);
            this.dataGridView1.TabIndex = 130;
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Item Code";
            this.Column8.Width = 100;
            this.Column8.Name = "Column8";
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Description";
            this.Column12.Width = 220;
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Rate";
            this.Column13.Width = 80;
            this.Column13.Name = "Column13";
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Quantity";
            this.Column14.Width = 80;
            this.Column14.Name = "Column14";
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Net Amount";
            this.Column15.Width = 100;
            this.Column15.Name = "Column15";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(816, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 20);
            this.label5.TabIndex = 131;
            this.label5.Text = "Balance";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(926, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(180, 21);
            this.label6.TabIndex = 132;
            this.label6.Text = "0.00";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(816, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 20);
            this.label8.TabIndex = 133;
            this.label8.Text = "Payable Balance";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(926, 54);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(180, 21);
            this.label44.TabIndex = 134;
            this.label44.Text = "0.00";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(816, 85);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(106, 20);
            this.label46.TabIndex = 135;
            this.label46.Text = "Amount 1";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(926, 82);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(180, 21);
            this.label45.TabIndex = 136;
            this.label45.Text = "0.00";
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(816, 113);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(106, 20);
            this.label66.TabIndex = 137;
            this.label66.Text = "Amount 2";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(926, 110);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(180, 21);
            this.label48.TabIndex = 138;
            this.label48.Text = "0.00";
            // 
            // datagrid
            // 
            this.datagrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column1});
            this.datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagrid.Location = new System.Drawing.Point(8, 8);
            this.datagrid.Name = "datagrid";
            this.datagrid.Size = new System.Drawing.Size(700, 248);
            this.datagrid.TabIndex = 139;
            this.datagrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.datagrid_DataError);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Communication";
            this.Column1.Width = 400;
            this.Column1.Name = "Column1";
            // 
            // dataGridView3
            // 
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Location = new System.Drawing.Point(8, 8);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(700, 248);
            this.dataGridView3.TabIndex = 140;
            this.dataGridView3.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView3_DataError);
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Card Type";
            this.Column4.Width = 150;
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Card No.";
            this.Column5.Width = 150;
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Valid Till";
            this.Column6.Width = 120;
            this.Column6.Name = "Column6";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 6);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(200, 18);
            this.label26.TabIndex = 141;
            this.label26.Text = "Likes";
            // 
            // rtxtCustLike
            // 
            this.rtxtCustLike.Location = new System.Drawing.Point(8, 26);
            this.rtxtCustLike.Name = "rtxtCustLike";
            this.rtxtCustLike.Size = new System.Drawing.Size(500, 230);
            this.rtxtCustLike.TabIndex = 142;
            this.rtxtCustLike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtxtCustLike_KeyPress);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(520, 6);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(200, 18);
            this.label27.TabIndex = 143;
            this.label27.Text = "Dislikes";
            // 
            // rtxtCustDislike
            // 
            this.rtxtCustDislike.Location = new System.Drawing.Point(520, 26);
            this.rtxtCustDislike.Name = "rtxtCustDislike";
            this.rtxtCustDislike.Size = new System.Drawing.Size(500, 230);
            this.rtxtCustDislike.TabIndex = 144;
            this.rtxtCustDislike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtxtCustDislike_KeyPress);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 11);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(106, 20);
            this.label30.TabIndex = 145;
            this.label30.Text = "Vehicle Type";
            // 
            // cmbVType
            // 
            this.cmbVType.Location = new System.Drawing.Point(118, 8);
            this.cmbVType.Name = "cmbVType";
            this.cmbVType.Size = new System.Drawing.Size(184, 21);
            this.cmbVType.TabIndex = 146;
            // 
            // pictureBox7
            // 
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox7.Location = new System.Drawing.Point(304, 8);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(22, 21);
            this.pictureBox7.TabIndex = 147;
            this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(338, 11);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(106, 20);
            this.label31.TabIndex = 148;
            this.label31.Text = "Vehicle No.";
            // 
            // txtVNo
            // 
            this.txtVNo.Location = new System.Drawing.Point(448, 8);
            this.txtVNo.Name = "txtVNo";
            this.txtVNo.Size = new System.Drawing.Size(210, 21);
            this.txtVNo.TabIndex = 149;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(668, 11);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(106, 20);
            this.label32.TabIndex = 150;
            this.label32.Text = "Company";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(778, 8);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(210, 21);
            this.txtCompany.TabIndex = 151;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 39);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(106, 20);
            this.label33.TabIndex = 152;
            this.label33.Text = "Designation";
            // 
            // txtDesignation
            // 
            this.txtDesignation.Location = new System.Drawing.Point(118, 36);
            this.txtDesignation.Name = "txtDesignation";
            this.txtDesignation.Size = new System.Drawing.Size(210, 21);
            this.txtDesignation.TabIndex = 153;
            this.txtDesignation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDesignation_KeyPress);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(338, 39);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(106, 20);
            this.label34.TabIndex = 154;
            this.label34.Text = "Profession";
            // 
            // txtProfession
            // 
            this.txtProfession.Location = new System.Drawing.Point(448, 36);
            this.txtProfession.Name = "txtProfession";
            this.txtProfession.Size = new System.Drawing.Size(210, 21);
            this.txtProfession.TabIndex = 155;
            this.txtProfession.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProfession_KeyPress);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(668, 39);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(106, 20);
            this.label35.TabIndex = 156;
            this.label35.Text = "Education";
            // 
            // txtEducation
            // 
            this.txtEducation.Location = new System.Drawing.Point(778, 36);
            this.txtEducation.Name = "txtEducation";
            this.txtEducation.Size = new System.Drawing.Size(210, 21);
            this.txtEducation.TabIndex = 157;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(8, 67);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(106, 20);
            this.label36.TabIndex = 158;
            this.label36.Text = "Family Members";
            // 
            // NDTFMembers
            // 
            this.NDTFMembers.Location = new System.Drawing.Point(118, 64);
            this.NDTFMembers.Name = "NDTFMembers";
            this.NDTFMembers.Size = new System.Drawing.Size(210, 21);
            this.NDTFMembers.TabIndex = 159;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(338, 67);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(106, 20);
            this.label37.TabIndex = 160;
            this.label37.Text = "Life Style";
            // 
            // txtLifeStyle
            // 
            this.txtLifeStyle.Location = new System.Drawing.Point(448, 64);
            this.txtLifeStyle.Name = "txtLifeStyle";
            this.txtLifeStyle.Size = new System.Drawing.Size(210, 21);
            this.txtLifeStyle.TabIndex = 161;
            this.txtLifeStyle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLifeStyle_KeyPress);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(668, 67);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(106, 20);
            this.label38.TabIndex = 162;
            this.label38.Text = "Personality";
            // 
            // txtPersonality
            // 
            this.txtPersonality.Location = new System.Drawing.Point(778, 64);
            this.txtPersonality.Name = "txtPersonality";
            this.txtPersonality.Size = new System.Drawing.Size(210, 21);
            this.txtPersonality.TabIndex = 163;
            this.txtPersonality.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPersonality_KeyPress);
            // 
            // txtRemarks
            // 
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Location = new System.Drawing.Point(8, 120);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(650, 60);
            this.txtRemarks.TabIndex = 164;
            // 
            // rtxtComment
            // 
            this.rtxtComment.Location = new System.Drawing.Point(8, 8);
            this.rtxtComment.Name = "rtxtComment";
            this.rtxtComment.Size = new System.Drawing.Size(800, 248);
            this.rtxtComment.TabIndex = 165;
            // 
            // rtbShippingAddress
            // 
            this.rtbShippingAddress.Location = new System.Drawing.Point(8, 8);
            this.rtbShippingAddress.Name = "rtbShippingAddress";
            this.rtbShippingAddress.Size = new System.Drawing.Size(800, 248);
            this.rtbShippingAddress.TabIndex = 166;
            this.rtbShippingAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbShippingAddress_KeyDown);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(8, 702);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(96, 28);
            this.btnNew.TabIndex = 167;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(110, 702);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 28);
            this.btnSave.TabIndex = 168;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(212, 702);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(96, 28);
            this.btnDelete.TabIndex = 169;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(314, 702);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 28);
            this.btnClose.TabIndex = 170;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CustomerProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1260, 738);
            this.KeyPreview = true;
            this.Name = "CustomerProfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(0, 0);
            this.Text = "Customer Profile";
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Customer_Profile_KeyDown);
            this.Load += new System.EventHandler(this.Customer_Profile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picCUSTIMAGE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLocality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDTFMembers)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tbShippingInfo.ResumeLayout(false);
            this.tbShippingInfo.PerformLayout();
            this.tbComment.ResumeLayout(false);
            this.tbComment.PerformLayout();
            this.tbOther.ResumeLayout(false);
            this.tbOther.PerformLayout();
            this.tbCards.ResumeLayout(false);
            this.tbCards.PerformLayout();
            this.tbLikeDislike.ResumeLayout(false);
            this.tbLikeDislike.PerformLayout();
            this.tbCommunication.ResumeLayout(false);
            this.tbCommunication.PerformLayout();
            this.tbBillHistory.ResumeLayout(false);
            this.tbBillHistory.PerformLayout();
            this.tbVisitDetail.ResumeLayout(false);
            this.tbVisitDetail.PerformLayout();
            this.tbGrpCatCredit.ResumeLayout(false);
            this.tbGrpCatCredit.PerformLayout();
            this.tbDiscount.ResumeLayout(false);
            this.tbDiscount.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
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
