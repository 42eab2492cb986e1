namespace ElviRel
{
    partial class MULTIVOUCHERMULTILEDGERRECEIPT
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MULTIVOUCHERMULTILEDGERRECEIPT));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDRLEDGERNAME = new System.Windows.Forms.TextBox();
            this.txtDRLEDGERID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.grpCREDIT = new System.Windows.Forms.GroupBox();
            this.txtCRLOCATION = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dateRECEIPT = new System.Windows.Forms.DateTimePicker();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTOTALCREDIT = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnADDLEDGER = new System.Windows.Forms.Button();
            this.txtCRLEDGERNAME = new System.Windows.Forms.TextBox();
            this.txtCREDITAMOUNT = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCRLEDGERID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvLEDGERINFO = new System.Windows.Forms.DataGridView();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.dgvCrLedgerList = new System.Windows.Forms.DataGridView();
            this.dgvDrLedgerList = new System.Windows.Forms.DataGridView();
            this.txtDRLOCATION = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.grpCREDIT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLEDGERINFO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCrLedgerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrLedgerList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1181, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::ElviRel.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::ElviRel.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "RESET";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::ElviRel.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::ElviRel.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(4, 30);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 19);
            this.label27.TabIndex = 220;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(129, 27);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(390, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Location = new System.Drawing.Point(126, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 15);
            this.label7.TabIndex = 256;
            this.label7.Text = "0.00 Cr.";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(4, 87);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 19);
            this.label8.TabIndex = 255;
            this.label8.Text = "LEDGER NAME";
            // 
            // txtDRLEDGERNAME
            // 
            this.txtDRLEDGERNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDRLEDGERNAME.Enabled = false;
            this.txtDRLEDGERNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDRLEDGERNAME.Location = new System.Drawing.Point(129, 84);
            this.txtDRLEDGERNAME.MaxLength = 45;
            this.txtDRLEDGERNAME.Name = "txtDRLEDGERNAME";
            this.txtDRLEDGERNAME.Size = new System.Drawing.Size(501, 26);
            this.txtDRLEDGERNAME.TabIndex = 3;
            this.txtDRLEDGERNAME.TabStop = false;
            // 
            // txtDRLEDGERID
            // 
            this.txtDRLEDGERID.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDRLEDGERID.Location = new System.Drawing.Point(129, 56);
            this.txtDRLEDGERID.MaxLength = 25;
            this.txtDRLEDGERID.Name = "txtDRLEDGERID";
            this.txtDRLEDGERID.Size = new System.Drawing.Size(147, 26);
            this.txtDRLEDGERID.TabIndex = 2;
            this.txtDRLEDGERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDRLEDGERID_KeyDown);
            this.txtDRLEDGERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDRLEDGERID_KeyPress);
            this.txtDRLEDGERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDRLEDGERID_KeyUp);
            this.txtDRLEDGERID.Leave += new System.EventHandler(this.txtDRLEDGERID_Leave);
            this.txtDRLEDGERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDRLEDGERID_PreviewKeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(4, 59);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(117, 19);
            this.label15.TabIndex = 254;
            this.label15.Text = "LEDGER ID(F2)";
            // 
            // grpCREDIT
            // 
            this.grpCREDIT.Controls.Add(this.txtCRLOCATION);
            this.grpCREDIT.Controls.Add(this.label4);
            this.grpCREDIT.Controls.Add(this.label3);
            this.grpCREDIT.Controls.Add(this.dateRECEIPT);
            this.grpCREDIT.Controls.Add(this.txtREMARK);
            this.grpCREDIT.Controls.Add(this.label1);
            this.grpCREDIT.Controls.Add(this.label12);
            this.grpCREDIT.Controls.Add(this.txtTOTALCREDIT);
            this.grpCREDIT.Controls.Add(this.label5);
            this.grpCREDIT.Controls.Add(this.btnADDLEDGER);
            this.grpCREDIT.Controls.Add(this.txtCRLEDGERNAME);
            this.grpCREDIT.Controls.Add(this.txtCREDITAMOUNT);
            this.grpCREDIT.Controls.Add(this.label6);
            this.grpCREDIT.Controls.Add(this.txtCRLEDGERID);
            this.grpCREDIT.Controls.Add(this.label2);
            this.grpCREDIT.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCREDIT.ForeColor = System.Drawing.Color.Purple;
            this.grpCREDIT.Location = new System.Drawing.Point(3, 131);
            this.grpCREDIT.Name = "grpCREDIT";
            this.grpCREDIT.Size = new System.Drawing.Size(1176, 142);
            this.grpCREDIT.TabIndex = 5;
            this.grpCREDIT.TabStop = false;
            this.grpCREDIT.Text = "CREDIT INFO";
            // 
            // txtCRLOCATION
            // 
            this.txtCRLOCATION.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCRLOCATION.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCRLOCATION.Location = new System.Drawing.Point(275, 42);
            this.txtCRLOCATION.MaxLength = 45;
            this.txtCRLOCATION.Name = "txtCRLOCATION";
            this.txtCRLOCATION.Size = new System.Drawing.Size(323, 26);
            this.txtCRLOCATION.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(271, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 19);
            this.label4.TabIndex = 250;
            this.label4.Text = "LOCATION";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 19);
            this.label3.TabIndex = 248;
            this.label3.Text = "DATE";
            // 
            // dateRECEIPT
            // 
            this.dateRECEIPT.CustomFormat = "dd-MM-yyyy";
            this.dateRECEIPT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateRECEIPT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateRECEIPT.Location = new System.Drawing.Point(5, 42);
            this.dateRECEIPT.Name = "dateRECEIPT";
            this.dateRECEIPT.Size = new System.Drawing.Size(119, 26);
            this.dateRECEIPT.TabIndex = 5;
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMARK.Location = new System.Drawing.Point(732, 42);
            this.txtREMARK.MaxLength = 80;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(378, 26);
            this.txtREMARK.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(728, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 19);
            this.label1.TabIndex = 246;
            this.label1.Text = "REMARK";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Navy;
            this.label12.Location = new System.Drawing.Point(123, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 15);
            this.label12.TabIndex = 244;
            this.label12.Text = "0.00 Cr.";
            // 
            // txtTOTALCREDIT
            // 
            this.txtTOTALCREDIT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTOTALCREDIT.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOTALCREDIT.ForeColor = System.Drawing.Color.Navy;
            this.txtTOTALCREDIT.Location = new System.Drawing.Point(581, 70);
            this.txtTOTALCREDIT.Name = "txtTOTALCREDIT";
            this.txtTOTALCREDIT.Size = new System.Drawing.Size(148, 16);
            this.txtTOTALCREDIT.TabIndex = 244;
            this.txtTOTALCREDIT.TabStop = false;
            this.txtTOTALCREDIT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTOTALCREDIT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTOTALCREDIT_KeyDown);
            this.txtTOTALCREDIT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOTALCREDIT_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(122, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 19);
            this.label5.TabIndex = 233;
            this.label5.Text = "LEDGER NAME";
            // 
            // btnADDLEDGER
            // 
            this.btnADDLEDGER.BackColor = System.Drawing.Color.Purple;
            this.btnADDLEDGER.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnADDLEDGER.ForeColor = System.Drawing.Color.Yellow;
            this.btnADDLEDGER.Location = new System.Drawing.Point(1111, 39);
            this.btnADDLEDGER.Name = "btnADDLEDGER";
            this.btnADDLEDGER.Size = new System.Drawing.Size(62, 31);
            this.btnADDLEDGER.TabIndex = 11;
            this.btnADDLEDGER.Text = "ADD";
            this.btnADDLEDGER.UseVisualStyleBackColor = false;
            this.btnADDLEDGER.Click += new System.EventHandler(this.btnADDLEDGER_Click);
            // 
            // txtCRLEDGERNAME
            // 
            this.txtCRLEDGERNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCRLEDGERNAME.Enabled = false;
            this.txtCRLEDGERNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCRLEDGERNAME.Location = new System.Drawing.Point(126, 92);
            this.txtCRLEDGERNAME.MaxLength = 45;
            this.txtCRLEDGERNAME.Name = "txtCRLEDGERNAME";
            this.txtCRLEDGERNAME.Size = new System.Drawing.Size(472, 26);
            this.txtCRLEDGERNAME.TabIndex = 7;
            this.txtCRLEDGERNAME.TabStop = false;
            // 
            // txtCREDITAMOUNT
            // 
            this.txtCREDITAMOUNT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCREDITAMOUNT.Location = new System.Drawing.Point(600, 42);
            this.txtCREDITAMOUNT.MaxLength = 13;
            this.txtCREDITAMOUNT.Name = "txtCREDITAMOUNT";
            this.txtCREDITAMOUNT.Size = new System.Drawing.Size(130, 26);
            this.txtCREDITAMOUNT.TabIndex = 9;
            this.txtCREDITAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCREDITAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCREDITAMOUNT_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.MediumBlue;
            this.label6.Location = new System.Drawing.Point(654, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 19);
            this.label6.TabIndex = 89;
            this.label6.Text = "AMOUNT";
            // 
            // txtCRLEDGERID
            // 
            this.txtCRLEDGERID.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCRLEDGERID.Location = new System.Drawing.Point(126, 42);
            this.txtCRLEDGERID.MaxLength = 25;
            this.txtCRLEDGERID.Name = "txtCRLEDGERID";
            this.txtCRLEDGERID.Size = new System.Drawing.Size(147, 26);
            this.txtCRLEDGERID.TabIndex = 6;
            this.txtCRLEDGERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCRLEDGERID_KeyDown);
            this.txtCRLEDGERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCRLEDGERID_KeyPress);
            this.txtCRLEDGERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCRLEDGERID_KeyUp);
            this.txtCRLEDGERID.Leave += new System.EventHandler(this.txtCRLEDGERID_Leave);
            this.txtCRLEDGERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCRLEDGERID_PreviewKeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(122, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 19);
            this.label2.TabIndex = 89;
            this.label2.Text = "LEDGER ID(F3)";
            // 
            // dgvLEDGERINFO
            // 
            this.dgvLEDGERINFO.AllowUserToAddRows = false;
            this.dgvLEDGERINFO.AllowUserToDeleteRows = false;
            this.dgvLEDGERINFO.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Thistle;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Indigo;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            this.dgvLEDGERINFO.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLEDGERINFO.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvLEDGERINFO.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLEDGERINFO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLEDGERINFO.ColumnHeadersHeight = 28;
            this.dgvLEDGERINFO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLEDGERINFO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn1,
            this.Column4,
            this.Column1,
            this.dataGridViewTextBoxColumn2,
            this.Column3,
            this.Column5,
            this.dataGridViewTextBoxColumn3,
            this.Column2});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.SeaShell;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLEDGERINFO.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvLEDGERINFO.EnableHeadersVisualStyles = false;
            this.dgvLEDGERINFO.Location = new System.Drawing.Point(2, 274);
            this.dgvLEDGERINFO.Name = "dgvLEDGERINFO";
            this.dgvLEDGERINFO.RowHeadersWidth = 25;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.SeaShell;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.MediumVioletRed;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Black;
            this.dgvLEDGERINFO.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvLEDGERINFO.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLEDGERINFO.Size = new System.Drawing.Size(1177, 322);
            this.dgvLEDGERINFO.TabIndex = 12;
            this.dgvLEDGERINFO.TabStop = false;
            this.dgvLEDGERINFO.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLEDGERINFO_CellContentClick);
            // 
            // dataGridViewButtonColumn1
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            this.dataGridViewButtonColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewButtonColumn1.HeaderText = "REMOVE";
            this.dataGridViewButtonColumn1.Image = global::ElviRel.Properties.Resources.delete_dgv_icon;
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn1.Width = 65;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "PAYMENT ID";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "DATE";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 95;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "LEDGER ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 85;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "LEDGER NAME";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 250;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "LOCATION";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn3.HeaderText = "AMOUNT";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "REMARK";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 300;
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::ElviRel.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(928, 600);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 13;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::ElviRel.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(1096, 600);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 15;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::ElviRel.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(1012, 600);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 14;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // dgvCrLedgerList
            // 
            this.dgvCrLedgerList.AllowUserToAddRows = false;
            this.dgvCrLedgerList.AllowUserToDeleteRows = false;
            this.dgvCrLedgerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCrLedgerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvCrLedgerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvCrLedgerList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvCrLedgerList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCrLedgerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvCrLedgerList.ColumnHeadersHeight = 30;
            this.dgvCrLedgerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCrLedgerList.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvCrLedgerList.EnableHeadersVisualStyles = false;
            this.dgvCrLedgerList.Location = new System.Drawing.Point(804, 46);
            this.dgvCrLedgerList.Name = "dgvCrLedgerList";
            this.dgvCrLedgerList.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCrLedgerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvCrLedgerList.RowHeadersWidth = 20;
            this.dgvCrLedgerList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCrLedgerList.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvCrLedgerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCrLedgerList.Size = new System.Drawing.Size(209, 12);
            this.dgvCrLedgerList.TabIndex = 258;
            this.dgvCrLedgerList.Visible = false;
            this.dgvCrLedgerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvCrLedgerList_DataBindingComplete);
            this.dgvCrLedgerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCrLedgerList_KeyDown);
            // 
            // dgvDrLedgerList
            // 
            this.dgvDrLedgerList.AllowUserToAddRows = false;
            this.dgvDrLedgerList.AllowUserToDeleteRows = false;
            this.dgvDrLedgerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDrLedgerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvDrLedgerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDrLedgerList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvDrLedgerList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDrLedgerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvDrLedgerList.ColumnHeadersHeight = 30;
            this.dgvDrLedgerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDrLedgerList.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvDrLedgerList.EnableHeadersVisualStyles = false;
            this.dgvDrLedgerList.Location = new System.Drawing.Point(804, 30);
            this.dgvDrLedgerList.Name = "dgvDrLedgerList";
            this.dgvDrLedgerList.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDrLedgerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvDrLedgerList.RowHeadersWidth = 20;
            this.dgvDrLedgerList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDrLedgerList.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvDrLedgerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDrLedgerList.Size = new System.Drawing.Size(209, 14);
            this.dgvDrLedgerList.TabIndex = 257;
            this.dgvDrLedgerList.Visible = false;
            this.dgvDrLedgerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDrLedgerList_DataBindingComplete);
            this.dgvDrLedgerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDrLedgerList_KeyDown);
            // 
            // txtDRLOCATION
            // 
            this.txtDRLOCATION.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDRLOCATION.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDRLOCATION.Location = new System.Drawing.Point(380, 56);
            this.txtDRLOCATION.MaxLength = 45;
            this.txtDRLOCATION.Name = "txtDRLOCATION";
            this.txtDRLOCATION.Size = new System.Drawing.Size(250, 26);
            this.txtDRLOCATION.TabIndex = 4;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(288, 59);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(76, 17);
            this.label16.TabIndex = 260;
            this.label16.Text = "LOCATION";
            // 
            // MULTIVOUCHERMULTILEDGERRECEIPT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1181, 653);
            this.Controls.Add(this.txtDRLOCATION);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.dgvCrLedgerList);
            this.Controls.Add(this.dgvDrLedgerList);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.dgvLEDGERINFO);
            this.Controls.Add(this.grpCREDIT);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtDRLEDGERNAME);
            this.Controls.Add(this.txtDRLEDGERID);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MULTIVOUCHERMULTILEDGERRECEIPT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MULTIPLE VOUCHER - MULTI LEDGER RECEIPT";
            this.Load += new System.EventHandler(this.MULTIVOUCHERMULTILEDGER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MULTIVOUCHERMULTILEDGER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grpCREDIT.ResumeLayout(false);
            this.grpCREDIT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLEDGERINFO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCrLedgerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrLedgerList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtDRLEDGERNAME;
        private System.Windows.Forms.TextBox txtDRLEDGERID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox grpCREDIT;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtTOTALCREDIT;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnADDLEDGER;
        public System.Windows.Forms.TextBox txtCRLEDGERNAME;
        private System.Windows.Forms.TextBox txtCREDITAMOUNT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCRLEDGERID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvLEDGERINFO;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvCrLedgerList;
        private System.Windows.Forms.DataGridView dgvDrLedgerList;
        public System.Windows.Forms.DateTimePicker dateRECEIPT;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDRLOCATION;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtCRLOCATION;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
