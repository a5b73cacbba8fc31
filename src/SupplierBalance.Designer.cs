namespace POS
{
    partial class SupplierBalance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierBalance));
            this.dgvSuppBalance = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSENDTEXTMESSAGE = new System.Windows.Forms.Button();
            this.btnSENDWHATSAPP = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSetOpnBalance = new System.Windows.Forms.Button();
            this.chkAmount = new System.Windows.Forms.CheckBox();
            this.chkSuppName = new System.Windows.Forms.CheckBox();
            this.chkWSELECT = new System.Windows.Forms.CheckBox();
            this.chkFirm = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuppBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSuppBalance
            // 
            this.dgvSuppBalance.AllowUserToAddRows = false;
            this.dgvSuppBalance.AllowUserToDeleteRows = false;
            this.dgvSuppBalance.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvSuppBalance.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSuppBalance.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSuppBalance.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSuppBalance.ColumnHeadersHeight = 45;
            this.dgvSuppBalance.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column7,
            this.Column3,
            this.Column6,
            this.Column4,
            this.Column8,
            this.Column5});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSuppBalance.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSuppBalance.EnableHeadersVisualStyles = false;
            this.dgvSuppBalance.GridColor = System.Drawing.Color.LightBlue;
            this.dgvSuppBalance.Location = new System.Drawing.Point(2, 135);
            this.dgvSuppBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvSuppBalance.Name = "dgvSuppBalance";
            this.dgvSuppBalance.RowHeadersWidth = 20;
            this.dgvSuppBalance.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSuppBalance.Size = new System.Drawing.Size(1168, 464);
            this.dgvSuppBalance.TabIndex = 0;
            this.dgvSuppBalance.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSuppBalance_DataBindingComplete);
            this.dgvSuppBalance.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvSuppBalance_EditingControlShowing);
            // 
            // Column1
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.HeaderText = "Supp. Code";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Width = 110;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Supp. Name";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 230;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Contact No.";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column7.Width = 95;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Opn. Bal. Type";
            this.Column3.Items.AddRange(new object[] {
            "Dr",
            "Cr"});
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column3.Width = 70;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Opn. Bal.";
            this.Column6.Name = "Column6";
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column6.Width = 88;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Debit";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column4.Width = 88;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Credit";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column8.Width = 88;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Rem. Amount";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column5.Width = 105;
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(86, 3);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(388, 128);
            this.txtMessage.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 19);
            this.label1.TabIndex = 28;
            this.label1.Text = "MESSAGE";
            // 
            // btnSENDTEXTMESSAGE
            // 
            this.btnSENDTEXTMESSAGE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSENDTEXTMESSAGE.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSENDTEXTMESSAGE.Image = global::POS.Properties.Resources.textmessageimage;
            this.btnSENDTEXTMESSAGE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSENDTEXTMESSAGE.Location = new System.Drawing.Point(479, 79);
            this.btnSENDTEXTMESSAGE.Name = "btnSENDTEXTMESSAGE";
            this.btnSENDTEXTMESSAGE.Size = new System.Drawing.Size(145, 51);
            this.btnSENDTEXTMESSAGE.TabIndex = 29;
            this.btnSENDTEXTMESSAGE.Text = "SEND TEXT MESSAGE";
            this.btnSENDTEXTMESSAGE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSENDTEXTMESSAGE.UseVisualStyleBackColor = false;
            this.btnSENDTEXTMESSAGE.Click += new System.EventHandler(this.btnSENDTEXTMESSAGE_Click);
            // 
            // btnSENDWHATSAPP
            // 
            this.btnSENDWHATSAPP.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSENDWHATSAPP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSENDWHATSAPP.Image = global::POS.Properties.Resources.whatsappimage;
            this.btnSENDWHATSAPP.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSENDWHATSAPP.Location = new System.Drawing.Point(623, 79);
            this.btnSENDWHATSAPP.Name = "btnSENDWHATSAPP";
            this.btnSENDWHATSAPP.Size = new System.Drawing.Size(145, 51);
            this.btnSENDWHATSAPP.TabIndex = 27;
            this.btnSENDWHATSAPP.Text = "SEND WHATSAPP";
            this.btnSENDWHATSAPP.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSENDWHATSAPP.UseVisualStyleBackColor = false;
            this.btnSENDWHATSAPP.Click += new System.EventHandler(this.btnSENDWHATSAPP_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(1071, 26);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 51);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSetOpnBalance
            // 
            this.btnSetOpnBalance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSetOpnBalance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetOpnBalance.Image = global::POS.Properties.Resources.ok;
            this.btnSetOpnBalance.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSetOpnBalance.Location = new System.Drawing.Point(894, 26);
            this.btnSetOpnBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetOpnBalance.Name = "btnSetOpnBalance";
            this.btnSetOpnBalance.Size = new System.Drawing.Size(179, 51);
            this.btnSetOpnBalance.TabIndex = 1;
            this.btnSetOpnBalance.Text = "SET OPENING BALANCE";
            this.btnSetOpnBalance.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSetOpnBalance.UseVisualStyleBackColor = false;
            this.btnSetOpnBalance.Click += new System.EventHandler(this.btnSetOpnBalance_Click);
            // 
            // chkAmount
            // 
            this.chkAmount.AutoSize = true;
            this.chkAmount.Location = new System.Drawing.Point(480, 4);
            this.chkAmount.Name = "chkAmount";
            this.chkAmount.Size = new System.Drawing.Size(77, 22);
            this.chkAmount.TabIndex = 30;
            this.chkAmount.Text = "Amount";
            this.chkAmount.UseVisualStyleBackColor = true;
            this.chkAmount.CheckedChanged += new System.EventHandler(this.chkAmount_CheckedChanged);
            // 
            // chkSuppName
            // 
            this.chkSuppName.AutoSize = true;
            this.chkSuppName.Location = new System.Drawing.Point(480, 26);
            this.chkSuppName.Name = "chkSuppName";
            this.chkSuppName.Size = new System.Drawing.Size(94, 22);
            this.chkSuppName.TabIndex = 31;
            this.chkSuppName.Text = "Spp. Name";
            this.chkSuppName.UseVisualStyleBackColor = true;
            this.chkSuppName.CheckedChanged += new System.EventHandler(this.chkSuppName_CheckedChanged);
            // 
            // chkWSELECT
            // 
            this.chkWSELECT.AutoSize = true;
            this.chkWSELECT.BackColor = System.Drawing.Color.Green;
            this.chkWSELECT.Checked = true;
            this.chkWSELECT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWSELECT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWSELECT.ForeColor = System.Drawing.Color.White;
            this.chkWSELECT.Location = new System.Drawing.Point(1031, 110);
            this.chkWSELECT.Name = "chkWSELECT";
            this.chkWSELECT.Size = new System.Drawing.Size(139, 20);
            this.chkWSELECT.TabIndex = 40;
            this.chkWSELECT.Text = "SELECT/UNSELECT";
            this.chkWSELECT.UseVisualStyleBackColor = false;
            this.chkWSELECT.CheckedChanged += new System.EventHandler(this.chkWSELECT_CheckedChanged);
            // 
            // chkFirm
            // 
            this.chkFirm.AutoSize = true;
            this.chkFirm.Location = new System.Drawing.Point(480, 48);
            this.chkFirm.Name = "chkFirm";
            this.chkFirm.Size = new System.Drawing.Size(55, 22);
            this.chkFirm.TabIndex = 42;
            this.chkFirm.Text = "Firm";
            this.chkFirm.UseVisualStyleBackColor = true;
            this.chkFirm.CheckedChanged += new System.EventHandler(this.chkFirm_CheckedChanged);
            // 
            // SupplierBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1172, 601);
            this.Controls.Add(this.chkFirm);
            this.Controls.Add(this.chkWSELECT);
            this.Controls.Add(this.chkSuppName);
            this.Controls.Add(this.chkAmount);
            this.Controls.Add(this.btnSENDTEXTMESSAGE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSENDWHATSAPP);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSetOpnBalance);
            this.Controls.Add(this.dgvSuppBalance);
            this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "SupplierBalance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SUPPLIER BALANCE/PAYMENT";
            this.Load += new System.EventHandler(this.SupplierPayment_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SupplierPayment_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuppBalance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvSuppBalance;
        private System.Windows.Forms.Button btnSetOpnBalance;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnSENDWHATSAPP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSENDTEXTMESSAGE;
        private System.Windows.Forms.CheckBox chkAmount;
        private System.Windows.Forms.CheckBox chkSuppName;
        private System.Windows.Forms.CheckBox chkWSELECT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.CheckBox chkFirm;
    }
}
