namespace POS
{
    partial class CreateCompany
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
            this.txtFirm = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtContactPerson = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRegAddress1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRegAddress2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPinCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtMobNoO = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMobNoR = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtWebSite = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCSName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTIN = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtCST = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSession = new System.Windows.Forms.MaskedTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.dateStart = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.txtSuperUid = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtSuperPwd = new System.Windows.Forms.TextBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtProcessorkey = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtHardwarekey = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtMachineUid = new System.Windows.Forms.TextBox();
            this.pbLoadHPKey = new System.Windows.Forms.PictureBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadHPKey)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.AutoSize = true;
            this.label1.Text = "Company Details";
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.AutoSize = true;
            this.label2.Text = "Firm Name";
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            // 
            // txtFirm
            // 
            this.txtFirm.Location = new System.Drawing.Point(137, 36);
            this.txtFirm.Size = new System.Drawing.Size(220, 22);
            this.txtFirm.Name = "txtFirm";
            this.txtFirm.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(377, 39);
            this.label3.AutoSize = true;
            this.label3.Text = "Contact Person";
            this.label3.Name = "label3";
            this.label3.TabIndex = 3;
            // 
            // txtContactPerson
            // 
            this.txtContactPerson.Location = new System.Drawing.Point(502, 36);
            this.txtContactPerson.Size = new System.Drawing.Size(220, 22);
            this.txtContactPerson.Name = "txtContactPerson";
            this.txtContactPerson.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 67);
            this.label4.AutoSize = true;
            this.label4.Text = "Address 1";
            this.label4.Name = "label4";
            this.label4.TabIndex = 5;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(137, 64);
            this.txtAddress1.Size = new System.Drawing.Size(220, 22);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(377, 67);
            this.label5.AutoSize = true;
            this.label5.Text = "Reg. Address 1";
            this.label5.Name = "label5";
            this.label5.TabIndex = 7;
            // 
            // txtRegAddress1
            // 
            this.txtRegAddress1.Location = new System.Drawing.Point(502, 64);
            this.txtRegAddress1.Size = new System.Drawing.Size(220, 22);
            this.txtRegAddress1.Name = "txtRegAddress1";
            this.txtRegAddress1.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 95);
            this.label6.AutoSize = true;
            this.label6.Text = "Address 2";
            this.label6.Name = "label6";
            this.label6.TabIndex = 9;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(137, 92);
            this.txtAddress2.Size = new System.Drawing.Size(220, 22);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(377, 95);
            this.label7.AutoSize = true;
            this.label7.Text = "Reg. Address 2";
            this.label7.Name = "label7";
            this.label7.TabIndex = 11;
            // 
            // txtRegAddress2
            // 
            this.txtRegAddress2.Location = new System.Drawing.Point(502, 92);
            this.txtRegAddress2.Size = new System.Drawing.Size(220, 22);
            this.txtRegAddress2.Name = "txtRegAddress2";
            this.txtRegAddress2.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 123);
            this.label8.AutoSize = true;
            this.label8.Text = "City";
            this.label8.Name = "label8";
            this.label8.TabIndex = 13;
            // 
            // cmbCity
            // 
            this.cmbCity.Location = new System.Drawing.Point(137, 120);
            this.cmbCity.Size = new System.Drawing.Size(220, 22);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(377, 123);
            this.label9.AutoSize = true;
            this.label9.Text = "Pin Code";
            this.label9.Name = "label9";
            this.label9.TabIndex = 15;
            // 
            // txtPinCode
            // 
            this.txtPinCode.Location = new System.Drawing.Point(502, 120);
            this.txtPinCode.Size = new System.Drawing.Size(220, 22);
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 151);
            this.label10.AutoSize = true;
            this.label10.Text = "State";
            this.label10.Name = "label10";
            this.label10.TabIndex = 17;
            // 
            // cmbState
            // 
            this.cmbState.Location = new System.Drawing.Point(137, 148);
            this.cmbState.Size = new System.Drawing.Size(220, 22);
            this.cmbState.Name = "cmbState";
            this.cmbState.TabIndex = 18;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(377, 151);
            this.label11.AutoSize = true;
            this.label11.Text = "Country";
            this.label11.Name = "label11";
            this.label11.TabIndex = 19;
            // 
            // cmbCountry
            // 
            this.cmbCountry.Location = new System.Drawing.Point(502, 148);
            this.cmbCountry.Size = new System.Drawing.Size(220, 22);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.TabIndex = 20;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 179);
            this.label12.AutoSize = true;
            this.label12.Text = "Mobile No. (O)";
            this.label12.Name = "label12";
            this.label12.TabIndex = 21;
            // 
            // txtMobNoO
            // 
            this.txtMobNoO.Location = new System.Drawing.Point(137, 176);
            this.txtMobNoO.Size = new System.Drawing.Size(220, 22);
            this.txtMobNoO.Name = "txtMobNoO";
            this.txtMobNoO.TabIndex = 22;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(377, 179);
            this.label13.AutoSize = true;
            this.label13.Text = "Mobile No. (R)";
            this.label13.Name = "label13";
            this.label13.TabIndex = 23;
            // 
            // txtMobNoR
            // 
            this.txtMobNoR.Location = new System.Drawing.Point(502, 176);
            this.txtMobNoR.Size = new System.Drawing.Size(220, 22);
            this.txtMobNoR.Name = "txtMobNoR";
            this.txtMobNoR.TabIndex = 24;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 207);
            this.label14.AutoSize = true;
            this.label14.Text = "Fax";
            this.label14.Name = "label14";
            this.label14.TabIndex = 25;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(137, 204);
            this.txtFax.Size = new System.Drawing.Size(220, 22);
            this.txtFax.Name = "txtFax";
            this.txtFax.TabIndex = 26;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(377, 207);
            this.label15.AutoSize = true;
            this.label15.Text = "E-Mail";
            this.label15.Name = "label15";
            this.label15.TabIndex = 27;
            // 
            // txtEMail
            // 
            this.txtEMail.Location = new System.Drawing.Point(502, 204);
            this.txtEMail.Size = new System.Drawing.Size(220, 22);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.TabIndex = 28;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(12, 235);
            this.label16.AutoSize = true;
            this.label16.Text = "Web Site";
            this.label16.Name = "label16";
            this.label16.TabIndex = 29;
            // 
            // txtWebSite
            // 
            this.txtWebSite.Location = new System.Drawing.Point(137, 232);
            this.txtWebSite.Size = new System.Drawing.Size(220, 22);
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.TabIndex = 30;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(377, 235);
            this.label17.AutoSize = true;
            this.label17.Text = "CS Name";
            this.label17.Name = "label17";
            this.label17.TabIndex = 31;
            // 
            // txtCSName
            // 
            this.txtCSName.Location = new System.Drawing.Point(502, 232);
            this.txtCSName.Size = new System.Drawing.Size(220, 22);
            this.txtCSName.Name = "txtCSName";
            this.txtCSName.TabIndex = 32;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(12, 263);
            this.label18.AutoSize = true;
            this.label18.Text = "TIN No.";
            this.label18.Name = "label18";
            this.label18.TabIndex = 33;
            // 
            // txtTIN
            // 
            this.txtTIN.Location = new System.Drawing.Point(137, 260);
            this.txtTIN.Size = new System.Drawing.Size(220, 22);
            this.txtTIN.Name = "txtTIN";
            this.txtTIN.TabIndex = 34;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(377, 263);
            this.label19.AutoSize = true;
            this.label19.Text = "CST No.";
            this.label19.Name = "label19";
            this.label19.TabIndex = 35;
            // 
            // txtCST
            // 
            this.txtCST.Location = new System.Drawing.Point(502, 260);
            this.txtCST.Size = new System.Drawing.Size(220, 22);
            this.txtCST.Name = "txtCST";
            this.txtCST.TabIndex = 36;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(12, 291);
            this.label25.AutoSize = true;
            this.label25.Text = "Location";
            this.label25.Name = "label25";
            this.label25.TabIndex = 37;
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(137, 288);
            this.txtLocation.Size = new System.Drawing.Size(220, 22);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.TabIndex = 38;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(377, 291);
            this.label20.AutoSize = true;
            this.label20.Text = "Session";
            this.label20.Name = "label20";
            this.label20.TabIndex = 39;
            // 
            // txtSession
            // 
            this.txtSession.Location = new System.Drawing.Point(502, 288);
            this.txtSession.Size = new System.Drawing.Size(220, 22);
            this.txtSession.Mask = "0000-0000";
            this.txtSession.Name = "txtSession";
            this.txtSession.TabIndex = 40;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(12, 319);
            this.label21.AutoSize = true;
            this.label21.Text = "Start Date";
            this.label21.Name = "label21";
            this.label21.TabIndex = 41;
            // 
            // dateStart
            // 
            this.dateStart.Location = new System.Drawing.Point(137, 316);
            this.dateStart.Size = new System.Drawing.Size(220, 22);
            this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateStart.CustomFormat = "dd MMMM yyyy";
            this.dateStart.Name = "dateStart";
            this.dateStart.TabIndex = 42;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(377, 319);
            this.label22.AutoSize = true;
            this.label22.Text = "End Date";
            this.label22.Name = "label22";
            this.label22.TabIndex = 43;
            // 
            // dateEnd
            // 
            this.dateEnd.Location = new System.Drawing.Point(502, 316);
            this.dateEnd.Size = new System.Drawing.Size(220, 22);
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateEnd.CustomFormat = "dd MMMM yyyy";
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.TabIndex = 44;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(12, 347);
            this.label23.AutoSize = true;
            this.label23.Text = "Super User ID";
            this.label23.Name = "label23";
            this.label23.TabIndex = 45;
            // 
            // txtSuperUid
            // 
            this.txtSuperUid.Location = new System.Drawing.Point(137, 344);
            this.txtSuperUid.Size = new System.Drawing.Size(220, 22);
            this.txtSuperUid.Name = "txtSuperUid";
            this.txtSuperUid.TabIndex = 46;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(377, 347);
            this.label24.AutoSize = true;
            this.label24.Text = "Super Password";
            this.label24.Name = "label24";
            this.label24.TabIndex = 47;
            // 
            // txtSuperPwd
            // 
            this.txtSuperPwd.Location = new System.Drawing.Point(502, 344);
            this.txtSuperPwd.Size = new System.Drawing.Size(220, 22);
            this.txtSuperPwd.PasswordChar = '*';
            this.txtSuperPwd.Name = "txtSuperPwd";
            this.txtSuperPwd.TabIndex = 48;
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(137, 376);
            this.checkBox3.Size = new System.Drawing.Size(220, 22);
            this.checkBox3.Text = "Same as Address";
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.TabIndex = 49;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(502, 379);
            this.label26.AutoSize = true;
            this.label26.Text = "Session format: yyyy-yyyy";
            this.label26.Name = "label26";
            this.label26.TabIndex = 50;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.txtProcessorkey);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.txtHardwarekey);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.txtMachineUid);
            this.groupBox1.Controls.Add(this.pbLoadHPKey);
            this.groupBox1.Location = new System.Drawing.Point(12, 406);
            this.groupBox1.Size = new System.Drawing.Size(730, 92);
            this.groupBox1.Text = "System Keys";
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 51;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(12, 25);
            this.label27.AutoSize = true;
            this.label27.Text = "Processor Key";
            this.label27.Name = "label27";
            this.label27.TabIndex = 0;
            // 
            // txtProcessorkey
            // 
            this.txtProcessorkey.Location = new System.Drawing.Point(137, 22);
            this.txtProcessorkey.Size = new System.Drawing.Size(220, 22);
            this.txtProcessorkey.ReadOnly = true;
            this.txtProcessorkey.Name = "txtProcessorkey";
            this.txtProcessorkey.TabIndex = 1;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(377, 25);
            this.label28.AutoSize = true;
            this.label28.Text = "Hardware Key";
            this.label28.Name = "label28";
            this.label28.TabIndex = 2;
            // 
            // txtHardwarekey
            // 
            this.txtHardwarekey.Location = new System.Drawing.Point(502, 22);
            this.txtHardwarekey.Size = new System.Drawing.Size(220, 22);
            this.txtHardwarekey.ReadOnly = true;
            this.txtHardwarekey.Name = "txtHardwarekey";
            this.txtHardwarekey.TabIndex = 3;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(12, 53);
            this.label29.AutoSize = true;
            this.label29.Text = "Machine UID";
            this.label29.Name = "label29";
            this.label29.TabIndex = 4;
            // 
            // txtMachineUid
            // 
            this.txtMachineUid.Location = new System.Drawing.Point(137, 50);
            this.txtMachineUid.Size = new System.Drawing.Size(220, 22);
            this.txtMachineUid.ReadOnly = true;
            this.txtMachineUid.Name = "txtMachineUid";
            this.txtMachineUid.TabIndex = 5;
            // 
            // pbLoadHPKey
            // 
            this.pbLoadHPKey.Location = new System.Drawing.Point(377, 50);
            this.pbLoadHPKey.Size = new System.Drawing.Size(24, 24);
            this.pbLoadHPKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLoadHPKey.Name = "pbLoadHPKey";
            this.pbLoadHPKey.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(552, 506);
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 52;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(652, 506);
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 53;
            // 
            // CreateCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 550);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Company";
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.txtSuperPwd);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtSuperUid);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.dateStart);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtSession);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtCST);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtTIN);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtCSName);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtWebSite);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtEMail);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtMobNoR);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtMobNoO);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbCountry);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbState);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtPinCode);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbCity);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtRegAddress2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtRegAddress1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtContactPerson);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtFirm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "CreateCompany";
            this.Load += new System.EventHandler(this.CreateCompany_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadHPKey)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
