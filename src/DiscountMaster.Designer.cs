using POS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountMaster));
            textBox2 = new TextBox();
            textBox5 = new TextBox();
            textBox4 = new TextBox();
            textBox3 = new TextBox();
            dgvDISCOUNT = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            Column15 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            Column6 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewTextBoxColumn();
            Column8 = new DataGridViewTextBoxColumn();
            Column9 = new DataGridViewTextBoxColumn();
            Column10 = new DataGridViewTextBoxColumn();
            Column13 = new DataGridViewTextBoxColumn();
            Column11 = new DataGridViewTextBoxColumn();
            Column12 = new DataGridViewTextBoxColumn();
            Column14 = new DataGridViewTextBoxColumn();
            Column16 = new DataGridViewCheckBoxColumn();
            panel1 = new Panel();
            groupBox1 = new GroupBox();
            rbtnIBARCODE = new RadioButton();
            txtGRIDSEARCH = new TextBox();
            rbtnIDESC = new RadioButton();
            label1 = new Label();
            rbtnITEMCODE = new RadioButton();
            grbRange = new GroupBox();
            txtTo = new TextBox();
            txtFrom = new TextBox();
            label14 = new Label();
            label15 = new Label();
            grbType = new GroupBox();
            rbtnFixed = new RadioButton();
            rbtnOpen = new RadioButton();
            grbAppOn = new GroupBox();
            radioButton10 = new RadioButton();
            radioButton11 = new RadioButton();
            radioButton12 = new RadioButton();
            txtDiscount = new TextBox();
            grbFilter = new GroupBox();
            label16 = new Label();
            cmbGrp = new ComboBox();
            label17 = new Label();
            cmbCat = new ComboBox();
            cmbStatus = new ComboBox();
            panel5 = new Panel();
            dateTimePicker5 = new DateTimePicker();
            dateTimePicker6 = new DateTimePicker();
            dateTimePicker7 = new DateTimePicker();
            dateTimePicker8 = new DateTimePicker();
            label18 = new Label();
            label19 = new Label();
            label20 = new Label();
            label21 = new Label();
            grbDW = new GroupBox();
            checkedListBox2 = new CheckedListBox();
            txtDescription = new TextBox();
            chkAllItems = new CheckBox();
            radioButton13 = new RadioButton();
            radioButton14 = new RadioButton();
            cmbDisc = new ComboBox();
            cmbPCode = new ComboBox();
            label22 = new Label();
            label23 = new Label();
            label24 = new Label();
            label25 = new Label();
            label26 = new Label();
            btnSave = new Button();
            btnReset = new Button();
            btnClose = new Button();
            btnDelete = new Button();
            toolStrip1 = new ToolStrip();
            toolStripClose = new ToolStripButton();
            toolStripNew = new ToolStripButton();
            toolStripAlert = new ToolStripButton();
            toolStripPrint = new ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDISCOUNT)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grbRange.SuspendLayout();
            this.grbType.SuspendLayout();
            this.grbAppOn.SuspendLayout();
            this.grbFilter.SuspendLayout();
            this.panel5.SuspendLayout();
            this.grbDW.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(154, 745);
            this.textBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2.Name = "textBox2";
            textBox2.Size = new System.Drawing.Size(116, 23);
            textBox2.TabIndex = 27;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(30, 745);
            this.textBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox5.Name = "textBox5";
            textBox5.Size = new System.Drawing.Size(116, 23);
            textBox5.TabIndex = 30;
            this.textBox5.Text = "Point of Sale";
            this.textBox5.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(455, 745);
            this.textBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox4.Name = "textBox4";
            textBox4.Size = new System.Drawing.Size(116, 23);
            textBox4.TabIndex = 29;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(302, 745);
            this.textBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox3.Name = "textBox3";
            textBox3.Size = new System.Drawing.Size(116, 23);
            textBox3.TabIndex = 28;
            // 
            // dgvDISCOUNT
            // 
            this.dgvDISCOUNT.AllowUserToAddRows = false;
            this.dgvDISCOUNT.AllowUserToDeleteRows = false;
            this.dgvDISCOUNT.AllowUserToResizeColumns = false;
            this.dgvDISCOUNT.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.dgvDISCOUNT.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDISCOUNT.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDISCOUNT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDISCOUNT.ColumnHeadersHeight = 38;
            this.dgvDISCOUNT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column15, this.Column5, this.Column6, this.Column7, this.Column8, this.Column9, this.Column10, this.Column13, this.Column11, this.Column12, this.Column14, this.Column16 });
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.Yellow;
            dataGridViewCellStyle3.SelectionForeColor = Color.Navy;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDISCOUNT.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDISCOUNT.EnableHeadersVisualStyles = false;
            this.dgvDISCOUNT.Location = new System.Drawing.Point(-1, 208);
            this.dgvDISCOUNT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvDISCOUNT.Name = "dgvDISCOUNT";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.Azure;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDISCOUNT.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDISCOUNT.RowHeadersWidth = 20;
            dataGridViewCellStyle5.BackColor = Color.Azure;
            this.dgvDISCOUNT.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDISCOUNT.ScrollBars = ScrollBars.Vertical;
            this.dgvDISCOUNT.Size = new System.Drawing.Size(1237, 281);
            this.dgvDISCOUNT.TabIndex = 34;
            this.dgvDISCOUNT.TabStop = false;
            this.dgvDISCOUNT.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dgvDISCOUNT.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);

            // 
            // Column1
            // 
            this.Column1.HeaderText = "Code";
            this.Column1.MaxInputLength = 13;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Particular";
            this.Column2.MaxInputLength = 5;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 130;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Rate";
            this.Column3.MaxInputLength = 8;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Disc.(%)";
            this.Column4.MaxInputLength = 8;
            this.Column4.Name = "Column4";
            this.Column4.Width = 70;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Disc. (Amt.)";
            this.Column15.MaxInputLength = 8;
            this.Column15.Name = "Column15";
            this.Column15.Width = 80;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Billed";
            this.Column5.MaxInputLength = 10;
            this.Column5.Name = "Column5";
            this.Column5.Width = 60;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Free Qty.";
            this.Column6.MaxInputLength = 10;
            this.Column6.Name = "Column6";
            this.Column6.Width = 55;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Free Item";
            this.Column7.MaxInputLength = 13;
            this.Column7.Name = "Column7";
            this.Column7.Width = 70;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Happy Rate";
            this.Column8.MaxInputLength = 8;
            this.Column8.Name = "Column8";
            this.Column8.Width = 80;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "OFF. BILLED";
            this.Column9.MaxInputLength = 15;
            this.Column9.Name = "Column9";
            this.Column9.Width = 55;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "OFF. DISC.(%)";
            this.Column10.MaxInputLength = 15;
            this.Column10.Name = "Column10";
            this.Column10.Width = 70;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "OFF. DISC. (AMT.)";
            this.Column13.MaxInputLength = 8;
            this.Column13.Name = "Column13";
            this.Column13.Width = 80;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "OFF. BILLED (S)";
            this.Column11.MaxInputLength = 15;
            this.Column11.Name = "Column11";
            this.Column11.Width = 75;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "OFF. DISC. (S)(%)";
            this.Column12.MaxInputLength = 15;
            this.Column12.Name = "Column12";
            this.Column12.Width = 75;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "OFF. DISC. (S) (AMT.)";
            this.Column14.MaxInputLength = 8;
            this.Column14.Name = "Column14";
            this.Column14.Width = 80;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Active";
            this.Column16.Name = "Column16";
            this.Column16.Visible = false;
            this.Column16.Width = 55;
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.ButtonHighlight;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.grbRange);
            this.panel1.Controls.Add(this.grbType);
            this.panel1.Controls.Add(this.grbAppOn);
            this.panel1.Controls.Add(this.txtDiscount);
            this.panel1.Controls.Add(this.grbFilter);
            this.panel1.Controls.Add(this.cmbStatus);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.grbDW);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.chkAllItems);
            this.panel1.Controls.Add(this.radioButton13);
            this.panel1.Controls.Add(this.radioButton14);
            this.panel1.Controls.Add(this.cmbDisc);
            this.panel1.Controls.Add(this.cmbPCode);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.dgvDISCOUNT);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.textBox5);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Location = new System.Drawing.Point(1, 25);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1239, 492);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.FromArgb(224, 224, 224);
            this.groupBox1.Controls.Add(this.rbtnIBARCODE);
            this.groupBox1.Controls.Add(this.txtGRIDSEARCH);
            this.groupBox1.Controls.Add(this.rbtnIDESC);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rbtnITEMCODE);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(899, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 157);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SEARCH";
            // 
            // rbtnIBARCODE
            // 
            this.rbtnIBARCODE.AutoSize = true;
            this.rbtnIBARCODE.Location = new System.Drawing.Point(113, 71);
            this.rbtnIBARCODE.Name = "rbtnIBARCODE";
            this.rbtnIBARCODE.Size = new System.Drawing.Size(138, 22);
            this.rbtnIBARCODE.TabIndex = 51;
            this.rbtnIBARCODE.Text = "Barcode Wise (F3)";
            this.rbtnIBARCODE.UseVisualStyleBackColor = true;
            // 
            // txtGRIDSEARCH
            // 
            this.txtGRIDSEARCH.CharacterCasing = CharacterCasing.Upper;
            this.txtGRIDSEARCH.Location = new System.Drawing.Point(6, 119);
            this.txtGRIDSEARCH.Name = "txtGRIDSEARCH";
            this.txtGRIDSEARCH.Size = new System.Drawing.Size(243, 26);
            this.txtGRIDSEARCH.TabIndex = 48;
            this.txtGRIDSEARCH.TextChanged += new System.EventHandler(this.txtGRIDSEARCH_TextChanged);
            // 
            // rbtnIDESC
            // 
            this.rbtnIDESC.AutoSize = true;
            this.rbtnIDESC.Location = new System.Drawing.Point(51, 45);
            this.rbtnIDESC.Name = "rbtnIDESC";
            this.rbtnIDESC.Size = new System.Drawing.Size(159, 22);
            this.rbtnIDESC.TabIndex = 50;
            this.rbtnIDESC.Text = "Description Wise (F2)";
            this.rbtnIDESC.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 18);
            this.label1.TabIndex = 47;
            this.label1.Text = "Search (Type First Few Letter/Digit..)";
            // 
            // rbtnITEMCODE
            // 
            this.rbtnITEMCODE.AutoSize = true;
            this.rbtnITEMCODE.Checked = true;
            this.rbtnITEMCODE.Location = new System.Drawing.Point(8, 18);
            this.rbtnITEMCODE.Name = "rbtnITEMCODE";
            this.rbtnITEMCODE.Size = new System.Drawing.Size(120, 22);
            this.rbtnITEMCODE.TabIndex = 49;
            this.rbtnITEMCODE.TabStop = true;
            this.rbtnITEMCODE.Text = "Code Wise (F1)";
            this.rbtnITEMCODE.UseVisualStyleBackColor = true;
            // 
            // grbRange
            // 
            this.grbRange.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.grbRange.Controls.Add(this.txtTo);
            this.grbRange.Controls.Add(this.txtFrom);
            this.grbRange.Controls.Add(this.label14);
            this.grbRange.Controls.Add(this.label15);
            this.grbRange.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbRange.ForeColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.grbRange.Location = new System.Drawing.Point(436, 79);
            this.grbRange.Name = "grbRange";
            this.grbRange.Size = new System.Drawing.Size(184, 78);
            this.grbRange.TabIndex = 18;
            this.grbRange.TabStop = false;
            this.grbRange.Text = "Range";
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(78, 45);
            this.txtTo.MaxLength = 5;
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(100, 25);
            this.txtTo.TabIndex = 20;
            this.txtTo.KeyPress += new KeyPressEventHandler(this.txtTo_KeyPress);
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(78, 18);
            this.txtFrom.MaxLength = 5;
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(100, 25);
            this.txtFrom.TabIndex = 19;
            this.txtFrom.KeyPress += new KeyPressEventHandler(this.txtFrom_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new System.Drawing.Point(19, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 17);
            this.label14.TabIndex = 1;
            this.label14.Text = "To%";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.Black;
            this.label15.Location = new System.Drawing.Point(19, 21);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 17);
            this.label15.TabIndex = 0;
            this.label15.Text = "From%";
            // 
            // grbType
            // 
            this.grbType.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.grbType.Controls.Add(this.rbtnFixed);
            this.grbType.Controls.Add(this.rbtnOpen);
            this.grbType.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbType.ForeColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.grbType.Location = new System.Drawing.Point(436, 28);
            this.grbType.Name = "grbType";
            this.grbType.Size = new System.Drawing.Size(184, 50);
            this.grbType.TabIndex = 10;
            this.grbType.TabStop = false;
            this.grbType.Text = "Type";
            // 
            // rbtnFixed
            // 
            this.rbtnFixed.AutoSize = true;
            this.rbtnFixed.ForeColor = Color.Black;
            this.rbtnFixed.Location = new System.Drawing.Point(91, 19);
            this.rbtnFixed.Name = "rbtnFixed";
            this.rbtnFixed.Size = new System.Drawing.Size(64, 21);
            this.rbtnFixed.TabIndex = 12;
            this.rbtnFixed.Text = "Fixed";
            this.rbtnFixed.UseVisualStyleBackColor = true;
            this.rbtnFixed.CheckedChanged += new EventHandler(this.rbtnFixed_CheckedChanged);
            // 
            // rbtnOpen
            // 
            this.rbtnOpen.AutoSize = true;
            this.rbtnOpen.Checked = true;
            this.rbtnOpen.ForeColor = Color.Black;
            this.rbtnOpen.Location = new System.Drawing.Point(12, 19);
            this.rbtnOpen.Name = "rbtnOpen";
            this.rbtnOpen.Size = new System.Drawing.Size(62, 21);
            this.rbtnOpen.TabIndex = 11;
            this.rbtnOpen.TabStop = true;
            this.rbtnOpen.Text = "Open";
            this.rbtnOpen.UseVisualStyleBackColor = true;
            this.rbtnOpen.CheckedChanged += new EventHandler(this.rbtnOpen_CheckedChanged);
            // 
            // grbAppOn
            // 
            this.grbAppOn.BackColor = System.Drawing.Color.LavenderBlush;
            this.grbAppOn.Controls.Add(this.radioButton10);
            this.grbAppOn.Controls.Add(this.radioButton11);
            this.grbAppOn.Controls.Add(this.radioButton12);
            this.grbAppOn.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbAppOn.ForeColor = Color.Red;
            this.grbAppOn.Location = new System.Drawing.Point(3, 29);
            this.grbAppOn.Name = "grbAppOn";
            this.grbAppOn.Size = new System.Drawing.Size(428, 54);
            this.grbAppOn.TabIndex = 6;
            this.grbAppOn.TabStop = false;
            this.grbAppOn.Text = "Applicable On";
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.ForeColor = Color.Black;
            this.radioButton10.Location = new System.Drawing.Point(344, 19);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(70, 21);
            this.radioButton10.TabIndex = 9;
            this.radioButton10.Text = "Group";
            this.radioButton10.UseVisualStyleBackColor = true;
            this.radioButton10.CheckedChanged += new EventHandler(this.radioButton10_CheckedChanged);
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.ForeColor = Color.Black;
            this.radioButton11.Location = new System.Drawing.Point(169, 19);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(88, 21);
            this.radioButton11.TabIndex = 8;
            this.radioButton11.Text = "Category";
            this.radioButton11.UseVisualStyleBackColor = true;
            this.radioButton11.CheckedChanged += new EventHandler(this.radioButton11_CheckedChanged);
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.ForeColor = Color.Black;
            this.radioButton12.Location = new System.Drawing.Point(32, 21);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(57, 21);
            this.radioButton12.TabIndex = 7;
            this.radioButton12.Text = "Item";
            this.radioButton12.UseVisualStyleBackColor = true;
            this.radioButton12.CheckedChanged += new EventHandler(this.radioButton12_CheckedChanged);
            // 
            // txtDiscount
            // 
            this.txtDiscount.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscount.Location = new System.Drawing.Point(437, 176);
            this.txtDiscount.MaxLength = 5;
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(60, 25);
            this.txtDiscount.TabIndex = 24;
            this.txtDiscount.KeyPress += new KeyPressEventHandler(this.txtDiscount_KeyPress);
            // 
            // grbFilter
            // 
            this.grbFilter.BackColor = SystemColors.ButtonHighlight;
            this.grbFilter.Controls.Add(this.label16);
            this.grbFilter.Controls.Add(this.cmbGrp);
            this.grbFilter.Controls.Add(this.label17);
            this.grbFilter.Controls.Add(this.cmbCat);
            this.grbFilter.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbFilter.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.grbFilter.Location = new System.Drawing.Point(3, 150);
            this.grbFilter.Name = "grbFilter";
            this.grbFilter.Size = new System.Drawing.Size(431, 57);
            this.grbFilter.TabIndex = 21;
            this.grbFilter.TabStop = false;
            this.grbFilter.Text = "Filter On";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new System.Drawing.Point(4, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 17);
            this.label16.TabIndex = 7;
            this.label16.Text = "Group";
            // 
            // cmbGrp
            // 
            this.cmbGrp.Enabled = false;
            this.cmbGrp.FormattingEnabled = true;
            this.cmbGrp.Location = new System.Drawing.Point(60, 23);
            this.cmbGrp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbGrp.Name = "cmbGrp";
            this.cmbGrp.Size = new System.Drawing.Size(135, 25);
            this.cmbGrp.TabIndex = 22;
            this.cmbGrp.TextChanged += new System.EventHandler(this.cmbGrp_TextChanged);
            this.cmbGrp.KeyPress += new KeyPressEventHandler(this.cmbGrp_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = Color.Black;
            this.label17.Location = new System.Drawing.Point(209, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 17);
            this.label17.TabIndex = 9;
            this.label17.Text = "Category";
            // 
            // cmbCat
            // 
            this.cmbCat.Enabled = false;
            this.cmbCat.FormattingEnabled = true;
            this.cmbCat.Location = new System.Drawing.Point(282, 23);
            this.cmbCat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbCat.Name = "cmbCat";
            this.cmbCat.Size = new System.Drawing.Size(139, 25);
            this.cmbCat.TabIndex = 23;
            this.cmbCat.TextChanged += new System.EventHandler(this.cmbCat_TextChanged);
            this.cmbCat.KeyPress += new KeyPressEventHandler(this.cmbCat_KeyPress);
            // 
            // cmbStatus
            // 
            this.cmbStatus.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "A-Active",
            "I-InActive"});
            this.cmbStatus.Location = new System.Drawing.Point(498, 176);
            this.cmbStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(112, 25);
            this.cmbStatus.TabIndex = 25;
            this.cmbStatus.KeyPress += new KeyPressEventHandler(this.cmbStatus_KeyPress);
            // 
            // panel5
            // 
            this.panel5.BackColor = SystemColors.ButtonHighlight;
            this.panel5.BorderStyle = BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.dateTimePicker5);
            this.panel5.Controls.Add(this.dateTimePicker6);
            this.panel5.Controls.Add(this.dateTimePicker7);
            this.panel5.Controls.Add(this.dateTimePicker8);
            this.panel5.Controls.Add(this.label18);
            this.panel5.Controls.Add(this.label19);
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel5.Location = new System.Drawing.Point(2, 84);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(430, 66);
            this.panel5.TabIndex = 13;
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.CustomFormat = "hh:mm tt";
            this.dateTimePicker5.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker5.Location = new System.Drawing.Point(293, 31);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.ShowUpDown = true;
            this.dateTimePicker5.Size = new System.Drawing.Size(126, 25);
            this.dateTimePicker5.TabIndex = 17;
            // 
            // dateTimePicker6
            // 
            this.dateTimePicker6.CustomFormat = "hh:mm tt";
            this.dateTimePicker6.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker6.Location = new System.Drawing.Point(89, 31);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.ShowUpDown = true;
            this.dateTimePicker6.Size = new System.Drawing.Size(127, 25);
            this.dateTimePicker6.TabIndex = 16;
            // 
            // dateTimePicker7
            // 
            this.dateTimePicker7.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker7.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker7.Location = new System.Drawing.Point(293, 4);
            this.dateTimePicker7.Name = "dateTimePicker7";
            this.dateTimePicker7.Size = new System.Drawing.Size(126, 25);
            this.dateTimePicker7.TabIndex = 15;
            // 
            // dateTimePicker8
            // 
            this.dateTimePicker8.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker8.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker8.Location = new System.Drawing.Point(89, 4);
            this.dateTimePicker8.Name = "dateTimePicker8";
            this.dateTimePicker8.RightToLeft = RightToLeft.No;
            this.dateTimePicker8.Size = new System.Drawing.Size(127, 25);
            this.dateTimePicker8.TabIndex = 14;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.Black;
            this.label18.Location = new System.Drawing.Point(2, 34);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(84, 17);
            this.label18.TabIndex = 5;
            this.label18.Text = "From Time";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = Color.Black;
            this.label19.Location = new System.Drawing.Point(2, 7);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 17);
            this.label19.TabIndex = 3;
            this.label19.Text = "From Date";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new System.Drawing.Point(222, 7);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(61, 17);
            this.label20.TabIndex = 4;
            this.label20.Text = "To Date";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = Color.Black;
            this.label21.Location = new System.Drawing.Point(222, 34);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 17);
            this.label21.TabIndex = 6;
            this.label21.Text = "To Time";
            // 
            // grbDW
            // 
            this.grbDW.BackColor = System.Drawing.Color.Cornsilk;
            this.grbDW.Controls.Add(this.checkedListBox2);
            this.grbDW.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbDW.ForeColor = Color.Green;
            this.grbDW.Location = new System.Drawing.Point(699, 29);
            this.grbDW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbDW.Name = "grbDW";
            this.grbDW.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grbDW.Size = new System.Drawing.Size(196, 177);
            this.grbDW.TabIndex = 46;
            this.grbDW.TabStop = false;
            this.grbDW.Text = "Days of Week";
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.BackColor = SystemColors.ButtonHighlight;
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.ForeColor = Color.DarkBlue;
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.checkedListBox2.Location = new System.Drawing.Point(29, 24);
            this.checkedListBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(139, 144);
            this.checkedListBox2.TabIndex = 13;
            // 
            // txtDescription
            // 
            this.txtDescription.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescription.Location = new System.Drawing.Point(505, 2);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 30;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(172, 25);
            this.txtDescription.TabIndex = 3;
            // 
            // chkAllItems
            // 
            this.chkAllItems.AutoSize = true;
            this.chkAllItems.Font = new System.Drawing.Font("Cambria", 9.75F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAllItems.ForeColor = Color.Black;
            this.chkAllItems.Location = new System.Drawing.Point(620, 180);
            this.chkAllItems.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAllItems.Name = "chkAllItems";
            this.chkAllItems.Size = new System.Drawing.Size(80, 19);
            this.chkAllItems.TabIndex = 26;
            this.chkAllItems.Text = "All Items";
            this.chkAllItems.UseVisualStyleBackColor = true;
            this.chkAllItems.CheckedChanged += new EventHandler(this.chkAllItems_CheckedChanged);
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton13.ForeColor = Color.Black;
            this.radioButton13.Location = new System.Drawing.Point(777, 2);
            this.radioButton13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(78, 21);
            this.radioButton13.TabIndex = 5;
            this.radioButton13.Text = "Manual";
            this.radioButton13.UseVisualStyleBackColor = true;
            this.radioButton13.CheckedChanged += new EventHandler(this.radioButton13_CheckedChanged);
            // 
            // radioButton14
            // 
            this.radioButton14.AutoSize = true;
            this.radioButton14.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton14.ForeColor = Color.Black;
            this.radioButton14.Location = new System.Drawing.Point(711, 2);
            this.radioButton14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(59, 21);
            this.radioButton14.TabIndex = 4;
            this.radioButton14.Text = "Auto";
            this.radioButton14.UseVisualStyleBackColor = true;
            this.radioButton14.CheckedChanged += new EventHandler(this.radioButton14_CheckedChanged);
            // 
            // cmbDisc
            // 
            this.cmbDisc.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDisc.FormattingEnabled = true;
            this.cmbDisc.Location = new System.Drawing.Point(293, 2);
            this.cmbDisc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDisc.MaxLength = 5;
            this.cmbDisc.Name = "cmbDisc";
            this.cmbDisc.Size = new System.Drawing.Size(94, 25);
            this.cmbDisc.TabIndex = 2;
            this.cmbDisc.TextChanged += new System.EventHandler(this.cmbDisc_TextChanged);
            // 
            // cmbPCode
            // 
            this.cmbPCode.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPCode.FormattingEnabled = true;
            this.cmbPCode.Location = new System.Drawing.Point(75, 2);
            this.cmbPCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbPCode.Name = "cmbPCode";
            this.cmbPCode.Size = new System.Drawing.Size(88, 25);
            this.cmbPCode.TabIndex = 1;
            this.cmbPCode.TextChanged += new System.EventHandler(this.cmbPCode_TextChanged);
            this.cmbPCode.KeyPress += new KeyPressEventHandler(this.cmbPCode_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Cambria", 9.75F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = Color.Black;
            this.label22.Location = new System.Drawing.Point(434, 158);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 15);
            this.label22.TabIndex = 45;
            this.label22.Text = "Discount";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Cambria", 9.75F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = Color.Black;
            this.label23.Location = new System.Drawing.Point(495, 158);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(51, 15);
            this.label23.TabIndex = 44;
            this.label23.Text = "Status*";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Cambria", 9.75F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = Color.Black;
            this.label24.Location = new System.Drawing.Point(423, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 15);
            this.label24.TabIndex = 38;
            this.label24.Text = "Description";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Cambria", 9.75F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = Color.Black;
            this.label25.Location = new System.Drawing.Point(191, 6);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(98, 15);
            this.label25.TabIndex = 36;
            this.label25.Text = "Discount Code*";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Cambria", 9.75F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = Color.Black;
            this.label26.Location = new System.Drawing.Point(3, 6);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(69, 15);
            this.label26.TabIndex = 35;
            this.label26.Text = "POS Code*";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = SystemColors.ButtonHighlight;
            this.btnSave.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::POS.Properties.Resources.save1;
            this.btnSave.ImageAlign = ContentAlignment.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(951, 518);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 45);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = SystemColors.ButtonHighlight;
            this.btnReset.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Image = global::POS.Properties.Resources.refresh;
            this.btnReset.ImageAlign = ContentAlignment.TopCenter;
            this.btnReset.Location = new System.Drawing.Point(1023, 518);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(73, 45);
            this.btnReset.TabIndex = 26;
            this.btnReset.Text = "&Reset";
            this.btnReset.TextAlign = ContentAlignment.BottomCenter;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(1167, 518);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 45);
            this.btnClose.TabIndex = 28;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = SystemColors.ButtonHighlight;
            this.btnDelete.Font = new System.Drawing.Font("Cambria", 11.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = global::POS.Properties.Resources.delete;
            this.btnDelete.ImageAlign = ContentAlignment.TopCenter;
            this.btnDelete.Location = new System.Drawing.Point(1095, 518);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(73, 45);
            this.btnDelete.TabIndex = 27;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1240, 25);
            this.toolStrip1.TabIndex = 29;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // DiscountMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1240, 572);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "DiscountMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CREATE/SET DISCOUNT";
            this.FormClosed += new FormClosedEventHandler(this.discount_master_FormClosed);
            this.Load += new EventHandler(this.discount_master_Load);
            this.KeyDown += new KeyEventHandler(this.Discount_Master_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDISCOUNT)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grbRange.ResumeLayout(false);
            this.grbRange.PerformLayout();
            this.grbType.ResumeLayout(false);
            this.grbType.PerformLayout();
            this.grbAppOn.ResumeLayout(false);
            this.grbAppOn.PerformLayout();
            this.grbFilter.ResumeLayout(false);
            this.grbFilter.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.grbDW.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }
}
