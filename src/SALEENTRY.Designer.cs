namespace ElviRel
{
    partial class SALEENTRY
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SALEENTRY));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.grpMODE = new System.Windows.Forms.GroupBox();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateINVOICE = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSUPPLIERID = new System.Windows.Forms.TextBox();
            this.txtSUPPLIER = new System.Windows.Forms.TextBox();
            this.pbSUPPHELP = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCRLEDGERID = new System.Windows.Forms.TextBox();
            this.txtCRLEDGERNAME = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.chkISLEDGER = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.pbVEHICLEHELP = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbPARTICULAR = new System.Windows.Forms.ComboBox();
            this.pbPRODUCTHELP = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbTAX = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPURCOST = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtQUANTITY = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.btnADD = new System.Windows.Forms.Button();
            this.dgvITEM = new System.Windows.Forms.DataGridView();
            this.REMOVE = new System.Windows.Forms.DataGridViewImageColumn();
            this.TH_SNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_VEHICLENO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_PARTICULAR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_MRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_RATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_QUANTITY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_DISCPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_DISCAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_AMOUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_TAXCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_TAXPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_TAXAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_NONTAXAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_TAX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_SGSTPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_SGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_CGSTPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_CGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_CESSPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_CESSAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TH_TripTYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label17 = new System.Windows.Forms.Label();
            this.txtTOTQTY = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTAXAMT = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtNONTAXAMT = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSGST = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtCGST = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtIGST = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtROUNDOFF = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtGROSSAMOUNT = new System.Windows.Forms.TextBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.dgvPartyList = new System.Windows.Forms.DataGridView();
            this.dgvDrLedgerList = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.grpMODE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrLedgerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSUPPHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVEHICLEHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPRODUCTHELP)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1181, 25);
            this.toolStrip1.TabIndex = 0;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 19);
            this.label1.TabIndex = 300;
            this.label1.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(129, 30);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(390, 26);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // grpMODE
            // 
            this.grpMODE.Controls.Add(this.rbtnNEW);
            this.grpMODE.Controls.Add(this.rbtnMODIFY);
            this.grpMODE.Location = new System.Drawing.Point(530, 22);
            this.grpMODE.Name = "grpMODE";
            this.grpMODE.Size = new System.Drawing.Size(200, 40);
            this.grpMODE.TabIndex = 250;
            this.grpMODE.TabStop = false;
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.Location = new System.Drawing.Point(10, 14);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(60, 19);
            this.rbtnNEW.TabIndex = 0;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.Location = new System.Drawing.Point(80, 14);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(60, 19);
            this.rbtnMODIFY.TabIndex = 1;
            this.rbtnMODIFY.Text = "MODIFY (F1)";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(740, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 19);
            this.label2.TabIndex = 301;
            this.label2.Text = "REFERENCE NO.";
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtREFERENCENO.ReadOnly = true;
            this.txtREFERENCENO.TabStop = false;
            this.txtREFERENCENO.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREFERENCENO.Location = new System.Drawing.Point(870, 30);
            this.txtREFERENCENO.MaxLength = 45;
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.Size = new System.Drawing.Size(140, 26);
            this.txtREFERENCENO.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1020, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 19);
            this.label3.TabIndex = 302;
            this.label3.Text = "DATE";
            // 
            // dateINVOICE
            // 
            this.dateINVOICE.CustomFormat = "dd-MM-yyyy";
            this.dateINVOICE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateINVOICE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateINVOICE.Location = new System.Drawing.Point(1068, 30);
            this.dateINVOICE.Name = "dateINVOICE";
            this.dateINVOICE.Size = new System.Drawing.Size(108, 26);
            this.dateINVOICE.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 19);
            this.label4.TabIndex = 303;
            this.label4.Text = "PARTY";
            // 
            // txtSUPPLIERID
            // 
            this.txtSUPPLIERID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSUPPLIERID.TabStop = false;
            this.txtSUPPLIERID.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSUPPLIERID.Location = new System.Drawing.Point(129, 63);
            this.txtSUPPLIERID.MaxLength = 45;
            this.txtSUPPLIERID.Name = "txtSUPPLIERID";
            this.txtSUPPLIERID.Size = new System.Drawing.Size(80, 26);
            this.txtSUPPLIERID.TabIndex = 251;
            this.txtSUPPLIERID.TextChanged += new System.EventHandler(this.txtSUPPLIERID_TextChanged);
            this.txtSUPPLIERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyDown);
            this.txtSUPPLIERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERID_KeyPress);
            // 
            // txtSUPPLIER
            // 
            this.txtSUPPLIER.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSUPPLIER.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSUPPLIER.Location = new System.Drawing.Point(212, 63);
            this.txtSUPPLIER.MaxLength = 45;
            this.txtSUPPLIER.Name = "txtSUPPLIER";
            this.txtSUPPLIER.Size = new System.Drawing.Size(370, 26);
            this.txtSUPPLIER.TabIndex = 4;
            this.txtSUPPLIER.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIER_KeyDown);
            this.txtSUPPLIER.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIER_KeyPress);
            this.txtSUPPLIER.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIER_KeyUp);
            this.txtSUPPLIER.Leave += new System.EventHandler(this.txtSUPPLIER_Leave);
            this.txtSUPPLIER.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSUPPLIER_PreviewKeyDown);
            // 
            // pbSUPPHELP
            // 
            this.pbSUPPHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSUPPHELP.Image = global::ElviRel.Properties.Resources.help;
            this.pbSUPPHELP.Location = new System.Drawing.Point(586, 64);
            this.pbSUPPHELP.Name = "pbSUPPHELP";
            this.pbSUPPHELP.Size = new System.Drawing.Size(24, 24);
            this.pbSUPPHELP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSUPPHELP.TabIndex = 304;
            this.pbSUPPHELP.TabStop = false;
            this.toolTip.SetToolTip(this.pbSUPPHELP, "PARTY HELP");
            this.pbSUPPHELP.Click += new System.EventHandler(this.pbSUPPHELP_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.Navy;
            this.label26.Location = new System.Drawing.Point(620, 69);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(49, 15);
            this.label26.TabIndex = 305;
            this.label26.Text = "0.00 Dr.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(4, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 19);
            this.label5.TabIndex = 306;
            this.label5.Text = "CR LEDGER";
            // 
            // txtCRLEDGERID
            // 
            this.txtCRLEDGERID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCRLEDGERID.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCRLEDGERID.Location = new System.Drawing.Point(129, 96);
            this.txtCRLEDGERID.MaxLength = 45;
            this.txtCRLEDGERID.Name = "txtCRLEDGERID";
            this.txtCRLEDGERID.Size = new System.Drawing.Size(80, 26);
            this.txtCRLEDGERID.TabIndex = 5;
            this.txtCRLEDGERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDRLEDGERID_KeyDown);
            this.txtCRLEDGERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDRLEDGERID_KeyPress);
            this.txtCRLEDGERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDRLEDGERID_KeyUp);
            this.txtCRLEDGERID.Leave += new System.EventHandler(this.txtDRLEDGERID_Leave);
            this.txtCRLEDGERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCRLEDGERID_PreviewKeyDown);
            // 
            // txtCRLEDGERNAME
            // 
            this.txtCRLEDGERNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCRLEDGERNAME.Enabled = false;
            this.txtCRLEDGERNAME.TabStop = false;
            this.txtCRLEDGERNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCRLEDGERNAME.Location = new System.Drawing.Point(212, 96);
            this.txtCRLEDGERNAME.MaxLength = 45;
            this.txtCRLEDGERNAME.Name = "txtCRLEDGERNAME";
            this.txtCRLEDGERNAME.Size = new System.Drawing.Size(370, 26);
            this.txtCRLEDGERNAME.TabIndex = 252;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Navy;
            this.label22.Location = new System.Drawing.Point(620, 102);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(49, 15);
            this.label22.TabIndex = 307;
            this.label22.Text = "0.00 Dr.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(740, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 19);
            this.label6.TabIndex = 308;
            this.label6.Text = "LOCATION";
            // 
            // cmbLocation
            // 
            this.cmbLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLocation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new System.Drawing.Point(870, 63);
            this.cmbLocation.MaxLength = 110;
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(306, 26);
            this.cmbLocation.TabIndex = 6;
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnLEDGER.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLEDGER.Image = global::ElviRel.Properties.Resources.print;
            this.btnLEDGER.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLEDGER.Location = new System.Drawing.Point(1091, 93);
            this.btnLEDGER.Name = "btnLEDGER";
            this.btnLEDGER.Size = new System.Drawing.Size(85, 45);
            this.btnLEDGER.TabIndex = 253;
            this.btnLEDGER.Text = "LEDGER";
            this.btnLEDGER.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnLEDGER.UseVisualStyleBackColor = false;
            this.btnLEDGER.Click += new System.EventHandler(this.btnLEDGER_Click);
            // 
            // chkISLEDGER
            // 
            this.chkISLEDGER.AutoSize = true;
            this.chkISLEDGER.Checked = true;
            this.chkISLEDGER.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkISLEDGER.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkISLEDGER.Location = new System.Drawing.Point(870, 100);
            this.chkISLEDGER.Name = "chkISLEDGER";
            this.chkISLEDGER.Size = new System.Drawing.Size(110, 19);
            this.chkISLEDGER.TabIndex = 9;
            this.chkISLEDGER.Text = "POST LEDGER";
            this.chkISLEDGER.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 132);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 19);
            this.label7.TabIndex = 309;
            this.label7.Text = "VEHICLE NO.";
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.TabStop = false;
            this.txtVEHICLENO.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(129, 129);
            this.txtVEHICLENO.MaxLength = 18;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(150, 26);
            this.txtVEHICLENO.TabIndex = 7;
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            // 
            // pbVEHICLEHELP
            // 
            this.pbVEHICLEHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbVEHICLEHELP.Image = global::ElviRel.Properties.Resources.help;
            this.pbVEHICLEHELP.Location = new System.Drawing.Point(283, 130);
            this.pbVEHICLEHELP.Name = "pbVEHICLEHELP";
            this.pbVEHICLEHELP.Size = new System.Drawing.Size(24, 24);
            this.pbVEHICLEHELP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbVEHICLEHELP.TabIndex = 310;
            this.pbVEHICLEHELP.TabStop = false;
            this.toolTip.SetToolTip(this.pbVEHICLEHELP, "VEHICLE HELP");
            this.pbVEHICLEHELP.Click += new System.EventHandler(this.pbVEHICLEHELP_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(320, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 19);
            this.label8.TabIndex = 311;
            this.label8.Text = "REMARK";
            // 
            // txtREMARK
            // 
            this.txtREMARK.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtREMARK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMARK.Location = new System.Drawing.Point(400, 129);
            this.txtREMARK.MaxLength = 50;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(776, 26);
            this.txtREMARK.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(4, 166);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 19);
            this.label9.TabIndex = 312;
            this.label9.Text = "PARTICULAR (F4)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(330, 166);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 19);
            this.label10.TabIndex = 313;
            this.label10.Text = "QOH";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Navy;
            this.label11.Location = new System.Drawing.Point(372, 169);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 15);
            this.label11.TabIndex = 314;
            this.label11.Text = "0";
            // 
            // cmbPARTICULAR
            // 
            this.cmbPARTICULAR.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPARTICULAR.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPARTICULAR.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPARTICULAR.FormattingEnabled = true;
            this.cmbPARTICULAR.Location = new System.Drawing.Point(4, 188);
            this.cmbPARTICULAR.MaxLength = 170;
            this.cmbPARTICULAR.Name = "cmbPARTICULAR";
            this.cmbPARTICULAR.Size = new System.Drawing.Size(430, 26);
            this.cmbPARTICULAR.TabIndex = 10;
            this.cmbPARTICULAR.TextChanged += new System.EventHandler(this.cmbPARTICULAR_TextChanged);
            this.cmbPARTICULAR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPARTICULAR_KeyPress);
            this.cmbPARTICULAR.Leave += new System.EventHandler(this.cmbPARTICULAR_Leave);
            this.cmbPARTICULAR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbPARTICULAR_MouseClick);
            // 
            // pbPRODUCTHELP
            // 
            this.pbPRODUCTHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPRODUCTHELP.Image = global::ElviRel.Properties.Resources.help;
            this.pbPRODUCTHELP.Location = new System.Drawing.Point(438, 189);
            this.pbPRODUCTHELP.Name = "pbPRODUCTHELP";
            this.pbPRODUCTHELP.Size = new System.Drawing.Size(24, 24);
            this.pbPRODUCTHELP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPRODUCTHELP.TabIndex = 315;
            this.pbPRODUCTHELP.TabStop = false;
            this.toolTip.SetToolTip(this.pbPRODUCTHELP, "PARTICULAR HELP");
            this.pbPRODUCTHELP.Click += new System.EventHandler(this.pbPRODUCTHELP_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(470, 166);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 19);
            this.label12.TabIndex = 316;
            this.label12.Text = "TAX";
            // 
            // cmbTAX
            // 
            this.cmbTAX.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTAX.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTAX.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTAX.FormattingEnabled = true;
            this.cmbTAX.Location = new System.Drawing.Point(470, 188);
            this.cmbTAX.MaxLength = 30;
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.Size = new System.Drawing.Size(140, 26);
            this.cmbTAX.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(614, 166);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 19);
            this.label13.TabIndex = 317;
            this.label13.Text = "MRP";
            // 
            // txtMRP
            // 
            this.txtMRP.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMRP.Location = new System.Drawing.Point(614, 188);
            this.txtMRP.MaxLength = 15;
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(100, 26);
            this.txtMRP.TabIndex = 12;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(718, 166);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 19);
            this.label14.TabIndex = 318;
            this.label14.Text = "RATE";
            // 
            // txtPURCOST
            // 
            this.txtPURCOST.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPURCOST.Location = new System.Drawing.Point(718, 188);
            this.txtPURCOST.MaxLength = 15;
            this.txtPURCOST.Name = "txtPURCOST";
            this.txtPURCOST.Size = new System.Drawing.Size(100, 26);
            this.txtPURCOST.TabIndex = 13;
            this.txtPURCOST.Leave += new System.EventHandler(this.txtPURCOST_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(822, 166);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(36, 19);
            this.label15.TabIndex = 319;
            this.label15.Text = "QTY";
            // 
            // txtQUANTITY
            // 
            this.txtQUANTITY.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQUANTITY.Location = new System.Drawing.Point(822, 188);
            this.txtQUANTITY.MaxLength = 15;
            this.txtQUANTITY.Name = "txtQUANTITY";
            this.txtQUANTITY.Size = new System.Drawing.Size(90, 26);
            this.txtQUANTITY.TabIndex = 14;
            this.txtQUANTITY.Leave += new System.EventHandler(this.txtQUANTITY_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(916, 166);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 19);
            this.label16.TabIndex = 320;
            this.label16.Text = "AMOUNT";
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAMOUNT.Location = new System.Drawing.Point(916, 188);
            this.txtAMOUNT.MaxLength = 15;
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Size = new System.Drawing.Size(120, 26);
            this.txtAMOUNT.TabIndex = 15;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // btnADD
            // 
            this.btnADD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnADD.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.Image = global::ElviRel.Properties.Resources.ok;
            this.btnADD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnADD.Location = new System.Drawing.Point(1091, 168);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(85, 45);
            this.btnADD.TabIndex = 16;
            this.btnADD.Text = "ADD";
            this.btnADD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // dgvITEM
            // 
            this.dgvITEM.AllowUserToAddRows = false;
            this.dgvITEM.AllowUserToDeleteRows = false;
            this.dgvITEM.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Thistle;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Indigo;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            this.dgvITEM.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvITEM.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvITEM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvITEM.ColumnHeadersHeight = 40;
            this.dgvITEM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvITEM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.REMOVE,
            this.TH_SNO,
            this.TH_VEHICLENO,
            this.TH_PARTICULAR,
            this.TH_MRP,
            this.TH_RATE,
            this.TH_QUANTITY,
            this.TH_DISCPER,
            this.TH_DISCAMT,
            this.TH_AMOUNT,
            this.TH_TAXCODE,
            this.TH_TAXPER,
            this.TH_TAXAMT,
            this.TH_NONTAXAMT,
            this.TH_TAX,
            this.TH_SGSTPER,
            this.TH_SGSTAMT,
            this.TH_CGSTPER,
            this.TH_CGSTAMT,
            this.TH_CESSPER,
            this.TH_CESSAMT,
            this.TH_TripTYPE});
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.SeaShell;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvITEM.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvITEM.EnableHeadersVisualStyles = false;
            this.dgvITEM.Location = new System.Drawing.Point(2, 220);
            this.dgvITEM.Name = "dgvITEM";
            this.dgvITEM.RowHeadersWidth = 25;
            this.dgvITEM.Size = new System.Drawing.Size(1177, 290);
            this.dgvITEM.TabIndex = 254;
            this.dgvITEM.TabStop = false;
            this.dgvITEM.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvITEM_CellContentClick);
            this.dgvITEM.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvITEM_DataBindingComplete);
            // 
            // REMOVE
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle4.NullValue");
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            this.REMOVE.DefaultCellStyle = dataGridViewCellStyle4;
            this.REMOVE.HeaderText = "REMOVE";
            this.REMOVE.Image = global::ElviRel.Properties.Resources.delete_dgv_icon;
            this.REMOVE.Name = "REMOVE";
            this.REMOVE.ReadOnly = true;
            this.REMOVE.Width = 65;
            // 
            // TH_SNO
            // 
            this.TH_SNO.DataPropertyName = "TH_SNO";
            this.TH_SNO.HeaderText = "S.NO.";
            this.TH_SNO.Name = "TH_SNO";
            this.TH_SNO.ReadOnly = true;
            this.TH_SNO.Width = 45;
            // 
            // TH_VEHICLENO
            // 
            this.TH_VEHICLENO.DataPropertyName = "TH_VEHICLENO";
            this.TH_VEHICLENO.HeaderText = "VEHICLE NO.";
            this.TH_VEHICLENO.Name = "TH_VEHICLENO";
            this.TH_VEHICLENO.ReadOnly = true;
            this.TH_VEHICLENO.Width = 90;
            // 
            // TH_PARTICULAR
            // 
            this.TH_PARTICULAR.DataPropertyName = "TH_PARTICULAR";
            this.TH_PARTICULAR.HeaderText = "PARTICULAR";
            this.TH_PARTICULAR.Name = "TH_PARTICULAR";
            this.TH_PARTICULAR.ReadOnly = true;
            this.TH_PARTICULAR.Width = 220;
            // 
            // TH_MRP
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_MRP.DefaultCellStyle = dataGridViewCellStyle5;
            this.TH_MRP.DataPropertyName = "TH_MRP";
            this.TH_MRP.HeaderText = "MRP";
            this.TH_MRP.Name = "TH_MRP";
            this.TH_MRP.ReadOnly = true;
            this.TH_MRP.Width = 70;
            // 
            // TH_RATE
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_RATE.DefaultCellStyle = dataGridViewCellStyle6;
            this.TH_RATE.DataPropertyName = "TH_RATE";
            this.TH_RATE.HeaderText = "RATE";
            this.TH_RATE.Name = "TH_RATE";
            this.TH_RATE.ReadOnly = true;
            this.TH_RATE.Width = 70;
            // 
            // TH_QUANTITY
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_QUANTITY.DefaultCellStyle = dataGridViewCellStyle7;
            this.TH_QUANTITY.DataPropertyName = "TH_QUANTITY";
            this.TH_QUANTITY.HeaderText = "QTY";
            this.TH_QUANTITY.Name = "TH_QUANTITY";
            this.TH_QUANTITY.ReadOnly = true;
            this.TH_QUANTITY.Width = 60;
            // 
            // TH_DISCPER
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_DISCPER.DefaultCellStyle = dataGridViewCellStyle8;
            this.TH_DISCPER.DataPropertyName = "TH_DISCPER";
            this.TH_DISCPER.HeaderText = "DISC %";
            this.TH_DISCPER.Name = "TH_DISCPER";
            this.TH_DISCPER.ReadOnly = true;
            this.TH_DISCPER.Width = 60;
            // 
            // TH_DISCAMT
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_DISCAMT.DefaultCellStyle = dataGridViewCellStyle9;
            this.TH_DISCAMT.DataPropertyName = "TH_DISCAMT";
            this.TH_DISCAMT.HeaderText = "DISC AMT";
            this.TH_DISCAMT.Name = "TH_DISCAMT";
            this.TH_DISCAMT.ReadOnly = true;
            this.TH_DISCAMT.Width = 70;
            // 
            // TH_AMOUNT
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_AMOUNT.DefaultCellStyle = dataGridViewCellStyle10;
            this.TH_AMOUNT.DataPropertyName = "TH_AMOUNT";
            this.TH_AMOUNT.HeaderText = "AMOUNT";
            this.TH_AMOUNT.Name = "TH_AMOUNT";
            this.TH_AMOUNT.ReadOnly = true;
            this.TH_AMOUNT.Width = 90;
            // 
            // TH_TAXCODE
            // 
            this.TH_TAXCODE.DataPropertyName = "TH_TAXCODE";
            this.TH_TAXCODE.HeaderText = "TAX CODE";
            this.TH_TAXCODE.Name = "TH_TAXCODE";
            this.TH_TAXCODE.ReadOnly = true;
            this.TH_TAXCODE.Width = 80;
            // 
            // TH_TAXPER
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_TAXPER.DefaultCellStyle = dataGridViewCellStyle11;
            this.TH_TAXPER.DataPropertyName = "TH_TAXPER";
            this.TH_TAXPER.HeaderText = "TAX %";
            this.TH_TAXPER.Name = "TH_TAXPER";
            this.TH_TAXPER.ReadOnly = true;
            this.TH_TAXPER.Width = 55;
            // 
            // TH_TAXAMT
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_TAXAMT.DefaultCellStyle = dataGridViewCellStyle12;
            this.TH_TAXAMT.DataPropertyName = "TH_TAXAMT";
            this.TH_TAXAMT.HeaderText = "TAXABLE AMT";
            this.TH_TAXAMT.Name = "TH_TAXAMT";
            this.TH_TAXAMT.ReadOnly = true;
            this.TH_TAXAMT.Width = 90;
            // 
            // TH_NONTAXAMT
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_NONTAXAMT.DefaultCellStyle = dataGridViewCellStyle13;
            this.TH_NONTAXAMT.DataPropertyName = "TH_NONTAXAMT";
            this.TH_NONTAXAMT.HeaderText = "NON TAXABLE AMT";
            this.TH_NONTAXAMT.Name = "TH_NONTAXAMT";
            this.TH_NONTAXAMT.ReadOnly = true;
            this.TH_NONTAXAMT.Width = 90;
            // 
            // TH_TAX
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_TAX.DefaultCellStyle = dataGridViewCellStyle14;
            this.TH_TAX.DataPropertyName = "TH_TAX";
            this.TH_TAX.HeaderText = "TAX";
            this.TH_TAX.Name = "TH_TAX";
            this.TH_TAX.ReadOnly = true;
            this.TH_TAX.Width = 70;
            // 
            // TH_SGSTPER
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_SGSTPER.DefaultCellStyle = dataGridViewCellStyle15;
            this.TH_SGSTPER.DataPropertyName = "TH_SGSTPER";
            this.TH_SGSTPER.HeaderText = "SGST %";
            this.TH_SGSTPER.Name = "TH_SGSTPER";
            this.TH_SGSTPER.ReadOnly = true;
            this.TH_SGSTPER.Width = 55;
            // 
            // TH_SGSTAMT
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_SGSTAMT.DefaultCellStyle = dataGridViewCellStyle16;
            this.TH_SGSTAMT.DataPropertyName = "TH_SGSTAMT";
            this.TH_SGSTAMT.HeaderText = "SGST AMT";
            this.TH_SGSTAMT.Name = "TH_SGSTAMT";
            this.TH_SGSTAMT.ReadOnly = true;
            this.TH_SGSTAMT.Width = 70;
            // 
            // TH_CGSTPER
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_CGSTPER.DefaultCellStyle = dataGridViewCellStyle17;
            this.TH_CGSTPER.DataPropertyName = "TH_CGSTPER";
            this.TH_CGSTPER.HeaderText = "CGST %";
            this.TH_CGSTPER.Name = "TH_CGSTPER";
            this.TH_CGSTPER.ReadOnly = true;
            this.TH_CGSTPER.Width = 55;
            // 
            // TH_CGSTAMT
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_CGSTAMT.DefaultCellStyle = dataGridViewCellStyle18;
            this.TH_CGSTAMT.DataPropertyName = "TH_CGSTAMT";
            this.TH_CGSTAMT.HeaderText = "CGST AMT";
            this.TH_CGSTAMT.Name = "TH_CGSTAMT";
            this.TH_CGSTAMT.ReadOnly = true;
            this.TH_CGSTAMT.Width = 70;
            // 
            // TH_CESSPER
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_CESSPER.DefaultCellStyle = dataGridViewCellStyle19;
            this.TH_CESSPER.DataPropertyName = "TH_CESSPER";
            this.TH_CESSPER.HeaderText = "CESS %";
            this.TH_CESSPER.Name = "TH_CESSPER";
            this.TH_CESSPER.ReadOnly = true;
            this.TH_CESSPER.Width = 55;
            // 
            // TH_CESSAMT
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TH_CESSAMT.DefaultCellStyle = dataGridViewCellStyle20;
            this.TH_CESSAMT.DataPropertyName = "TH_CESSAMT";
            this.TH_CESSAMT.HeaderText = "CESS AMT";
            this.TH_CESSAMT.Name = "TH_CESSAMT";
            this.TH_CESSAMT.ReadOnly = true;
            this.TH_CESSAMT.Width = 70;
            // 
            // TH_TripTYPE
            // 
            this.TH_TripTYPE.DataPropertyName = "TH_TripTYPE";
            this.TH_TripTYPE.HeaderText = "TYPE";
            this.TH_TripTYPE.Name = "TH_TripTYPE";
            this.TH_TripTYPE.ReadOnly = true;
            this.TH_TripTYPE.Width = 80;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(4, 514);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 17);
            this.label17.TabIndex = 321;
            this.label17.Text = "TOTAL QTY";
            // 
            // txtTOTQTY
            // 
            this.txtTOTQTY.ReadOnly = true;
            this.txtTOTQTY.TabStop = false;
            this.txtTOTQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTOTQTY.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOTQTY.Location = new System.Drawing.Point(4, 534);
            this.txtTOTQTY.MaxLength = 20;
            this.txtTOTQTY.Name = "txtTOTQTY";
            this.txtTOTQTY.Size = new System.Drawing.Size(108, 26);
            this.txtTOTQTY.TabIndex = 260;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(118, 514);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(110, 17);
            this.label18.TabIndex = 322;
            this.label18.Text = "TAXABLE";
            // 
            // txtTAXAMT
            // 
            this.txtTAXAMT.ReadOnly = true;
            this.txtTAXAMT.TabStop = false;
            this.txtTAXAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTAXAMT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTAXAMT.Location = new System.Drawing.Point(118, 534);
            this.txtTAXAMT.MaxLength = 20;
            this.txtTAXAMT.Name = "txtTAXAMT";
            this.txtTAXAMT.Size = new System.Drawing.Size(108, 26);
            this.txtTAXAMT.TabIndex = 261;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(232, 514);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(110, 17);
            this.label19.TabIndex = 323;
            this.label19.Text = "NON TAXABLE";
            // 
            // txtNONTAXAMT
            // 
            this.txtNONTAXAMT.ReadOnly = true;
            this.txtNONTAXAMT.TabStop = false;
            this.txtNONTAXAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNONTAXAMT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNONTAXAMT.Location = new System.Drawing.Point(232, 534);
            this.txtNONTAXAMT.MaxLength = 20;
            this.txtNONTAXAMT.Name = "txtNONTAXAMT";
            this.txtNONTAXAMT.Size = new System.Drawing.Size(108, 26);
            this.txtNONTAXAMT.TabIndex = 262;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(346, 514);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(110, 17);
            this.label20.TabIndex = 324;
            this.label20.Text = "SGST";
            // 
            // txtSGST
            // 
            this.txtSGST.ReadOnly = true;
            this.txtSGST.TabStop = false;
            this.txtSGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSGST.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSGST.Location = new System.Drawing.Point(346, 534);
            this.txtSGST.MaxLength = 20;
            this.txtSGST.Name = "txtSGST";
            this.txtSGST.Size = new System.Drawing.Size(108, 26);
            this.txtSGST.TabIndex = 263;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(460, 514);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 17);
            this.label21.TabIndex = 325;
            this.label21.Text = "CGST";
            // 
            // txtCGST
            // 
            this.txtCGST.ReadOnly = true;
            this.txtCGST.TabStop = false;
            this.txtCGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCGST.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCGST.Location = new System.Drawing.Point(460, 534);
            this.txtCGST.MaxLength = 20;
            this.txtCGST.Name = "txtCGST";
            this.txtCGST.Size = new System.Drawing.Size(108, 26);
            this.txtCGST.TabIndex = 264;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(574, 514);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 17);
            this.label23.TabIndex = 326;
            this.label23.Text = "IGST";
            // 
            // txtIGST
            // 
            this.txtIGST.ReadOnly = true;
            this.txtIGST.TabStop = false;
            this.txtIGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIGST.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIGST.Location = new System.Drawing.Point(574, 534);
            this.txtIGST.MaxLength = 20;
            this.txtIGST.Name = "txtIGST";
            this.txtIGST.Size = new System.Drawing.Size(108, 26);
            this.txtIGST.TabIndex = 265;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(688, 514);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(110, 17);
            this.label24.TabIndex = 327;
            this.label24.Text = "ROUND OFF";
            // 
            // txtROUNDOFF
            // 
            this.txtROUNDOFF.ReadOnly = true;
            this.txtROUNDOFF.TabStop = false;
            this.txtROUNDOFF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtROUNDOFF.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtROUNDOFF.Location = new System.Drawing.Point(688, 534);
            this.txtROUNDOFF.MaxLength = 20;
            this.txtROUNDOFF.Name = "txtROUNDOFF";
            this.txtROUNDOFF.Size = new System.Drawing.Size(108, 26);
            this.txtROUNDOFF.TabIndex = 266;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(802, 514);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(110, 17);
            this.label25.TabIndex = 328;
            this.label25.Text = "GROSS AMOUNT";
            // 
            // txtGROSSAMOUNT
            // 
            this.txtGROSSAMOUNT.ReadOnly = true;
            this.txtGROSSAMOUNT.TabStop = false;
            this.txtGROSSAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGROSSAMOUNT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGROSSAMOUNT.Location = new System.Drawing.Point(802, 534);
            this.txtGROSSAMOUNT.MaxLength = 20;
            this.txtGROSSAMOUNT.Name = "txtGROSSAMOUNT";
            this.txtGROSSAMOUNT.Size = new System.Drawing.Size(108, 26);
            this.txtGROSSAMOUNT.TabIndex = 267;
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::ElviRel.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(842, 600);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 17;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::ElviRel.Properties.Resources.delete_dgv_icon;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(927, 600);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(85, 45);
            this.btnDELETE.TabIndex = 18;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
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
            this.btnRESET.TabIndex = 19;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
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
            this.btnCLOSE.TabIndex = 20;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // dgvPartyList
            // 
            this.dgvPartyList.AllowUserToAddRows = false;
            this.dgvPartyList.AllowUserToDeleteRows = false;
            this.dgvPartyList.AllowUserToResizeRows = false;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPartyList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvPartyList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPartyList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvPartyList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPartyList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvPartyList.ColumnHeadersHeight = 30;
            this.dgvPartyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPartyList.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgvPartyList.EnableHeadersVisualStyles = false;
            this.dgvPartyList.Location = new System.Drawing.Point(212, 90);
            this.dgvPartyList.Name = "dgvPartyList";
            this.dgvPartyList.ReadOnly = true;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPartyList.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dgvPartyList.RowHeadersWidth = 20;
            this.dgvPartyList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPartyList.RowsDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvPartyList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPartyList.Size = new System.Drawing.Size(760, 300);
            this.dgvPartyList.TabIndex = 329;
            this.dgvPartyList.Visible = false;
            this.dgvPartyList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvPartyList_DataBindingComplete);
            this.dgvPartyList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPartyList_KeyDown);
            // 
            // dgvDrLedgerList
            // 
            this.dgvDrLedgerList.AllowUserToAddRows = false;
            this.dgvDrLedgerList.AllowUserToDeleteRows = false;
            this.dgvDrLedgerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDrLedgerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle26;
            this.dgvDrLedgerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDrLedgerList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvDrLedgerList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDrLedgerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvDrLedgerList.ColumnHeadersHeight = 30;
            this.dgvDrLedgerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDrLedgerList.DefaultCellStyle = dataGridViewCellStyle28;
            this.dgvDrLedgerList.EnableHeadersVisualStyles = false;
            this.dgvDrLedgerList.Location = new System.Drawing.Point(129, 123);
            this.dgvDrLedgerList.Name = "dgvDrLedgerList";
            this.dgvDrLedgerList.ReadOnly = true;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDrLedgerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle29;
            this.dgvDrLedgerList.RowHeadersWidth = 20;
            this.dgvDrLedgerList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDrLedgerList.RowsDefaultCellStyle = dataGridViewCellStyle30;
            this.dgvDrLedgerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDrLedgerList.Size = new System.Drawing.Size(760, 300);
            this.dgvDrLedgerList.TabIndex = 330;
            this.dgvDrLedgerList.Visible = false;
            this.dgvDrLedgerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDrLedgerList_DataBindingComplete);
            this.dgvDrLedgerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDrLedgerList_KeyDown);
            // 
            // SALEENTRY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1181, 653);
            this.Controls.Add(this.dgvPartyList);
            this.Controls.Add(this.dgvDrLedgerList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.grpMODE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateINVOICE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSUPPLIERID);
            this.Controls.Add(this.txtSUPPLIER);
            this.Controls.Add(this.pbSUPPHELP);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCRLEDGERID);
            this.Controls.Add(this.txtCRLEDGERNAME);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.btnLEDGER);
            this.Controls.Add(this.chkISLEDGER);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.pbVEHICLEHELP);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbPARTICULAR);
            this.Controls.Add(this.pbPRODUCTHELP);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbTAX);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtPURCOST);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtQUANTITY);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.dgvITEM);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtTOTQTY);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtTAXAMT);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtNONTAXAMT);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtSGST);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtCGST);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtIGST);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtROUNDOFF);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtGROSSAMOUNT);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SALEENTRY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SALE ENTRY";
            this.Load += new System.EventHandler(this.SALEENTRY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PRODUCTPURCHASEENTRY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grpMODE.ResumeLayout(false);
            this.grpMODE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrLedgerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSUPPHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVEHICLEHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPRODUCTHELP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.GroupBox grpMODE;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtREFERENCENO;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DateTimePicker dateINVOICE;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtSUPPLIERID;
        private System.Windows.Forms.TextBox txtSUPPLIER;
        private System.Windows.Forms.PictureBox pbSUPPHELP;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtCRLEDGERID;
        public System.Windows.Forms.TextBox txtCRLEDGERNAME;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.Button btnLEDGER;
        public System.Windows.Forms.CheckBox chkISLEDGER;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.PictureBox pbVEHICLEHELP;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.ComboBox cmbPARTICULAR;
        private System.Windows.Forms.PictureBox pbPRODUCTHELP;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbTAX;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtPURCOST;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtQUANTITY;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.Button btnADD;
        public System.Windows.Forms.DataGridView dgvITEM;
        private System.Windows.Forms.DataGridViewImageColumn REMOVE;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_SNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_VEHICLENO;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_PARTICULAR;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_MRP;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_RATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_QUANTITY;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_DISCPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_DISCAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_AMOUNT;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_TAXCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_TAXPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_TAXAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_NONTAXAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_TAX;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_SGSTPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_SGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_CGSTPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_CGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_CESSPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_CESSAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn TH_TripTYPE;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtTOTQTY;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtTAXAMT;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtNONTAXAMT;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtSGST;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtCGST;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtIGST;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtROUNDOFF;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtGROSSAMOUNT;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.DataGridView dgvPartyList;
        private System.Windows.Forms.DataGridView dgvDrLedgerList;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
