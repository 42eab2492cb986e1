namespace ElviRel
{
    partial class PURCHASEREPORT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PURCHASEREPORT));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.txtTVP = new System.Windows.Forms.TextBox();
            this.txtFVP = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbETYPE = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTO = new System.Windows.Forms.DateTimePicker();
            this.dateFROM = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbINVOICETYPE = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTVNO = new System.Windows.Forms.TextBox();
            this.txtFVNO = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPARTICULARTYPE = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pbCLEARVP = new System.Windows.Forms.PictureBox();
            this.pbCLEARVNO = new System.Windows.Forms.PictureBox();
            this.pbTHSTOVP = new System.Windows.Forms.PictureBox();
            this.pbTHSFROMVP = new System.Windows.Forms.PictureBox();
            this.pbTHSTOVNO = new System.Windows.Forms.PictureBox();
            this.pbTHSFROMVNO = new System.Windows.Forms.PictureBox();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.cmbPARTICULAR = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbREPORTTYPE = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbENTRYTYPE = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtLOCATION = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pbCLEARLOC = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSTOVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSTOVNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARLOC)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Green;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(590, 25);
            this.toolStrip1.TabIndex = 29;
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
            // txtTVP
            // 
            this.txtTVP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTVP.Enabled = false;
            this.txtTVP.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTVP.Location = new System.Drawing.Point(257, 206);
            this.txtTVP.Name = "txtTVP";
            this.txtTVP.Size = new System.Drawing.Size(190, 26);
            this.txtTVP.TabIndex = 7;
            // 
            // txtFVP
            // 
            this.txtFVP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFVP.Enabled = false;
            this.txtFVP.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFVP.Location = new System.Drawing.Point(257, 178);
            this.txtFVP.Name = "txtFVP";
            this.txtFVP.Size = new System.Drawing.Size(190, 26);
            this.txtFVP.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(16, 209);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 19);
            this.label6.TabIndex = 191;
            this.label6.Text = "TO PARTY(F2)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(16, 181);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(139, 19);
            this.label7.TabIndex = 190;
            this.label7.Text = "FROM PARTY(F1)";
            // 
            // cmbETYPE
            // 
            this.cmbETYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbETYPE.FormattingEnabled = true;
            this.cmbETYPE.Items.AddRange(new object[] {
            "PARTY"});
            this.cmbETYPE.Location = new System.Drawing.Point(123, 349);
            this.cmbETYPE.Name = "cmbETYPE";
            this.cmbETYPE.Size = new System.Drawing.Size(112, 27);
            this.cmbETYPE.TabIndex = 2;
            this.cmbETYPE.TabStop = false;
            this.cmbETYPE.Text = "PARTY";
            this.cmbETYPE.Visible = false;
            this.cmbETYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbETYPE_KeyDown);
            this.cmbETYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbETYPE_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(18, 352);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 19);
            this.label5.TabIndex = 189;
            this.label5.Text = "TYPE";
            this.label5.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(16, 265);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 19);
            this.label4.TabIndex = 188;
            this.label4.Text = "TO DATE";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTO.Location = new System.Drawing.Point(257, 262);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new System.Drawing.Size(190, 26);
            this.dateTO.TabIndex = 9;
            // 
            // dateFROM
            // 
            this.dateFROM.CustomFormat = "dd MMMM yyyy";
            this.dateFROM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFROM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFROM.Location = new System.Drawing.Point(257, 234);
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.Size = new System.Drawing.Size(190, 26);
            this.dateFROM.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(16, 237);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 19);
            this.label3.TabIndex = 187;
            this.label3.Text = "FROM DATE";
            // 
            // cmbINVOICETYPE
            // 
            this.cmbINVOICETYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbINVOICETYPE.FormattingEnabled = true;
            this.cmbINVOICETYPE.Items.AddRange(new object[] {
            "PURCHASE",
            "SALE"});
            this.cmbINVOICETYPE.Location = new System.Drawing.Point(257, 63);
            this.cmbINVOICETYPE.Name = "cmbINVOICETYPE";
            this.cmbINVOICETYPE.Size = new System.Drawing.Size(190, 27);
            this.cmbINVOICETYPE.TabIndex = 2;
            this.cmbINVOICETYPE.Text = "PURCHASE";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(16, 66);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 19);
            this.label11.TabIndex = 184;
            this.label11.Text = "INVOICE TYPE";
            // 
            // txtTVNO
            // 
            this.txtTVNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTVNO.Enabled = false;
            this.txtTVNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTVNO.Location = new System.Drawing.Point(510, 234);
            this.txtTVNO.Name = "txtTVNO";
            this.txtTVNO.Size = new System.Drawing.Size(190, 26);
            this.txtTVNO.TabIndex = 8;
            this.txtTVNO.TabStop = false;
            this.txtTVNO.Visible = false;
            // 
            // txtFVNO
            // 
            this.txtFVNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFVNO.Enabled = false;
            this.txtFVNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFVNO.Location = new System.Drawing.Point(510, 206);
            this.txtFVNO.Name = "txtFVNO";
            this.txtFVNO.Size = new System.Drawing.Size(190, 26);
            this.txtFVNO.TabIndex = 7;
            this.txtFVNO.TabStop = false;
            this.txtFVNO.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(506, 181);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 19);
            this.label2.TabIndex = 183;
            this.label2.Text = "TO VEHICLE NO.(F4)";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(506, 153);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 19);
            this.label1.TabIndex = 182;
            this.label1.Text = "FROM VEHICLE NO.(F3)";
            this.label1.Visible = false;
            // 
            // cmbPARTICULARTYPE
            // 
            this.cmbPARTICULARTYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPARTICULARTYPE.FormattingEnabled = true;
            this.cmbPARTICULARTYPE.Items.AddRange(new object[] {
            "PRODUCT",
            "SPARE PARTS",
            "FUEL",
            "OTHER"});
            this.cmbPARTICULARTYPE.Location = new System.Drawing.Point(257, 92);
            this.cmbPARTICULARTYPE.Name = "cmbPARTICULARTYPE";
            this.cmbPARTICULARTYPE.Size = new System.Drawing.Size(190, 27);
            this.cmbPARTICULARTYPE.TabIndex = 3;
            this.cmbPARTICULARTYPE.Text = "PRODUCT";
            this.cmbPARTICULARTYPE.TextChanged += new System.EventHandler(this.cmbPARTICULARTYPE_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(16, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(147, 19);
            this.label8.TabIndex = 197;
            this.label8.Text = "PARTICULAR TYPE";
            // 
            // pbCLEARVP
            // 
            this.pbCLEARVP.Image = global::ElviRel.Properties.Resources.refresh;
            this.pbCLEARVP.Location = new System.Drawing.Point(232, 180);
            this.pbCLEARVP.Name = "pbCLEARVP";
            this.pbCLEARVP.Size = new System.Drawing.Size(24, 23);
            this.pbCLEARVP.TabIndex = 195;
            this.pbCLEARVP.TabStop = false;
            this.pbCLEARVP.Click += new System.EventHandler(this.pbCLEARVP_Click);
            // 
            // pbCLEARVNO
            // 
            this.pbCLEARVNO.Image = global::ElviRel.Properties.Resources.refresh;
            this.pbCLEARVNO.Location = new System.Drawing.Point(485, 207);
            this.pbCLEARVNO.Name = "pbCLEARVNO";
            this.pbCLEARVNO.Size = new System.Drawing.Size(24, 23);
            this.pbCLEARVNO.TabIndex = 194;
            this.pbCLEARVNO.TabStop = false;
            this.pbCLEARVNO.Visible = false;
            this.pbCLEARVNO.Click += new System.EventHandler(this.pbCLEARVNO_Click);
            // 
            // pbTHSTOVP
            // 
            this.pbTHSTOVP.Image = global::ElviRel.Properties.Resources.help;
            this.pbTHSTOVP.Location = new System.Drawing.Point(448, 207);
            this.pbTHSTOVP.Name = "pbTHSTOVP";
            this.pbTHSTOVP.Size = new System.Drawing.Size(24, 23);
            this.pbTHSTOVP.TabIndex = 193;
            this.pbTHSTOVP.TabStop = false;
            this.pbTHSTOVP.Click += new System.EventHandler(this.pbTHSTOVP_Click);
            // 
            // pbTHSFROMVP
            // 
            this.pbTHSFROMVP.Image = global::ElviRel.Properties.Resources.help;
            this.pbTHSFROMVP.Location = new System.Drawing.Point(448, 180);
            this.pbTHSFROMVP.Name = "pbTHSFROMVP";
            this.pbTHSFROMVP.Size = new System.Drawing.Size(24, 23);
            this.pbTHSFROMVP.TabIndex = 192;
            this.pbTHSFROMVP.TabStop = false;
            this.pbTHSFROMVP.Click += new System.EventHandler(this.pbTHSFROMVP_Click);
            // 
            // pbTHSTOVNO
            // 
            this.pbTHSTOVNO.Image = global::ElviRel.Properties.Resources.help;
            this.pbTHSTOVNO.Location = new System.Drawing.Point(673, 234);
            this.pbTHSTOVNO.Name = "pbTHSTOVNO";
            this.pbTHSTOVNO.Size = new System.Drawing.Size(24, 23);
            this.pbTHSTOVNO.TabIndex = 186;
            this.pbTHSTOVNO.TabStop = false;
            this.pbTHSTOVNO.Visible = false;
            this.pbTHSTOVNO.Click += new System.EventHandler(this.pbTHSTOVNO_Click);
            // 
            // pbTHSFROMVNO
            // 
            this.pbTHSFROMVNO.Image = global::ElviRel.Properties.Resources.help;
            this.pbTHSFROMVNO.Location = new System.Drawing.Point(673, 207);
            this.pbTHSFROMVNO.Name = "pbTHSFROMVNO";
            this.pbTHSFROMVNO.Size = new System.Drawing.Size(24, 23);
            this.pbTHSFROMVNO.TabIndex = 185;
            this.pbTHSFROMVNO.TabStop = false;
            this.pbTHSFROMVNO.Visible = false;
            this.pbTHSFROMVNO.Click += new System.EventHandler(this.pbTHSFROMVNO_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.Color.White;
            this.btnCLOSE.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::ElviRel.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(341, 323);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 12;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::ElviRel.Properties.Resources.ok;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.Location = new System.Drawing.Point(257, 323);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 45);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(16, 37);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(49, 19);
            this.label27.TabIndex = 222;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(257, 34);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(322, 27);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // cmbPARTICULAR
            // 
            this.cmbPARTICULAR.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbPARTICULAR.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPARTICULAR.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPARTICULAR.FormattingEnabled = true;
            this.cmbPARTICULAR.Location = new System.Drawing.Point(257, 121);
            this.cmbPARTICULAR.Name = "cmbPARTICULAR";
            this.cmbPARTICULAR.Size = new System.Drawing.Size(190, 27);
            this.cmbPARTICULAR.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(16, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 19);
            this.label9.TabIndex = 224;
            this.label9.Text = "PARTICULAR";
            // 
            // cmbREPORTTYPE
            // 
            this.cmbREPORTTYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbREPORTTYPE.FormattingEnabled = true;
            this.cmbREPORTTYPE.Items.AddRange(new object[] {
            "DETAILED",
            "SUMMARY"});
            this.cmbREPORTTYPE.Location = new System.Drawing.Point(257, 290);
            this.cmbREPORTTYPE.Name = "cmbREPORTTYPE";
            this.cmbREPORTTYPE.Size = new System.Drawing.Size(190, 27);
            this.cmbREPORTTYPE.TabIndex = 10;
            this.cmbREPORTTYPE.Text = "DETAILED";
            this.cmbREPORTTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbREPORTTYPE_KeyDown);
            this.cmbREPORTTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbREPORTTYPE_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(16, 293);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 19);
            this.label10.TabIndex = 226;
            this.label10.Text = "REPORT TYPE";
            // 
            // cmbENTRYTYPE
            // 
            this.cmbENTRYTYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbENTRYTYPE.FormattingEnabled = true;
            this.cmbENTRYTYPE.Items.AddRange(new object[] {
            "TH",
            "THO",
            "ALL"});
            this.cmbENTRYTYPE.Location = new System.Drawing.Point(123, 320);
            this.cmbENTRYTYPE.Name = "cmbENTRYTYPE";
            this.cmbENTRYTYPE.Size = new System.Drawing.Size(61, 27);
            this.cmbENTRYTYPE.TabIndex = 12;
            this.cmbENTRYTYPE.TabStop = false;
            this.cmbENTRYTYPE.Text = "TH";
            this.cmbENTRYTYPE.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(18, 323);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(102, 19);
            this.label12.TabIndex = 228;
            this.label12.Text = "ENTRY TYPE";
            this.label12.Visible = false;
            // 
            // txtLOCATION
            // 
            this.txtLOCATION.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLOCATION.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOCATION.Location = new System.Drawing.Point(257, 150);
            this.txtLOCATION.Name = "txtLOCATION";
            this.txtLOCATION.Size = new System.Drawing.Size(190, 26);
            this.txtLOCATION.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(16, 153);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 19);
            this.label13.TabIndex = 257;
            this.label13.Text = "LOCATION";
            // 
            // pbCLEARLOC
            // 
            this.pbCLEARLOC.Image = global::ElviRel.Properties.Resources.refresh;
            this.pbCLEARLOC.Location = new System.Drawing.Point(232, 152);
            this.pbCLEARLOC.Name = "pbCLEARLOC";
            this.pbCLEARLOC.Size = new System.Drawing.Size(24, 23);
            this.pbCLEARLOC.TabIndex = 258;
            this.pbCLEARLOC.TabStop = false;
            this.pbCLEARLOC.Click += new System.EventHandler(this.pbCLEARLOC_Click);
            // 
            // PURCHASEREPORT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(590, 382);
            this.Controls.Add(this.pbCLEARLOC);
            this.Controls.Add(this.txtLOCATION);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbENTRYTYPE);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbREPORTTYPE);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbPARTICULAR);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.cmbPARTICULARTYPE);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pbCLEARVP);
            this.Controls.Add(this.pbCLEARVNO);
            this.Controls.Add(this.pbTHSTOVP);
            this.Controls.Add(this.pbTHSFROMVP);
            this.Controls.Add(this.txtTVP);
            this.Controls.Add(this.txtFVP);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbETYPE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.dateFROM);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pbTHSTOVNO);
            this.Controls.Add(this.pbTHSFROMVNO);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbINVOICETYPE);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtTVNO);
            this.Controls.Add(this.txtFVNO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PURCHASEREPORT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PURCHASE REPORT";
            this.Load += new System.EventHandler(this.PURCHASEREPORT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ISSUEPURCHASEREPORT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSTOVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSTOVNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTHSFROMVNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARLOC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.PictureBox pbCLEARVP;
        private System.Windows.Forms.PictureBox pbCLEARVNO;
        private System.Windows.Forms.PictureBox pbTHSTOVP;
        private System.Windows.Forms.PictureBox pbTHSFROMVP;
        public System.Windows.Forms.TextBox txtTVP;
        public System.Windows.Forms.TextBox txtFVP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbETYPE;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTO;
        public System.Windows.Forms.DateTimePicker dateFROM;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pbTHSTOVNO;
        private System.Windows.Forms.PictureBox pbTHSFROMVNO;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cmbINVOICETYPE;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txtTVNO;
        public System.Windows.Forms.TextBox txtFVNO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPARTICULARTYPE;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.ComboBox cmbPARTICULAR;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbREPORTTYPE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbENTRYTYPE;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtLOCATION;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pbCLEARLOC;
    }
}
