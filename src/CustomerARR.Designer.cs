namespace POS
{
    partial class CustomerARR
    {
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.dgvCustomerBI = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnPRINT = new System.Windows.Forms.Button();
            this.btnALLPRINT = new System.Windows.Forms.Button();
            this.btnWHATSAPP = new System.Windows.Forms.Button();
            this.btnALLWHATSAPP = new System.Windows.Forms.Button();
            this.btnGSQR = new System.Windows.Forms.Button();
            this.btnSHOWBILL = new System.Windows.Forms.Button();
            this.pbLOAD = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerBI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLOAD)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.AutoSize = true;
            this.label1.Text = "Customer";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(102, 12);
            this.label2.Size = new System.Drawing.Size(250, 22);
            this.label2.AutoSize = false;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Text = "";
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(372, 15);
            this.label9.AutoSize = true;
            this.label9.Text = "Mobile No.";
            this.label9.Name = "label9";
            this.label9.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(462, 12);
            this.label10.Size = new System.Drawing.Size(250, 22);
            this.label10.AutoSize = false;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Text = "";
            this.label10.Name = "label10";
            this.label10.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 43);
            this.label4.AutoSize = true;
            this.label4.Text = "Address";
            this.label4.Name = "label4";
            this.label4.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(102, 40);
            this.label5.Size = new System.Drawing.Size(250, 22);
            this.label5.AutoSize = false;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Text = "";
            this.label5.Name = "label5";
            this.label5.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(372, 43);
            this.label11.AutoSize = true;
            this.label11.Text = "Credit";
            this.label11.Name = "label11";
            this.label11.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(462, 40);
            this.label12.Size = new System.Drawing.Size(250, 22);
            this.label12.AutoSize = false;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Text = "";
            this.label12.Name = "label12";
            this.label12.TabIndex = 7;
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(12, 74);
            this.listBox1.Size = new System.Drawing.Size(160, 260);
            this.listBox1.Name = "listBox1";
            this.listBox1.TabIndex = 8;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // dgvCustomerBI
            // 
            this.dgvCustomerBI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column1, this.Column2, this.Column3, this.Column4});
            this.dgvCustomerBI.Location = new System.Drawing.Point(184, 74);
            this.dgvCustomerBI.Size = new System.Drawing.Size(540, 260);
            this.dgvCustomerBI.AllowUserToAddRows = false;
            this.dgvCustomerBI.AllowUserToDeleteRows = false;
            this.dgvCustomerBI.ReadOnly = true;
            this.dgvCustomerBI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomerBI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomerBI.RowHeadersVisible = false;
            this.dgvCustomerBI.Name = "dgvCustomerBI";
            this.dgvCustomerBI.TabIndex = 9;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Item Code";
            this.Column1.Width = 100;
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Item Description";
            this.Column2.Width = 230;
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Net Amount";
            this.Column3.Width = 100;
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Date";
            this.Column4.Width = 100;
            this.Column4.Name = "Column4";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 345);
            this.label13.AutoSize = true;
            this.label13.Text = "Bill Date";
            this.label13.Name = "label13";
            this.label13.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(102, 342);
            this.label14.Size = new System.Drawing.Size(250, 22);
            this.label14.AutoSize = false;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Text = "";
            this.label14.Name = "label14";
            this.label14.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(372, 345);
            this.label15.AutoSize = true;
            this.label15.Text = "Bill Amount";
            this.label15.Name = "label15";
            this.label15.TabIndex = 12;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(462, 342);
            this.label16.Size = new System.Drawing.Size(250, 22);
            this.label16.AutoSize = false;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Text = "";
            this.label16.Name = "label16";
            this.label16.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 373);
            this.label3.AutoSize = true;
            this.label3.Text = "Paid";
            this.label3.Name = "label3";
            this.label3.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(102, 370);
            this.label6.Size = new System.Drawing.Size(250, 22);
            this.label6.AutoSize = false;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Text = "";
            this.label6.Name = "label6";
            this.label6.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(372, 373);
            this.label7.AutoSize = true;
            this.label7.Text = "Credit Amt";
            this.label7.Name = "label7";
            this.label7.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(462, 370);
            this.label8.Size = new System.Drawing.Size(250, 22);
            this.label8.AutoSize = false;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Text = "";
            this.label8.Name = "label8";
            this.label8.TabIndex = 17;
            // 
            // btnPRINT
            // 
            this.btnPRINT.Location = new System.Drawing.Point(12, 404);
            this.btnPRINT.Size = new System.Drawing.Size(98, 30);
            this.btnPRINT.Text = "Print";
            this.btnPRINT.Name = "btnPRINT";
            this.btnPRINT.TabIndex = 18;
            this.btnPRINT.Click += new System.EventHandler(this.btnPRINT_Click);
            // 
            // btnALLPRINT
            // 
            this.btnALLPRINT.Location = new System.Drawing.Point(116, 404);
            this.btnALLPRINT.Size = new System.Drawing.Size(98, 30);
            this.btnALLPRINT.Text = "Print All";
            this.btnALLPRINT.Name = "btnALLPRINT";
            this.btnALLPRINT.TabIndex = 19;
            this.btnALLPRINT.Click += new System.EventHandler(this.btnALLPRINT_Click);
            // 
            // btnWHATSAPP
            // 
            this.btnWHATSAPP.Location = new System.Drawing.Point(220, 404);
            this.btnWHATSAPP.Size = new System.Drawing.Size(98, 30);
            this.btnWHATSAPP.Text = "WhatsApp";
            this.btnWHATSAPP.Name = "btnWHATSAPP";
            this.btnWHATSAPP.TabIndex = 20;
            this.btnWHATSAPP.Click += new System.EventHandler(this.btnWHATSAPP_Click);
            // 
            // btnALLWHATSAPP
            // 
            this.btnALLWHATSAPP.Location = new System.Drawing.Point(324, 404);
            this.btnALLWHATSAPP.Size = new System.Drawing.Size(98, 30);
            this.btnALLWHATSAPP.Text = "WhatsApp All";
            this.btnALLWHATSAPP.Name = "btnALLWHATSAPP";
            this.btnALLWHATSAPP.TabIndex = 21;
            this.btnALLWHATSAPP.Click += new System.EventHandler(this.btnALLWHATSAPP_Click);
            // 
            // btnGSQR
            // 
            this.btnGSQR.Location = new System.Drawing.Point(428, 404);
            this.btnGSQR.Size = new System.Drawing.Size(98, 30);
            this.btnGSQR.Text = "QR";
            this.btnGSQR.Name = "btnGSQR";
            this.btnGSQR.TabIndex = 22;
            // 
            // btnSHOWBILL
            // 
            this.btnSHOWBILL.Location = new System.Drawing.Point(532, 404);
            this.btnSHOWBILL.Size = new System.Drawing.Size(98, 30);
            this.btnSHOWBILL.Text = "Show Bill";
            this.btnSHOWBILL.Name = "btnSHOWBILL";
            this.btnSHOWBILL.TabIndex = 23;
            // 
            // pbLOAD
            // 
            this.pbLOAD.Location = new System.Drawing.Point(642, 404);
            this.pbLOAD.Size = new System.Drawing.Size(30, 30);
            this.pbLOAD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLOAD.Name = "pbLOAD";
            this.pbLOAD.TabIndex = 24;
            // 
            // CustomerARR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 448);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Bill History";
            this.Controls.Add(this.pbLOAD);
            this.Controls.Add(this.btnSHOWBILL);
            this.Controls.Add(this.btnGSQR);
            this.Controls.Add(this.btnALLWHATSAPP);
            this.Controls.Add(this.btnWHATSAPP);
            this.Controls.Add(this.btnALLPRINT);
            this.Controls.Add(this.btnPRINT);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dgvCustomerBI);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "CustomerARR";
            this.Load += new System.EventHandler(this.CustomerARR_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerARR_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerBI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLOAD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
