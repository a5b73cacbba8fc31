namespace POS
{
    partial class BillOperation
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hindiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBillNo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtGrossPay = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBalAmt = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtVoucher = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbSMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSAmt = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTSBAmt = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbCCode = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbCBank = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbTBName = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtTAmt = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkMSMode = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCash = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtCustCredit = new System.Windows.Forms.TextBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label40 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.btnNextBill = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbUPOS = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbUBillNo = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.txtNTotal = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtCCode = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtUCName = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbComment = new System.Windows.Forms.ComboBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose1 = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbBPOS = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbBBillNo = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtNAmt = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtBCId = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtBCustName = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btrnBOk = new System.Windows.Forms.Button();
            this.btnBClose = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.cmbUBPOS = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbUBBillNo = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtUBNAmt = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtUBCustId = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtUBCustName = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbUBComments = new System.Windows.Forms.ComboBox();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnUBOk = new System.Windows.Forms.Button();
            this.btnUBClose = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripNew, this.toolStripButton2, this.toolStripButton4, this.toolStripDropDownButton1, this.toolStripButton1});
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
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Text = "Print";
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Text = "Help";
            this.toolStripButton4.Name = "toolStripButton4";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.englishToolStripMenuItem, this.hindiToolStripMenuItem});
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.Text = "Language";
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Text = "Close";
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // hindiToolStripMenuItem
            // 
            this.hindiToolStripMenuItem.Text = "Hindi";
            this.hindiToolStripMenuItem.Name = "hindiToolStripMenuItem";
            this.hindiToolStripMenuItem.Click += new System.EventHandler(this.hindiToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 28);
            this.tabControl1.Size = new System.Drawing.Size(884, 600);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Controls.Add(this.label42);
            this.tabPage1.Controls.Add(this.label41);
            this.tabPage1.Controls.Add(this.label43);
            this.tabPage1.Controls.Add(this.btnNextBill);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Controls.Add(this.btnClose);
            this.tabPage1.Text = "Bill Settlement";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.panel5);
            this.tabPage5.Controls.Add(this.dataGridView2);
            this.tabPage5.Controls.Add(this.panel4);
            this.tabPage5.Text = "Undo Paid Bill";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Name = "tabPage5";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel8);
            this.tabPage3.Controls.Add(this.dataGridView3);
            this.tabPage3.Controls.Add(this.panel7);
            this.tabPage3.Text = "Bill Cancellation";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel11);
            this.tabPage2.Controls.Add(this.dataGridView4);
            this.tabPage2.Controls.Add(this.panel10);
            this.tabPage2.Text = "Undo Cancelled Bill";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cmbPOS);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cmbBillNo);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtGrossPay);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtBalAmt);
            this.panel2.Controls.Add(this.label39);
            this.panel2.Controls.Add(this.txtVoucher);
            this.panel2.Location = new System.Drawing.Point(6, 6);
            this.panel2.Size = new System.Drawing.Size(864, 70);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.AutoSize = true;
            this.label1.Text = "POS";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(91, 6);
            this.cmbPOS.Size = new System.Drawing.Size(180, 22);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.TabIndex = 1;
            this.cmbPOS.SelectedIndexChanged += new System.EventHandler(this.cmbPOS_SelectedIndexChanged);
            this.cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(287, 9);
            this.label2.AutoSize = true;
            this.label2.Text = "Bill No.";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // cmbBillNo
            // 
            this.cmbBillNo.Location = new System.Drawing.Point(372, 6);
            this.cmbBillNo.Size = new System.Drawing.Size(180, 22);
            this.cmbBillNo.Name = "cmbBillNo";
            this.cmbBillNo.TabIndex = 3;
            this.cmbBillNo.TextChanged += new System.EventHandler(this.cmbBillNo_TextChanged);
            this.cmbBillNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBillNo_KeyPress);
            this.cmbBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBillNo_KeyDown);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(568, 9);
            this.label3.AutoSize = true;
            this.label3.Text = "Date";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(653, 6);
            this.dateTimePicker1.Size = new System.Drawing.Size(180, 22);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.TabIndex = 5;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 39);
            this.label4.AutoSize = true;
            this.label4.Text = "Gross Pay";
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            // 
            // txtGrossPay
            // 
            this.txtGrossPay.Location = new System.Drawing.Point(91, 36);
            this.txtGrossPay.Size = new System.Drawing.Size(180, 22);
            this.txtGrossPay.Name = "txtGrossPay";
            this.txtGrossPay.TabIndex = 7;
            this.txtGrossPay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGrossPay_KeyPress);
            this.txtGrossPay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGrossPay_KeyDown);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(287, 39);
            this.label5.AutoSize = true;
            this.label5.Text = "Balance";
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            // 
            // txtBalAmt
            // 
            this.txtBalAmt.Location = new System.Drawing.Point(372, 36);
            this.txtBalAmt.Size = new System.Drawing.Size(180, 22);
            this.txtBalAmt.Name = "txtBalAmt";
            this.txtBalAmt.TabIndex = 9;
            this.txtBalAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBalAmt_KeyPress);
            this.txtBalAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBalAmt_KeyDown);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(568, 39);
            this.label39.AutoSize = true;
            this.label39.Text = "Voucher";
            this.label39.Name = "label39";
            this.label39.TabIndex = 10;
            // 
            // txtVoucher
            // 
            this.txtVoucher.Location = new System.Drawing.Point(653, 36);
            this.txtVoucher.Size = new System.Drawing.Size(180, 22);
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.TabIndex = 11;
            this.txtVoucher.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVoucher_KeyPress);
            this.txtVoucher.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVoucher_KeyDown);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Controls.Add(this.groupBox5);
            this.panel3.Controls.Add(this.groupBox4);
            this.panel3.Controls.Add(this.txtRemark);
            this.panel3.Location = new System.Drawing.Point(6, 82);
            this.panel3.Size = new System.Drawing.Size(864, 300);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbSMode);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtSAmt);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtTSBAmt);
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Size = new System.Drawing.Size(300, 112);
            this.groupBox1.Text = "Settlement";
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 23);
            this.label6.AutoSize = true;
            this.label6.Text = "Sett. Mode";
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            // 
            // cmbSMode
            // 
            this.cmbSMode.Location = new System.Drawing.Point(108, 20);
            this.cmbSMode.Size = new System.Drawing.Size(180, 22);
            this.cmbSMode.Name = "cmbSMode";
            this.cmbSMode.TabIndex = 1;
            this.cmbSMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSMode_KeyPress);
            this.cmbSMode.TextChanged += new System.EventHandler(this.cmbSMode_TextChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 52);
            this.label7.AutoSize = true;
            this.label7.Text = "Bill Amount";
            this.label7.Name = "label7";
            this.label7.TabIndex = 2;
            // 
            // txtSAmt
            // 
            this.txtSAmt.Location = new System.Drawing.Point(108, 49);
            this.txtSAmt.Size = new System.Drawing.Size(180, 22);
            this.txtSAmt.Name = "txtSAmt";
            this.txtSAmt.TabIndex = 3;
            this.txtSAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSAmt_KeyPress);
            this.txtSAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSAmt_KeyDown);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 81);
            this.label10.AutoSize = true;
            this.label10.Text = "Settle Amount";
            this.label10.Name = "label10";
            this.label10.TabIndex = 4;
            // 
            // txtTSBAmt
            // 
            this.txtTSBAmt.Location = new System.Drawing.Point(108, 78);
            this.txtTSBAmt.Size = new System.Drawing.Size(180, 22);
            this.txtTSBAmt.Name = "txtTSBAmt";
            this.txtTSBAmt.TabIndex = 5;
            this.txtTSBAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTSBAmt_KeyPress);
            this.txtTSBAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTSBAmt_KeyDown);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.cmbCCode);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.txtCName);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.textBox5);
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.textBox11);
            this.groupBox2.Location = new System.Drawing.Point(312, 4);
            this.groupBox2.Size = new System.Drawing.Size(544, 112);
            this.groupBox2.Text = "Customer";
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 23);
            this.label16.AutoSize = true;
            this.label16.Text = "Customer Code";
            this.label16.Name = "label16";
            this.label16.TabIndex = 0;
            // 
            // cmbCCode
            // 
            this.cmbCCode.Location = new System.Drawing.Point(118, 20);
            this.cmbCCode.Size = new System.Drawing.Size(200, 22);
            this.cmbCCode.Name = "cmbCCode";
            this.cmbCCode.TabIndex = 1;
            this.cmbCCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCCode_KeyPress);
            this.cmbCCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCCode_KeyDown);
            this.cmbCCode.TextChanged += new System.EventHandler(this.cmbCCode_TextChanged);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 52);
            this.label17.AutoSize = true;
            this.label17.Text = "Customer Name";
            this.label17.Name = "label17";
            this.label17.TabIndex = 2;
            // 
            // txtCName
            // 
            this.txtCName.Location = new System.Drawing.Point(118, 49);
            this.txtCName.Size = new System.Drawing.Size(200, 22);
            this.txtCName.Name = "txtCName";
            this.txtCName.TabIndex = 3;
            this.txtCName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCName_KeyPress);
            this.txtCName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCName_KeyDown);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 81);
            this.label9.AutoSize = true;
            this.label9.Text = "Other";
            this.label9.Name = "label9";
            this.label9.TabIndex = 4;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(118, 78);
            this.textBox5.Size = new System.Drawing.Size(200, 22);
            this.textBox5.Name = "textBox5";
            this.textBox5.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(324, 20);
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(324, 78);
            this.textBox11.Size = new System.Drawing.Size(200, 22);
            this.textBox11.Name = "textBox11";
            this.textBox11.TabIndex = 7;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtChequeNo);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.cmbCBank);
            this.groupBox3.Location = new System.Drawing.Point(6, 122);
            this.groupBox3.Size = new System.Drawing.Size(300, 84);
            this.groupBox3.Text = "Cheque / Card";
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 23);
            this.label8.AutoSize = true;
            this.label8.Text = "Cheque/Card No.";
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.Location = new System.Drawing.Point(108, 20);
            this.txtChequeNo.Size = new System.Drawing.Size(180, 22);
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.TabIndex = 1;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 52);
            this.label30.AutoSize = true;
            this.label30.Text = "Bank";
            this.label30.Name = "label30";
            this.label30.TabIndex = 2;
            // 
            // cmbCBank
            // 
            this.cmbCBank.Location = new System.Drawing.Point(108, 49);
            this.cmbCBank.Size = new System.Drawing.Size(180, 22);
            this.cmbCBank.Name = "cmbCBank";
            this.cmbCBank.TabIndex = 3;
            this.cmbCBank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCBank_KeyPress);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.cmbTBName);
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.txtTAmt);
            this.groupBox5.Location = new System.Drawing.Point(312, 122);
            this.groupBox5.Size = new System.Drawing.Size(270, 84);
            this.groupBox5.Text = "Transfer";
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabIndex = 3;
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
            this.cmbTBName.Location = new System.Drawing.Point(78, 20);
            this.cmbTBName.Size = new System.Drawing.Size(180, 22);
            this.cmbTBName.Name = "cmbTBName";
            this.cmbTBName.TabIndex = 1;
            this.cmbTBName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTBName_KeyPress);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 52);
            this.label31.AutoSize = true;
            this.label31.Text = "Amount";
            this.label31.Name = "label31";
            this.label31.TabIndex = 2;
            // 
            // txtTAmt
            // 
            this.txtTAmt.Location = new System.Drawing.Point(78, 49);
            this.txtTAmt.Size = new System.Drawing.Size(180, 22);
            this.txtTAmt.Name = "txtTAmt";
            this.txtTAmt.TabIndex = 3;
            this.txtTAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTAmt_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkMSMode);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtCash);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.txtCredit);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.txtCheque);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.txtCustCredit);
            this.groupBox4.Location = new System.Drawing.Point(588, 122);
            this.groupBox4.Size = new System.Drawing.Size(268, 170);
            this.groupBox4.Text = "Multiple Settlement";
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabIndex = 4;
            // 
            // chkMSMode
            // 
            this.chkMSMode.Location = new System.Drawing.Point(8, 20);
            this.chkMSMode.Size = new System.Drawing.Size(240, 22);
            this.chkMSMode.Text = "Multiple Settlement Mode";
            this.chkMSMode.Name = "chkMSMode";
            this.chkMSMode.TabIndex = 0;
            this.chkMSMode.CheckedChanged += new System.EventHandler(this.chkMSMode_CheckedChanged);
            this.chkMSMode.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 51);
            this.label11.AutoSize = true;
            this.label11.Text = "Cash";
            this.label11.Name = "label11";
            this.label11.TabIndex = 1;
            // 
            // txtCash
            // 
            this.txtCash.Location = new System.Drawing.Point(108, 48);
            this.txtCash.Size = new System.Drawing.Size(140, 22);
            this.txtCash.Name = "txtCash";
            this.txtCash.TabIndex = 2;
            this.txtCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCash_KeyPress);
            this.txtCash.TextChanged += new System.EventHandler(this.txtCash_TextChanged);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 80);
            this.label21.AutoSize = true;
            this.label21.Text = "Credit Card";
            this.label21.Name = "label21";
            this.label21.TabIndex = 3;
            // 
            // txtCredit
            // 
            this.txtCredit.Location = new System.Drawing.Point(108, 77);
            this.txtCredit.Size = new System.Drawing.Size(140, 22);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.TabIndex = 4;
            this.txtCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCredit_KeyPress);
            this.txtCredit.TextChanged += new System.EventHandler(this.txtCredit_TextChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 109);
            this.label22.AutoSize = true;
            this.label22.Text = "Cheque";
            this.label22.Name = "label22";
            this.label22.TabIndex = 5;
            // 
            // txtCheque
            // 
            this.txtCheque.Location = new System.Drawing.Point(108, 106);
            this.txtCheque.Size = new System.Drawing.Size(140, 22);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.TabIndex = 6;
            this.txtCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCheque_KeyPress);
            this.txtCheque.TextChanged += new System.EventHandler(this.txtCheque_TextChanged);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 138);
            this.label23.AutoSize = true;
            this.label23.Text = "Cust. Credit";
            this.label23.Name = "label23";
            this.label23.TabIndex = 7;
            // 
            // txtCustCredit
            // 
            this.txtCustCredit.Location = new System.Drawing.Point(108, 135);
            this.txtCustCredit.Size = new System.Drawing.Size(140, 22);
            this.txtCustCredit.Name = "txtCustCredit";
            this.txtCustCredit.TabIndex = 8;
            this.txtCustCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustCredit_KeyPress);
            this.txtCustCredit.TextChanged += new System.EventHandler(this.txtCustCredit_TextChanged);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(6, 214);
            this.txtRemark.Size = new System.Drawing.Size(576, 78);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Location = new System.Drawing.Point(6, 388);
            this.panel1.Size = new System.Drawing.Size(864, 130);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 2;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column7, this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6});
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.TabIndex = 0;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Type";
            this.Column7.Name = "Column7";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Amount";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Sett. Mode";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Voucher";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Date";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Cheque No.";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Remark";
            this.Column6.Name = "Column6";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(6, 531);
            this.label40.AutoSize = true;
            this.label40.Text = "Card ID";
            this.label40.Name = "label40";
            this.label40.TabIndex = 3;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(86, 528);
            this.label42.Size = new System.Drawing.Size(150, 22);
            this.label42.AutoSize = false;
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label42.Text = "";
            this.label42.Name = "label42";
            this.label42.TabIndex = 4;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(246, 531);
            this.label41.AutoSize = true;
            this.label41.Text = "Card Value";
            this.label41.Name = "label41";
            this.label41.TabIndex = 5;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(326, 528);
            this.label43.Size = new System.Drawing.Size(150, 22);
            this.label43.AutoSize = false;
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label43.Text = "";
            this.label43.Name = "label43";
            this.label43.TabIndex = 6;
            // 
            // btnNextBill
            // 
            this.btnNextBill.Location = new System.Drawing.Point(560, 524);
            this.btnNextBill.Size = new System.Drawing.Size(98, 32);
            this.btnNextBill.Text = "Next Bill";
            this.btnNextBill.Name = "btnNextBill";
            this.btnNextBill.TabIndex = 7;
            this.btnNextBill.Click += new System.EventHandler(this.btnNextBill_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(664, 524);
            this.btnSave.Size = new System.Drawing.Size(98, 32);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 8;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(768, 524);
            this.btnClose.Size = new System.Drawing.Size(98, 32);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 9;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label14);
            this.panel5.Controls.Add(this.cmbUPOS);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.cmbUBillNo);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.dateTimePicker2);
            this.panel5.Controls.Add(this.label18);
            this.panel5.Controls.Add(this.txtNTotal);
            this.panel5.Controls.Add(this.label19);
            this.panel5.Controls.Add(this.txtCCode);
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.txtUCName);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.cmbComment);
            this.panel5.Location = new System.Drawing.Point(6, 6);
            this.panel5.Size = new System.Drawing.Size(864, 100);
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Name = "panel5";
            this.panel5.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 11);
            this.label14.AutoSize = true;
            this.label14.Text = "POS";
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            // 
            // cmbUPOS
            // 
            this.cmbUPOS.Location = new System.Drawing.Point(106, 8);
            this.cmbUPOS.Size = new System.Drawing.Size(160, 22);
            this.cmbUPOS.Name = "cmbUPOS";
            this.cmbUPOS.TabIndex = 1;
            this.cmbUPOS.SelectedIndexChanged += new System.EventHandler(this.cmbUPOS_SelectedIndexChanged);
            this.cmbUPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUPOS_KeyPress);
            this.cmbUPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbUPOS_KeyDown);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(296, 11);
            this.label15.AutoSize = true;
            this.label15.Text = "Bill No.";
            this.label15.Name = "label15";
            this.label15.TabIndex = 2;
            // 
            // cmbUBillNo
            // 
            this.cmbUBillNo.Location = new System.Drawing.Point(396, 8);
            this.cmbUBillNo.Size = new System.Drawing.Size(160, 22);
            this.cmbUBillNo.Name = "cmbUBillNo";
            this.cmbUBillNo.TabIndex = 3;
            this.cmbUBillNo.MouseHover += new System.EventHandler(this.cmbUBillNo_MouseHover);
            this.cmbUBillNo.TextChanged += new System.EventHandler(this.cmbUBillNo_TextChanged);
            this.cmbUBillNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUBillNo_KeyPress);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(586, 11);
            this.label12.AutoSize = true;
            this.label12.Text = "Date";
            this.label12.Name = "label12";
            this.label12.TabIndex = 4;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(686, 8);
            this.dateTimePicker2.Size = new System.Drawing.Size(160, 22);
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.TabIndex = 5;
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 41);
            this.label18.AutoSize = true;
            this.label18.Text = "Net Total";
            this.label18.Name = "label18";
            this.label18.TabIndex = 6;
            // 
            // txtNTotal
            // 
            this.txtNTotal.Location = new System.Drawing.Point(106, 38);
            this.txtNTotal.Size = new System.Drawing.Size(160, 22);
            this.txtNTotal.Name = "txtNTotal";
            this.txtNTotal.TabIndex = 7;
            this.txtNTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNTotal_KeyPress);
            this.txtNTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNTotal_KeyDown);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(296, 41);
            this.label19.AutoSize = true;
            this.label19.Text = "Customer Code";
            this.label19.Name = "label19";
            this.label19.TabIndex = 8;
            // 
            // txtCCode
            // 
            this.txtCCode.Location = new System.Drawing.Point(396, 38);
            this.txtCCode.Size = new System.Drawing.Size(160, 22);
            this.txtCCode.Name = "txtCCode";
            this.txtCCode.TabIndex = 9;
            this.txtCCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCCode_KeyPress);
            this.txtCCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCCode_KeyDown);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(586, 41);
            this.label20.AutoSize = true;
            this.label20.Text = "Customer Name";
            this.label20.Name = "label20";
            this.label20.TabIndex = 10;
            // 
            // txtUCName
            // 
            this.txtUCName.Location = new System.Drawing.Point(686, 38);
            this.txtUCName.Size = new System.Drawing.Size(160, 22);
            this.txtUCName.Name = "txtUCName";
            this.txtUCName.TabIndex = 11;
            this.txtUCName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUCName_KeyPress);
            this.txtUCName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUCName_KeyDown);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(6, 71);
            this.label24.AutoSize = true;
            this.label24.Text = "Comment";
            this.label24.Name = "label24";
            this.label24.TabIndex = 12;
            // 
            // cmbComment
            // 
            this.cmbComment.Location = new System.Drawing.Point(106, 68);
            this.cmbComment.Size = new System.Drawing.Size(160, 22);
            this.cmbComment.Name = "cmbComment";
            this.cmbComment.TabIndex = 13;
            this.cmbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbComment_KeyPress);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column22, this.Column23, this.Column24, this.Column35, this.Column25, this.Column29, this.Column30, this.Column26, this.Column15});
            this.dataGridView2.Location = new System.Drawing.Point(6, 112);
            this.dataGridView2.Size = new System.Drawing.Size(864, 380);
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.TabIndex = 1;
            // 
            // Column22
            // 
            this.Column22.HeaderText = "Item Code";
            this.Column22.Name = "Column22";
            // 
            // Column23
            // 
            this.Column23.HeaderText = "Item Description";
            this.Column23.Name = "Column23";
            // 
            // Column24
            // 
            this.Column24.HeaderText = "Quantity";
            this.Column24.Name = "Column24";
            // 
            // Column35
            // 
            this.Column35.HeaderText = "MRP";
            this.Column35.Name = "Column35";
            // 
            // Column25
            // 
            this.Column25.HeaderText = "Rate";
            this.Column25.Name = "Column25";
            // 
            // Column29
            // 
            this.Column29.HeaderText = "Net Amount";
            this.Column29.Name = "Column29";
            // 
            // Column30
            // 
            this.Column30.HeaderText = "Voucher No.";
            this.Column30.Name = "Column30";
            // 
            // Column26
            // 
            this.Column26.HeaderText = "Sett. Type";
            this.Column26.Name = "Column26";
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Type";
            this.Column15.Name = "Column15";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnOk);
            this.panel4.Controls.Add(this.btnClose1);
            this.panel4.Location = new System.Drawing.Point(6, 500);
            this.panel4.Size = new System.Drawing.Size(864, 50);
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(650, 8);
            this.btnOk.Size = new System.Drawing.Size(98, 32);
            this.btnOk.Text = "OK";
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 0;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose1
            // 
            this.btnClose1.Location = new System.Drawing.Point(754, 8);
            this.btnClose1.Size = new System.Drawing.Size(98, 32);
            this.btnClose1.Text = "Close";
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.TabIndex = 1;
            this.btnClose1.Click += new System.EventHandler(this.btnClose1_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label25);
            this.panel8.Controls.Add(this.cmbBPOS);
            this.panel8.Controls.Add(this.label26);
            this.panel8.Controls.Add(this.cmbBBillNo);
            this.panel8.Controls.Add(this.label27);
            this.panel8.Controls.Add(this.txtNAmt);
            this.panel8.Controls.Add(this.label28);
            this.panel8.Controls.Add(this.txtBCId);
            this.panel8.Controls.Add(this.label29);
            this.panel8.Controls.Add(this.txtBCustName);
            this.panel8.Controls.Add(this.label32);
            this.panel8.Controls.Add(this.txtComment);
            this.panel8.Controls.Add(this.pictureBox2);
            this.panel8.Location = new System.Drawing.Point(6, 6);
            this.panel8.Size = new System.Drawing.Size(864, 100);
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Name = "panel8";
            this.panel8.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(6, 11);
            this.label25.AutoSize = true;
            this.label25.Text = "POS";
            this.label25.Name = "label25";
            this.label25.TabIndex = 0;
            // 
            // cmbBPOS
            // 
            this.cmbBPOS.Location = new System.Drawing.Point(106, 8);
            this.cmbBPOS.Size = new System.Drawing.Size(160, 22);
            this.cmbBPOS.Name = "cmbBPOS";
            this.cmbBPOS.TabIndex = 1;
            this.cmbBPOS.TextChanged += new System.EventHandler(this.cmbBPOS_TextChanged);
            this.cmbBPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBPOS_KeyPress);
            this.cmbBPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBPOS_KeyDown);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(296, 11);
            this.label26.AutoSize = true;
            this.label26.Text = "Bill No.";
            this.label26.Name = "label26";
            this.label26.TabIndex = 2;
            // 
            // cmbBBillNo
            // 
            this.cmbBBillNo.Location = new System.Drawing.Point(396, 8);
            this.cmbBBillNo.Size = new System.Drawing.Size(160, 22);
            this.cmbBBillNo.Name = "cmbBBillNo";
            this.cmbBBillNo.TabIndex = 3;
            this.cmbBBillNo.MouseHover += new System.EventHandler(this.cmbBBillNo_MouseHover);
            this.cmbBBillNo.TextChanged += new System.EventHandler(this.cmbBBillNo_TextChanged);
            this.cmbBBillNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBBillNo_KeyPress);
            this.cmbBBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBBillNo_KeyDown);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(586, 11);
            this.label27.AutoSize = true;
            this.label27.Text = "Net Amount";
            this.label27.Name = "label27";
            this.label27.TabIndex = 4;
            // 
            // txtNAmt
            // 
            this.txtNAmt.Location = new System.Drawing.Point(686, 8);
            this.txtNAmt.Size = new System.Drawing.Size(160, 22);
            this.txtNAmt.Name = "txtNAmt";
            this.txtNAmt.TabIndex = 5;
            this.txtNAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNAmt_KeyPress);
            this.txtNAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNAmt_KeyDown);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(6, 41);
            this.label28.AutoSize = true;
            this.label28.Text = "Customer Code";
            this.label28.Name = "label28";
            this.label28.TabIndex = 6;
            // 
            // txtBCId
            // 
            this.txtBCId.Location = new System.Drawing.Point(106, 38);
            this.txtBCId.Size = new System.Drawing.Size(160, 22);
            this.txtBCId.Name = "txtBCId";
            this.txtBCId.TabIndex = 7;
            this.txtBCId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBCId_KeyPress);
            this.txtBCId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBCId_KeyDown);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(296, 41);
            this.label29.AutoSize = true;
            this.label29.Text = "Customer Name";
            this.label29.Name = "label29";
            this.label29.TabIndex = 8;
            // 
            // txtBCustName
            // 
            this.txtBCustName.Location = new System.Drawing.Point(396, 38);
            this.txtBCustName.Size = new System.Drawing.Size(160, 22);
            this.txtBCustName.Name = "txtBCustName";
            this.txtBCustName.TabIndex = 9;
            this.txtBCustName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBCustName_KeyPress);
            this.txtBCustName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBCustName_KeyDown);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(586, 41);
            this.label32.AutoSize = true;
            this.label32.Text = "Comment";
            this.label32.Name = "label32";
            this.label32.TabIndex = 10;
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(686, 38);
            this.txtComment.Size = new System.Drawing.Size(160, 22);
            this.txtComment.Name = "txtComment";
            this.txtComment.TabIndex = 11;
            // 
            // dataGridView3
            // 
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column14, this.Column17, this.Column18, this.Column19, this.Column20, this.Column21, this.Column27, this.Column28, this.Column31});
            this.dataGridView3.Location = new System.Drawing.Point(6, 112);
            this.dataGridView3.Size = new System.Drawing.Size(864, 380);
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.ReadOnly = true;
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.TabIndex = 1;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Item Code";
            this.Column14.Name = "Column14";
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Item Description";
            this.Column17.Name = "Column17";
            // 
            // Column18
            // 
            this.Column18.HeaderText = "Quantity";
            this.Column18.Name = "Column18";
            // 
            // Column19
            // 
            this.Column19.HeaderText = "MRP";
            this.Column19.Name = "Column19";
            // 
            // Column20
            // 
            this.Column20.HeaderText = "Rate";
            this.Column20.Name = "Column20";
            // 
            // Column21
            // 
            this.Column21.HeaderText = "Disc. %";
            this.Column21.Name = "Column21";
            // 
            // Column27
            // 
            this.Column27.HeaderText = "VAT %";
            this.Column27.Name = "Column27";
            // 
            // Column28
            // 
            this.Column28.HeaderText = "Net Amount";
            this.Column28.Name = "Column28";
            // 
            // Column31
            // 
            this.Column31.HeaderText = "Type";
            this.Column31.Name = "Column31";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btrnBOk);
            this.panel7.Controls.Add(this.btnBClose);
            this.panel7.Location = new System.Drawing.Point(6, 500);
            this.panel7.Size = new System.Drawing.Size(864, 50);
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Name = "panel7";
            this.panel7.TabIndex = 2;
            // 
            // btrnBOk
            // 
            this.btrnBOk.Location = new System.Drawing.Point(650, 8);
            this.btrnBOk.Size = new System.Drawing.Size(98, 32);
            this.btrnBOk.Text = "OK";
            this.btrnBOk.Name = "btrnBOk";
            this.btrnBOk.TabIndex = 0;
            this.btrnBOk.Click += new System.EventHandler(this.btrnBOk_Click);
            // 
            // btnBClose
            // 
            this.btnBClose.Location = new System.Drawing.Point(754, 8);
            this.btnBClose.Size = new System.Drawing.Size(98, 32);
            this.btnBClose.Text = "Close";
            this.btnBClose.Name = "btnBClose";
            this.btnBClose.TabIndex = 1;
            this.btnBClose.Click += new System.EventHandler(this.btnBClose_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label38);
            this.panel11.Controls.Add(this.cmbUBPOS);
            this.panel11.Controls.Add(this.label37);
            this.panel11.Controls.Add(this.cmbUBBillNo);
            this.panel11.Controls.Add(this.label36);
            this.panel11.Controls.Add(this.txtUBNAmt);
            this.panel11.Controls.Add(this.label33);
            this.panel11.Controls.Add(this.txtUBCustId);
            this.panel11.Controls.Add(this.label34);
            this.panel11.Controls.Add(this.txtUBCustName);
            this.panel11.Controls.Add(this.label35);
            this.panel11.Controls.Add(this.cmbUBComments);
            this.panel11.Controls.Add(this.pictureBox3);
            this.panel11.Location = new System.Drawing.Point(6, 6);
            this.panel11.Size = new System.Drawing.Size(864, 100);
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Name = "panel11";
            this.panel11.TabIndex = 0;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(6, 11);
            this.label38.AutoSize = true;
            this.label38.Text = "POS";
            this.label38.Name = "label38";
            this.label38.TabIndex = 0;
            // 
            // cmbUBPOS
            // 
            this.cmbUBPOS.Location = new System.Drawing.Point(106, 8);
            this.cmbUBPOS.Size = new System.Drawing.Size(160, 22);
            this.cmbUBPOS.Name = "cmbUBPOS";
            this.cmbUBPOS.TabIndex = 1;
            this.cmbUBPOS.TextChanged += new System.EventHandler(this.cmbUBPOS_TextChanged);
            this.cmbUBPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUBPOS_KeyPress);
            this.cmbUBPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbUBPOS_KeyDown);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(296, 11);
            this.label37.AutoSize = true;
            this.label37.Text = "Bill No.";
            this.label37.Name = "label37";
            this.label37.TabIndex = 2;
            // 
            // cmbUBBillNo
            // 
            this.cmbUBBillNo.Location = new System.Drawing.Point(396, 8);
            this.cmbUBBillNo.Size = new System.Drawing.Size(160, 22);
            this.cmbUBBillNo.Name = "cmbUBBillNo";
            this.cmbUBBillNo.TabIndex = 3;
            this.cmbUBBillNo.MouseHover += new System.EventHandler(this.cmbUBBillNo_MouseHover);
            this.cmbUBBillNo.TextChanged += new System.EventHandler(this.cmbUBBillNo_TextChanged);
            this.cmbUBBillNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUBBillNo_KeyPress);
            this.cmbUBBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbUBBillNo_KeyDown);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(586, 11);
            this.label36.AutoSize = true;
            this.label36.Text = "Net Amount";
            this.label36.Name = "label36";
            this.label36.TabIndex = 4;
            // 
            // txtUBNAmt
            // 
            this.txtUBNAmt.Location = new System.Drawing.Point(686, 8);
            this.txtUBNAmt.Size = new System.Drawing.Size(160, 22);
            this.txtUBNAmt.Name = "txtUBNAmt";
            this.txtUBNAmt.TabIndex = 5;
            this.txtUBNAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUBNAmt_KeyPress);
            this.txtUBNAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUBNAmt_KeyDown);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(6, 41);
            this.label33.AutoSize = true;
            this.label33.Text = "Customer Code";
            this.label33.Name = "label33";
            this.label33.TabIndex = 6;
            // 
            // txtUBCustId
            // 
            this.txtUBCustId.Location = new System.Drawing.Point(106, 38);
            this.txtUBCustId.Size = new System.Drawing.Size(160, 22);
            this.txtUBCustId.Name = "txtUBCustId";
            this.txtUBCustId.TabIndex = 7;
            this.txtUBCustId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUBCustId_KeyPress);
            this.txtUBCustId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUBCustId_KeyDown);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(296, 41);
            this.label34.AutoSize = true;
            this.label34.Text = "Customer Name";
            this.label34.Name = "label34";
            this.label34.TabIndex = 8;
            // 
            // txtUBCustName
            // 
            this.txtUBCustName.Location = new System.Drawing.Point(396, 38);
            this.txtUBCustName.Size = new System.Drawing.Size(160, 22);
            this.txtUBCustName.Name = "txtUBCustName";
            this.txtUBCustName.TabIndex = 9;
            this.txtUBCustName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUBCustName_KeyPress);
            this.txtUBCustName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUBCustName_KeyDown);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(586, 41);
            this.label35.AutoSize = true;
            this.label35.Text = "Comment";
            this.label35.Name = "label35";
            this.label35.TabIndex = 10;
            // 
            // cmbUBComments
            // 
            this.cmbUBComments.Location = new System.Drawing.Point(686, 38);
            this.cmbUBComments.Size = new System.Drawing.Size(160, 22);
            this.cmbUBComments.Name = "cmbUBComments";
            this.cmbUBComments.TabIndex = 11;
            // 
            // dataGridView4
            // 
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column8, this.Column9, this.Column10, this.Column33, this.Column11, this.Column12, this.Column13, this.Column16, this.Column32});
            this.dataGridView4.Location = new System.Drawing.Point(6, 112);
            this.dataGridView4.Size = new System.Drawing.Size(864, 380);
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.AllowUserToDeleteRows = false;
            this.dataGridView4.ReadOnly = true;
            this.dataGridView4.RowHeadersVisible = false;
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.TabIndex = 1;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Item Code";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Item Description";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Quantity";
            this.Column10.Name = "Column10";
            // 
            // Column33
            // 
            this.Column33.HeaderText = "MRP";
            this.Column33.Name = "Column33";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Rate";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Disc. %";
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.HeaderText = "VAT %";
            this.Column13.Name = "Column13";
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Net Amount";
            this.Column16.Name = "Column16";
            // 
            // Column32
            // 
            this.Column32.HeaderText = "Type";
            this.Column32.Name = "Column32";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.btnUBOk);
            this.panel10.Controls.Add(this.btnUBClose);
            this.panel10.Location = new System.Drawing.Point(6, 500);
            this.panel10.Size = new System.Drawing.Size(864, 50);
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Name = "panel10";
            this.panel10.TabIndex = 2;
            // 
            // btnUBOk
            // 
            this.btnUBOk.Location = new System.Drawing.Point(650, 8);
            this.btnUBOk.Size = new System.Drawing.Size(98, 32);
            this.btnUBOk.Text = "OK";
            this.btnUBOk.Name = "btnUBOk";
            this.btnUBOk.TabIndex = 0;
            this.btnUBOk.Click += new System.EventHandler(this.btnUBOk_Click);
            // 
            // btnUBClose
            // 
            this.btnUBClose.Location = new System.Drawing.Point(754, 8);
            this.btnUBClose.Size = new System.Drawing.Size(98, 32);
            this.btnUBClose.Text = "Close";
            this.btnUBClose.Name = "btnUBClose";
            this.btnUBClose.TabIndex = 1;
            this.btnUBClose.Click += new System.EventHandler(this.btnUBClose_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(270, 38);
            this.pictureBox2.Size = new System.Drawing.Size(22, 22);
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(270, 38);
            this.pictureBox3.Size = new System.Drawing.Size(22, 22);
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabIndex = 12;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // BillOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 630);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bill Operation";
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "BillOperation";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Bill_Operation_KeyDown);
            this.Load += new System.EventHandler(this.Bill_Operation_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Bill_Operation_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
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
