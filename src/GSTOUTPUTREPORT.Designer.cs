namespace POS
{
    partial class GSTOUTPUTREPORT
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbRPTTYPE = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateFROM = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTO = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnGNEXCEL = new System.Windows.Forms.Button();
            this.btnGENERATEJSON = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripNew, this.toolStripPrint, this.toolStripAlert, this.toolStripClose});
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
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripPrint.Text = "Print";
            this.toolStripPrint.Name = "toolStripPrint";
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
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 48);
            this.label1.AutoSize = true;
            this.label1.Text = "Report Type";
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            // 
            // cmbRPTTYPE
            // 
            this.cmbRPTTYPE.Location = new System.Drawing.Point(130, 45);
            this.cmbRPTTYPE.Size = new System.Drawing.Size(230, 22);
            this.cmbRPTTYPE.Items.AddRange(new object[] {"--SELECT--", "ALL", "B2B", "B2CL", "B2CS", "HSN", "HSN-B2B", "HSN-B2C", "HSN-(B2B & B2C)", "CDNR", "DOC ISSUE"});
            this.cmbRPTTYPE.Text = "--SELECT--";
            this.cmbRPTTYPE.Name = "cmbRPTTYPE";
            this.cmbRPTTYPE.TabIndex = 2;
            this.cmbRPTTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbRPTTYPE_KeyPress);
            this.cmbRPTTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbRPTTYPE_KeyDown);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 80);
            this.label5.AutoSize = true;
            this.label5.Text = "POS";
            this.label5.Name = "label5";
            this.label5.TabIndex = 3;
            // 
            // cmbPOS
            // 
            this.cmbPOS.Location = new System.Drawing.Point(130, 77);
            this.cmbPOS.Size = new System.Drawing.Size(230, 22);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.TabIndex = 4;
            this.cmbPOS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPOS_KeyPress);
            this.cmbPOS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPOS_KeyDown);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 112);
            this.label2.AutoSize = true;
            this.label2.Text = "From Date";
            this.label2.Name = "label2";
            this.label2.TabIndex = 5;
            // 
            // dateFROM
            // 
            this.dateFROM.Location = new System.Drawing.Point(130, 109);
            this.dateFROM.Size = new System.Drawing.Size(230, 22);
            this.dateFROM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFROM.CustomFormat = "dd MMMM yyyy";
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 144);
            this.label3.AutoSize = true;
            this.label3.Text = "To Date";
            this.label3.Name = "label3";
            this.label3.TabIndex = 7;
            // 
            // dateTO
            // 
            this.dateTO.Location = new System.Drawing.Point(130, 141);
            this.dateTO.Size = new System.Drawing.Size(230, 22);
            this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Name = "dateTO";
            this.dateTO.TabIndex = 8;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(20, 183);
            this.btnOK.Size = new System.Drawing.Size(86, 30);
            this.btnOK.Text = "View";
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 9;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnGNEXCEL
            // 
            this.btnGNEXCEL.Location = new System.Drawing.Point(112, 183);
            this.btnGNEXCEL.Size = new System.Drawing.Size(86, 30);
            this.btnGNEXCEL.Text = "Generate CSV";
            this.btnGNEXCEL.Name = "btnGNEXCEL";
            this.btnGNEXCEL.TabIndex = 10;
            this.btnGNEXCEL.Click += new System.EventHandler(this.btnGNEXCEL_Click);
            // 
            // btnGENERATEJSON
            // 
            this.btnGENERATEJSON.Location = new System.Drawing.Point(204, 183);
            this.btnGENERATEJSON.Size = new System.Drawing.Size(86, 30);
            this.btnGENERATEJSON.Text = "Generate JSON";
            this.btnGENERATEJSON.Name = "btnGENERATEJSON";
            this.btnGENERATEJSON.TabIndex = 11;
            this.btnGENERATEJSON.Click += new System.EventHandler(this.btnGENERATEJSON_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(296, 183);
            this.btnCLOSE.Size = new System.Drawing.Size(86, 30);
            this.btnCLOSE.Text = "Close";
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.TabIndex = 12;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // GSTOUTPUTREPORT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 228);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GST Output Report (GSTR-1)";
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnGENERATEJSON);
            this.Controls.Add(this.btnGNEXCEL);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateFROM);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbRPTTYPE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "GSTOUTPUTREPORT";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.Load += new System.EventHandler(this.GSTREPORT_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
