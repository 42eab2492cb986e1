namespace ElviRel
{
    partial class REGISTEREDORGANIZATION
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.txtFIRM = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCONTACTPERSON = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLOCATION = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtADDRESS1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtADDRESS2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCITY = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPINCODE = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMOBNOO = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMOBNOR = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFAX = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtEMAIL = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtWEBSITE = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtGSTIN = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtCST = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSESSION = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.dateStart = new System.Windows.Forms.DateTimePicker();
            this.label28 = new System.Windows.Forms.Label();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSUPERUID = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSUPERPWD = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtPROCESSORKEY = new System.Windows.Forms.TextBox();
            this.txtHARDWAREKEY = new System.Windows.Forms.TextBox();
            this.pbLoadHpKey = new System.Windows.Forms.PictureBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadHpKey)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 18);
            this.label2.Name = "label2";
            this.label2.Text = "COMPANY NAME";
            // 
            // txtFIRM
            // 
            this.txtFIRM.Location = new System.Drawing.Point(170, 15);
            this.txtFIRM.Name = "txtFIRM";
            this.txtFIRM.Size = new System.Drawing.Size(260, 20);
            this.txtFIRM.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(435, 18);
            this.label17.Name = "label17";
            this.label17.Text = "*";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 45);
            this.label15.Name = "label15";
            this.label15.Text = "CONTACT PERSON";
            // 
            // txtCONTACTPERSON
            // 
            this.txtCONTACTPERSON.Location = new System.Drawing.Point(170, 42);
            this.txtCONTACTPERSON.Name = "txtCONTACTPERSON";
            this.txtCONTACTPERSON.Size = new System.Drawing.Size(260, 20);
            this.txtCONTACTPERSON.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(435, 45);
            this.label18.Name = "label18";
            this.label18.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 72);
            this.label6.Name = "label6";
            this.label6.Text = "LOCATION";
            // 
            // txtLOCATION
            // 
            this.txtLOCATION.Location = new System.Drawing.Point(170, 69);
            this.txtLOCATION.Name = "txtLOCATION";
            this.txtLOCATION.Size = new System.Drawing.Size(260, 20);
            this.txtLOCATION.TabIndex = 2;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(435, 72);
            this.label19.Name = "label19";
            this.label19.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 99);
            this.label3.Name = "label3";
            this.label3.Text = "ADDRESS 1";
            // 
            // txtADDRESS1
            // 
            this.txtADDRESS1.Location = new System.Drawing.Point(170, 96);
            this.txtADDRESS1.Name = "txtADDRESS1";
            this.txtADDRESS1.Size = new System.Drawing.Size(260, 20);
            this.txtADDRESS1.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 126);
            this.label4.Name = "label4";
            this.label4.Text = "ADDRESS 2";
            // 
            // txtADDRESS2
            // 
            this.txtADDRESS2.Location = new System.Drawing.Point(170, 123);
            this.txtADDRESS2.Name = "txtADDRESS2";
            this.txtADDRESS2.Size = new System.Drawing.Size(260, 20);
            this.txtADDRESS2.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 153);
            this.label5.Name = "label5";
            this.label5.Text = "CITY";
            // 
            // cmbCITY
            // 
            this.cmbCITY.FormattingEnabled = true;
            this.cmbCITY.Location = new System.Drawing.Point(170, 150);
            this.cmbCITY.Name = "cmbCITY";
            this.cmbCITY.Size = new System.Drawing.Size(260, 20);
            this.cmbCITY.TabIndex = 5;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 180);
            this.label22.Name = "label22";
            this.label22.Text = "STATE";
            // 
            // cmbState
            // 
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Location = new System.Drawing.Point(170, 177);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(260, 20);
            this.cmbState.TabIndex = 6;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(20, 207);
            this.label23.Name = "label23";
            this.label23.Text = "COUNTRY";
            // 
            // cmbCountry
            // 
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Location = new System.Drawing.Point(170, 204);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(260, 20);
            this.cmbCountry.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 234);
            this.label7.Name = "label7";
            this.label7.Text = "PIN CODE";
            // 
            // txtPINCODE
            // 
            this.txtPINCODE.Location = new System.Drawing.Point(170, 231);
            this.txtPINCODE.Name = "txtPINCODE";
            this.txtPINCODE.Size = new System.Drawing.Size(260, 20);
            this.txtPINCODE.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 261);
            this.label8.Name = "label8";
            this.label8.Text = "MOBILE NO.(O)";
            // 
            // txtMOBNOO
            // 
            this.txtMOBNOO.Location = new System.Drawing.Point(170, 258);
            this.txtMOBNOO.Name = "txtMOBNOO";
            this.txtMOBNOO.Size = new System.Drawing.Size(260, 20);
            this.txtMOBNOO.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 288);
            this.label9.Name = "label9";
            this.label9.Text = "MOBILE NO.(R)";
            // 
            // txtMOBNOR
            // 
            this.txtMOBNOR.Location = new System.Drawing.Point(170, 285);
            this.txtMOBNOR.Name = "txtMOBNOR";
            this.txtMOBNOR.Size = new System.Drawing.Size(260, 20);
            this.txtMOBNOR.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 315);
            this.label10.Name = "label10";
            this.label10.Text = "FAX";
            // 
            // txtFAX
            // 
            this.txtFAX.Location = new System.Drawing.Point(170, 312);
            this.txtFAX.Name = "txtFAX";
            this.txtFAX.Size = new System.Drawing.Size(260, 20);
            this.txtFAX.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 342);
            this.label11.Name = "label11";
            this.label11.Text = "EMAIL ID";
            // 
            // txtEMAIL
            // 
            this.txtEMAIL.Location = new System.Drawing.Point(170, 339);
            this.txtEMAIL.Name = "txtEMAIL";
            this.txtEMAIL.Size = new System.Drawing.Size(260, 20);
            this.txtEMAIL.TabIndex = 12;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(435, 342);
            this.label20.Name = "label20";
            this.label20.Text = "*";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 369);
            this.label13.Name = "label13";
            this.label13.Text = "WEBSITE";
            // 
            // txtWEBSITE
            // 
            this.txtWEBSITE.Location = new System.Drawing.Point(170, 366);
            this.txtWEBSITE.Name = "txtWEBSITE";
            this.txtWEBSITE.Size = new System.Drawing.Size(260, 20);
            this.txtWEBSITE.TabIndex = 13;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 396);
            this.label24.Name = "label24";
            this.label24.Text = "GSTIN";
            // 
            // txtGSTIN
            // 
            this.txtGSTIN.Location = new System.Drawing.Point(170, 393);
            this.txtGSTIN.Name = "txtGSTIN";
            this.txtGSTIN.Size = new System.Drawing.Size(260, 20);
            this.txtGSTIN.TabIndex = 14;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 423);
            this.label26.Name = "label26";
            this.label26.Text = "CST NO.";
            // 
            // txtCST
            // 
            this.txtCST.Location = new System.Drawing.Point(170, 420);
            this.txtCST.Name = "txtCST";
            this.txtCST.Size = new System.Drawing.Size(260, 20);
            this.txtCST.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 450);
            this.label1.Name = "label1";
            this.label1.Text = "SESSION";
            // 
            // txtSESSION
            // 
            this.txtSESSION.Location = new System.Drawing.Point(170, 447);
            this.txtSESSION.Name = "txtSESSION";
            this.txtSESSION.Size = new System.Drawing.Size(260, 20);
            this.txtSESSION.TabIndex = 16;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(20, 477);
            this.label27.Name = "label27";
            this.label27.Text = "START DATE";
            // 
            // dateStart
            // 
            this.dateStart.CustomFormat = "dd/MM/yyyy";
            this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateStart.Location = new System.Drawing.Point(170, 474);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(260, 20);
            this.dateStart.TabIndex = 17;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(20, 504);
            this.label28.Name = "label28";
            this.label28.Text = "END DATE";
            // 
            // dateEnd
            // 
            this.dateEnd.CustomFormat = "dd/MM/yyyy";
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateEnd.Location = new System.Drawing.Point(170, 501);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(260, 20);
            this.dateEnd.TabIndex = 18;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 531);
            this.label14.Name = "label14";
            this.label14.Text = "SUPERVISOR ID";
            // 
            // txtSUPERUID
            // 
            this.txtSUPERUID.Location = new System.Drawing.Point(170, 528);
            this.txtSUPERUID.Name = "txtSUPERUID";
            this.txtSUPERUID.Size = new System.Drawing.Size(260, 20);
            this.txtSUPERUID.TabIndex = 19;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(20, 558);
            this.label21.Name = "label21";
            this.label21.Text = "SUPERVISOR PASSWORD";
            // 
            // txtSUPERPWD
            // 
            this.txtSUPERPWD.UseSystemPasswordChar = true;
            this.txtSUPERPWD.Location = new System.Drawing.Point(170, 555);
            this.txtSUPERPWD.Name = "txtSUPERPWD";
            this.txtSUPERPWD.Size = new System.Drawing.Size(260, 20);
            this.txtSUPERPWD.TabIndex = 20;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txtPROCESSORKEY);
            this.groupBox1.Controls.Add(this.txtHARDWAREKEY);
            this.groupBox1.Controls.Add(this.pbLoadHpKey);
            this.groupBox1.Location = new System.Drawing.Point(20, 582);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 50);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SYSTEM KEY";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 22);
            this.label16.Name = "label16";
            this.label16.Text = "KEYS";
            // 
            // txtPROCESSORKEY
            // 
            this.txtPROCESSORKEY.Location = new System.Drawing.Point(60, 19);
            this.txtPROCESSORKEY.Name = "txtPROCESSORKEY";
            this.txtPROCESSORKEY.ReadOnly = true;
            this.txtPROCESSORKEY.Size = new System.Drawing.Size(150, 20);
            this.txtPROCESSORKEY.TabStop = false;
            // 
            // txtHARDWAREKEY
            // 
            this.txtHARDWAREKEY.Location = new System.Drawing.Point(220, 19);
            this.txtHARDWAREKEY.Name = "txtHARDWAREKEY";
            this.txtHARDWAREKEY.ReadOnly = true;
            this.txtHARDWAREKEY.Size = new System.Drawing.Size(150, 20);
            this.txtHARDWAREKEY.TabStop = false;
            // 
            // pbLoadHpKey
            // 
            this.pbLoadHpKey.Image = global::ElviRel.Properties.Resources.refresh;
            this.pbLoadHpKey.Location = new System.Drawing.Point(400, 19);
            this.pbLoadHpKey.Name = "pbLoadHpKey";
            this.pbLoadHpKey.Size = new System.Drawing.Size(20, 20);
            this.pbLoadHpKey.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLoadHpKey.TabStop = false;
            this.pbLoadHpKey.Click += new System.EventHandler(this.pbLoadHpKey_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(170, 642);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(80, 28);
            this.btnSAVE.TabIndex = 21;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.UseVisualStyleBackColor = true;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(260, 642);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(80, 28);
            this.btnCLOSE.TabIndex = 22;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.UseVisualStyleBackColor = true;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // REGISTEREDORGANIZATION
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 687);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFIRM);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtCONTACTPERSON);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtLOCATION);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtADDRESS1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtADDRESS2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbCITY);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.cmbState);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.cmbCountry);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPINCODE);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtMOBNOO);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtMOBNOR);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtFAX);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtEMAIL);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtWEBSITE);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtGSTIN);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtCST);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSESSION);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.dateStart);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtSUPERUID);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtSUPERPWD);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnCLOSE);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "REGISTEREDORGANIZATION";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "REGISTER ORGANIZATION";
            this.Load += new System.EventHandler(this.REGISTEREDORGANIZATION_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadHpKey)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void btnCLOSE_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void pbLoadHpKey_Click(object sender, System.EventArgs e)
        {
            LOADHPKEY();
        }
    }
}
