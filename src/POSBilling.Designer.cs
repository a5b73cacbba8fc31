using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;
namespace POS
{
    public partial class POSBilling : Form
    {
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(POSBilling));
            grpTAX = new GroupBox();
            label78 = new Label();
            label77 = new Label();
            label76 = new Label();
            txtSGST = new TextBox();
            txtIGST = new TextBox();
            txtCGST = new TextBox();
            txtBalAmount = new TextBox();
            txtAdvAmt = new TextBox();
            label53 = new Label();
            label52 = new Label();
            label32 = new Label();
            txtTaxAmt = new TextBox();
            txtNAmount = new TextBox();
            txtCess = new TextBox();
            txtVAT = new TextBox();
            txtDiscount = new TextBox();
            txtSTotal = new TextBox();
            txtBillNo = new TextBox();
            label17 = new Label();
            label16 = new Label();
            label15 = new Label();
            label14 = new Label();
            label13 = new Label();
            label12 = new Label();
            panel7 = new Panel();
            txtSalePerson = new TextBox();
            txtCOUAMT = new TextBox();
            txtCOUCODE = new TextBox();
            chkPrintSign = new CheckBox();
            label69 = new Label();
            txtCNAMT = new TextBox();
            txtCNNO = new TextBox();
            label67 = new Label();
            chkPaymentQR = new CheckBox();
            chkRCM = new CheckBox();
            txtDPoint = new TextBox();
            label64 = new Label();
            label63 = new Label();
            txtPoint = new TextBox();
            rbtnpercent = new RadioButton();
            rbtnFixed = new RadioButton();
            chkMSMode = new CheckBox();
            label3 = new Label();
            txtBalAmt = new TextBox();
            label18 = new Label();
            btnSaveBill = new Button();
            cmbSMode = new ComboBox();
            label19 = new Label();
            btnBack = new Button();
            label20 = new Label();
            btnRECALBILL = new Button();
            txtTAmt = new TextBox();
            btnODisc = new Button();
            btnCDisc = new Button();
            btnHOLDBILL = new Button();
            btnDBill = new Button();
            panel1 = new Panel();
            label81 = new Label();
            cmbUOM = new ComboBox();
            txtSP = new TextBox();
            label39 = new Label();
            lblUNITTYPE = new Label();
            txtMRP = new TextBox();
            lbluc = new Label();
            label59 = new Label();
            btnADDITEM = new Button();
            txtDisc = new TextBox();
            labelDisc = new Label();
            pbItemHelp = new PictureBox();
            numericUpDown1 = new NumericUpDown();
            label2 = new Label();
            label11 = new Label();
            label10 = new Label();
            label9 = new Label();
            txtRate = new TextBox();
            txtDescription = new TextBox();
            txtCode = new TextBox();
            txtSNo = new TextBox();
            label8 = new Label();
            panel4 = new Panel();
            btnSBILL = new Button();
            btnPOVERRIDE = new Button();
            btnQTYOVERRIDE = new Button();
            dgvEmployeeList = new DataGridView();
            dgvILEmployeeList = new DataGridView();
            dgvProductList = new DataGridView();
            label71 = new Label();
            txtRemark = new TextBox();
            label36 = new Label();
            txtGAMT = new TextBox();
            tbBILLINGOPTION = new TabControl();
            tbPINFO = new TabPage();
            PRODUCTPIC = new PictureBox();
            txtTQuantity = new TextBox();
            label22 = new Label();
            label30 = new Label();
            label57 = new Label();
            txtPF = new TextBox();
            label56 = new Label();
            txtInsurance = new TextBox();
            txtQOH = new TextBox();
            label4 = new Label();
            txtFreight = new TextBox();
            tbCONSIGNEE = new TabPage();
            label86 = new Label();
            rbtnConsM = new RadioButton();
            rbtnConsN = new RadioButton();
            chkActConsignee = new CheckBox();
            txtConsEmailId = new TextBox();
            label88 = new Label();
            label89 = new Label();
            cmbConsTitle = new ComboBox();
            txtConsCustName = new TextBox();
            txtConsGstIn = new TextBox();
            label87 = new Label();
            txtConsCustCode = new TextBox();
            label84 = new Label();
            label85 = new Label();
            txtConsMobNo = new TextBox();
            pbConsNewCustCode = new PictureBox();
            pbConsCustCode = new PictureBox();
            tbSHIPPINGINFO = new TabPage();
            rtbShippingAddress = new RichTextBox();
            tbCUSTOMERBALANCE = new TabPage();
            label42 = new Label();
            label37 = new Label();
            lblReceiptAmt = new Label();
            label28 = new Label();
            label26 = new Label();
            lblBillAmt = new Label();
            lblCreditLimit = new Label();
            label35 = new Label();
            lblLastBillDate = new Label();
            lblBalanceAmt = new Label();
            chkNOSELECT = new CheckBox();
            tbBILLINGINFO = new TabPage();
            dgvCUSTBILLDETAIL = new DataGridView();
            Column33 = new DataGridViewTextBoxColumn();
            Column39 = new DataGridViewTextBoxColumn();
            Column43 = new DataGridViewTextBoxColumn();
            dgvCUSTMEMBERSHIP = new DataGridView();
            chkACTIVE = new DataGridViewCheckBoxColumn();
            Column34 = new DataGridViewTextBoxColumn();
            Column35 = new DataGridViewTextBoxColumn();
            Column36 = new DataGridViewTextBoxColumn();
            Column37 = new DataGridViewTextBoxColumn();
            Column38 = new DataGridViewTextBoxColumn();
            Column42 = new DataGridViewTextBoxColumn();
            Column40 = new DataGridViewTextBoxColumn();
            Column41 = new DataGridViewTextBoxColumn();
            btnSaleReport = new Button();
            dataGridView1 = new DataGridView();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            Column6 = new DataGridViewTextBoxColumn();
            groupBox1 = new GroupBox();
            rbtnA = new RadioButton();
            rbtnP = new RadioButton();
            txtAmountDisc = new TextBox();
            txtAllDiscount = new TextBox();
            label34 = new Label();
            label33 = new Label();
            btnClose = new Button();
            btnDelete = new Button();
            btnSave = new Button();
            btnModify = new Button();
            dgvBILL = new DataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            Column24 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            Column20 = new DataGridViewTextBoxColumn();
            Column15 = new DataGridViewTextBoxColumn();
            Column9 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            Column1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            Column8 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewTextBoxColumn();
            Column10 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn18 = new DataGridViewTextBoxColumn();
            Column11 = new DataGridViewTextBoxColumn();
            Column12 = new DataGridViewTextBoxColumn();
            Column13 = new DataGridViewTextBoxColumn();
            Column14 = new DataGridViewTextBoxColumn();
            Column16 = new DataGridViewTextBoxColumn();
            Column17 = new DataGridViewTextBoxColumn();
            Column18 = new DataGridViewTextBoxColumn();
            Column19 = new DataGridViewTextBoxColumn();
            Column21 = new DataGridViewTextBoxColumn();
            Column25 = new DataGridViewTextBoxColumn();
            Column26 = new DataGridViewTextBoxColumn();
            Column22 = new DataGridViewTextBoxColumn();
            Column23 = new DataGridViewTextBoxColumn();
            Column27 = new DataGridViewTextBoxColumn();
            Column28 = new DataGridViewTextBoxColumn();
            Column29 = new DataGridViewTextBoxColumn();
            Column30 = new DataGridViewTextBoxColumn();
            Column31 = new DataGridViewTextBoxColumn();
            Column32 = new DataGridViewTextBoxColumn();
            Column44 = new DataGridViewTextBoxColumn();
            Column45 = new DataGridViewTextBoxColumn();
            Column46 = new DataGridViewTextBoxColumn();
            Column47 = new DataGridViewTextBoxColumn();
            Column48 = new DataGridViewTextBoxColumn();
            Column49 = new DataGridViewTextBoxColumn();
            Column50 = new DataGridViewTextBoxColumn();
            Column51 = new DataGridViewTextBoxColumn();
            Column52 = new DataGridViewTextBoxColumn();
            lblSaleGST = new Label();
            label54 = new Label();
            label46 = new Label();
            lblPurCost = new Label();
            label48 = new Label();
            lblStock = new Label();
            label50 = new Label();
            lblFreeQty = new Label();
            cmbPOS = new ComboBox();
            label5 = new Label();
            label7 = new Label();
            label27 = new Label();
            label25 = new Label();
            label29 = new Label();
            txtCustomer = new TextBox();
            txtCustName = new TextBox();
            txtContactNo = new TextBox();
            txtEMAILID = new TextBox();
            btnBillHistory = new Button();
            cmbTitle = new ComboBox();
            label41 = new Label();
            cmbCity = new ComboBox();
            timer1 = new Timer(components);
            toolStrip1 = new ToolStrip();
            toolStripButton1 = new ToolStripButton();
            toolStripNew = new ToolStripButton();
            toolStripAlert = new ToolStripButton();
            toolStripDropDownButton1 = new ToolStripDropDownButton();
            toolStripImport = new ToolStripButton();
            toolStripHold = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbLSP = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsbBLSP = new ToolStripButton();
            panel2 = new Panel();
            cmbCustSource = new ComboBox();
            label38 = new Label();
            lblsuppcode = new Label();
            label24 = new Label();
            lblLPurCost = new Label();
            lblPurGST = new Label();
            label1 = new Label();
            lblCurrQOHMRP = new Label();
            label83 = new Label();
            label80 = new Label();
            cmbOrderType = new ComboBox();
            label79 = new Label();
            cmbInvType = new ComboBox();
            chkRefPoint = new CheckBox();
            chkCalPoint = new CheckBox();
            lblMemType = new Label();
            label74 = new Label();
            txtGSTINNO = new TextBox();
            label73 = new Label();
            rbtnCUSTM = new RadioButton();
            rbtnCUSTN = new RadioButton();
            lblboxloc = new Label();
            label72 = new Label();
            lblcolumnloc = new Label();
            label70 = new Label();
            cmbSTTYPE = new ComboBox();
            label68 = new Label();
            lblPartNo = new Label();
            label31 = new Label();
            lblrackloc = new Label();
            label23 = new Label();
            lblMRP = new Label();
            label21 = new Label();
            lblCurrQOH = new Label();
            label65 = new Label();
            lblCardPoint = new Label();
            label58 = new Label();
            label61 = new Label();
            dateBill = new DateTimePicker();
            lblCardValue = new Label();
            label45 = new Label();
            txtCard = new TextBox();
            label44 = new Label();
            cmbOType = new ComboBox();
            label6 = new Label();
            pictureBox2 = new PictureBox();
            pictureBox1 = new PictureBox();
            timer2 = new Timer(components);
            timer3 = new Timer(components);
            panel6 = new Panel();
            ceLearningToggleTax = new CeLearningToggle();
            serialPort1 = new System.IO.Ports.SerialPort(components);
            grpTAX.SuspendLayout();
            panel7.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)(pbItemHelp)).BeginInit();
            ((ISupportInitialize)(numericUpDown1)).BeginInit();
            panel4.SuspendLayout();
            ((ISupportInitialize)(dgvEmployeeList)).BeginInit();
            ((ISupportInitialize)(dgvILEmployeeList)).BeginInit();
            ((ISupportInitialize)(dgvProductList)).BeginInit();
            tbBILLINGOPTION.SuspendLayout();
            tbPINFO.SuspendLayout();
            ((ISupportInitialize)(PRODUCTPIC)).BeginInit();
            tbCONSIGNEE.SuspendLayout();
            ((ISupportInitialize)(pbConsNewCustCode)).BeginInit();
            ((ISupportInitialize)(pbConsCustCode)).BeginInit();
            tbSHIPPINGINFO.SuspendLayout();
            tbCUSTOMERBALANCE.SuspendLayout();
            tbBILLINGINFO.SuspendLayout();
            ((ISupportInitialize)(dgvCUSTBILLDETAIL)).BeginInit();
            ((ISupportInitialize)(dgvCUSTMEMBERSHIP)).BeginInit();
            ((ISupportInitialize)(dataGridView1)).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)(dgvBILL)).BeginInit();
            toolStrip1.SuspendLayout();
            panel2.SuspendLayout();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            panel6.SuspendLayout();
            SuspendLayout();
            // 
            // grpTAX
            // 
            grpTAX.BackColor = Color.FromArgb(192, 255, 192);
            grpTAX.Controls.Add(label78);
            grpTAX.Controls.Add(label77);
            grpTAX.Controls.Add(label76);
            grpTAX.Controls.Add(txtSGST);
            grpTAX.Controls.Add(txtIGST);
            grpTAX.Controls.Add(txtCGST);
            grpTAX.Location = new Point(0, 122);
            grpTAX.Name = "grpTAX";
            grpTAX.Size = new Size(200, 97);
            grpTAX.TabIndex = 174;
            grpTAX.TabStop = false;
            grpTAX.Text = "TAX INFO";
            grpTAX.Visible = false;
            // 
            // label78
            // 
            label78.AutoSize = true;
            label78.ForeColor = Color.Black;
            label78.Location = new Point(12, 69);
            label78.Name = "label78";
            label78.Size = new Size(36, 16);
            label78.TabIndex = 109;
            label78.Text = "IGST";
            // 
            // label77
            // 
            label77.AutoSize = true;
            label77.ForeColor = Color.Black;
            label77.Location = new Point(12, 45);
            label77.Name = "label77";
            label77.Size = new Size(40, 16);
            label77.TabIndex = 108;
            label77.Text = "CGST";
            // 
            // label76
            // 
            label76.AutoSize = true;
            label76.ForeColor = Color.Black;
            label76.Location = new Point(12, 21);
            label76.Name = "label76";
            label76.Size = new Size(40, 16);
            label76.TabIndex = 107;
            label76.Text = "SGST";
            // 
            // txtSGST
            // 
            txtSGST.BackColor = Color.WhiteSmoke;
            txtSGST.Enabled = false;
            txtSGST.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtSGST.ForeColor = Color.Navy;
            txtSGST.Location = new Point(71, 18);
            txtSGST.MaxLength = 10;
            txtSGST.Name = "txtSGST";
            txtSGST.Size = new Size(121, 23);
            txtSGST.TabIndex = 104;
            txtSGST.TabStop = false;
            txtSGST.TextAlign = HorizontalAlignment.Right;
            // 
            // txtIGST
            // 
            txtIGST.BackColor = Color.WhiteSmoke;
            txtIGST.Enabled = false;
            txtIGST.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtIGST.ForeColor = Color.Navy;
            txtIGST.Location = new Point(71, 66);
            txtIGST.MaxLength = 10;
            txtIGST.Name = "txtIGST";
            txtIGST.Size = new Size(121, 23);
            txtIGST.TabIndex = 106;
            txtIGST.TabStop = false;
            txtIGST.TextAlign = HorizontalAlignment.Right;
            // 
            // txtCGST
            // 
            txtCGST.BackColor = Color.WhiteSmoke;
            txtCGST.Enabled = false;
            txtCGST.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtCGST.ForeColor = Color.Navy;
            txtCGST.Location = new Point(71, 42);
            txtCGST.MaxLength = 10;
            txtCGST.Name = "txtCGST";
            txtCGST.Size = new Size(121, 23);
            txtCGST.TabIndex = 105;
            txtCGST.TabStop = false;
            txtCGST.TextAlign = HorizontalAlignment.Right;
            // 
            // txtBalAmount
            // 
            txtBalAmount.BackColor = Color.WhiteSmoke;
            txtBalAmount.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtBalAmount.ForeColor = Color.Navy;
            txtBalAmount.Location = new Point(93, 196);
            txtBalAmount.Name = "txtBalAmount";
            txtBalAmount.Size = new Size(141, 23);
            txtBalAmount.TabIndex = 49;
            txtBalAmount.TextAlign = HorizontalAlignment.Right;
            txtBalAmount.KeyPress += new KeyPressEventHandler(txtBalAmount_KeyPress);
            // 
            // txtAdvAmt
            // 
            txtAdvAmt.BackColor = Color.WhiteSmoke;
            txtAdvAmt.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtAdvAmt.ForeColor = Color.Navy;
            txtAdvAmt.Location = new Point(93, 172);
            txtAdvAmt.Name = "txtAdvAmt";
            txtAdvAmt.Size = new Size(141, 23);
            txtAdvAmt.TabIndex = 48;
            txtAdvAmt.TextAlign = HorizontalAlignment.Right;
            txtAdvAmt.KeyPress += new KeyPressEventHandler(txtAdvAmt_KeyPress);
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label53.ForeColor = Color.Red;
            label53.Location = new Point(-1, 199);
            label53.Name = "label53";
            label53.Size = new Size(86, 16);
            label53.TabIndex = 23;
            label53.Text = "Bal. Amount";
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label52.ForeColor = Color.Red;
            label52.Location = new Point(-1, 175);
            label52.Name = "label52";
            label52.Size = new Size(93, 16);
            label52.TabIndex = 22;
            label52.Text = "Adv. Amount";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.ForeColor = Color.Black;
            label32.Location = new Point(-2, 76);
            label32.Name = "label32";
            label32.Size = new Size(84, 16);
            label32.TabIndex = 21;
            label32.Text = "Taxable Amt.";
            // 
            // txtTaxAmt
            // 
            txtTaxAmt.BackColor = Color.WhiteSmoke;
            txtTaxAmt.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtTaxAmt.ForeColor = Color.Navy;
            txtTaxAmt.Location = new Point(93, 73);
            txtTaxAmt.Name = "txtTaxAmt";
            txtTaxAmt.Size = new Size(141, 23);
            txtTaxAmt.TabIndex = 44;
            txtTaxAmt.TabStop = false;
            txtTaxAmt.TextAlign = HorizontalAlignment.Right;
            txtTaxAmt.KeyDown += new KeyEventHandler(txtTaxAmt_KeyDown);
            txtTaxAmt.KeyPress += new KeyPressEventHandler(txtTaxAmt_KeyPress);
            // 
            // txtNAmount
            // 
            txtNAmount.BackColor = Color.WhiteSmoke;
            txtNAmount.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtNAmount.ForeColor = Color.Navy;
            txtNAmount.Location = new Point(93, 145);
            txtNAmount.MaxLength = 10;
            txtNAmount.Name = "txtNAmount";
            txtNAmount.Size = new Size(141, 26);
            txtNAmount.TabIndex = 47;
            txtNAmount.TabStop = false;
            txtNAmount.TextAlign = HorizontalAlignment.Right;
            txtNAmount.KeyDown += new KeyEventHandler(txtNAmount_KeyDown);
            txtNAmount.KeyPress += new KeyPressEventHandler(txtNAmount_KeyPress);
            // 
            // txtCess
            // 
            txtCess.BackColor = Color.WhiteSmoke;
            txtCess.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtCess.ForeColor = Color.Navy;
            txtCess.Location = new Point(93, 121);
            txtCess.MaxLength = 10;
            txtCess.Name = "txtCess";
            txtCess.Size = new Size(141, 23);
            txtCess.TabIndex = 46;
            txtCess.TabStop = false;
            txtCess.TextAlign = HorizontalAlignment.Right;
            txtCess.KeyDown += new KeyEventHandler(txtOtherTax_KeyDown);
            txtCess.KeyPress += new KeyPressEventHandler(txtOtherTax_KeyPress);
            // 
            // txtVAT
            // 
            txtVAT.BackColor = Color.WhiteSmoke;
            txtVAT.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtVAT.ForeColor = Color.Navy;
            txtVAT.Location = new Point(93, 97);
            txtVAT.MaxLength = 10;
            txtVAT.Name = "txtVAT";
            txtVAT.Size = new Size(141, 23);
            txtVAT.TabIndex = 45;
            txtVAT.TabStop = false;
            txtVAT.TextAlign = HorizontalAlignment.Right;
            txtVAT.KeyDown += new KeyEventHandler(txtVAT_KeyDown);
            txtVAT.KeyPress += new KeyPressEventHandler(txtVAT_KeyPress);
            // 
            // txtDiscount
            // 
            txtDiscount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtDiscount.BackColor = Color.WhiteSmoke;
            txtDiscount.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtDiscount.ForeColor = Color.Navy;
            txtDiscount.Location = new Point(93, 49);
            txtDiscount.MaxLength = 10;
            txtDiscount.Name = "txtDiscount";
            txtDiscount.Size = new Size(141, 23);
            txtDiscount.TabIndex = 43;
            txtDiscount.TabStop = false;
            txtDiscount.TextAlign = HorizontalAlignment.Right;
            txtDiscount.KeyDown += new KeyEventHandler(txtDiscount_KeyDown);
            txtDiscount.KeyPress += new KeyPressEventHandler(txtDiscount_KeyPress);
            // 
            // txtSTotal
            // 
            txtSTotal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtSTotal.BackColor = Color.WhiteSmoke;
            txtSTotal.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtSTotal.ForeColor = Color.Navy;
            txtSTotal.Location = new Point(93, 25);
            txtSTotal.MaxLength = 14;
            txtSTotal.Name = "txtSTotal";
            txtSTotal.Size = new Size(141, 23);
            txtSTotal.TabIndex = 42;
            txtSTotal.TabStop = false;
            txtSTotal.TextAlign = HorizontalAlignment.Right;
            txtSTotal.KeyDown += new KeyEventHandler(txtSTotal_KeyDown);
            txtSTotal.KeyPress += new KeyPressEventHandler(txtSTotal_KeyPress);
            // 
            // txtBillNo
            // 
            txtBillNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtBillNo.BackColor = Color.WhiteSmoke;
            txtBillNo.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtBillNo.ForeColor = Color.Navy;
            txtBillNo.Location = new Point(93, 1);
            txtBillNo.MaxLength = 25;
            txtBillNo.Name = "txtBillNo";
            txtBillNo.Size = new Size(141, 23);
            txtBillNo.TabIndex = 41;
            txtBillNo.TabStop = false;
            txtBillNo.TextAlign = HorizontalAlignment.Right;
            txtBillNo.KeyDown += new KeyEventHandler(txtBillNo_KeyDown);
            txtBillNo.KeyPress += new KeyPressEventHandler(txtBillNo_KeyPress);
            txtBillNo.MouseHover += new EventHandler(txtBillNo_MouseHover);
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label17.ForeColor = Color.Black;
            label17.Location = new Point(-2, 148);
            label17.Name = "label17";
            label17.Size = new Size(95, 18);
            label17.TabIndex = 5;
            label17.Text = "Net Amount";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.ForeColor = Color.Black;
            label16.Location = new Point(-1, 124);
            label16.Name = "label16";
            label16.Size = new Size(35, 16);
            label16.TabIndex = 4;
            label16.Text = "Cess";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.ForeColor = Color.Black;
            label15.Location = new Point(0, 100);
            label15.Name = "label15";
            label15.Size = new Size(32, 16);
            label15.TabIndex = 3;
            label15.Text = "GST";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.ForeColor = Color.Black;
            label14.Location = new Point(-1, 52);
            label14.Name = "label14";
            label14.Size = new Size(56, 16);
            label14.TabIndex = 2;
            label14.Text = "Discount";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.ForeColor = Color.Black;
            label13.Location = new Point(-2, 28);
            label13.Name = "label13";
            label13.Size = new Size(63, 16);
            label13.TabIndex = 1;
            label13.Text = "Sub Total";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = Color.Black;
            label12.Location = new Point(0, 3);
            label12.Name = "label12";
            label12.Size = new Size(47, 16);
            label12.TabIndex = 0;
            label12.Text = "Bill No.";
            // 
            // panel7
            // 
            panel7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel7.BackColor = SystemColors.ButtonHighlight;
            panel7.BorderStyle = BorderStyle.Fixed3D;
            panel7.Controls.Add(txtSalePerson);
            panel7.Controls.Add(txtCOUAMT);
            panel7.Controls.Add(txtCOUCODE);
            panel7.Controls.Add(chkPrintSign);
            panel7.Controls.Add(label69);
            panel7.Controls.Add(txtCNAMT);
            panel7.Controls.Add(txtCNNO);
            panel7.Controls.Add(label67);
            panel7.Controls.Add(chkPaymentQR);
            panel7.Controls.Add(chkRCM);
            panel7.Controls.Add(txtDPoint);
            panel7.Controls.Add(label64);
            panel7.Controls.Add(label63);
            panel7.Controls.Add(txtPoint);
            panel7.Controls.Add(rbtnpercent);
            panel7.Controls.Add(rbtnFixed);
            panel7.Controls.Add(chkMSMode);
            panel7.Controls.Add(label3);
            panel7.Controls.Add(txtBalAmt);
            panel7.Controls.Add(label18);
            panel7.Controls.Add(btnSaveBill);
            panel7.Controls.Add(cmbSMode);
            panel7.Controls.Add(label19);
            panel7.Controls.Add(btnBack);
            panel7.Controls.Add(label20);
            panel7.Controls.Add(btnRECALBILL);
            panel7.Controls.Add(txtTAmt);
            panel7.Controls.Add(btnODisc);
            panel7.Controls.Add(btnCDisc);
            panel7.Controls.Add(btnHOLDBILL);
            panel7.Controls.Add(btnDBill);
            panel7.Location = new Point(1042, 252);
            panel7.Name = "panel7";
            panel7.Size = new Size(242, 424);
            panel7.TabIndex = 51;
            // 
            // txtSalePerson
            // 
            txtSalePerson.Location = new Point(89, 1);
            txtSalePerson.MaxLength = 40;
            txtSalePerson.Name = "txtSalePerson";
            txtSalePerson.Size = new Size(145, 23);
            txtSalePerson.TabIndex = 51;
            txtSalePerson.MouseClick += new MouseEventHandler(txtSalePerson_MouseClick);
            txtSalePerson.KeyDown += new KeyEventHandler(txtSalePerson_KeyDown);
            txtSalePerson.KeyPress += new KeyPressEventHandler(txtSalePerson_KeyPress);
            txtSalePerson.KeyUp += new KeyEventHandler(txtSalePerson_KeyUp);
            txtSalePerson.MouseHover += new EventHandler(txtSalePerson_MouseHover);
            txtSalePerson.PreviewKeyDown += new PreviewKeyDownEventHandler(txtSalePerson_PreviewKeyDown);
            // 
            // txtCOUAMT
            // 
            txtCOUAMT.Enabled = false;
            txtCOUAMT.Location = new Point(155, 106);
            txtCOUAMT.Name = "txtCOUAMT";
            txtCOUAMT.Size = new Size(79, 23);
            txtCOUAMT.TabIndex = 59;
            txtCOUAMT.TabStop = false;
            txtCOUAMT.TextAlign = HorizontalAlignment.Right;
            // 
            // txtCOUCODE
            // 
            txtCOUCODE.CharacterCasing = CharacterCasing.Upper;
            txtCOUCODE.Location = new Point(57, 106);
            txtCOUCODE.MaxLength = 30;
            txtCOUCODE.Name = "txtCOUCODE";
            txtCOUCODE.Size = new Size(97, 23);
            txtCOUCODE.TabIndex = 58;
            txtCOUCODE.TextChanged += new EventHandler(txtCOUCODE_TextChanged);
            txtCOUCODE.Leave += new EventHandler(txtCOUCODE_Leave);
            // 
            // chkPrintSign
            // 
            chkPrintSign.AutoSize = true;
            chkPrintSign.CheckAlign = ContentAlignment.MiddleRight;
            chkPrintSign.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkPrintSign.ForeColor = Color.Black;
            chkPrintSign.Location = new Point(154, 323);
            chkPrintSign.Name = "chkPrintSign";
            chkPrintSign.Size = new Size(78, 18);
            chkPrintSign.TabIndex = 72;
            chkPrintSign.Text = "Print Sign";
            chkPrintSign.TextAlign = ContentAlignment.MiddleRight;
            chkPrintSign.UseVisualStyleBackColor = true;
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Location = new Point(-1, 109);
            label69.Name = "label69";
            label69.Size = new Size(60, 16);
            label69.TabIndex = 254;
            label69.Text = "COU. No.";
            // 
            // txtCNAMT
            // 
            txtCNAMT.Enabled = false;
            txtCNAMT.Location = new Point(155, 130);
            txtCNAMT.Name = "txtCNAMT";
            txtCNAMT.Size = new Size(79, 23);
            txtCNAMT.TabIndex = 61;
            txtCNAMT.TabStop = false;
            txtCNAMT.TextAlign = HorizontalAlignment.Right;
            // 
            // txtCNNO
            // 
            txtCNNO.CharacterCasing = CharacterCasing.Upper;
            txtCNNO.Location = new Point(57, 130);
            txtCNNO.Name = "txtCNNO";
            txtCNNO.Size = new Size(97, 23);
            txtCNNO.TabIndex = 60;
            txtCNNO.TextChanged += new EventHandler(txtCNNO_TextChanged);
            txtCNNO.Leave += new EventHandler(txtCNNO_Leave);
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.Location = new Point(-1, 133);
            label67.Name = "label67";
            label67.Size = new Size(47, 16);
            label67.TabIndex = 253;
            label67.Text = "CN No.";
            // 
            // chkPaymentQR
            // 
            chkPaymentQR.AutoSize = true;
            chkPaymentQR.CheckAlign = ContentAlignment.MiddleRight;
            chkPaymentQR.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkPaymentQR.ForeColor = Color.Green;
            chkPaymentQR.Location = new Point(1, 300);
            chkPaymentQR.Name = "chkPaymentQR";
            chkPaymentQR.Size = new Size(94, 19);
            chkPaymentQR.TabIndex = 69;
            chkPaymentQR.Text = "Payment QR";
            chkPaymentQR.TextAlign = ContentAlignment.MiddleRight;
            chkPaymentQR.UseVisualStyleBackColor = true;
            chkPaymentQR.CheckedChanged += new EventHandler(chkPaymentQR_CheckedChanged);
            // 
            // chkRCM
            // 
            chkRCM.AutoSize = true;
            chkRCM.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkRCM.ForeColor = Color.Black;
            chkRCM.Location = new Point(6, 323);
            chkRCM.Name = "chkRCM";
            chkRCM.Size = new Size(79, 18);
            chkRCM.TabIndex = 71;
            chkRCM.Text = "RCM(Tax)";
            chkRCM.TextAlign = ContentAlignment.MiddleRight;
            chkRCM.UseVisualStyleBackColor = true;
            // 
            // txtDPoint
            // 
            txtDPoint.Location = new Point(155, 154);
            txtDPoint.MaxLength = 5;
            txtDPoint.Name = "txtDPoint";
            txtDPoint.Size = new Size(79, 23);
            txtDPoint.TabIndex = 62;
            txtDPoint.TextAlign = HorizontalAlignment.Right;
            txtDPoint.TextChanged += new EventHandler(txtDPoint_TextChanged);
            txtDPoint.KeyPress += new KeyPressEventHandler(txtDPoint_KeyPress);
            txtDPoint.Leave += new EventHandler(txtDPoint_Leave);
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Location = new Point(56, 157);
            label64.Name = "label64";
            label64.Size = new Size(88, 16);
            label64.TabIndex = 101;
            label64.Text = "Point Discount";
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new Point(56, 203);
            label63.Name = "label63";
            label63.Size = new Size(65, 16);
            label63.TabIndex = 97;
            label63.Text = "Point(F/P)";
            // 
            // txtPoint
            // 
            txtPoint.Location = new Point(127, 200);
            txtPoint.MaxLength = 5;
            txtPoint.Name = "txtPoint";
            txtPoint.Size = new Size(107, 23);
            txtPoint.TabIndex = 65;
            txtPoint.TextAlign = HorizontalAlignment.Right;
            txtPoint.KeyDown += new KeyEventHandler(txtPoint_KeyDown);
            txtPoint.KeyPress += new KeyPressEventHandler(txtPoint_KeyPress);
            txtPoint.Leave += new EventHandler(txtPoint_Leave);
            // 
            // rbtnpercent
            // 
            rbtnpercent.AutoSize = true;
            rbtnpercent.Location = new Point(144, 178);
            rbtnpercent.Name = "rbtnpercent";
            rbtnpercent.Size = new Size(90, 20);
            rbtnpercent.TabIndex = 64;
            rbtnpercent.Text = "Percentage";
            rbtnpercent.UseVisualStyleBackColor = true;
            rbtnpercent.CheckedChanged += new EventHandler(rbtnpercent_CheckedChanged);
            // 
            // rbtnFixed
            // 
            rbtnFixed.AutoSize = true;
            rbtnFixed.Location = new Point(82, 178);
            rbtnFixed.Name = "rbtnFixed";
            rbtnFixed.Size = new Size(56, 20);
            rbtnFixed.TabIndex = 63;
            rbtnFixed.Text = "Fixed";
            rbtnFixed.UseVisualStyleBackColor = true;
            rbtnFixed.CheckedChanged += new EventHandler(rbtnFixed_CheckedChanged);
            // 
            // chkMSMode
            // 
            chkMSMode.AutoSize = true;
            chkMSMode.CheckAlign = ContentAlignment.MiddleRight;
            chkMSMode.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkMSMode.ForeColor = Color.MidnightBlue;
            chkMSMode.Location = new Point(99, 300);
            chkMSMode.Name = "chkMSMode";
            chkMSMode.Size = new Size(133, 18);
            chkMSMode.TabIndex = 70;
            chkMSMode.Text = "Multiple Sett. Mode";
            chkMSMode.TextAlign = ContentAlignment.MiddleRight;
            chkMSMode.UseVisualStyleBackColor = true;
            chkMSMode.CheckedChanged += new EventHandler(chkMSMode_CheckedChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = Color.Black;
            label3.Location = new Point(1, 4);
            label3.Name = "label3";
            label3.Size = new Size(82, 16);
            label3.TabIndex = 14;
            label3.Text = "Sales Person";
            // 
            // txtBalAmt
            // 
            txtBalAmt.Location = new Point(103, 248);
            txtBalAmt.MaxLength = 10;
            txtBalAmt.Name = "txtBalAmt";
            txtBalAmt.Size = new Size(131, 23);
            txtBalAmt.TabIndex = 67;
            txtBalAmt.TabStop = false;
            txtBalAmt.TextAlign = HorizontalAlignment.Center;
            txtBalAmt.Enter += new EventHandler(txtBalAmt_Enter);
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.ForeColor = Color.Black;
            label18.Location = new Point(-1, 275);
            label18.Name = "label18";
            label18.Size = new Size(94, 16);
            label18.TabIndex = 6;
            label18.Text = "Sett. Mode(F9)";
            // 
            // btnSaveBill
            // 
            btnSaveBill.BackColor = SystemColors.ButtonHighlight;
            btnSaveBill.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSaveBill.ForeColor = Color.Black;
            btnSaveBill.Image = POS.Properties.Resources.save1;
            btnSaveBill.ImageAlign = ContentAlignment.TopCenter;
            btnSaveBill.Location = new Point(2, 346);
            btnSaveBill.Name = "btnSaveBill";
            btnSaveBill.Size = new Size(235, 44);
            btnSaveBill.TabIndex = 73;
            btnSaveBill.Text = "F10 - SAVE";
            btnSaveBill.TextAlign = ContentAlignment.BottomCenter;
            btnSaveBill.UseVisualStyleBackColor = false;
            btnSaveBill.Click += new EventHandler(btnSaveBill_Click);
            // 
            // cmbSMode
            // 
            cmbSMode.FormattingEnabled = true;
            cmbSMode.Location = new Point(103, 272);
            cmbSMode.Name = "cmbSMode";
            cmbSMode.Size = new Size(131, 24);
            cmbSMode.TabIndex = 68;
            cmbSMode.TextChanged += new EventHandler(cmbSMode_TextChanged);
            cmbSMode.KeyPress += new KeyPressEventHandler(cmbSMode_KeyPress);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.ForeColor = Color.Black;
            label19.Location = new Point(-1, 227);
            label19.Name = "label19";
            label19.Size = new Size(97, 16);
            label19.TabIndex = 9;
            label19.Text = "Tender Amount";
            // 
            // btnBack
            // 
            btnBack.BackColor = SystemColors.ButtonHighlight;
            btnBack.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBack.ForeColor = Color.Black;
            btnBack.Location = new Point(1, 65);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(74, 40);
            btnBack.TabIndex = 55;
            btnBack.Text = "BACK";
            btnBack.UseVisualStyleBackColor = false;
            btnBack.Click += new EventHandler(btnBack_Click);
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.ForeColor = Color.Black;
            label20.Location = new Point(-1, 251);
            label20.Name = "label20";
            label20.Size = new Size(100, 16);
            label20.TabIndex = 10;
            label20.Text = "Balance Amount";
            // 
            // btnRECALBILL
            // 
            btnRECALBILL.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnRECALBILL.BackColor = SystemColors.ButtonHighlight;
            btnRECALBILL.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnRECALBILL.ForeColor = Color.Black;
            btnRECALBILL.Location = new Point(154, 26);
            btnRECALBILL.Name = "btnRECALBILL";
            btnRECALBILL.Size = new Size(81, 40);
            btnRECALBILL.TabIndex = 54;
            btnRECALBILL.Text = "RECALL &BILL";
            btnRECALBILL.UseVisualStyleBackColor = false;
            btnRECALBILL.Click += new EventHandler(btnRemark_Click);
            // 
            // txtTAmt
            // 
            txtTAmt.Location = new Point(103, 224);
            txtTAmt.MaxLength = 10;
            txtTAmt.Name = "txtTAmt";
            txtTAmt.Size = new Size(131, 23);
            txtTAmt.TabIndex = 66;
            txtTAmt.TextAlign = HorizontalAlignment.Center;
            txtTAmt.TextChanged += new EventHandler(txtTAmt_TextChanged);
            txtTAmt.KeyPress += new KeyPressEventHandler(txtTAmt_KeyPress);
            // 
            // btnODisc
            // 
            btnODisc.BackColor = SystemColors.ButtonHighlight;
            btnODisc.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnODisc.ForeColor = Color.Black;
            btnODisc.Location = new Point(74, 65);
            btnODisc.Name = "btnODisc";
            btnODisc.Size = new Size(80, 40);
            btnODisc.TabIndex = 56;
            btnODisc.Text = "OVERALL DISCOUNT";
            btnODisc.UseVisualStyleBackColor = false;
            btnODisc.Click += new EventHandler(btnODisc_Click);
            // 
            // btnCDisc
            // 
            btnCDisc.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnCDisc.BackColor = SystemColors.ButtonHighlight;
            btnCDisc.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCDisc.ForeColor = Color.Black;
            btnCDisc.Location = new Point(153, 65);
            btnCDisc.Name = "btnCDisc";
            btnCDisc.Size = new Size(82, 40);
            btnCDisc.TabIndex = 57;
            btnCDisc.Text = "GROUP DISCOUNT";
            btnCDisc.UseVisualStyleBackColor = false;
            btnCDisc.Click += new EventHandler(btnCDisc_Click);
            // 
            // btnHOLDBILL
            // 
            btnHOLDBILL.BackColor = SystemColors.ButtonHighlight;
            btnHOLDBILL.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnHOLDBILL.ForeColor = Color.Black;
            btnHOLDBILL.Location = new Point(74, 26);
            btnHOLDBILL.Name = "btnHOLDBILL";
            btnHOLDBILL.Size = new Size(81, 40);
            btnHOLDBILL.TabIndex = 53;
            btnHOLDBILL.Text = "&HOLD BILL";
            btnHOLDBILL.UseVisualStyleBackColor = false;
            btnHOLDBILL.Click += new EventHandler(btnHOLDBILL_Click);
            // 
            // btnDBill
            // 
            btnDBill.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDBill.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnDBill.BackColor = SystemColors.ButtonHighlight;
            btnDBill.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDBill.ForeColor = Color.Black;
            btnDBill.Location = new Point(1, 26);
            btnDBill.Name = "btnDBill";
            btnDBill.Size = new Size(74, 40);
            btnDBill.TabIndex = 52;
            btnDBill.Text = "DIRECT BILL";
            btnDBill.UseVisualStyleBackColor = false;
            btnDBill.Click += new EventHandler(btnDBill_Click);
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel1.BackColor = SystemColors.ButtonHighlight;
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(label81);
            panel1.Controls.Add(cmbUOM);
            panel1.Controls.Add(txtSP);
            panel1.Controls.Add(label39);
            panel1.Controls.Add(lblUNITTYPE);
            panel1.Controls.Add(txtMRP);
            panel1.Controls.Add(lbluc);
            panel1.Controls.Add(label59);
            panel1.Controls.Add(btnADDITEM);
            panel1.Controls.Add(txtDisc);
            panel1.Controls.Add(labelDisc);
            panel1.Controls.Add(pbItemHelp);
            panel1.Controls.Add(numericUpDown1);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label11);
            panel1.Controls.Add(label10);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(txtRate);
            panel1.Controls.Add(txtDescription);
            panel1.Controls.Add(txtCode);
            panel1.Controls.Add(txtSNo);
            panel1.Controls.Add(label8);
            panel1.Location = new Point(1, 185);
            panel1.Name = "panel1";
            panel1.Size = new Size(1041, 53);
            panel1.TabIndex = 18;
            panel1.TabStop = true;
            panel1.Paint += new PaintEventHandler(panel1_Paint);
            // 
            // label81
            // 
            label81.AutoSize = true;
            label81.ForeColor = Color.Black;
            label81.Location = new Point(643, 1);
            label81.Name = "label81";
            label81.Size = new Size(35, 16);
            label81.TabIndex = 91;
            label81.Text = "UOM";
            // 
            // cmbUOM
            // 
            cmbUOM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbUOM.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbUOM.BackColor = Color.WhiteSmoke;
            cmbUOM.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbUOM.FormattingEnabled = true;
            cmbUOM.Location = new Point(646, 20);
            cmbUOM.Margin = new Padding(3, 4, 3, 4);
            cmbUOM.Name = "cmbUOM";
            cmbUOM.Size = new Size(61, 24);
            cmbUOM.TabIndex = 24;
            cmbUOM.TextChanged += new EventHandler(cmbUOM_TextChanged);
            cmbUOM.KeyDown += new KeyEventHandler(cmbUOM_KeyDown);
            cmbUOM.KeyPress += new KeyPressEventHandler(cmbUOM_KeyPress);
            // 
            // txtSP
            // 
            txtSP.Location = new Point(772, 20);
            txtSP.MaxLength = 40;
            txtSP.Name = "txtSP";
            txtSP.Size = new Size(130, 23);
            txtSP.TabIndex = 26;
            txtSP.KeyDown += new KeyEventHandler(txtSP_KeyDown);
            txtSP.KeyPress += new KeyPressEventHandler(txtSP_KeyPress);
            txtSP.KeyUp += new KeyEventHandler(txtSP_KeyUp);
            txtSP.Leave += new EventHandler(txtSP_Leave);
            txtSP.PreviewKeyDown += new PreviewKeyDownEventHandler(txtSP_PreviewKeyDown);
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.ForeColor = Color.Black;
            label39.Location = new Point(769, 2);
            label39.Name = "label39";
            label39.Size = new Size(76, 16);
            label39.TabIndex = 89;
            label39.Text = "Sale Person";
            // 
            // lblUNITTYPE
            // 
            lblUNITTYPE.AutoSize = true;
            lblUNITTYPE.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblUNITTYPE.ForeColor = Color.Indigo;
            lblUNITTYPE.Location = new Point(414, 2);
            lblUNITTYPE.Name = "lblUNITTYPE";
            lblUNITTYPE.Size = new Size(10, 15);
            lblUNITTYPE.TabIndex = 87;
            lblUNITTYPE.Text = " ";
            // 
            // txtMRP
            // 
            txtMRP.Location = new Point(448, 20);
            txtMRP.Name = "txtMRP";
            txtMRP.Size = new Size(60, 23);
            txtMRP.TabIndex = 21;
            txtMRP.TextAlign = HorizontalAlignment.Right;
            txtMRP.TextChanged += new EventHandler(txtMRP_TextChanged);
            txtMRP.KeyPress += new KeyPressEventHandler(txtMRP_KeyPress);
            txtMRP.Leave += new EventHandler(txtMRP_Leave);
            // 
            // lbluc
            // 
            lbluc.AutoSize = true;
            lbluc.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbluc.ForeColor = Color.FromArgb(192, 0, 0);
            lbluc.Location = new Point(323, 2);
            lbluc.Name = "lbluc";
            lbluc.Size = new Size(10, 15);
            lbluc.TabIndex = 86;
            lbluc.Text = " ";
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.ForeColor = Color.Black;
            label59.Location = new Point(445, 1);
            label59.Name = "label59";
            label59.Size = new Size(33, 16);
            label59.TabIndex = 34;
            label59.Text = "MRP";
            // 
            // btnADDITEM
            // 
            btnADDITEM.BackColor = Color.Azure;
            btnADDITEM.Location = new Point(904, 15);
            btnADDITEM.Name = "btnADDITEM";
            btnADDITEM.Size = new Size(52, 32);
            btnADDITEM.TabIndex = 27;
            btnADDITEM.Text = "ADD";
            btnADDITEM.UseVisualStyleBackColor = false;
            btnADDITEM.Click += new EventHandler(btnADDITEM_Click);
            // 
            // txtDisc
            // 
            txtDisc.Location = new Point(708, 20);
            txtDisc.MaxLength = 10;
            txtDisc.Name = "txtDisc";
            txtDisc.Size = new Size(63, 23);
            txtDisc.TabIndex = 25;
            txtDisc.TextAlign = HorizontalAlignment.Right;
            txtDisc.TextChanged += new EventHandler(txtDisc_TextChanged);
            txtDisc.KeyDown += new KeyEventHandler(txtDisc_KeyDown);
            txtDisc.KeyPress += new KeyPressEventHandler(txtDisc_KeyPress);
            // 
            // labelDisc
            // 
            labelDisc.AutoSize = true;
            labelDisc.ForeColor = Color.Black;
            labelDisc.Location = new Point(705, 1);
            labelDisc.Name = "labelDisc";
            labelDisc.Size = new Size(57, 16);
            labelDisc.TabIndex = 29;
            labelDisc.Text = "Disc.(%)";
            // 
            // pbItemHelp
            // 
            pbItemHelp.BackgroundImage = POS.Properties.Resources.help;
            pbItemHelp.Location = new Point(228, 20);
            pbItemHelp.Name = "pbItemHelp";
            pbItemHelp.Size = new Size(23, 23);
            pbItemHelp.TabIndex = 27;
            pbItemHelp.TabStop = false;
            pbItemHelp.Click += new EventHandler(pbItemHelp_Click);
            // 
            // numericUpDown1
            // 
            numericUpDown1.Location = new Point(577, 20);
            numericUpDown1.Maximum = new decimal(new int[] { 50000, 0, 0, 0 });
            numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new Size(68, 23);
            numericUpDown1.TabIndex = 23;
            numericUpDown1.TextAlign = HorizontalAlignment.Right;
            numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown1.KeyPress += new KeyPressEventHandler(numericUpDown1_KeyPress);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = Color.Black;
            label2.Location = new Point(574, 1);
            label2.Name = "label2";
            label2.Size = new Size(55, 16);
            label2.TabIndex = 25;
            label2.Text = "Quantity";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.ForeColor = Color.Black;
            label11.Location = new Point(506, 1);
            label11.Name = "label11";
            label11.Size = new Size(34, 16);
            label11.TabIndex = 24;
            label11.Text = "Rate";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.ForeColor = Color.Black;
            label10.Location = new Point(250, 1);
            label10.Name = "label10";
            label10.Size = new Size(62, 16);
            label10.TabIndex = 23;
            label10.Text = "Particular";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.ForeColor = Color.Black;
            label9.Location = new Point(38, 1);
            label9.Name = "label9";
            label9.Size = new Size(216, 16);
            label9.TabIndex = 20;
            label9.Text = "Code/Barcode/Description(F7)   (F1)";
            // 
            // txtRate
            // 
            txtRate.Location = new Point(509, 20);
            txtRate.MaxLength = 10;
            txtRate.Name = "txtRate";
            txtRate.Size = new Size(67, 23);
            txtRate.TabIndex = 22;
            txtRate.TextAlign = HorizontalAlignment.Right;
            txtRate.KeyDown += new KeyEventHandler(txtRate_KeyDown);
            txtRate.KeyPress += new KeyPressEventHandler(txtRate_KeyPress);
            txtRate.Leave += new EventHandler(txtRate_Leave);
            // 
            // txtDescription
            // 
            txtDescription.CharacterCasing = CharacterCasing.Upper;
            txtDescription.ImeMode = ImeMode.NoControl;
            txtDescription.Location = new Point(252, 20);
            txtDescription.MaxLength = 145;
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(195, 23);
            txtDescription.TabIndex = 20;
            txtDescription.KeyDown += new KeyEventHandler(txtDescription_KeyDown);
            txtDescription.KeyPress += new KeyPressEventHandler(txtDescription_KeyPress);
            // 
            // txtCode
            // 
            txtCode.CharacterCasing = CharacterCasing.Upper;
            txtCode.Location = new Point(39, 20);
            txtCode.MaxLength = 15;
            txtCode.Name = "txtCode";
            txtCode.Size = new Size(189, 23);
            txtCode.TabIndex = 19;
            txtCode.TextChanged += new EventHandler(txtCode_TextChanged);
            txtCode.KeyPress += new KeyPressEventHandler(txtCode_KeyPress);
            txtCode.Leave += new EventHandler(txtCode_Leave);
            // 
            // txtSNo
            // 
            txtSNo.Location = new Point(2, 20);
            txtSNo.MaxLength = 4;
            txtSNo.Name = "txtSNo";
            txtSNo.Size = new Size(36, 23);
            txtSNo.TabIndex = 18;
            txtSNo.TextAlign = HorizontalAlignment.Right;
            txtSNo.KeyDown += new KeyEventHandler(txtSNo_KeyDown);
            txtSNo.KeyPress += new KeyPressEventHandler(txtSNo_KeyPress);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = Color.Black;
            label8.Location = new Point(-1, 1);
            label8.Name = "label8";
            label8.Size = new Size(43, 16);
            label8.TabIndex = 17;
            label8.Text = "S. No.";
            // 
            // panel4
            // 
            panel4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel4.BorderStyle = BorderStyle.Fixed3D;
            panel4.Controls.Add(btnSBILL);
            panel4.Controls.Add(btnPOVERRIDE);
            panel4.Controls.Add(btnQTYOVERRIDE);
            panel4.Controls.Add(dgvEmployeeList);
            panel4.Controls.Add(dgvILEmployeeList);
            panel4.Controls.Add(dgvProductList);
            panel4.Controls.Add(label71);
            panel4.Controls.Add(txtRemark);
            panel4.Controls.Add(label36);
            panel4.Controls.Add(txtGAMT);
            panel4.Controls.Add(tbBILLINGOPTION);
            panel4.Controls.Add(btnSaleReport);
            panel4.Controls.Add(dataGridView1);
            panel4.Controls.Add(groupBox1);
            panel4.Controls.Add(btnClose);
            panel4.Controls.Add(btnDelete);
            panel4.Controls.Add(btnSave);
            panel4.Controls.Add(btnModify);
            panel4.Controls.Add(dgvBILL);
            panel4.Location = new Point(1, 238);
            panel4.Name = "panel4";
            panel4.Size = new Size(1041, 438);
            panel4.TabIndex = 28;
            // 
            // btnSBILL
            // 
            btnSBILL.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSBILL.BackColor = SystemColors.ButtonHighlight;
            btnSBILL.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSBILL.Location = new Point(552, 360);
            btnSBILL.Name = "btnSBILL";
            btnSBILL.Size = new Size(73, 45);
            btnSBILL.TabIndex = 34;
            btnSBILL.TabStop = false;
            btnSBILL.Text = "SEARCH BILL";
            btnSBILL.UseVisualStyleBackColor = false;
            btnSBILL.Click += new EventHandler(btnSBILL_Click);
            // 
            // btnPOVERRIDE
            // 
            btnPOVERRIDE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnPOVERRIDE.BackColor = SystemColors.ButtonHighlight;
            btnPOVERRIDE.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPOVERRIDE.Location = new Point(624, 360);
            btnPOVERRIDE.Name = "btnPOVERRIDE";
            btnPOVERRIDE.Size = new Size(92, 45);
            btnPOVERRIDE.TabIndex = 35;
            btnPOVERRIDE.TabStop = false;
            btnPOVERRIDE.Text = "ALT+P-&PRICE OVERRIDE";
            btnPOVERRIDE.UseVisualStyleBackColor = false;
            btnPOVERRIDE.Click += new EventHandler(btnPOVERRIDE_Click);
            // 
            // btnQTYOVERRIDE
            // 
            btnQTYOVERRIDE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnQTYOVERRIDE.BackColor = SystemColors.ButtonHighlight;
            btnQTYOVERRIDE.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnQTYOVERRIDE.Location = new Point(715, 360);
            btnQTYOVERRIDE.Name = "btnQTYOVERRIDE";
            btnQTYOVERRIDE.Size = new Size(84, 45);
            btnQTYOVERRIDE.TabIndex = 36;
            btnQTYOVERRIDE.TabStop = false;
            btnQTYOVERRIDE.Text = "ALT+Q-&QTY. OVERRIDE";
            btnQTYOVERRIDE.UseVisualStyleBackColor = false;
            btnQTYOVERRIDE.Click += new EventHandler(btnQTYOVERRIDE_Click);
            // 
            // dgvEmployeeList
            // 
            dgvEmployeeList.AllowUserToAddRows = false;
            dgvEmployeeList.AllowUserToDeleteRows = false;
            dgvEmployeeList.AllowUserToResizeRows = false;
            dataGridViewCellStyle.BackColor = Color.AliceBlue;
            dataGridViewCellStyle.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle.SelectionBackColor = Color.Black;
            dataGridViewCellStyle.SelectionForeColor = Color.White;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
            dgvEmployeeList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            dgvEmployeeList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dgvEmployeeList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvEmployeeList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvEmployeeList.BackgroundColor = Color.Lavender;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvEmployeeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvEmployeeList.ColumnHeadersHeight = 30;
            dgvEmployeeList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.Bisque;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvEmployeeList.DefaultCellStyle = dataGridViewCellStyle3;
            dgvEmployeeList.EnableHeadersVisualStyles = false;
            dgvEmployeeList.Location = new Point(403, 417);
            dgvEmployeeList.Name = "dgvEmployeeList";
            dgvEmployeeList.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvEmployeeList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvEmployeeList.RowHeadersWidth = 20;
            dgvEmployeeList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = Color.Bisque;
            dataGridViewCellStyle5.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.SelectionBackColor = Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = Color.White;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            dgvEmployeeList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dgvEmployeeList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvEmployeeList.Size = new Size(76, 5);
            dgvEmployeeList.TabIndex = 253;
            dgvEmployeeList.Visible = false;
            dgvEmployeeList.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvEmployeeList_DataBindingComplete);
            dgvEmployeeList.KeyDown += new KeyEventHandler(dgvEmployeeList_KeyDown);
            // 
            // dgvILEmployeeList
            // 
            dgvILEmployeeList.AllowUserToAddRows = false;
            dgvILEmployeeList.AllowUserToDeleteRows = false;
            dgvILEmployeeList.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = Color.AliceBlue;
            dataGridViewCellStyle6.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.SelectionBackColor = Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = Color.White;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            dgvILEmployeeList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            dgvILEmployeeList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dgvILEmployeeList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvILEmployeeList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvILEmployeeList.BackgroundColor = Color.Lavender;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle7.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            dgvILEmployeeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgvILEmployeeList.ColumnHeadersHeight = 30;
            dgvILEmployeeList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.Bisque;
            dataGridViewCellStyle8.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = Color.White;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            dgvILEmployeeList.DefaultCellStyle = dataGridViewCellStyle8;
            dgvILEmployeeList.EnableHeadersVisualStyles = false;
            dgvILEmployeeList.Location = new Point(403, 410);
            dgvILEmployeeList.Name = "dgvILEmployeeList";
            dgvILEmployeeList.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = Color.White;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            dgvILEmployeeList.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dgvILEmployeeList.RowHeadersWidth = 20;
            dgvILEmployeeList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle10.BackColor = Color.Bisque;
            dataGridViewCellStyle10.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.SelectionBackColor = Color.Black;
            dataGridViewCellStyle10.SelectionForeColor = Color.White;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
            dgvILEmployeeList.RowsDefaultCellStyle = dataGridViewCellStyle10;
            dgvILEmployeeList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvILEmployeeList.Size = new Size(76, 5);
            dgvILEmployeeList.TabIndex = 252;
            dgvILEmployeeList.Visible = false;
            dgvILEmployeeList.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvILEmployeeList_DataBindingComplete);
            dgvILEmployeeList.KeyDown += new KeyEventHandler(dgvILEmployeeList_KeyDown);
            // 
            // dgvProductList
            // 
            dgvProductList.AllowUserToAddRows = false;
            dgvProductList.AllowUserToDeleteRows = false;
            dgvProductList.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = Color.AliceBlue;
            dataGridViewCellStyle11.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle11.SelectionBackColor = Color.Black;
            dataGridViewCellStyle11.SelectionForeColor = Color.White;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.False;
            dgvProductList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            dgvProductList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvProductList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvProductList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvProductList.BackgroundColor = Color.LightSkyBlue;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = Color.PaleTurquoise;
            dataGridViewCellStyle12.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle12.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle12.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            dgvProductList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            dgvProductList.ColumnHeadersHeight = 30;
            dgvProductList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = Color.Bisque;
            dataGridViewCellStyle13.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle13.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = Color.Black;
            dataGridViewCellStyle13.SelectionForeColor = Color.White;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.False;
            dgvProductList.DefaultCellStyle = dataGridViewCellStyle13;
            dgvProductList.EnableHeadersVisualStyles = false;
            dgvProductList.Location = new Point(403, 403);
            dgvProductList.Name = "dgvProductList";
            dgvProductList.ReadOnly = true;
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = SystemColors.Control;
            dataGridViewCellStyle14.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle14.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = Color.Black;
            dataGridViewCellStyle14.SelectionForeColor = Color.White;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.True;
            dgvProductList.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            dgvProductList.RowHeadersWidth = 20;
            dgvProductList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle15.BackColor = Color.Bisque;
            dataGridViewCellStyle15.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle15.SelectionBackColor = Color.Black;
            dataGridViewCellStyle15.SelectionForeColor = Color.White;
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.False;
            dgvProductList.RowsDefaultCellStyle = dataGridViewCellStyle15;
            dgvProductList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProductList.Size = new Size(76, 5);
            dgvProductList.TabIndex = 251;
            dgvProductList.Visible = false;
            // 
            // label71
            // 
            label71.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label71.AutoSize = true;
            label71.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label71.ForeColor = Color.Purple;
            label71.Location = new Point(499, 334);
            label71.Name = "label71";
            label71.Size = new Size(68, 19);
            label71.TabIndex = 250;
            label71.Text = "REMARK";
            // 
            // txtRemark
            // 
            txtRemark.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtRemark.BackColor = Color.FromArgb(255, 255, 192);
            txtRemark.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtRemark.ForeColor = Color.Indigo;
            txtRemark.Location = new Point(571, 335);
            txtRemark.MaxLength = 55;
            txtRemark.Name = "txtRemark";
            txtRemark.Size = new Size(465, 22);
            txtRemark.TabIndex = 33;
            // 
            // label36
            // 
            label36.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label36.AutoSize = true;
            label36.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label36.ForeColor = Color.Purple;
            label36.Location = new Point(723, 311);
            label36.Name = "label36";
            label36.Size = new Size(165, 18);
            label36.TabIndex = 249;
            label36.Text = "AMOUNT TO BE PAID";
            // 
            // txtGAMT
            // 
            txtGAMT.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtGAMT.BackColor = Color.FromArgb(255, 255, 192);
            txtGAMT.Font = new Font("Tahoma", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtGAMT.ForeColor = Color.Indigo;
            txtGAMT.Location = new Point(894, 306);
            txtGAMT.MaxLength = 10;
            txtGAMT.Name = "txtGAMT";
            txtGAMT.Size = new Size(142, 28);
            txtGAMT.TabIndex = 248;
            txtGAMT.TabStop = false;
            txtGAMT.TextAlign = HorizontalAlignment.Right;
            txtGAMT.KeyDown += new KeyEventHandler(txtGAMT_KeyDown);
            txtGAMT.KeyPress += new KeyPressEventHandler(txtGAMT_KeyPress);
            // 
            // tbBILLINGOPTION
            // 
            tbBILLINGOPTION.Controls.Add(tbPINFO);
            tbBILLINGOPTION.Controls.Add(tbCONSIGNEE);
            tbBILLINGOPTION.Controls.Add(tbSHIPPINGINFO);
            tbBILLINGOPTION.Controls.Add(tbCUSTOMERBALANCE);
            tbBILLINGOPTION.Controls.Add(tbBILLINGINFO);
            tbBILLINGOPTION.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbBILLINGOPTION.Location = new Point(2, 260);
            tbBILLINGOPTION.Name = "tbBILLINGOPTION";
            tbBILLINGOPTION.SelectedIndex = 0;
            tbBILLINGOPTION.Size = new Size(393, 171);
            tbBILLINGOPTION.TabIndex = 246;
            // 
            // tbPINFO
            // 
            tbPINFO.BackColor = Color.Azure;
            tbPINFO.Controls.Add(PRODUCTPIC);
            tbPINFO.Controls.Add(txtTQuantity);
            tbPINFO.Controls.Add(label22);
            tbPINFO.Controls.Add(label30);
            tbPINFO.Controls.Add(label57);
            tbPINFO.Controls.Add(txtPF);
            tbPINFO.Controls.Add(label56);
            tbPINFO.Controls.Add(txtInsurance);
            tbPINFO.Controls.Add(txtQOH);
            tbPINFO.Controls.Add(label4);
            tbPINFO.Controls.Add(txtFreight);
            tbPINFO.Location = new Point(4, 23);
            tbPINFO.Name = "tbPINFO";
            tbPINFO.Padding = new Padding(3);
            tbPINFO.Size = new Size(385, 144);
            tbPINFO.TabIndex = 0;
            tbPINFO.Text = "Particular Info(Ctrl+F4)";
            // 
            // PRODUCTPIC
            // 
            PRODUCTPIC.BackColor = Color.Transparent;
            PRODUCTPIC.BackgroundImageLayout = ImageLayout.Stretch;
            PRODUCTPIC.Location = new Point(195, 3);
            PRODUCTPIC.Name = "PRODUCTPIC";
            PRODUCTPIC.Size = new Size(100, 100);
            PRODUCTPIC.SizeMode = PictureBoxSizeMode.StretchImage;
            PRODUCTPIC.TabIndex = 103;
            PRODUCTPIC.TabStop = false;
            // 
            // txtTQuantity
            // 
            txtTQuantity.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtTQuantity.ForeColor = Color.Purple;
            txtTQuantity.Location = new Point(93, 26);
            txtTQuantity.MaxLength = 12;
            txtTQuantity.Name = "txtTQuantity";
            txtTQuantity.Size = new Size(99, 22);
            txtTQuantity.TabIndex = 14;
            txtTQuantity.TabStop = false;
            txtTQuantity.TextAlign = HorizontalAlignment.Right;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.ForeColor = Color.Indigo;
            label22.Location = new Point(2, 28);
            label22.Name = "label22";
            label22.Size = new Size(64, 14);
            label22.TabIndex = 20;
            label22.Text = "Total QTY";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.ForeColor = Color.Indigo;
            label30.Location = new Point(2, 5);
            label30.Name = "label30";
            label30.Size = new Size(33, 14);
            label30.TabIndex = 28;
            label30.Text = "QOH";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.ForeColor = Color.Indigo;
            label57.Location = new Point(2, 97);
            label57.Name = "label57";
            label57.Size = new Size(83, 14);
            label57.TabIndex = 32;
            label57.Text = "P && F Charges";
            // 
            // txtPF
            // 
            txtPF.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtPF.ForeColor = Color.Purple;
            txtPF.Location = new Point(93, 95);
            txtPF.Name = "txtPF";
            txtPF.Size = new Size(99, 22);
            txtPF.TabIndex = 18;
            txtPF.TextAlign = HorizontalAlignment.Right;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.ForeColor = Color.Indigo;
            label56.Location = new Point(2, 75);
            label56.Name = "label56";
            label56.Size = new Size(83, 14);
            label56.TabIndex = 30;
            label56.Text = "Exp. Payment";
            // 
            // txtInsurance
            // 
            txtInsurance.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtInsurance.ForeColor = Color.Purple;
            txtInsurance.Location = new Point(93, 72);
            txtInsurance.Name = "txtInsurance";
            txtInsurance.Size = new Size(99, 22);
            txtInsurance.TabIndex = 17;
            txtInsurance.TextAlign = HorizontalAlignment.Right;
            // 
            // txtQOH
            // 
            txtQOH.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtQOH.ForeColor = Color.Purple;
            txtQOH.Location = new Point(93, 3);
            txtQOH.MaxLength = 12;
            txtQOH.Name = "txtQOH";
            txtQOH.Size = new Size(99, 22);
            txtQOH.TabIndex = 89;
            txtQOH.TabStop = false;
            txtQOH.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = Color.Indigo;
            label4.Location = new Point(2, 52);
            label4.Name = "label4";
            label4.Size = new Size(45, 14);
            label4.TabIndex = 97;
            label4.Text = "Freight";
            // 
            // txtFreight
            // 
            txtFreight.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtFreight.ForeColor = Color.Purple;
            txtFreight.Location = new Point(93, 49);
            txtFreight.Name = "txtFreight";
            txtFreight.Size = new Size(99, 22);
            txtFreight.TabIndex = 16;
            txtFreight.TextAlign = HorizontalAlignment.Right;
            // 
            // tbCONSIGNEE
            // 
            tbCONSIGNEE.BackColor = Color.Honeydew;
            tbCONSIGNEE.Controls.Add(label86);
            tbCONSIGNEE.Controls.Add(rbtnConsM);
            tbCONSIGNEE.Controls.Add(rbtnConsN);
            tbCONSIGNEE.Controls.Add(chkActConsignee);
            tbCONSIGNEE.Controls.Add(txtConsEmailId);
            tbCONSIGNEE.Controls.Add(label88);
            tbCONSIGNEE.Controls.Add(label89);
            tbCONSIGNEE.Controls.Add(cmbConsTitle);
            tbCONSIGNEE.Controls.Add(txtConsCustName);
            tbCONSIGNEE.Controls.Add(txtConsGstIn);
            tbCONSIGNEE.Controls.Add(label87);
            tbCONSIGNEE.Controls.Add(txtConsCustCode);
            tbCONSIGNEE.Controls.Add(label84);
            tbCONSIGNEE.Controls.Add(label85);
            tbCONSIGNEE.Controls.Add(txtConsMobNo);
            tbCONSIGNEE.Controls.Add(pbConsNewCustCode);
            tbCONSIGNEE.Controls.Add(pbConsCustCode);
            tbCONSIGNEE.Location = new Point(4, 23);
            tbCONSIGNEE.Name = "tbCONSIGNEE";
            tbCONSIGNEE.Padding = new Padding(3);
            tbCONSIGNEE.Size = new Size(385, 144);
            tbCONSIGNEE.TabIndex = 1;
            tbCONSIGNEE.Text = "Consignee Info(Ctrl+F1)";
            // 
            // label86
            // 
            label86.AutoSize = true;
            label86.ForeColor = Color.Purple;
            label86.Location = new Point(211, 7);
            label86.Name = "label86";
            label86.Size = new Size(56, 14);
            label86.TabIndex = 115;
            label86.Text = "(Ctrl+F2)";
            // 
            // rbtnConsM
            // 
            rbtnConsM.AutoSize = true;
            rbtnConsM.BackColor = Color.Transparent;
            rbtnConsM.Enabled = false;
            rbtnConsM.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbtnConsM.ForeColor = Color.Purple;
            rbtnConsM.Location = new Point(350, 4);
            rbtnConsM.Name = "rbtnConsM";
            rbtnConsM.Size = new Size(33, 17);
            rbtnConsM.TabIndex = 114;
            rbtnConsM.Text = "M";
            rbtnConsM.UseVisualStyleBackColor = false;
            // 
            // rbtnConsN
            // 
            rbtnConsN.AutoSize = true;
            rbtnConsN.BackColor = Color.Transparent;
            rbtnConsN.Checked = true;
            rbtnConsN.Enabled = false;
            rbtnConsN.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbtnConsN.ForeColor = Color.Purple;
            rbtnConsN.Location = new Point(312, 4);
            rbtnConsN.Name = "rbtnConsN";
            rbtnConsN.Size = new Size(32, 17);
            rbtnConsN.TabIndex = 113;
            rbtnConsN.TabStop = true;
            rbtnConsN.Text = "N";
            rbtnConsN.UseVisualStyleBackColor = false;
            // 
            // chkActConsignee
            // 
            chkActConsignee.AutoSize = true;
            chkActConsignee.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkActConsignee.ForeColor = Color.Crimson;
            chkActConsignee.Location = new Point(317, 96);
            chkActConsignee.Name = "chkActConsignee";
            chkActConsignee.Size = new Size(66, 22);
            chkActConsignee.TabIndex = 77;
            chkActConsignee.Text = "Active";
            chkActConsignee.UseVisualStyleBackColor = true;
            chkActConsignee.Leave += new EventHandler(chkActConsignee_Leave);
            // 
            // txtConsEmailId
            // 
            txtConsEmailId.CharacterCasing = CharacterCasing.Lower;
            txtConsEmailId.Location = new Point(75, 95);
            txtConsEmailId.MaxLength = 120;
            txtConsEmailId.Name = "txtConsEmailId";
            txtConsEmailId.Size = new Size(238, 22);
            txtConsEmailId.TabIndex = 76;
            txtConsEmailId.KeyPress += new KeyPressEventHandler(txtConsEmailId_KeyPress);
            // 
            // label88
            // 
            label88.AutoSize = true;
            label88.ForeColor = Color.Purple;
            label88.Location = new Point(1, 98);
            label88.Name = "label88";
            label88.Size = new Size(49, 14);
            label88.TabIndex = 112;
            label88.Text = "Email Id";
            // 
            // label89
            // 
            label89.AutoSize = true;
            label89.ForeColor = Color.Purple;
            label89.Location = new Point(1, 51);
            label89.Name = "label89";
            label89.Size = new Size(70, 14);
            label89.TabIndex = 111;
            label89.Text = "Cust. Name";
            // 
            // cmbConsTitle
            // 
            cmbConsTitle.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbConsTitle.FormattingEnabled = true;
            cmbConsTitle.Location = new Point(75, 49);
            cmbConsTitle.MaxLength = 10;
            cmbConsTitle.Name = "cmbConsTitle";
            cmbConsTitle.Size = new Size(55, 22);
            cmbConsTitle.TabIndex = 73;
            // 
            // txtConsCustName
            // 
            txtConsCustName.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtConsCustName.Location = new Point(131, 49);
            txtConsCustName.MaxLength = 80;
            txtConsCustName.Name = "txtConsCustName";
            txtConsCustName.Size = new Size(243, 22);
            txtConsCustName.TabIndex = 74;
            txtConsCustName.KeyPress += new KeyPressEventHandler(txtConsCustName_KeyPress);
            // 
            // txtConsGstIn
            // 
            txtConsGstIn.CharacterCasing = CharacterCasing.Upper;
            txtConsGstIn.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtConsGstIn.Location = new Point(75, 72);
            txtConsGstIn.MaxLength = 19;
            txtConsGstIn.Name = "txtConsGstIn";
            txtConsGstIn.Size = new Size(169, 22);
            txtConsGstIn.TabIndex = 75;
            txtConsGstIn.KeyPress += new KeyPressEventHandler(txtConsGstIn_KeyPress);
            // 
            // label87
            // 
            label87.AutoSize = true;
            label87.ForeColor = Color.Purple;
            label87.Location = new Point(1, 74);
            label87.Name = "label87";
            label87.Size = new Size(42, 14);
            label87.TabIndex = 99;
            label87.Text = "GSTIN";
            // 
            // txtConsCustCode
            // 
            txtConsCustCode.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtConsCustCode.Location = new Point(75, 3);
            txtConsCustCode.MaxLength = 10;
            txtConsCustCode.Name = "txtConsCustCode";
            txtConsCustCode.Size = new Size(91, 22);
            txtConsCustCode.TabIndex = 71;
            txtConsCustCode.KeyDown += new KeyEventHandler(txtConsCustCode_KeyDown);
            txtConsCustCode.KeyPress += new KeyPressEventHandler(txtConsCustCode_KeyPress);
            // 
            // label84
            // 
            label84.AutoSize = true;
            label84.ForeColor = Color.Purple;
            label84.Location = new Point(1, 28);
            label84.Name = "label84";
            label84.Size = new Size(57, 14);
            label84.TabIndex = 75;
            label84.Text = "Mob. No.";
            // 
            // label85
            // 
            label85.AutoSize = true;
            label85.ForeColor = Color.Purple;
            label85.Location = new Point(1, 5);
            label85.Name = "label85";
            label85.Size = new Size(67, 14);
            label85.TabIndex = 74;
            label85.Text = "Cust. Code";
            // 
            // txtConsMobNo
            // 
            txtConsMobNo.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtConsMobNo.Location = new Point(75, 26);
            txtConsMobNo.MaxLength = 16;
            txtConsMobNo.Name = "txtConsMobNo";
            txtConsMobNo.Size = new Size(115, 22);
            txtConsMobNo.TabIndex = 72;
            txtConsMobNo.TextChanged += new EventHandler(txtConsMobNo_TextChanged);
            txtConsMobNo.KeyPress += new KeyPressEventHandler(txtConsMobNo_KeyPress);
            txtConsMobNo.Leave += new EventHandler(txtConsMobNo_Leave);
            // 
            // pbConsNewCustCode
            // 
            pbConsNewCustCode.Image = POS.Properties.Resources.new_icon;
            pbConsNewCustCode.Location = new Point(191, 4);
            pbConsNewCustCode.Name = "pbConsNewCustCode";
            pbConsNewCustCode.Size = new Size(19, 21);
            pbConsNewCustCode.TabIndex = 76;
            pbConsNewCustCode.TabStop = false;
            pbConsNewCustCode.Click += new EventHandler(pbConsNewCustCode_Click);
            // 
            // pbConsCustCode
            // 
            pbConsCustCode.Image = POS.Properties.Resources.help;
            pbConsCustCode.Location = new Point(167, 3);
            pbConsCustCode.Name = "pbConsCustCode";
            pbConsCustCode.Size = new Size(23, 22);
            pbConsCustCode.TabIndex = 73;
            pbConsCustCode.TabStop = false;
            pbConsCustCode.Click += new EventHandler(pbConsCustCode_Click);
            // 
            // tbSHIPPINGINFO
            // 
            tbSHIPPINGINFO.BackColor = Color.Orange;
            tbSHIPPINGINFO.Controls.Add(rtbShippingAddress);
            tbSHIPPINGINFO.Location = new Point(4, 23);
            tbSHIPPINGINFO.Name = "tbSHIPPINGINFO";
            tbSHIPPINGINFO.Padding = new Padding(3);
            tbSHIPPINGINFO.Size = new Size(385, 144);
            tbSHIPPINGINFO.TabIndex = 4;
            tbSHIPPINGINFO.Text = "Shipping Info(Ctrl+F3)";
            // 
            // rtbShippingAddress
            // 
            rtbShippingAddress.Location = new Point(5, 4);
            rtbShippingAddress.MaxLength = 400;
            rtbShippingAddress.Name = "rtbShippingAddress";
            rtbShippingAddress.Size = new Size(374, 132);
            rtbShippingAddress.TabIndex = 122;
            rtbShippingAddress.Text = "";
            rtbShippingAddress.KeyDown += new KeyEventHandler(rtbShippingAddress_KeyDown);
            rtbShippingAddress.Leave += new EventHandler(rtbShippingAddress_Leave);
            // 
            // tbCUSTOMERBALANCE
            // 
            tbCUSTOMERBALANCE.BackColor = Color.FromArgb(255, 224, 192);
            tbCUSTOMERBALANCE.Controls.Add(label42);
            tbCUSTOMERBALANCE.Controls.Add(label37);
            tbCUSTOMERBALANCE.Controls.Add(lblReceiptAmt);
            tbCUSTOMERBALANCE.Controls.Add(label28);
            tbCUSTOMERBALANCE.Controls.Add(label26);
            tbCUSTOMERBALANCE.Controls.Add(lblBillAmt);
            tbCUSTOMERBALANCE.Controls.Add(lblCreditLimit);
            tbCUSTOMERBALANCE.Controls.Add(label35);
            tbCUSTOMERBALANCE.Controls.Add(lblLastBillDate);
            tbCUSTOMERBALANCE.Controls.Add(lblBalanceAmt);
            tbCUSTOMERBALANCE.Controls.Add(chkNOSELECT);
            tbCUSTOMERBALANCE.Location = new Point(4, 23);
            tbCUSTOMERBALANCE.Name = "tbCUSTOMERBALANCE";
            tbCUSTOMERBALANCE.Padding = new Padding(3);
            tbCUSTOMERBALANCE.Size = new Size(385, 144);
            tbCUSTOMERBALANCE.TabIndex = 2;
            tbCUSTOMERBALANCE.Text = "Customer Balance";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label42.ForeColor = Color.Black;
            label42.Location = new Point(6, 83);
            label42.Name = "label42";
            label42.Size = new Size(60, 16);
            label42.TabIndex = 82;
            label42.Text = "Bal. Amt.";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label37.ForeColor = Color.Black;
            label37.Location = new Point(6, 65);
            label37.Name = "label37";
            label37.Size = new Size(75, 16);
            label37.TabIndex = 73;
            label37.Text = "Recpt. Amt.";
            // 
            // lblReceiptAmt
            // 
            lblReceiptAmt.AutoSize = true;
            lblReceiptAmt.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblReceiptAmt.Location = new Point(87, 65);
            lblReceiptAmt.Name = "lblReceiptAmt";
            lblReceiptAmt.Size = new Size(86, 16);
            lblReceiptAmt.TabIndex = 74;
            lblReceiptAmt.Text = "lblReceiptAmt";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label28.ForeColor = Color.Black;
            label28.Location = new Point(5, 8);
            label28.Name = "label28";
            label28.Size = new Size(81, 16);
            label28.TabIndex = 61;
            label28.Text = "Last Bill Date";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label26.ForeColor = Color.Black;
            label26.Location = new Point(5, 27);
            label26.Name = "label26";
            label26.Size = new Size(73, 16);
            label26.TabIndex = 62;
            label26.Text = "Credit Limit";
            // 
            // lblBillAmt
            // 
            lblBillAmt.AutoSize = true;
            lblBillAmt.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblBillAmt.Location = new Point(87, 46);
            lblBillAmt.Name = "lblBillAmt";
            lblBillAmt.Size = new Size(60, 16);
            lblBillAmt.TabIndex = 72;
            lblBillAmt.Text = "lblBillAmt";
            // 
            // lblCreditLimit
            // 
            lblCreditLimit.AutoSize = true;
            lblCreditLimit.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCreditLimit.Location = new Point(87, 27);
            lblCreditLimit.Name = "lblCreditLimit";
            lblCreditLimit.Size = new Size(82, 16);
            lblCreditLimit.TabIndex = 78;
            lblCreditLimit.Text = "lblCreditLimit";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label35.ForeColor = Color.Black;
            label35.Location = new Point(6, 46);
            label35.Name = "label35";
            label35.Size = new Size(55, 16);
            label35.TabIndex = 71;
            label35.Text = "Bill Amt.";
            // 
            // lblLastBillDate
            // 
            lblLastBillDate.AutoSize = true;
            lblLastBillDate.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLastBillDate.Location = new Point(87, 8);
            lblLastBillDate.Name = "lblLastBillDate";
            lblLastBillDate.Size = new Size(86, 16);
            lblLastBillDate.TabIndex = 77;
            lblLastBillDate.Text = "lblLastBillDate";
            // 
            // lblBalanceAmt
            // 
            lblBalanceAmt.AutoSize = true;
            lblBalanceAmt.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblBalanceAmt.Location = new Point(87, 84);
            lblBalanceAmt.Name = "lblBalanceAmt";
            lblBalanceAmt.Size = new Size(88, 16);
            lblBalanceAmt.TabIndex = 83;
            lblBalanceAmt.Text = "lblBalanceAmt";
            // 
            // chkNOSELECT
            // 
            chkNOSELECT.AutoSize = true;
            chkNOSELECT.CheckAlign = ContentAlignment.BottomCenter;
            chkNOSELECT.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkNOSELECT.ForeColor = Color.Purple;
            chkNOSELECT.Location = new Point(329, 3);
            chkNOSELECT.Name = "chkNOSELECT";
            chkNOSELECT.Size = new Size(53, 32);
            chkNOSELECT.TabIndex = 114;
            chkNOSELECT.Text = "InActive";
            chkNOSELECT.UseVisualStyleBackColor = true;
            chkNOSELECT.Visible = false;
            // 
            // tbBILLINGINFO
            // 
            tbBILLINGINFO.Controls.Add(dgvCUSTBILLDETAIL);
            tbBILLINGINFO.Controls.Add(dgvCUSTMEMBERSHIP);
            tbBILLINGINFO.Location = new Point(4, 23);
            tbBILLINGINFO.Name = "tbBILLINGINFO";
            tbBILLINGINFO.Size = new Size(385, 144);
            tbBILLINGINFO.TabIndex = 3;
            tbBILLINGINFO.Text = "Billing Info";
            tbBILLINGINFO.UseVisualStyleBackColor = true;
            // 
            // dgvCUSTBILLDETAIL
            // 
            dgvCUSTBILLDETAIL.AllowUserToAddRows = false;
            dgvCUSTBILLDETAIL.AllowUserToDeleteRows = false;
            dgvCUSTBILLDETAIL.AllowUserToResizeRows = false;
            dgvCUSTBILLDETAIL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvCUSTBILLDETAIL.BackgroundColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = Color.FromArgb(255, 224, 192);
            dataGridViewCellStyle16.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle16.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.True;
            dgvCUSTBILLDETAIL.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            dgvCUSTBILLDETAIL.ColumnHeadersHeight = 20;
            dgvCUSTBILLDETAIL.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvCUSTBILLDETAIL.Columns.AddRange(new DataGridViewColumn[] { Column33, Column39, Column43 });
            dgvCUSTBILLDETAIL.EnableHeadersVisualStyles = false;
            dgvCUSTBILLDETAIL.Location = new Point(4, 3);
            dgvCUSTBILLDETAIL.Name = "dgvCUSTBILLDETAIL";
            dgvCUSTBILLDETAIL.RowHeadersWidth = 10;
            dgvCUSTBILLDETAIL.Size = new Size(377, 138);
            dgvCUSTBILLDETAIL.TabIndex = 113;
            dgvCUSTBILLDETAIL.Visible = false;
            dgvCUSTBILLDETAIL.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvCUSTBILLDETAIL_DataBindingComplete);
            // 
            // Column33
            // 
            Column33.HeaderText = "Bill No.";
            Column33.Name = "Column33";
            Column33.ReadOnly = true;
            Column33.Width = 70;
            // 
            // Column39
            // 
            Column39.HeaderText = "Date";
            Column39.Name = "Column39";
            Column39.ReadOnly = true;
            Column39.Width = 80;
            // 
            // Column43
            // 
            Column43.HeaderText = "Amount";
            Column43.Name = "Column43";
            Column43.ReadOnly = true;
            Column43.Width = 80;
            // 
            // dgvCUSTMEMBERSHIP
            // 
            dgvCUSTMEMBERSHIP.AllowUserToAddRows = false;
            dgvCUSTMEMBERSHIP.AllowUserToDeleteRows = false;
            dgvCUSTMEMBERSHIP.AllowUserToOrderColumns = true;
            dgvCUSTMEMBERSHIP.AllowUserToResizeRows = false;
            dgvCUSTMEMBERSHIP.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvCUSTMEMBERSHIP.BackgroundColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = Color.FromArgb(255, 224, 192);
            dataGridViewCellStyle19.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle19.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = DataGridViewTriState.True;
            dgvCUSTMEMBERSHIP.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            dgvCUSTMEMBERSHIP.ColumnHeadersHeight = 20;
            dgvCUSTMEMBERSHIP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvCUSTMEMBERSHIP.Columns.AddRange(new DataGridViewColumn[] { chkACTIVE, Column34, Column35, Column36, Column37, Column38, Column42, Column40, Column41 });
            dgvCUSTMEMBERSHIP.EnableHeadersVisualStyles = false;
            dgvCUSTMEMBERSHIP.Location = new Point(4, 3);
            dgvCUSTMEMBERSHIP.Name = "dgvCUSTMEMBERSHIP";
            dgvCUSTMEMBERSHIP.RowHeadersWidth = 10;
            dgvCUSTMEMBERSHIP.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle20.Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dgvCUSTMEMBERSHIP.RowsDefaultCellStyle = dataGridViewCellStyle20;
            dgvCUSTMEMBERSHIP.Size = new Size(377, 138);
            dgvCUSTMEMBERSHIP.TabIndex = 112;
            dgvCUSTMEMBERSHIP.Visible = false;
            dgvCUSTMEMBERSHIP.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvCUSTMEMBERSHIP_DataBindingComplete);
            // 
            // chkACTIVE
            // 
            chkACTIVE.HeaderText = "Active";
            chkACTIVE.Name = "chkACTIVE";
            chkACTIVE.Width = 45;
            // 
            // Column34
            // 
            Column34.HeaderText = "Category";
            Column34.Name = "Column34";
            Column34.ReadOnly = true;
            Column34.Resizable = DataGridViewTriState.True;
            Column34.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column35
            // 
            Column35.HeaderText = "Mem. Join Date";
            Column35.Name = "Column35";
            Column35.ReadOnly = true;
            Column35.Resizable = DataGridViewTriState.True;
            Column35.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column36
            // 
            Column36.HeaderText = "Mem. Validity";
            Column36.Name = "Column36";
            Column36.ReadOnly = true;
            Column36.Resizable = DataGridViewTriState.True;
            Column36.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column37
            // 
            Column37.HeaderText = "Trainer Code";
            Column37.Name = "Column37";
            Column37.ReadOnly = true;
            Column37.Resizable = DataGridViewTriState.True;
            Column37.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column38
            // 
            Column38.HeaderText = "Trainer Name";
            Column38.Name = "Column38";
            Column38.ReadOnly = true;
            Column38.Resizable = DataGridViewTriState.True;
            Column38.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column42
            // 
            Column42.HeaderText = "Programme";
            Column42.Name = "Column42";
            Column42.ReadOnly = true;
            Column42.Resizable = DataGridViewTriState.True;
            Column42.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column40
            // 
            Column40.HeaderText = "Mem. Status";
            Column40.Name = "Column40";
            Column40.ReadOnly = true;
            Column40.Resizable = DataGridViewTriState.True;
            Column40.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column41
            // 
            Column41.HeaderText = "Remark";
            Column41.Name = "Column41";
            Column41.ReadOnly = true;
            Column41.Resizable = DataGridViewTriState.True;
            Column41.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btnSaleReport
            // 
            btnSaleReport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSaleReport.BackColor = SystemColors.ButtonHighlight;
            btnSaleReport.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSaleReport.Location = new Point(798, 360);
            btnSaleReport.Name = "btnSaleReport";
            btnSaleReport.Size = new Size(80, 44);
            btnSaleReport.TabIndex = 37;
            btnSaleReport.TabStop = false;
            btnSaleReport.Text = "SALE REPORT";
            btnSaleReport.UseVisualStyleBackColor = false;
            btnSaleReport.Click += new EventHandler(btnSaleReport_Click);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle21.BackColor = Color.FromArgb(255, 224, 192);
            dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            dataGridView1.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = SystemColors.Highlight;
            dataGridViewCellStyle22.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle22.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            dataGridView1.ColumnHeadersHeight = 30;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Column2, Column3, Column4, Column5, Column6 });
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = Color.Azure;
            dataGridViewCellStyle23.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle23.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle23.SelectionForeColor = Color.Black;
            dataGridViewCellStyle23.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle23;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.GridColor = Color.LightBlue;
            dataGridView1.Location = new Point(8, 132);
            dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = Color.Azure;
            dataGridViewCellStyle24.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle24.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = Color.Tan;
            dataGridViewCellStyle24.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = DataGridViewTriState.True;
            dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            dataGridView1.RowHeadersWidth = 10;
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView1.Size = new Size(449, 112);
            dataGridView1.TabIndex = 69;
            dataGridView1.CellValidated += new DataGridViewCellEventHandler(dataGridView1_CellValidated);
            // 
            // Column2
            // 
            Column2.HeaderText = "Group";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            // 
            // Column3
            // 
            Column3.HeaderText = "Amount";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Width = 90;
            // 
            // Column4
            // 
            Column4.HeaderText = "ActDiscount";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.Width = 80;
            // 
            // Column5
            // 
            Column5.HeaderText = "Disc(%)";
            Column5.Name = "Column5";
            Column5.Width = 70;
            // 
            // Column6
            // 
            Column6.HeaderText = "Disc. Amt.";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.Width = 80;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(rbtnA);
            groupBox1.Controls.Add(rbtnP);
            groupBox1.Controls.Add(txtAmountDisc);
            groupBox1.Controls.Add(txtAllDiscount);
            groupBox1.Controls.Add(label34);
            groupBox1.Controls.Add(label33);
            groupBox1.ForeColor = Color.DarkBlue;
            groupBox1.Location = new Point(8, 48);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(216, 82);
            groupBox1.TabIndex = 22;
            groupBox1.TabStop = false;
            groupBox1.Text = "Overall/Bill Discount";
            // 
            // rbtnA
            // 
            rbtnA.AutoSize = true;
            rbtnA.Checked = true;
            rbtnA.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rbtnA.ForeColor = Color.DarkRed;
            rbtnA.Location = new Point(12, 47);
            rbtnA.Name = "rbtnA";
            rbtnA.Size = new Size(36, 20);
            rbtnA.TabIndex = 2;
            rbtnA.TabStop = true;
            rbtnA.Text = "A";
            rbtnA.UseVisualStyleBackColor = true;
            rbtnA.CheckedChanged += new EventHandler(rbtnA_CheckedChanged);
            // 
            // rbtnP
            // 
            rbtnP.AutoSize = true;
            rbtnP.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rbtnP.ForeColor = Color.Crimson;
            rbtnP.Location = new Point(12, 23);
            rbtnP.Name = "rbtnP";
            rbtnP.Size = new Size(34, 20);
            rbtnP.TabIndex = 1;
            rbtnP.Text = "P";
            rbtnP.UseVisualStyleBackColor = true;
            rbtnP.CheckedChanged += new EventHandler(rbtnP_CheckedChanged);
            // 
            // txtAmountDisc
            // 
            txtAmountDisc.Location = new Point(107, 47);
            txtAmountDisc.Name = "txtAmountDisc";
            txtAmountDisc.Size = new Size(100, 23);
            txtAmountDisc.TabIndex = 4;
            txtAmountDisc.TextAlign = HorizontalAlignment.Right;
            txtAmountDisc.TextChanged += new EventHandler(txtAmountDisc_TextChanged);
            txtAmountDisc.KeyPress += new KeyPressEventHandler(txtAmountDisc_KeyPress);
            txtAmountDisc.Leave += new EventHandler(txtAmountDisc_Leave);
            // 
            // txtAllDiscount
            // 
            txtAllDiscount.Location = new Point(137, 22);
            txtAllDiscount.Name = "txtAllDiscount";
            txtAllDiscount.Size = new Size(70, 23);
            txtAllDiscount.TabIndex = 3;
            txtAllDiscount.TextAlign = HorizontalAlignment.Right;
            txtAllDiscount.TextChanged += new EventHandler(txtAllDiscount_TextChanged);
            txtAllDiscount.KeyPress += new KeyPressEventHandler(txtAllDiscount_KeyPress);
            txtAllDiscount.Leave += new EventHandler(txtAllDiscount_Leave);
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.ForeColor = Color.Black;
            label34.Location = new Point(51, 50);
            label34.Name = "label34";
            label34.Size = new Size(52, 16);
            label34.TabIndex = 1;
            label34.Text = "Amount";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.ForeColor = Color.Black;
            label33.Location = new Point(77, 25);
            label33.Name = "label33";
            label33.Size = new Size(57, 16);
            label33.TabIndex = 0;
            label33.Text = "Disc.(%)";
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.BackColor = SystemColors.ButtonHighlight;
            btnClose.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClose.Image = POS.Properties.Resources.close_icon;
            btnClose.ImageAlign = ContentAlignment.TopCenter;
            btnClose.Location = new Point(956, 360);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(80, 44);
            btnClose.TabIndex = 39;
            btnClose.Text = "CLOS&E";
            btnClose.TextAlign = ContentAlignment.BottomCenter;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // btnDelete
            // 
            btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDelete.BackColor = SystemColors.ButtonHighlight;
            btnDelete.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDelete.Image = POS.Properties.Resources.delete;
            btnDelete.ImageAlign = ContentAlignment.TopCenter;
            btnDelete.Location = new Point(719, 410);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(80, 20);
            btnDelete.TabIndex = 31;
            btnDelete.TabStop = false;
            btnDelete.Text = "DELETE";
            btnDelete.TextAlign = ContentAlignment.BottomCenter;
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Visible = false;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSave.BackColor = SystemColors.ButtonHighlight;
            btnSave.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSave.Image = POS.Properties.Resources.save1;
            btnSave.ImageAlign = ContentAlignment.TopCenter;
            btnSave.Location = new Point(877, 360);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(80, 44);
            btnSave.TabIndex = 38;
            btnSave.Text = "NEXT";
            btnSave.TextAlign = ContentAlignment.BottomCenter;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnModify
            // 
            btnModify.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnModify.BackColor = SystemColors.ButtonHighlight;
            btnModify.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnModify.Image = POS.Properties.Resources.edit;
            btnModify.ImageAlign = ContentAlignment.TopCenter;
            btnModify.Location = new Point(640, 410);
            btnModify.Name = "btnModify";
            btnModify.Size = new Size(80, 20);
            btnModify.TabIndex = 30;
            btnModify.TabStop = false;
            btnModify.Text = "MODIFY";
            btnModify.TextAlign = ContentAlignment.BottomCenter;
            btnModify.UseVisualStyleBackColor = false;
            btnModify.Visible = false;
            btnModify.Click += new EventHandler(btnModify_Click);
            // 
            // dgvBILL
            // 
            dgvBILL.AllowUserToAddRows = false;
            dgvBILL.AllowUserToDeleteRows = false;
            dgvBILL.AllowUserToResizeColumns = false;
            dgvBILL.AllowUserToResizeRows = false;
            dataGridViewCellStyle25.BackColor = Color.FromArgb(255, 224, 192);
            dgvBILL.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle25;
            dgvBILL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvBILL.BackgroundColor = SystemColors.ControlLightLight;
            dgvBILL.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = SystemColors.Highlight;
            dataGridViewCellStyle26.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle26.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle26.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = DataGridViewTriState.True;
            dgvBILL.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            dgvBILL.ColumnHeadersHeight = 30;
            dgvBILL.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, Column24, dataGridViewTextBoxColumn3, Column20, Column15, Column9, dataGridViewTextBoxColumn4, dataGridViewTextBoxColumn5, Column1, dataGridViewTextBoxColumn8, dataGridViewTextBoxColumn9, dataGridViewTextBoxColumn10, dataGridViewTextBoxColumn6, dataGridViewTextBoxColumn11, dataGridViewTextBoxColumn12, dataGridViewTextBoxColumn13, Column8, dataGridViewTextBoxColumn14, Column7, Column10, dataGridViewTextBoxColumn15, dataGridViewTextBoxColumn16, dataGridViewTextBoxColumn17, dataGridViewTextBoxColumn18, Column11, Column12, Column13, Column14, Column16, Column17, Column18, Column19, Column21, Column25, Column26, Column22, Column23, Column27, Column28, Column29, Column30, Column31, Column32, Column44, Column45, Column46, Column47, Column48, Column49, Column50, Column51, Column52 });
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = Color.Beige;
            dataGridViewCellStyle27.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle27.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle27.SelectionBackColor = Color.Gold;
            dataGridViewCellStyle27.SelectionForeColor = Color.Navy;
            dataGridViewCellStyle27.WrapMode = DataGridViewTriState.False;
            dgvBILL.DefaultCellStyle = dataGridViewCellStyle27;
            dgvBILL.EnableHeadersVisualStyles = false;
            dgvBILL.GridColor = Color.LightBlue;
            dgvBILL.Location = new Point(-1, -2);
            dgvBILL.Name = "dgvBILL";
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = Color.LemonChiffon;
            dataGridViewCellStyle28.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle28.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = DataGridViewTriState.True;
            dgvBILL.RowHeadersDefaultCellStyle = dataGridViewCellStyle28;
            dataGridViewCellStyle42.BackColor = Color.LemonChiffon;
            dgvBILL.RowsDefaultCellStyle = dataGridViewCellStyle42;
            dgvBILL.ScrollBars = ScrollBars.Vertical;
            dgvBILL.Size = new Size(1038, 260);
            dgvBILL.TabIndex = 28;
            dgvBILL.TabStop = false;
            dgvBILL.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvBILL_DataBindingComplete);
            dgvBILL.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(dgvBILL_RowHeaderMouseClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.HeaderText = "S. No.";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.HeaderText = "Code";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 75;
            // 
            // Column24
            // 
            Column24.HeaderText = "Part No.";
            Column24.Name = "Column24";
            Column24.ReadOnly = true;
            Column24.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.HeaderText = "Particulars";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Width = 235;
            // 
            // Column20
            // 
            Column20.HeaderText = "MRP";
            Column20.Name = "Column20";
            Column20.ReadOnly = true;
            Column20.Width = 80;
            // 
            // Column15
            // 
            Column15.HeaderText = "Sale Price";
            Column15.Name = "Column15";
            Column15.ReadOnly = true;
            Column15.Width = 75;
            // 
            // Column9
            // 
            Column9.HeaderText = "GST(%)";
            Column9.Name = "Column9";
            Column9.ReadOnly = true;
            Column9.Width = 65;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.HeaderText = "Rate";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            dataGridViewTextBoxColumn4.Width = 75;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.HeaderText = "Qty.";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.Width = 75;
            // 
            // Column1
            // 
            Column1.HeaderText = "Sub Total";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Width = 80;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewTextBoxColumn8.HeaderText = "Serial No.";
            dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            dataGridViewTextBoxColumn8.ReadOnly = true;
            dataGridViewTextBoxColumn8.Visible = false;
            // 
            // dataGridViewTextBoxColumn9
            // 
            dataGridViewTextBoxColumn9.HeaderText = "Mfg Date";
            dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            dataGridViewTextBoxColumn9.ReadOnly = true;
            dataGridViewTextBoxColumn9.Visible = false;
            // 
            // dataGridViewTextBoxColumn10
            // 
            dataGridViewTextBoxColumn10.HeaderText = "Expiry Date";
            dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            dataGridViewTextBoxColumn10.ReadOnly = true;
            dataGridViewTextBoxColumn10.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.HeaderText = "Amount";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            dataGridViewTextBoxColumn11.HeaderText = "Item Group";
            dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            dataGridViewTextBoxColumn11.ReadOnly = true;
            dataGridViewTextBoxColumn11.Visible = false;
            // 
            // dataGridViewTextBoxColumn12
            // 
            dataGridViewTextBoxColumn12.HeaderText = "Item Category";
            dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            dataGridViewTextBoxColumn12.ReadOnly = true;
            dataGridViewTextBoxColumn12.Visible = false;
            dataGridViewTextBoxColumn12.Width = 140;
            // 
            // dataGridViewTextBoxColumn13
            // 
            dataGridViewTextBoxColumn13.HeaderText = "Disc.(%)";
            dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // Column8
            // 
            Column8.HeaderText = "Discount";
            Column8.Name = "Column8";
            Column8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            dataGridViewTextBoxColumn14.HeaderText = "GST";
            dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // Column7
            // 
            Column7.HeaderText = "Taxable Amount";
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            Column7.Width = 130;
            // 
            // Column10
            // 
            Column10.HeaderText = "Tax Code";
            Column10.Name = "Column10";
            Column10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn15
            // 
            dataGridViewTextBoxColumn15.HeaderText = "Disc Allow";
            dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            dataGridViewTextBoxColumn15.ReadOnly = true;
            dataGridViewTextBoxColumn15.Visible = false;
            // 
            // dataGridViewTextBoxColumn16
            // 
            dataGridViewTextBoxColumn16.HeaderText = "Combo";
            dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            dataGridViewTextBoxColumn16.ReadOnly = true;
            dataGridViewTextBoxColumn16.Visible = false;
            // 
            // dataGridViewTextBoxColumn17
            // 
            dataGridViewTextBoxColumn17.HeaderText = "Combo Code";
            dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            dataGridViewTextBoxColumn17.ReadOnly = true;
            dataGridViewTextBoxColumn17.Visible = false;
            dataGridViewTextBoxColumn17.Width = 130;
            // 
            // dataGridViewTextBoxColumn18
            // 
            dataGridViewTextBoxColumn18.HeaderText = "Combo Flag";
            dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            dataGridViewTextBoxColumn18.ReadOnly = true;
            dataGridViewTextBoxColumn18.Visible = false;
            dataGridViewTextBoxColumn18.Width = 130;
            // 
            // Column11
            // 
            Column11.HeaderText = "Type";
            Column11.Name = "Column11";
            Column11.ReadOnly = true;
            // 
            // Column12
            // 
            Column12.HeaderText = "FreeWith";
            Column12.Name = "Column12";
            Column12.ReadOnly = true;
            // 
            // Column13
            // 
            Column13.HeaderText = "NonTax Amt.";
            Column13.Name = "Column13";
            Column13.ReadOnly = true;
            Column13.Width = 130;
            // 
            // Column14
            // 
            Column14.HeaderText = "RoundOff";
            Column14.Name = "Column14";
            Column14.ReadOnly = true;
            Column14.Visible = false;
            Column14.Width = 120;
            // 
            // Column16
            // 
            Column16.HeaderText = "SGST(%)";
            Column16.Name = "Column16";
            Column16.ReadOnly = true;
            // 
            // Column17
            // 
            Column17.HeaderText = "SGST(Amt.)";
            Column17.Name = "Column17";
            Column17.ReadOnly = true;
            // 
            // Column18
            // 
            Column18.HeaderText = "CGST(%)";
            Column18.Name = "Column18";
            Column18.ReadOnly = true;
            // 
            // Column19
            // 
            Column19.HeaderText = "CGST(Amt.)";
            Column19.Name = "Column19";
            Column19.ReadOnly = true;
            // 
            // Column21
            // 
            Column21.HeaderText = "INTYPE";
            Column21.Name = "Column21";
            Column21.ReadOnly = true;
            // 
            // Column25
            // 
            Column25.HeaderText = "CESS PER";
            Column25.Name = "Column25";
            Column25.ReadOnly = true;
            // 
            // Column26
            // 
            Column26.HeaderText = "CESS AMT";
            Column26.Name = "Column26";
            Column26.ReadOnly = true;
            // 
            // Column22
            // 
            Column22.HeaderText = "TRD. DISC.(%)";
            Column22.Name = "Column22";
            Column22.ReadOnly = true;
            // 
            // Column23
            // 
            Column23.HeaderText = "TRD. DISC.(AMT)";
            Column23.Name = "Column23";
            Column23.ReadOnly = true;
            // 
            // Column27
            // 
            Column27.HeaderText = "P. DISC.(%)";
            Column27.Name = "Column27";
            Column27.ReadOnly = true;
            // 
            // Column28
            // 
            Column28.HeaderText = "P. DISC.(AMT)";
            Column28.Name = "Column28";
            Column28.ReadOnly = true;
            // 
            // Column29
            // 
            Column29.HeaderText = "COU. DISC.(%)";
            Column29.Name = "Column29";
            Column29.ReadOnly = true;
            // 
            // Column30
            // 
            Column30.HeaderText = "COU. DISC.(AMT)";
            Column30.Name = "Column30";
            Column30.ReadOnly = true;
            // 
            // Column31
            // 
            Column31.HeaderText = "SALE PERSON";
            Column31.Name = "Column31";
            Column31.ReadOnly = true;
            // 
            // Column32
            // 
            Column32.HeaderText = "COMM.(%)";
            Column32.Name = "Column32";
            Column32.ReadOnly = true;
            // 
            // Column44
            // 
            Column44.HeaderText = "COMM.(AMT)";
            Column44.Name = "Column44";
            Column44.ReadOnly = true;
            // 
            // Column45
            // 
            Column45.HeaderText = "Pur. Cost(L)";
            Column45.Name = "Column45";
            Column45.ReadOnly = true;
            // 
            // Column46
            // 
            Column46.HeaderText = "Pur. Cost(A)";
            Column46.Name = "Column46";
            Column46.ReadOnly = true;
            // 
            // Column47
            // 
            Column47.HeaderText = "Supplier Code";
            Column47.Name = "Column47";
            Column47.ReadOnly = true;
            // 
            // Column48
            // 
            Column48.HeaderText = "Pur. GST";
            Column48.Name = "Column48";
            Column48.ReadOnly = true;
            // 
            // Column49
            // 
            Column49.HeaderText = "SUOM";
            Column49.Name = "Column49";
            Column49.ReadOnly = true;
            // 
            // Column50
            // 
            Column50.HeaderText = "MUOM";
            Column50.Name = "Column50";
            Column50.ReadOnly = true;
            // 
            // Column51
            // 
            Column51.HeaderText = "UC";
            Column51.Name = "Column51";
            Column51.ReadOnly = true;
            // 
            // Column52
            // 
            Column52.HeaderText = "UNIT TYPE";
            Column52.Name = "Column52";
            Column52.ReadOnly = true;
            // 
            // lblSaleGST
            // 
            lblSaleGST.AutoSize = true;
            lblSaleGST.ForeColor = Color.Blue;
            lblSaleGST.Location = new Point(265, 137);
            lblSaleGST.Name = "lblSaleGST";
            lblSaleGST.Size = new Size(70, 16);
            lblSaleGST.TabIndex = 95;
            lblSaleGST.Text = "lblSaleGST";
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.ForeColor = Color.Blue;
            label54.Location = new Point(205, 137);
            label54.Name = "label54";
            label54.Size = new Size(61, 16);
            label54.TabIndex = 94;
            label54.Text = "Sale GST";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.ForeColor = Color.Blue;
            label46.Location = new Point(349, 119);
            label46.Name = "label46";
            label46.Size = new Size(60, 16);
            label46.TabIndex = 88;
            label46.Text = "Pur. Cost";
            // 
            // lblPurCost
            // 
            lblPurCost.AutoSize = true;
            lblPurCost.ForeColor = Color.Blue;
            lblPurCost.Location = new Point(424, 119);
            lblPurCost.Name = "lblPurCost";
            lblPurCost.Size = new Size(65, 16);
            lblPurCost.TabIndex = 89;
            lblPurCost.Text = "lblPurCost";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.ForeColor = Color.Blue;
            label48.Location = new Point(0, 101);
            label48.Name = "label48";
            label48.Size = new Size(39, 16);
            label48.TabIndex = 90;
            label48.Text = "Stock";
            // 
            // lblStock
            // 
            lblStock.AutoSize = true;
            lblStock.ForeColor = Color.Blue;
            lblStock.Location = new Point(96, 102);
            lblStock.Name = "lblStock";
            lblStock.Size = new Size(52, 16);
            lblStock.TabIndex = 91;
            lblStock.Text = "lblStock";
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.ForeColor = Color.Blue;
            label50.Location = new Point(206, 101);
            label50.Name = "label50";
            label50.Size = new Size(57, 16);
            label50.TabIndex = 92;
            label50.Text = "Free Qty";
            // 
            // lblFreeQty
            // 
            lblFreeQty.AutoSize = true;
            lblFreeQty.ForeColor = Color.Blue;
            lblFreeQty.Location = new Point(265, 101);
            lblFreeQty.Name = "lblFreeQty";
            lblFreeQty.Size = new Size(66, 16);
            lblFreeQty.TabIndex = 93;
            lblFreeQty.Text = "lblFreeQty";
            // 
            // cmbPOS
            // 
            cmbPOS.FormattingEnabled = true;
            cmbPOS.Location = new Point(59, 1);
            cmbPOS.Name = "cmbPOS";
            cmbPOS.Size = new Size(96, 24);
            cmbPOS.TabIndex = 1;
            cmbPOS.TextChanged += new EventHandler(cmbPOS_TextChanged);
            cmbPOS.KeyDown += new KeyEventHandler(cmbPOS_KeyDown);
            cmbPOS.KeyPress += new KeyPressEventHandler(cmbPOS_KeyPress);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = Color.Black;
            label5.Location = new Point(0, 5);
            label5.Name = "label5";
            label5.Size = new Size(32, 16);
            label5.TabIndex = 55;
            label5.Text = "POS";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = Color.Black;
            label7.Location = new Point(156, 4);
            label7.Name = "label7";
            label7.Size = new Size(94, 16);
            label7.TabIndex = 57;
            label7.Text = "Cust. Code(F2)";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.ForeColor = Color.Black;
            label27.Location = new Point(382, 4);
            label27.Name = "label27";
            label27.Size = new Size(83, 16);
            label27.TabIndex = 58;
            label27.Text = "Mob. No.(F4)";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.ForeColor = Color.Black;
            label25.Location = new Point(156, 30);
            label25.Name = "label25";
            label25.Size = new Size(74, 16);
            label25.TabIndex = 59;
            label25.Text = "Cust. Name";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.ForeColor = Color.Black;
            label29.Location = new Point(156, 76);
            label29.Name = "label29";
            label29.Size = new Size(55, 16);
            label29.TabIndex = 60;
            label29.Text = "Email ID";
            // 
            // txtCustomer
            // 
            txtCustomer.Location = new Point(249, 1);
            txtCustomer.MaxLength = 12;
            txtCustomer.Name = "txtCustomer";
            txtCustomer.Size = new Size(86, 23);
            txtCustomer.TabIndex = 5;
            txtCustomer.TextChanged += new EventHandler(txtCustomer_TextChanged);
            txtCustomer.KeyDown += new KeyEventHandler(txtCustomer_KeyDown);
            txtCustomer.KeyPress += new KeyPressEventHandler(txtCustomer_KeyPress);
            // 
            // txtCustName
            // 
            txtCustName.Location = new Point(305, 25);
            txtCustName.MaxLength = 80;
            txtCustName.Name = "txtCustName";
            txtCustName.Size = new Size(172, 23);
            txtCustName.TabIndex = 11;
            txtCustName.KeyPress += new KeyPressEventHandler(txtCustName_KeyPress);
            // 
            // txtContactNo
            // 
            txtContactNo.Location = new Point(465, 1);
            txtContactNo.MaxLength = 11;
            txtContactNo.Name = "txtContactNo";
            txtContactNo.Size = new Size(91, 23);
            txtContactNo.TabIndex = 6;
            txtContactNo.TextChanged += new EventHandler(txtContactNo_TextChanged);
            txtContactNo.KeyPress += new KeyPressEventHandler(txtContactNo_KeyPress);
            txtContactNo.Leave += new EventHandler(txtContactNo_Leave);
            // 
            // txtEMAILID
            // 
            txtEMAILID.Location = new Point(249, 74);
            txtEMAILID.MaxLength = 100;
            txtEMAILID.Name = "txtEMAILID";
            txtEMAILID.Size = new Size(228, 23);
            txtEMAILID.TabIndex = 15;
            txtEMAILID.KeyPress += new KeyPressEventHandler(txtEMAILID_KeyPress);
            // 
            // btnBillHistory
            // 
            btnBillHistory.BackColor = Color.Azure;
            btnBillHistory.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnBillHistory.Location = new Point(557, 0);
            btnBillHistory.Name = "btnBillHistory";
            btnBillHistory.Size = new Size(39, 25);
            btnBillHistory.TabIndex = 76;
            btnBillHistory.TabStop = false;
            btnBillHistory.Text = "B.H.";
            btnBillHistory.UseVisualStyleBackColor = false;
            btnBillHistory.Click += new EventHandler(btnBillHistory_Click);
            // 
            // cmbTitle
            // 
            cmbTitle.FormattingEnabled = true;
            cmbTitle.Location = new Point(249, 25);
            cmbTitle.Name = "cmbTitle";
            cmbTitle.Size = new Size(55, 24);
            cmbTitle.TabIndex = 10;
            cmbTitle.KeyDown += new KeyEventHandler(cmbTitle_KeyDown);
            cmbTitle.KeyPress += new KeyPressEventHandler(cmbTitle_KeyPress);
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.ForeColor = Color.Black;
            label41.Location = new Point(480, 53);
            label41.Name = "label41";
            label41.Size = new Size(29, 16);
            label41.TabIndex = 80;
            label41.Text = "City";
            // 
            // cmbCity
            // 
            cmbCity.FormattingEnabled = true;
            cmbCity.Location = new Point(528, 50);
            cmbCity.Name = "cmbCity";
            cmbCity.Size = new Size(167, 24);
            cmbCity.TabIndex = 14;
            // 
            // timer1
            // 
            timer1.Interval = 20000;
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = SystemColors.ActiveCaption;
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton1, toolStripNew, toolStripAlert, toolStripDropDownButton1, toolStripImport, toolStripHold, toolStripSeparator1, tsbLSP, toolStripSeparator2, tsbBLSP });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(1284, 25);
            toolStrip1.TabIndex = 84;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = POS.Properties.Resources.close_icon;
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(23, 22);
            toolStripButton1.Text = "toolStripButton1";
            toolStripButton1.ToolTipText = "Close";
            toolStripButton1.Click += new EventHandler(toolStripButton1_Click);
            // 
            // toolStripNew
            // 
            toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripNew.Image = POS.Properties.Resources._new;
            toolStripNew.ImageTransparentColor = Color.Magenta;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Size = new Size(23, 22);
            toolStripNew.Text = "New";
            toolStripNew.ToolTipText = "New";
            toolStripNew.Click += new EventHandler(toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripAlert.Image = POS.Properties.Resources.alert;
            toolStripAlert.ImageTransparentColor = Color.Magenta;
            toolStripAlert.Name = "toolStripAlert";
            toolStripAlert.Size = new Size(23, 22);
            toolStripAlert.Text = "toolStripButton3";
            toolStripAlert.ToolTipText = "Alert";
            toolStripAlert.Click += new EventHandler(toolStripAlert_Click);
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripDropDownButton1.Image = POS.Properties.Resources.print;
            toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new Size(29, 22);
            toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            toolStripDropDownButton1.ToolTipText = "Print";
            // 
            // toolStripImport
            // 
            toolStripImport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripImport.Image = POS.Properties.Resources.excel_icon;
            toolStripImport.ImageTransparentColor = Color.Magenta;
            toolStripImport.Name = "toolStripImport";
            toolStripImport.Size = new Size(23, 22);
            toolStripImport.Text = "Import Item Excel";
            toolStripImport.Click += new EventHandler(toolStripImport_Click);
            // 
            // toolStripHold
            // 
            toolStripHold.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripHold.Image = POS.Properties.Resources.hold;
            toolStripHold.ImageTransparentColor = Color.Magenta;
            toolStripHold.Name = "toolStripHold";
            toolStripHold.Size = new Size(23, 22);
            toolStripHold.ToolTipText = "HOLD BILL";
            toolStripHold.Click += new EventHandler(toolStripHold_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.AutoSize = false;
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(25, 25);
            // 
            // tsbLSP
            // 
            tsbLSP.BackColor = Color.FromArgb(255, 255, 192);
            tsbLSP.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbLSP.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tsbLSP.ImageAlign = ContentAlignment.TopCenter;
            tsbLSP.ImageTransparentColor = Color.Yellow;
            tsbLSP.Name = "tsbLSP";
            tsbLSP.Size = new Size(66, 22);
            tsbLSP.Text = "    LSP    ";
            tsbLSP.TextAlign = ContentAlignment.BottomCenter;
            tsbLSP.TextImageRelation = TextImageRelation.TextAboveImage;
            tsbLSP.Click += new EventHandler(tsbLSP_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.AutoSize = false;
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(25, 25);
            // 
            // tsbBLSP
            // 
            tsbBLSP.BackColor = Color.FromArgb(255, 255, 192);
            tsbBLSP.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbBLSP.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tsbBLSP.ImageAlign = ContentAlignment.TopCenter;
            tsbBLSP.ImageTransparentColor = Color.Yellow;
            tsbBLSP.Name = "tsbBLSP";
            tsbBLSP.Size = new Size(119, 22);
            tsbBLSP.Text = "    BUYER - LSP    ";
            tsbBLSP.TextAlign = ContentAlignment.BottomCenter;
            tsbBLSP.TextImageRelation = TextImageRelation.TextAboveImage;
            tsbBLSP.Click += new EventHandler(tsbBLSP_Click);
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel2.BorderStyle = BorderStyle.Fixed3D;
            panel2.Controls.Add(cmbCustSource);
            panel2.Controls.Add(label38);
            panel2.Controls.Add(lblsuppcode);
            panel2.Controls.Add(label24);
            panel2.Controls.Add(lblLPurCost);
            panel2.Controls.Add(lblPurGST);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(lblCurrQOHMRP);
            panel2.Controls.Add(label83);
            panel2.Controls.Add(label80);
            panel2.Controls.Add(cmbOrderType);
            panel2.Controls.Add(label79);
            panel2.Controls.Add(cmbInvType);
            panel2.Controls.Add(chkRefPoint);
            panel2.Controls.Add(chkCalPoint);
            panel2.Controls.Add(lblMemType);
            panel2.Controls.Add(label74);
            panel2.Controls.Add(txtGSTINNO);
            panel2.Controls.Add(label73);
            panel2.Controls.Add(rbtnCUSTM);
            panel2.Controls.Add(rbtnCUSTN);
            panel2.Controls.Add(lblboxloc);
            panel2.Controls.Add(label72);
            panel2.Controls.Add(lblcolumnloc);
            panel2.Controls.Add(label70);
            panel2.Controls.Add(cmbSTTYPE);
            panel2.Controls.Add(label68);
            panel2.Controls.Add(lblPartNo);
            panel2.Controls.Add(label31);
            panel2.Controls.Add(lblrackloc);
            panel2.Controls.Add(label23);
            panel2.Controls.Add(lblMRP);
            panel2.Controls.Add(label21);
            panel2.Controls.Add(lblCurrQOH);
            panel2.Controls.Add(label65);
            panel2.Controls.Add(lblCardPoint);
            panel2.Controls.Add(label58);
            panel2.Controls.Add(label61);
            panel2.Controls.Add(dateBill);
            panel2.Controls.Add(lblCardValue);
            panel2.Controls.Add(label45);
            panel2.Controls.Add(txtCard);
            panel2.Controls.Add(label44);
            panel2.Controls.Add(txtEMAILID);
            panel2.Controls.Add(label29);
            panel2.Controls.Add(lblSaleGST);
            panel2.Controls.Add(label54);
            panel2.Controls.Add(label46);
            panel2.Controls.Add(txtCustomer);
            panel2.Controls.Add(lblPurCost);
            panel2.Controls.Add(label48);
            panel2.Controls.Add(lblStock);
            panel2.Controls.Add(cmbPOS);
            panel2.Controls.Add(label50);
            panel2.Controls.Add(label27);
            panel2.Controls.Add(lblFreeQty);
            panel2.Controls.Add(label25);
            panel2.Controls.Add(cmbOType);
            panel2.Controls.Add(cmbTitle);
            panel2.Controls.Add(btnBillHistory);
            panel2.Controls.Add(txtCustName);
            panel2.Controls.Add(label6);
            panel2.Controls.Add(pictureBox2);
            panel2.Controls.Add(cmbCity);
            panel2.Controls.Add(pictureBox1);
            panel2.Controls.Add(label7);
            panel2.Controls.Add(label41);
            panel2.Controls.Add(txtContactNo);
            panel2.Controls.Add(label5);
            panel2.Location = new Point(1, 25);
            panel2.Name = "panel2";
            panel2.Size = new Size(1041, 160);
            panel2.TabIndex = 85;
            // 
            // cmbCustSource
            // 
            cmbCustSource.FormattingEnabled = true;
            cmbCustSource.Location = new Point(555, 25);
            cmbCustSource.Name = "cmbCustSource";
            cmbCustSource.Size = new Size(140, 24);
            cmbCustSource.TabIndex = 12;
            cmbCustSource.KeyDown += new KeyEventHandler(cmbCustSource_KeyDown);
            cmbCustSource.KeyPress += new KeyPressEventHandler(cmbCustSource_KeyPress);
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label38.ForeColor = Color.Black;
            label38.Location = new Point(480, 28);
            label38.Name = "label38";
            label38.Size = new Size(69, 16);
            label38.TabIndex = 253;
            label38.Text = "Cust. Type";
            // 
            // lblsuppcode
            // 
            lblsuppcode.AutoSize = true;
            lblsuppcode.ForeColor = Color.Blue;
            lblsuppcode.Location = new Point(894, 63);
            lblsuppcode.Name = "lblsuppcode";
            lblsuppcode.Size = new Size(75, 16);
            lblsuppcode.TabIndex = 251;
            lblsuppcode.Text = "lblsuppcode";
            lblsuppcode.Visible = false;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.ForeColor = Color.Blue;
            label24.Location = new Point(349, 137);
            label24.Name = "label24";
            label24.Size = new Size(76, 16);
            label24.TabIndex = 137;
            label24.Text = "Pur. Cost(L)";
            // 
            // lblLPurCost
            // 
            lblLPurCost.AutoSize = true;
            lblLPurCost.ForeColor = Color.Blue;
            lblLPurCost.Location = new Point(424, 137);
            lblLPurCost.Name = "lblLPurCost";
            lblLPurCost.Size = new Size(71, 16);
            lblLPurCost.TabIndex = 138;
            lblLPurCost.Text = "lblLPurCost";
            // 
            // lblPurGST
            // 
            lblPurGST.AutoSize = true;
            lblPurGST.ForeColor = Color.Blue;
            lblPurGST.Location = new Point(423, 101);
            lblPurGST.Name = "lblPurGST";
            lblPurGST.Size = new Size(64, 16);
            lblPurGST.TabIndex = 136;
            lblPurGST.Text = "lblPurGST";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = Color.Blue;
            label1.Location = new Point(349, 101);
            label1.Name = "label1";
            label1.Size = new Size(59, 16);
            label1.TabIndex = 135;
            label1.Text = "Pur. GST";
            // 
            // lblCurrQOHMRP
            // 
            lblCurrQOHMRP.AutoSize = true;
            lblCurrQOHMRP.ForeColor = Color.DarkRed;
            lblCurrQOHMRP.Location = new Point(97, 137);
            lblCurrQOHMRP.Name = "lblCurrQOHMRP";
            lblCurrQOHMRP.Size = new Size(97, 16);
            lblCurrQOHMRP.TabIndex = 134;
            lblCurrQOHMRP.Text = "lblCurrQOHMRP";
            // 
            // label83
            // 
            label83.AutoSize = true;
            label83.ForeColor = Color.DarkRed;
            label83.Location = new Point(0, 137);
            label83.Name = "label83";
            label83.Size = new Size(99, 16);
            label83.TabIndex = 133;
            label83.Text = "Curr. QOH(Mrp)";
            // 
            // label80
            // 
            label80.AutoSize = true;
            label80.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label80.ForeColor = Color.Purple;
            label80.Location = new Point(0, 79);
            label80.Name = "label80";
            label80.Size = new Size(57, 14);
            label80.TabIndex = 132;
            label80.Text = "Bill Type";
            label80.Visible = false;
            // 
            // cmbOrderType
            // 
            cmbOrderType.FormattingEnabled = true;
            cmbOrderType.Location = new Point(59, 75);
            cmbOrderType.Name = "cmbOrderType";
            cmbOrderType.Size = new Size(96, 24);
            cmbOrderType.TabIndex = 4;
            cmbOrderType.Visible = false;
            cmbOrderType.KeyDown += new KeyEventHandler(cmbOrderType_KeyDown);
            cmbOrderType.KeyPress += new KeyPressEventHandler(cmbOrderType_KeyPress);
            // 
            // label79
            // 
            label79.AutoSize = true;
            label79.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label79.ForeColor = Color.MediumBlue;
            label79.Location = new Point(564, 100);
            label79.Name = "label79";
            label79.Size = new Size(63, 18);
            label79.TabIndex = 130;
            label79.Text = "Inv. Type";
            // 
            // cmbInvType
            // 
            cmbInvType.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbInvType.ForeColor = Color.DarkMagenta;
            cmbInvType.FormattingEnabled = true;
            cmbInvType.Location = new Point(633, 100);
            cmbInvType.Name = "cmbInvType";
            cmbInvType.Size = new Size(62, 24);
            cmbInvType.TabIndex = 17;
            cmbInvType.KeyDown += new KeyEventHandler(cmbInvType_KeyDown);
            cmbInvType.KeyPress += new KeyPressEventHandler(cmbInvType_KeyPress);
            // 
            // chkRefPoint
            // 
            chkRefPoint.AutoSize = true;
            chkRefPoint.CheckAlign = ContentAlignment.TopLeft;
            chkRefPoint.Enabled = false;
            chkRefPoint.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkRefPoint.Location = new Point(888, 4);
            chkRefPoint.Name = "chkRefPoint";
            chkRefPoint.Size = new Size(82, 20);
            chkRefPoint.TabIndex = 9;
            chkRefPoint.Text = "Ref. Point";
            chkRefPoint.TextAlign = ContentAlignment.TopLeft;
            chkRefPoint.UseVisualStyleBackColor = true;
            chkRefPoint.CheckedChanged += new EventHandler(chkRefPoint_CheckedChanged);
            // 
            // chkCalPoint
            // 
            chkCalPoint.AutoSize = true;
            chkCalPoint.Enabled = false;
            chkCalPoint.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkCalPoint.Location = new Point(808, 3);
            chkCalPoint.Name = "chkCalPoint";
            chkCalPoint.Size = new Size(81, 20);
            chkCalPoint.TabIndex = 8;
            chkCalPoint.Text = "Cal. Point";
            chkCalPoint.TextAlign = ContentAlignment.TopLeft;
            chkCalPoint.UseVisualStyleBackColor = true;
            // 
            // lblMemType
            // 
            lblMemType.AutoSize = true;
            lblMemType.ForeColor = Color.Purple;
            lblMemType.Location = new Point(785, 63);
            lblMemType.Name = "lblMemType";
            lblMemType.Size = new Size(77, 16);
            lblMemType.TabIndex = 126;
            lblMemType.Text = "lblMemType";
            // 
            // label74
            // 
            label74.AutoSize = true;
            label74.ForeColor = Color.Blue;
            label74.Location = new Point(699, 63);
            label74.Name = "label74";
            label74.Size = new Size(87, 16);
            label74.TabIndex = 125;
            label74.Text = "Member Type";
            // 
            // txtGSTINNO
            // 
            txtGSTINNO.CharacterCasing = CharacterCasing.Upper;
            txtGSTINNO.Location = new Point(249, 50);
            txtGSTINNO.MaxLength = 18;
            txtGSTINNO.Name = "txtGSTINNO";
            txtGSTINNO.Size = new Size(167, 23);
            txtGSTINNO.TabIndex = 13;
            // 
            // label73
            // 
            label73.AutoSize = true;
            label73.ForeColor = Color.Black;
            label73.Location = new Point(156, 53);
            label73.Name = "label73";
            label73.Size = new Size(44, 16);
            label73.TabIndex = 124;
            label73.Text = "GSTIN";
            // 
            // rbtnCUSTM
            // 
            rbtnCUSTM.AutoSize = true;
            rbtnCUSTM.Enabled = false;
            rbtnCUSTM.ForeColor = Color.Green;
            rbtnCUSTM.Location = new Point(928, 23);
            rbtnCUSTM.Name = "rbtnCUSTM";
            rbtnCUSTM.Size = new Size(36, 20);
            rbtnCUSTM.TabIndex = 122;
            rbtnCUSTM.Text = "M";
            rbtnCUSTM.UseVisualStyleBackColor = true;
            // 
            // rbtnCUSTN
            // 
            rbtnCUSTN.AutoSize = true;
            rbtnCUSTN.Checked = true;
            rbtnCUSTN.Enabled = false;
            rbtnCUSTN.ForeColor = Color.Green;
            rbtnCUSTN.Location = new Point(890, 23);
            rbtnCUSTN.Name = "rbtnCUSTN";
            rbtnCUSTN.Size = new Size(34, 20);
            rbtnCUSTN.TabIndex = 121;
            rbtnCUSTN.TabStop = true;
            rbtnCUSTN.Text = "N";
            rbtnCUSTN.UseVisualStyleBackColor = true;
            // 
            // lblboxloc
            // 
            lblboxloc.AutoSize = true;
            lblboxloc.ForeColor = Color.Blue;
            lblboxloc.Location = new Point(944, 99);
            lblboxloc.Name = "lblboxloc";
            lblboxloc.Size = new Size(57, 16);
            lblboxloc.TabIndex = 114;
            lblboxloc.Text = "lblboxloc";
            // 
            // label72
            // 
            label72.AutoSize = true;
            label72.ForeColor = Color.Blue;
            label72.Location = new Point(894, 99);
            label72.Name = "label72";
            label72.Size = new Size(28, 16);
            label72.TabIndex = 113;
            label72.Text = "Box";
            // 
            // lblcolumnloc
            // 
            lblcolumnloc.AutoSize = true;
            lblcolumnloc.ForeColor = Color.Blue;
            lblcolumnloc.Location = new Point(785, 99);
            lblcolumnloc.Name = "lblcolumnloc";
            lblcolumnloc.Size = new Size(78, 16);
            lblcolumnloc.TabIndex = 112;
            lblcolumnloc.Text = "lblcolumnloc";
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.ForeColor = Color.Blue;
            label70.Location = new Point(699, 99);
            label70.Name = "label70";
            label70.Size = new Size(51, 16);
            label70.TabIndex = 111;
            label70.Text = "Column";
            // 
            // cmbSTTYPE
            // 
            cmbSTTYPE.FormattingEnabled = true;
            cmbSTTYPE.Items.AddRange(new object[] { "INTRA", "INTER" });
            cmbSTTYPE.Location = new Point(633, 75);
            cmbSTTYPE.Name = "cmbSTTYPE";
            cmbSTTYPE.Size = new Size(62, 24);
            cmbSTTYPE.TabIndex = 16;
            cmbSTTYPE.Text = "INTRA";
            cmbSTTYPE.KeyDown += new KeyEventHandler(cmbBILLTYPE_KeyDown);
            cmbSTTYPE.KeyPress += new KeyPressEventHandler(cmbBILLTYPE_KeyPress);
            cmbSTTYPE.Leave += new EventHandler(cmbSTTYPE_Leave);
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.ForeColor = Color.Black;
            label68.Location = new Point(564, 78);
            label68.Name = "label68";
            label68.Size = new Size(70, 16);
            label68.TabIndex = 110;
            label68.Text = "State Type";
            // 
            // lblPartNo
            // 
            lblPartNo.AutoSize = true;
            lblPartNo.ForeColor = Color.Blue;
            lblPartNo.Location = new Point(944, 81);
            lblPartNo.Name = "lblPartNo";
            lblPartNo.Size = new Size(59, 16);
            lblPartNo.TabIndex = 109;
            lblPartNo.Text = "lblPartNo";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.ForeColor = Color.Blue;
            label31.Location = new Point(894, 81);
            label31.Name = "label31";
            label31.Size = new Size(54, 16);
            label31.TabIndex = 108;
            label31.Text = "Part No.";
            // 
            // lblrackloc
            // 
            lblrackloc.AutoSize = true;
            lblrackloc.ForeColor = Color.Blue;
            lblrackloc.Location = new Point(785, 81);
            lblrackloc.Name = "lblrackloc";
            lblrackloc.Size = new Size(61, 16);
            lblrackloc.TabIndex = 107;
            lblrackloc.Text = "lblrackloc";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.ForeColor = Color.Blue;
            label23.Location = new Point(699, 81);
            label23.Name = "label23";
            label23.Size = new Size(35, 16);
            label23.TabIndex = 106;
            label23.Text = "Rack";
            // 
            // lblMRP
            // 
            lblMRP.AutoSize = true;
            lblMRP.ForeColor = Color.Blue;
            lblMRP.Location = new Point(265, 119);
            lblMRP.Name = "lblMRP";
            lblMRP.Size = new Size(46, 16);
            lblMRP.TabIndex = 104;
            lblMRP.Text = "lblMRP";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.ForeColor = Color.Blue;
            label21.Location = new Point(206, 119);
            label21.Name = "label21";
            label21.Size = new Size(33, 16);
            label21.TabIndex = 103;
            label21.Text = "MRP";
            // 
            // lblCurrQOH
            // 
            lblCurrQOH.AutoSize = true;
            lblCurrQOH.ForeColor = Color.DarkRed;
            lblCurrQOH.Location = new Point(96, 119);
            lblCurrQOH.Name = "lblCurrQOH";
            lblCurrQOH.Size = new Size(72, 16);
            lblCurrQOH.TabIndex = 102;
            lblCurrQOH.Text = "lblCurrQOH";
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.ForeColor = Color.DarkRed;
            label65.Location = new Point(0, 119);
            label65.Name = "label65";
            label65.Size = new Size(67, 16);
            label65.TabIndex = 101;
            label65.Text = "Curr. QOH";
            // 
            // lblCardPoint
            // 
            lblCardPoint.AutoSize = true;
            lblCardPoint.ForeColor = Color.DeepPink;
            lblCardPoint.Location = new Point(785, 45);
            lblCardPoint.Name = "lblCardPoint";
            lblCardPoint.Size = new Size(76, 16);
            lblCardPoint.TabIndex = 100;
            lblCardPoint.Text = "lblCardPoint";
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.ForeColor = Color.Black;
            label58.Location = new Point(0, 55);
            label58.Name = "label58";
            label58.Size = new Size(54, 16);
            label58.TabIndex = 84;
            label58.Text = "Bill Date";
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.ForeColor = Color.DeepPink;
            label61.Location = new Point(699, 45);
            label61.Name = "label61";
            label61.Size = new Size(36, 16);
            label61.TabIndex = 99;
            label61.Text = "Point";
            // 
            // dateBill
            // 
            dateBill.CustomFormat = "dd/MM/yyyy";
            dateBill.Format = DateTimePickerFormat.Custom;
            dateBill.Location = new Point(59, 51);
            dateBill.Name = "dateBill";
            dateBill.Size = new Size(96, 23);
            dateBill.TabIndex = 3;
            dateBill.ValueChanged += new EventHandler(dateBill_ValueChanged);
            // 
            // lblCardValue
            // 
            lblCardValue.AutoSize = true;
            lblCardValue.ForeColor = Color.FromArgb(0, 64, 0);
            lblCardValue.Location = new Point(785, 27);
            lblCardValue.Name = "lblCardValue";
            lblCardValue.Size = new Size(80, 16);
            lblCardValue.TabIndex = 98;
            lblCardValue.Text = "lblCardValue";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.ForeColor = Color.FromArgb(0, 64, 0);
            label45.Location = new Point(699, 27);
            label45.Name = "label45";
            label45.Size = new Size(40, 16);
            label45.TabIndex = 97;
            label45.Text = "Value";
            // 
            // txtCard
            // 
            txtCard.Location = new Point(686, 1);
            txtCard.Name = "txtCard";
            txtCard.Size = new Size(119, 23);
            txtCard.TabIndex = 7;
            txtCard.TextChanged += new EventHandler(txtCard_TextChanged);
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new Point(598, 5);
            label44.Name = "label44";
            label44.Size = new Size(86, 16);
            label44.TabIndex = 96;
            label44.Text = "Loy. Card(F5)";
            // 
            // cmbOType
            // 
            cmbOType.FormattingEnabled = true;
            cmbOType.Items.AddRange(new object[] { "M-Customer", "O-Order", "E-Estimate", "C-Complimentary" });
            cmbOType.Location = new Point(59, 26);
            cmbOType.Name = "cmbOType";
            cmbOType.Size = new Size(96, 24);
            cmbOType.TabIndex = 2;
            cmbOType.Text = "M-Customer";
            cmbOType.TextChanged += new EventHandler(cmbOType_TextChanged);
            cmbOType.KeyDown += new KeyEventHandler(cmbOType_KeyDown);
            cmbOType.KeyPress += new KeyPressEventHandler(cmbOType_KeyPress);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = Color.Black;
            label6.Location = new Point(0, 30);
            label6.Name = "label6";
            label6.Size = new Size(36, 16);
            label6.TabIndex = 56;
            label6.Text = "Type";
            // 
            // pictureBox2
            // 
            pictureBox2.Image = POS.Properties.Resources.new_icon;
            pictureBox2.Location = new Point(360, 2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(19, 21);
            pictureBox2.TabIndex = 70;
            pictureBox2.TabStop = false;
            pictureBox2.Click += new EventHandler(pictureBox2_Click);
            // 
            // pictureBox1
            // 
            pictureBox1.Image = POS.Properties.Resources.help;
            pictureBox1.Location = new Point(336, 1);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(23, 22);
            pictureBox1.TabIndex = 52;
            pictureBox1.TabStop = false;
            pictureBox1.Click += new EventHandler(pictureBox1_Click);
            pictureBox1.MouseClick += new MouseEventHandler(pictureBox1_MouseClick);
            // 
            // panel6
            // 
            panel6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel6.BackColor = SystemColors.ButtonHighlight;
            panel6.BorderStyle = BorderStyle.Fixed3D;
            panel6.Controls.Add(grpTAX);
            panel6.Controls.Add(ceLearningToggleTax);
            panel6.Controls.Add(txtBalAmount);
            panel6.Controls.Add(txtAdvAmt);
            panel6.Controls.Add(label53);
            panel6.Controls.Add(label52);
            panel6.Controls.Add(label32);
            panel6.Controls.Add(txtTaxAmt);
            panel6.Controls.Add(txtNAmount);
            panel6.Controls.Add(txtCess);
            panel6.Controls.Add(txtVAT);
            panel6.Controls.Add(txtDiscount);
            panel6.Controls.Add(txtSTotal);
            panel6.Controls.Add(txtBillNo);
            panel6.Controls.Add(label17);
            panel6.Controls.Add(label16);
            panel6.Controls.Add(label15);
            panel6.Controls.Add(label14);
            panel6.Controls.Add(label13);
            panel6.Controls.Add(label12);
            panel6.Location = new Point(1042, 25);
            panel6.Name = "panel6";
            panel6.Size = new Size(242, 227);
            panel6.TabIndex = 41;
            // 
            // ceLearningToggleTax
            // 
            ceLearningToggleTax.BorderColor = Color.LightGray;
            ceLearningToggleTax.Cursor = Cursors.Hand;
            ceLearningToggleTax.ForeColor = Color.White;
            ceLearningToggleTax.IsOn = false;
            ceLearningToggleTax.Location = new Point(37, 96);
            ceLearningToggleTax.Name = "ceLearningToggleTax";
            ceLearningToggleTax.OffColor = Color.DarkGray;
            ceLearningToggleTax.OffText = "OFF";
            ceLearningToggleTax.OnColor = Color.FromArgb(94, 148, 255);
            ceLearningToggleTax.OnText = "ON";
            ceLearningToggleTax.Size = new Size(38, 21);
            ceLearningToggleTax.TabIndex = 208;
            ceLearningToggleTax.Text = "ceLearningToggle1";
            ceLearningToggleTax.TextEnabled = true;
            ceLearningToggleTax.Click += new EventHandler(ceLearningToggleTax_Click);
            // 
            // POSBilling
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(1284, 676);
            Controls.Add(panel2);
            Controls.Add(toolStrip1);
            Controls.Add(panel1);
            Controls.Add(panel7);
            Controls.Add(panel6);
            Controls.Add(panel4);
            Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Margin = new Padding(3, 4, 3, 4);
            Name = "POSBilling";
            Text = "POS BILLING";
            WindowState = FormWindowState.Maximized;
            FormClosed += new FormClosedEventHandler(POS_Billing_FormClosed);
            Load += new EventHandler(POS_Billing_Load);
            KeyDown += new KeyEventHandler(POS_Billing_KeyDown);
            grpTAX.ResumeLayout(false);
            grpTAX.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)(pbItemHelp)).EndInit();
            ((ISupportInitialize)(numericUpDown1)).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((ISupportInitialize)(dgvEmployeeList)).EndInit();
            ((ISupportInitialize)(dgvILEmployeeList)).EndInit();
            ((ISupportInitialize)(dgvProductList)).EndInit();
            tbBILLINGOPTION.ResumeLayout(false);
            tbPINFO.ResumeLayout(false);
            tbPINFO.PerformLayout();
            ((ISupportInitialize)(PRODUCTPIC)).EndInit();
            tbCONSIGNEE.ResumeLayout(false);
            tbCONSIGNEE.PerformLayout();
            ((ISupportInitialize)(pbConsNewCustCode)).EndInit();
            ((ISupportInitialize)(pbConsCustCode)).EndInit();
            tbSHIPPINGINFO.ResumeLayout(false);
            tbCUSTOMERBALANCE.ResumeLayout(false);
            tbCUSTOMERBALANCE.PerformLayout();
            tbBILLINGINFO.ResumeLayout(false);
            ((ISupportInitialize)(dgvCUSTBILLDETAIL)).EndInit();
            ((ISupportInitialize)(dgvCUSTMEMBERSHIP)).EndInit();
            ((ISupportInitialize)(dataGridView1)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)(dgvBILL)).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            ((ISupportInitialize)(pictureBox1)).EndInit();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
