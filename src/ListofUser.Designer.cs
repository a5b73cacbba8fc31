namespace POS
{
    partial class ListofUser
    {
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rbtnCode = new System.Windows.Forms.RadioButton();
            this.rbtnDesc = new System.Windows.Forms.RadioButton();
            this.rbtnCustId = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.dgvHELP = new System.Windows.Forms.DataGridView();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNOR = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHELP)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.rbtnCode);
            this.groupBox1.Controls.Add(this.rbtnDesc);
            this.groupBox1.Controls.Add(this.rbtnCustId);
            this.groupBox1.Location = new System.Drawing.Point(8, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 46);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Search By :";
            // 
            // rbtnCode
            // 
            this.rbtnCode.Checked = true;
            this.rbtnCode.TabStop = true;
            this.rbtnCode.Location = new System.Drawing.Point(84, 16);
            this.rbtnCode.Name = "rbtnCode";
            this.rbtnCode.Size = new System.Drawing.Size(90, 24);
            this.rbtnCode.TabIndex = 2;
            this.rbtnCode.Text = "Code";
            this.rbtnCode.CheckedChanged += new System.EventHandler(this.rbtnCode_CheckedChanged);
            // 
            // rbtnDesc
            // 
            this.rbtnDesc.Location = new System.Drawing.Point(180, 16);
            this.rbtnDesc.Name = "rbtnDesc";
            this.rbtnDesc.Size = new System.Drawing.Size(100, 24);
            this.rbtnDesc.TabIndex = 3;
            this.rbtnDesc.Text = "Description";
            this.rbtnDesc.CheckedChanged += new System.EventHandler(this.rbtnDesc_CheckedChanged);
            // 
            // rbtnCustId
            // 
            this.rbtnCustId.Location = new System.Drawing.Point(290, 16);
            this.rbtnCustId.Name = "rbtnCustId";
            this.rbtnCustId.Size = new System.Drawing.Size(100, 24);
            this.rbtnCustId.TabIndex = 4;
            this.rbtnCustId.Text = "Cust. ID.";
            this.rbtnCustId.CheckedChanged += new System.EventHandler(this.rbtnCustId_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Search";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(70, 57);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(342, 20);
            this.txtSearch.TabIndex = 6;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // dgvHELP
            // 
            this.dgvHELP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Code,
            this.Description});
            this.dgvHELP.AllowUserToAddRows = false;
            this.dgvHELP.AllowUserToDeleteRows = false;
            this.dgvHELP.ReadOnly = true;
            this.dgvHELP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHELP.MultiSelect = false;
            this.dgvHELP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHELP.Location = new System.Drawing.Point(8, 84);
            this.dgvHELP.Name = "dgvHELP";
            this.dgvHELP.Size = new System.Drawing.Size(404, 300);
            this.dgvHELP.TabIndex = 7;
            this.dgvHELP.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dgvHELP.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseDoubleClick);
            this.dgvHELP.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dgvHELP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dgvHELP.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // Code
            // 
            this.Code.HeaderText = "Code";
            this.Code.Width = 110;
            this.Code.Name = "Code";
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Width = 230;
            this.Description.Name = "Description";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtNOR);
            this.groupBox2.Controls.Add(this.btnSelect);
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Location = new System.Drawing.Point(8, 388);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(404, 52);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 20);
            this.label2.TabIndex = 9;
            this.label2.Text = "No. of Records";
            // 
            // txtNOR
            // 
            this.txtNOR.ReadOnly = true;
            this.txtNOR.TabStop = false;
            this.txtNOR.Location = new System.Drawing.Point(100, 19);
            this.txtNOR.Name = "txtNOR";
            this.txtNOR.Size = new System.Drawing.Size(80, 20);
            this.txtNOR.TabIndex = 10;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(228, 16);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 26);
            this.btnSelect.TabIndex = 11;
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(314, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ListofUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 448);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListofUser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.dgvHELP);
            this.Controls.Add(this.groupBox2);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ListofUser_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListofUser_KeyDown);
            this.Load += new System.EventHandler(this.ListofUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHELP)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
