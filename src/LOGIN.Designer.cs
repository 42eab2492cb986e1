namespace ElviRel
{
    partial class LOGIN
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUID = new System.Windows.Forms.TextBox();
            this.txtPWD = new System.Windows.Forms.TextBox();
            this.cmbSession = new System.Windows.Forms.ComboBox();
            this.ceLearningToggleUserId = new myAppControls.ToggleSwitch();
            this.ceLearningTogglePassword = new myAppControls.ToggleSwitch();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnCONFIGURE = new System.Windows.Forms.Button();
            this.pnlReminder = new System.Windows.Forms.Panel();
            this.txtContactInfo = new System.Windows.Forms.TextBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.cOMPANYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cOMPANYMODIFICATIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cREATEFIRMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cREATEUSERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uSERPERMISSIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cHANGEPASSWORDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rEFERENCESETUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dATABASEBACKUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lOGOUTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXITToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mASTERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cREATEPRODUCTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cREATEROUTEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gROUPMASTERoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sETHEADERFOOTERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pARTYMASTERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tAXCODESETUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tAXSTRUCTUREToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sETTLEMENTMASTERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fIRMFINYEARMASTERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tRANSACTIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pURCHASEENTRYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sALEENTRYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aRRECEIPTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aSPAYMENTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cONTRAVOUCHERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mULTIPLEVOUCHERMULTILEDGERRECEIPTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wORKORDERENTRYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wORKORDERREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rEPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSSUEPURCHASEREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cDOUTSTANDINGREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXPORTALLLEDGERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lOCATIONOUTSTANDINGREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sETTLEMENTREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flpDASHBOARD = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCREATEPRODUCT = new System.Windows.Forms.Button();
            this.btnCROUTE = new System.Windows.Forms.Button();
            this.btnPARTYMASTER = new System.Windows.Forms.Button();
            this.btnPURCHASEENTRY = new System.Windows.Forms.Button();
            this.btnSALEENTRY = new System.Windows.Forms.Button();
            this.btnARRECEIPT = new System.Windows.Forms.Button();
            this.btnASPAYMENT = new System.Windows.Forms.Button();
            this.btnCONTRAVOUCHER = new System.Windows.Forms.Button();
            this.btnISSUEPURCHASEREPORT = new System.Windows.Forms.Button();
            this.btnCDOUTSTANDING = new System.Windows.Forms.Button();
            this.btnPARTYOUTSTANDING = new System.Windows.Forms.Button();
            this.btnEXPORTALLLEDGER = new System.Windows.Forms.Button();
            this.btnLOCATIONLEDGER = new System.Windows.Forms.Button();
            this.btnSETTLEMENTREPORT = new System.Windows.Forms.Button();
            this.btnTRANSFERBAL = new System.Windows.Forms.Button();
            this.btnSESSION = new System.Windows.Forms.Button();
            this.btnREFSETUP = new System.Windows.Forms.Button();
            this.btnPRETRANTYPE = new System.Windows.Forms.Button();
            this.btnADDFORM = new System.Windows.Forms.Button();
            this.btnCAQUERY = new System.Windows.Forms.Button();
            this.btnLOGOUT = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbluid = new System.Windows.Forms.Label();
            this.lbluserlevel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlReminder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.panel2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.flpDASHBOARD.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlReminder);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtUID);
            this.panel1.Controls.Add(this.txtPWD);
            this.panel1.Controls.Add(this.cmbSession);
            this.panel1.Controls.Add(this.ceLearningToggleUserId);
            this.panel1.Controls.Add(this.ceLearningTogglePassword);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.btnReset);
            this.panel1.Controls.Add(this.btnCONFIGURE);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 661);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(380, 120);
            this.label1.Name = "label1";
            this.label1.Text = "LOGIN";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 180);
            this.label2.Name = "label2";
            this.label2.Text = "USER ID";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(300, 220);
            this.label3.Name = "label3";
            this.label3.Text = "PASSWORD";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(300, 260);
            this.label4.Name = "label4";
            this.label4.Text = "SESSION";
            // 
            // txtUID
            // 
            this.txtUID.Location = new System.Drawing.Point(400, 177);
            this.txtUID.Name = "txtUID";
            this.txtUID.Size = new System.Drawing.Size(220, 20);
            this.txtUID.TabIndex = 0;
            this.txtUID.UseSystemPasswordChar = true;
            // 
            // txtPWD
            // 
            this.txtPWD.Location = new System.Drawing.Point(400, 217);
            this.txtPWD.Name = "txtPWD";
            this.txtPWD.Size = new System.Drawing.Size(220, 20);
            this.txtPWD.TabIndex = 1;
            this.txtPWD.UseSystemPasswordChar = true;
            // 
            // cmbSession
            // 
            this.cmbSession.FormattingEnabled = true;
            this.cmbSession.Location = new System.Drawing.Point(400, 257);
            this.cmbSession.Name = "cmbSession";
            this.cmbSession.Size = new System.Drawing.Size(220, 21);
            this.cmbSession.TabIndex = 2;
            this.cmbSession.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSession_KeyDown);
            this.cmbSession.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSession_KeyPress);
            // 
            // ceLearningToggleUserId
            // 
            this.ceLearningToggleUserId.Location = new System.Drawing.Point(630, 177);
            this.ceLearningToggleUserId.Name = "ceLearningToggleUserId";
            this.ceLearningToggleUserId.Size = new System.Drawing.Size(40, 20);
            this.ceLearningToggleUserId.TabStop = false;
            this.ceLearningToggleUserId.Click += new System.EventHandler(this.ceLearningToggleUserId_Click);
            // 
            // ceLearningTogglePassword
            // 
            this.ceLearningTogglePassword.Location = new System.Drawing.Point(630, 217);
            this.ceLearningTogglePassword.Name = "ceLearningTogglePassword";
            this.ceLearningTogglePassword.Size = new System.Drawing.Size(40, 20);
            this.ceLearningTogglePassword.TabStop = false;
            this.ceLearningTogglePassword.Click += new System.EventHandler(this.ceLearningTogglePassword_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(400, 300);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 28);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "LOGIN";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(480, 300);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 28);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "RESET";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCONFIGURE
            // 
            this.btnCONFIGURE.Location = new System.Drawing.Point(560, 300);
            this.btnCONFIGURE.Name = "btnCONFIGURE";
            this.btnCONFIGURE.Size = new System.Drawing.Size(75, 28);
            this.btnCONFIGURE.TabIndex = 5;
            this.btnCONFIGURE.Text = "CONFIGURE";
            this.btnCONFIGURE.UseVisualStyleBackColor = true;
            this.btnCONFIGURE.Click += new System.EventHandler(this.btnCONFIGURE_Click);
            // 
            // pnlReminder
            // 
            this.pnlReminder.BackColor = System.Drawing.Color.LightYellow;
            this.pnlReminder.Controls.Add(this.txtContactInfo);
            this.pnlReminder.Controls.Add(this.pbClose);
            this.pnlReminder.Location = new System.Drawing.Point(300, 360);
            this.pnlReminder.Name = "pnlReminder";
            this.pnlReminder.Size = new System.Drawing.Size(380, 80);
            this.pnlReminder.Visible = false;
            // 
            // txtContactInfo
            // 
            this.txtContactInfo.Location = new System.Drawing.Point(5, 5);
            this.txtContactInfo.Multiline = true;
            this.txtContactInfo.Name = "txtContactInfo";
            this.txtContactInfo.Size = new System.Drawing.Size(345, 70);
            this.txtContactInfo.TabStop = false;
            this.txtContactInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtContactInfo_KeyDown);
            this.txtContactInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContactInfo_KeyPress);
            // 
            // pbClose
            // 
            this.pbClose.Image = global::ElviRel.Properties.Resources.close_icon;
            this.pbClose.Location = new System.Drawing.Point(355, 5);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(20, 20);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flpDASHBOARD);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.lbluid);
            this.panel2.Controls.Add(this.lbluserlevel);
            this.panel2.Controls.Add(this.menuStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(984, 661);
            this.panel2.TabIndex = 1;
            this.panel2.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cOMPANYToolStripMenuItem,
            this.mASTERToolStripMenuItem,
            this.tRANSACTIONToolStripMenuItem,
            this.rEPORTToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // cOMPANYToolStripMenuItem
            // 
            this.cOMPANYToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cOMPANYMODIFICATIONToolStripMenuItem,
            this.cREATEFIRMToolStripMenuItem,
            this.cREATEUSERToolStripMenuItem,
            this.uSERPERMISSIONToolStripMenuItem,
            this.cHANGEPASSWORDToolStripMenuItem,
            this.rEFERENCESETUPToolStripMenuItem,
            this.dATABASEBACKUPToolStripMenuItem,
            this.lOGOUTToolStripMenuItem,
            this.eXITToolStripMenuItem});
            this.cOMPANYToolStripMenuItem.Name = "cOMPANYToolStripMenuItem";
            this.cOMPANYToolStripMenuItem.Text = "COMPANY";
            // 
            // cOMPANYMODIFICATIONToolStripMenuItem
            // 
            this.cOMPANYMODIFICATIONToolStripMenuItem.Enabled = false;
            this.cOMPANYMODIFICATIONToolStripMenuItem.Name = "cOMPANYMODIFICATIONToolStripMenuItem";
            this.cOMPANYMODIFICATIONToolStripMenuItem.Text = "COMPANY MODIFICATION";
            this.cOMPANYMODIFICATIONToolStripMenuItem.Visible = false;
            // 
            // cREATEFIRMToolStripMenuItem
            // 
            this.cREATEFIRMToolStripMenuItem.Enabled = false;
            this.cREATEFIRMToolStripMenuItem.Name = "cREATEFIRMToolStripMenuItem";
            this.cREATEFIRMToolStripMenuItem.Text = "CREATE FIRM";
            this.cREATEFIRMToolStripMenuItem.Visible = false;
            // 
            // cREATEUSERToolStripMenuItem
            // 
            this.cREATEUSERToolStripMenuItem.Enabled = false;
            this.cREATEUSERToolStripMenuItem.Name = "cREATEUSERToolStripMenuItem";
            this.cREATEUSERToolStripMenuItem.Text = "CREATE USER";
            this.cREATEUSERToolStripMenuItem.Visible = false;
            // 
            // uSERPERMISSIONToolStripMenuItem
            // 
            this.uSERPERMISSIONToolStripMenuItem.Enabled = false;
            this.uSERPERMISSIONToolStripMenuItem.Name = "uSERPERMISSIONToolStripMenuItem";
            this.uSERPERMISSIONToolStripMenuItem.Text = "USER PERMISSION";
            this.uSERPERMISSIONToolStripMenuItem.Visible = false;
            // 
            // cHANGEPASSWORDToolStripMenuItem
            // 
            this.cHANGEPASSWORDToolStripMenuItem.Enabled = false;
            this.cHANGEPASSWORDToolStripMenuItem.Name = "cHANGEPASSWORDToolStripMenuItem";
            this.cHANGEPASSWORDToolStripMenuItem.Text = "CHANGE PASSWORD";
            this.cHANGEPASSWORDToolStripMenuItem.Visible = false;
            // 
            // rEFERENCESETUPToolStripMenuItem
            // 
            this.rEFERENCESETUPToolStripMenuItem.Enabled = false;
            this.rEFERENCESETUPToolStripMenuItem.Name = "rEFERENCESETUPToolStripMenuItem";
            this.rEFERENCESETUPToolStripMenuItem.Text = "REFERENCE SETUP";
            this.rEFERENCESETUPToolStripMenuItem.Visible = false;
            // 
            // dATABASEBACKUPToolStripMenuItem
            // 
            this.dATABASEBACKUPToolStripMenuItem.Enabled = false;
            this.dATABASEBACKUPToolStripMenuItem.Name = "dATABASEBACKUPToolStripMenuItem";
            this.dATABASEBACKUPToolStripMenuItem.Text = "DATABASE BACKUP";
            this.dATABASEBACKUPToolStripMenuItem.Visible = false;
            // 
            // lOGOUTToolStripMenuItem
            // 
            this.lOGOUTToolStripMenuItem.Name = "lOGOUTToolStripMenuItem";
            this.lOGOUTToolStripMenuItem.Text = "LOGOUT";
            this.lOGOUTToolStripMenuItem.Click += new System.EventHandler(this.lOGOUTToolStripMenuItem_Click);
            // 
            // eXITToolStripMenuItem
            // 
            this.eXITToolStripMenuItem.Name = "eXITToolStripMenuItem";
            this.eXITToolStripMenuItem.Text = "EXIT";
            this.eXITToolStripMenuItem.Click += new System.EventHandler(this.eXITToolStripMenuItem_Click);
            // 
            // mASTERToolStripMenuItem
            // 
            this.mASTERToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cREATEPRODUCTToolStripMenuItem,
            this.cREATEROUTEToolStripMenuItem,
            this.gROUPMASTERoolStripMenuItem,
            this.sETHEADERFOOTERToolStripMenuItem,
            this.pARTYMASTERToolStripMenuItem,
            this.tAXCODESETUPToolStripMenuItem,
            this.tAXSTRUCTUREToolStripMenuItem,
            this.sETTLEMENTMASTERToolStripMenuItem,
            this.fIRMFINYEARMASTERToolStripMenuItem});
            this.mASTERToolStripMenuItem.Name = "mASTERToolStripMenuItem";
            this.mASTERToolStripMenuItem.Text = "MASTER";
            // 
            // cREATEPRODUCTToolStripMenuItem
            // 
            this.cREATEPRODUCTToolStripMenuItem.Enabled = false;
            this.cREATEPRODUCTToolStripMenuItem.Name = "cREATEPRODUCTToolStripMenuItem";
            this.cREATEPRODUCTToolStripMenuItem.Text = "CREATE PRODUCT";
            this.cREATEPRODUCTToolStripMenuItem.Visible = false;
            // 
            // cREATEROUTEToolStripMenuItem
            // 
            this.cREATEROUTEToolStripMenuItem.Enabled = false;
            this.cREATEROUTEToolStripMenuItem.Name = "cREATEROUTEToolStripMenuItem";
            this.cREATEROUTEToolStripMenuItem.Text = "CREATE LOCATION";
            this.cREATEROUTEToolStripMenuItem.Visible = false;
            // 
            // gROUPMASTERoolStripMenuItem
            // 
            this.gROUPMASTERoolStripMenuItem.Enabled = false;
            this.gROUPMASTERoolStripMenuItem.Name = "gROUPMASTERoolStripMenuItem";
            this.gROUPMASTERoolStripMenuItem.Text = "GROUP/SUBGROUP MASTER";
            this.gROUPMASTERoolStripMenuItem.Visible = false;
            // 
            // sETHEADERFOOTERToolStripMenuItem
            // 
            this.sETHEADERFOOTERToolStripMenuItem.Enabled = false;
            this.sETHEADERFOOTERToolStripMenuItem.Name = "sETHEADERFOOTERToolStripMenuItem";
            this.sETHEADERFOOTERToolStripMenuItem.Text = "SET HEADER & FOOTER";
            this.sETHEADERFOOTERToolStripMenuItem.Visible = false;
            // 
            // pARTYMASTERToolStripMenuItem
            // 
            this.pARTYMASTERToolStripMenuItem.Enabled = false;
            this.pARTYMASTERToolStripMenuItem.Name = "pARTYMASTERToolStripMenuItem";
            this.pARTYMASTERToolStripMenuItem.Text = "CREATE LEDGER";
            this.pARTYMASTERToolStripMenuItem.Visible = false;
            // 
            // tAXCODESETUPToolStripMenuItem
            // 
            this.tAXCODESETUPToolStripMenuItem.Enabled = false;
            this.tAXCODESETUPToolStripMenuItem.Name = "tAXCODESETUPToolStripMenuItem";
            this.tAXCODESETUPToolStripMenuItem.Text = "TAX CODE SETUP";
            this.tAXCODESETUPToolStripMenuItem.Visible = false;
            // 
            // tAXSTRUCTUREToolStripMenuItem
            // 
            this.tAXSTRUCTUREToolStripMenuItem.Enabled = false;
            this.tAXSTRUCTUREToolStripMenuItem.Name = "tAXSTRUCTUREToolStripMenuItem";
            this.tAXSTRUCTUREToolStripMenuItem.Text = "TAX STRUCTURE";
            this.tAXSTRUCTUREToolStripMenuItem.Visible = false;
            // 
            // sETTLEMENTMASTERToolStripMenuItem
            // 
            this.sETTLEMENTMASTERToolStripMenuItem.Enabled = false;
            this.sETTLEMENTMASTERToolStripMenuItem.Name = "sETTLEMENTMASTERToolStripMenuItem";
            this.sETTLEMENTMASTERToolStripMenuItem.Text = "SETTLEMENT MASTER";
            this.sETTLEMENTMASTERToolStripMenuItem.Visible = false;
            // 
            // fIRMFINYEARMASTERToolStripMenuItem
            // 
            this.fIRMFINYEARMASTERToolStripMenuItem.Enabled = false;
            this.fIRMFINYEARMASTERToolStripMenuItem.Name = "fIRMFINYEARMASTERToolStripMenuItem";
            this.fIRMFINYEARMASTERToolStripMenuItem.Text = "FIRM/FIN. YEAR MASTER";
            this.fIRMFINYEARMASTERToolStripMenuItem.Click += new System.EventHandler(this.fIRMFINYEARMASTERToolStripMenuItem_Click);
            // 
            // tRANSACTIONToolStripMenuItem
            // 
            this.tRANSACTIONToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pURCHASEENTRYToolStripMenuItem,
            this.sALEENTRYToolStripMenuItem,
            this.aRRECEIPTToolStripMenuItem,
            this.aSPAYMENTToolStripMenuItem,
            this.cONTRAVOUCHERToolStripMenuItem,
            this.mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem,
            this.mULTIPLEVOUCHERMULTILEDGERRECEIPTToolStripMenuItem,
            this.wORKORDERENTRYToolStripMenuItem,
            this.wORKORDERREPORTToolStripMenuItem});
            this.tRANSACTIONToolStripMenuItem.Name = "tRANSACTIONToolStripMenuItem";
            this.tRANSACTIONToolStripMenuItem.Text = "TRANSACTION";
            // 
            // pURCHASEENTRYToolStripMenuItem
            // 
            this.pURCHASEENTRYToolStripMenuItem.Enabled = false;
            this.pURCHASEENTRYToolStripMenuItem.Name = "pURCHASEENTRYToolStripMenuItem";
            this.pURCHASEENTRYToolStripMenuItem.Text = "PURCHASE ENTRY";
            this.pURCHASEENTRYToolStripMenuItem.Click += new System.EventHandler(this.pURCHASEENTRYToolStripMenuItem_Click);
            // 
            // sALEENTRYToolStripMenuItem
            // 
            this.sALEENTRYToolStripMenuItem.Enabled = false;
            this.sALEENTRYToolStripMenuItem.Name = "sALEENTRYToolStripMenuItem";
            this.sALEENTRYToolStripMenuItem.Text = "SALE ENTRY";
            this.sALEENTRYToolStripMenuItem.Click += new System.EventHandler(this.sALEENTRYToolStripMenuItem_Click);
            // 
            // aRRECEIPTToolStripMenuItem
            // 
            this.aRRECEIPTToolStripMenuItem.Enabled = false;
            this.aRRECEIPTToolStripMenuItem.Name = "aRRECEIPTToolStripMenuItem";
            this.aRRECEIPTToolStripMenuItem.Text = "RECEIPT VOUCHER";
            this.aRRECEIPTToolStripMenuItem.Visible = false;
            // 
            // aSPAYMENTToolStripMenuItem
            // 
            this.aSPAYMENTToolStripMenuItem.Enabled = false;
            this.aSPAYMENTToolStripMenuItem.Name = "aSPAYMENTToolStripMenuItem";
            this.aSPAYMENTToolStripMenuItem.Text = "PAYMENT VOUCHER";
            this.aSPAYMENTToolStripMenuItem.Visible = false;
            // 
            // cONTRAVOUCHERToolStripMenuItem
            // 
            this.cONTRAVOUCHERToolStripMenuItem.Enabled = false;
            this.cONTRAVOUCHERToolStripMenuItem.Name = "cONTRAVOUCHERToolStripMenuItem";
            this.cONTRAVOUCHERToolStripMenuItem.Text = "CONTRA VOUCHER";
            this.cONTRAVOUCHERToolStripMenuItem.Visible = false;
            // 
            // mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem
            // 
            this.mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem.Enabled = false;
            this.mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem.Name = "mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem";
            this.mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem.Text = "MULTI VOUCHER - MULTI LEDGER PAYMENT";
            this.mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem.Click += new System.EventHandler(this.mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem_Click);
            // 
            // mULTIPLEVOUCHERMULTILEDGERRECEIPTToolStripMenuItem
            // 
            this.mULTIPLEVOUCHERMULTILEDGERRECEIPTToolStripMenuItem.Name = "mULTIPLEVOUCHERMULTILEDGERRECEIPTToolStripMenuItem";
            this.mULTIPLEVOUCHERMULTILEDGERRECEIPTToolStripMenuItem.Text = "MULTI VOUCHER - MULTI LEDGER RECEIPT";
            this.mULTIPLEVOUCHERMULTILEDGERRECEIPTToolStripMenuItem.Click += new System.EventHandler(this.mULTIPLEVOUCHERMULTILEDGERRECEIPTToolStripMenuItem_Click);
            // 
            // wORKORDERENTRYToolStripMenuItem
            // 
            this.wORKORDERENTRYToolStripMenuItem.Enabled = false;
            this.wORKORDERENTRYToolStripMenuItem.Name = "wORKORDERENTRYToolStripMenuItem";
            this.wORKORDERENTRYToolStripMenuItem.Text = "WORK ORDER ENTRY";
            this.wORKORDERENTRYToolStripMenuItem.Visible = false;
            // 
            // wORKORDERREPORTToolStripMenuItem
            // 
            this.wORKORDERREPORTToolStripMenuItem.Name = "wORKORDERREPORTToolStripMenuItem";
            this.wORKORDERREPORTToolStripMenuItem.Text = "WORK ORDER REPORT";
            this.wORKORDERREPORTToolStripMenuItem.Click += new System.EventHandler(this.wORKORDERREPORTToolStripMenuItem_Click);
            // 
            // rEPORTToolStripMenuItem
            // 
            this.rEPORTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iSSUEPURCHASEREPORTToolStripMenuItem,
            this.cDOUTSTANDINGREPORTToolStripMenuItem,
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem,
            this.eXPORTALLLEDGERToolStripMenuItem,
            this.lOCATIONOUTSTANDINGREPORTToolStripMenuItem,
            this.sETTLEMENTREPORTToolStripMenuItem});
            this.rEPORTToolStripMenuItem.Name = "rEPORTToolStripMenuItem";
            this.rEPORTToolStripMenuItem.Text = "REPORT";
            // 
            // iSSUEPURCHASEREPORTToolStripMenuItem
            // 
            this.iSSUEPURCHASEREPORTToolStripMenuItem.Enabled = false;
            this.iSSUEPURCHASEREPORTToolStripMenuItem.Name = "iSSUEPURCHASEREPORTToolStripMenuItem";
            this.iSSUEPURCHASEREPORTToolStripMenuItem.Text = "ISSUE/PURCHASE REPORT";
            this.iSSUEPURCHASEREPORTToolStripMenuItem.Click += new System.EventHandler(this.iSSUEPURCHASEREPORTToolStripMenuItem_Click);
            // 
            // cDOUTSTANDINGREPORTToolStripMenuItem
            // 
            this.cDOUTSTANDINGREPORTToolStripMenuItem.Enabled = false;
            this.cDOUTSTANDINGREPORTToolStripMenuItem.Name = "cDOUTSTANDINGREPORTToolStripMenuItem";
            this.cDOUTSTANDINGREPORTToolStripMenuItem.Text = "ALL LEDGER OUTSTANDING REPORT";
            this.cDOUTSTANDINGREPORTToolStripMenuItem.Click += new System.EventHandler(this.cDOUTSTANDINGREPORTToolStripMenuItem_Click);
            // 
            // pARTYOUTSTANDINGREPORTToolStripMenuItem
            // 
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Enabled = false;
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Name = "pARTYOUTSTANDINGREPORTToolStripMenuItem";
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Text = "LEDGER OUTSTANDING REPORT";
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Click += new System.EventHandler(this.pARTYOUTSTANDINGREPORTToolStripMenuItem_Click);
            // 
            // eXPORTALLLEDGERToolStripMenuItem
            // 
            this.eXPORTALLLEDGERToolStripMenuItem.Enabled = false;
            this.eXPORTALLLEDGERToolStripMenuItem.Name = "eXPORTALLLEDGERToolStripMenuItem";
            this.eXPORTALLLEDGERToolStripMenuItem.Text = "EXPORT ALL LEDGER";
            this.eXPORTALLLEDGERToolStripMenuItem.Click += new System.EventHandler(this.eXPORTALLLEDGERToolStripMenuItem_Click);
            // 
            // lOCATIONOUTSTANDINGREPORTToolStripMenuItem
            // 
            this.lOCATIONOUTSTANDINGREPORTToolStripMenuItem.Enabled = false;
            this.lOCATIONOUTSTANDINGREPORTToolStripMenuItem.Name = "lOCATIONOUTSTANDINGREPORTToolStripMenuItem";
            this.lOCATIONOUTSTANDINGREPORTToolStripMenuItem.Text = "LOCATION LEDGER OUTSTANDING REPORT";
            this.lOCATIONOUTSTANDINGREPORTToolStripMenuItem.Click += new System.EventHandler(this.lOCATIONOUTSTANDINGREPORTToolStripMenuItem_Click);
            // 
            // sETTLEMENTREPORTToolStripMenuItem
            // 
            this.sETTLEMENTREPORTToolStripMenuItem.Enabled = false;
            this.sETTLEMENTREPORTToolStripMenuItem.Name = "sETTLEMENTREPORTToolStripMenuItem";
            this.sETTLEMENTREPORTToolStripMenuItem.Text = "SETTLEMENT REPORT";
            this.sETTLEMENTREPORTToolStripMenuItem.Click += new System.EventHandler(this.sETTLEMENTREPORTToolStripMenuItem_Click);
            // 
            // flpDASHBOARD
            // 
            this.flpDASHBOARD.Controls.Add(this.btnCREATEPRODUCT);
            this.flpDASHBOARD.Controls.Add(this.btnCROUTE);
            this.flpDASHBOARD.Controls.Add(this.btnPARTYMASTER);
            this.flpDASHBOARD.Controls.Add(this.btnPURCHASEENTRY);
            this.flpDASHBOARD.Controls.Add(this.btnSALEENTRY);
            this.flpDASHBOARD.Controls.Add(this.btnARRECEIPT);
            this.flpDASHBOARD.Controls.Add(this.btnASPAYMENT);
            this.flpDASHBOARD.Controls.Add(this.btnCONTRAVOUCHER);
            this.flpDASHBOARD.Controls.Add(this.btnISSUEPURCHASEREPORT);
            this.flpDASHBOARD.Controls.Add(this.btnCDOUTSTANDING);
            this.flpDASHBOARD.Controls.Add(this.btnPARTYOUTSTANDING);
            this.flpDASHBOARD.Controls.Add(this.btnEXPORTALLLEDGER);
            this.flpDASHBOARD.Controls.Add(this.btnLOCATIONLEDGER);
            this.flpDASHBOARD.Controls.Add(this.btnSETTLEMENTREPORT);
            this.flpDASHBOARD.Controls.Add(this.btnTRANSFERBAL);
            this.flpDASHBOARD.Controls.Add(this.btnSESSION);
            this.flpDASHBOARD.Controls.Add(this.btnREFSETUP);
            this.flpDASHBOARD.Controls.Add(this.btnPRETRANTYPE);
            this.flpDASHBOARD.Controls.Add(this.btnADDFORM);
            this.flpDASHBOARD.Controls.Add(this.btnCAQUERY);
            this.flpDASHBOARD.Controls.Add(this.btnLOGOUT);
            this.flpDASHBOARD.Location = new System.Drawing.Point(12, 110);
            this.flpDASHBOARD.Name = "flpDASHBOARD";
            this.flpDASHBOARD.Size = new System.Drawing.Size(960, 540);
            this.flpDASHBOARD.TabIndex = 1;
            // 
            // btnCREATEPRODUCT
            // 
            this.btnCREATEPRODUCT.Enabled = false;
            this.btnCREATEPRODUCT.Name = "btnCREATEPRODUCT";
            this.btnCREATEPRODUCT.Size = new System.Drawing.Size(150, 60);
            this.btnCREATEPRODUCT.TabIndex = 0;
            this.btnCREATEPRODUCT.Text = "CREATE PRODUCT";
            this.btnCREATEPRODUCT.UseVisualStyleBackColor = true;
            this.btnCREATEPRODUCT.Visible = false;
            // 
            // btnCROUTE
            // 
            this.btnCROUTE.Enabled = false;
            this.btnCROUTE.Name = "btnCROUTE";
            this.btnCROUTE.Size = new System.Drawing.Size(150, 60);
            this.btnCROUTE.TabIndex = 1;
            this.btnCROUTE.Text = "CREATE LOCATION";
            this.btnCROUTE.UseVisualStyleBackColor = true;
            this.btnCROUTE.Visible = false;
            // 
            // btnPARTYMASTER
            // 
            this.btnPARTYMASTER.Enabled = false;
            this.btnPARTYMASTER.Name = "btnPARTYMASTER";
            this.btnPARTYMASTER.Size = new System.Drawing.Size(150, 60);
            this.btnPARTYMASTER.TabIndex = 2;
            this.btnPARTYMASTER.Text = "CREATE LEDGER";
            this.btnPARTYMASTER.UseVisualStyleBackColor = true;
            this.btnPARTYMASTER.Visible = false;
            // 
            // btnPURCHASEENTRY
            // 
            this.btnPURCHASEENTRY.Enabled = false;
            this.btnPURCHASEENTRY.Name = "btnPURCHASEENTRY";
            this.btnPURCHASEENTRY.Size = new System.Drawing.Size(150, 60);
            this.btnPURCHASEENTRY.TabIndex = 3;
            this.btnPURCHASEENTRY.Text = "PURCHASE ENTRY";
            this.btnPURCHASEENTRY.UseVisualStyleBackColor = true;
            this.btnPURCHASEENTRY.Click += new System.EventHandler(this.btnPURCHASEENTRY_Click);
            // 
            // btnSALEENTRY
            // 
            this.btnSALEENTRY.Enabled = false;
            this.btnSALEENTRY.Name = "btnSALEENTRY";
            this.btnSALEENTRY.Size = new System.Drawing.Size(150, 60);
            this.btnSALEENTRY.TabIndex = 4;
            this.btnSALEENTRY.Text = "SALE ENTRY";
            this.btnSALEENTRY.UseVisualStyleBackColor = true;
            this.btnSALEENTRY.Click += new System.EventHandler(this.btnSALEENTRY_Click);
            // 
            // btnARRECEIPT
            // 
            this.btnARRECEIPT.Enabled = false;
            this.btnARRECEIPT.Name = "btnARRECEIPT";
            this.btnARRECEIPT.Size = new System.Drawing.Size(150, 60);
            this.btnARRECEIPT.TabIndex = 5;
            this.btnARRECEIPT.Text = "RECEIPT VOUCHER";
            this.btnARRECEIPT.UseVisualStyleBackColor = true;
            this.btnARRECEIPT.Visible = false;
            // 
            // btnASPAYMENT
            // 
            this.btnASPAYMENT.Enabled = false;
            this.btnASPAYMENT.Name = "btnASPAYMENT";
            this.btnASPAYMENT.Size = new System.Drawing.Size(150, 60);
            this.btnASPAYMENT.TabIndex = 6;
            this.btnASPAYMENT.Text = "PAYMENT VOUCHER";
            this.btnASPAYMENT.UseVisualStyleBackColor = true;
            this.btnASPAYMENT.Visible = false;
            // 
            // btnCONTRAVOUCHER
            // 
            this.btnCONTRAVOUCHER.Enabled = false;
            this.btnCONTRAVOUCHER.Name = "btnCONTRAVOUCHER";
            this.btnCONTRAVOUCHER.Size = new System.Drawing.Size(150, 60);
            this.btnCONTRAVOUCHER.TabIndex = 7;
            this.btnCONTRAVOUCHER.Text = "CONTRA VOUCHER";
            this.btnCONTRAVOUCHER.UseVisualStyleBackColor = true;
            this.btnCONTRAVOUCHER.Visible = false;
            // 
            // btnISSUEPURCHASEREPORT
            // 
            this.btnISSUEPURCHASEREPORT.Enabled = false;
            this.btnISSUEPURCHASEREPORT.Name = "btnISSUEPURCHASEREPORT";
            this.btnISSUEPURCHASEREPORT.Size = new System.Drawing.Size(150, 60);
            this.btnISSUEPURCHASEREPORT.TabIndex = 8;
            this.btnISSUEPURCHASEREPORT.Text = "ISSUE/PURCHASE REPORT";
            this.btnISSUEPURCHASEREPORT.UseVisualStyleBackColor = true;
            this.btnISSUEPURCHASEREPORT.Click += new System.EventHandler(this.btnISSUEPURCHASEREPORT_Click);
            // 
            // btnCDOUTSTANDING
            // 
            this.btnCDOUTSTANDING.Enabled = false;
            this.btnCDOUTSTANDING.Name = "btnCDOUTSTANDING";
            this.btnCDOUTSTANDING.Size = new System.Drawing.Size(150, 60);
            this.btnCDOUTSTANDING.TabIndex = 9;
            this.btnCDOUTSTANDING.Text = "ALL LEDGER OUTSTANDING";
            this.btnCDOUTSTANDING.UseVisualStyleBackColor = true;
            this.btnCDOUTSTANDING.Click += new System.EventHandler(this.btnCDOUTSTANDING_Click);
            // 
            // btnPARTYOUTSTANDING
            // 
            this.btnPARTYOUTSTANDING.Enabled = false;
            this.btnPARTYOUTSTANDING.Name = "btnPARTYOUTSTANDING";
            this.btnPARTYOUTSTANDING.Size = new System.Drawing.Size(150, 60);
            this.btnPARTYOUTSTANDING.TabIndex = 10;
            this.btnPARTYOUTSTANDING.Text = "LEDGER OUTSTANDING";
            this.btnPARTYOUTSTANDING.UseVisualStyleBackColor = true;
            this.btnPARTYOUTSTANDING.Click += new System.EventHandler(this.btnPARTYOUTSTANDING_Click);
            // 
            // btnEXPORTALLLEDGER
            // 
            this.btnEXPORTALLLEDGER.Enabled = false;
            this.btnEXPORTALLLEDGER.Name = "btnEXPORTALLLEDGER";
            this.btnEXPORTALLLEDGER.Size = new System.Drawing.Size(150, 60);
            this.btnEXPORTALLLEDGER.TabIndex = 11;
            this.btnEXPORTALLLEDGER.Text = "EXPORT ALL LEDGER";
            this.btnEXPORTALLLEDGER.UseVisualStyleBackColor = true;
            this.btnEXPORTALLLEDGER.Click += new System.EventHandler(this.btnEXPORTALLLEDGER_Click);
            // 
            // btnLOCATIONLEDGER
            // 
            this.btnLOCATIONLEDGER.Enabled = false;
            this.btnLOCATIONLEDGER.Name = "btnLOCATIONLEDGER";
            this.btnLOCATIONLEDGER.Size = new System.Drawing.Size(150, 60);
            this.btnLOCATIONLEDGER.TabIndex = 12;
            this.btnLOCATIONLEDGER.Text = "LOCATION LEDGER";
            this.btnLOCATIONLEDGER.UseVisualStyleBackColor = true;
            this.btnLOCATIONLEDGER.Click += new System.EventHandler(this.btnLOCATIONLEDGER_Click);
            // 
            // btnSETTLEMENTREPORT
            // 
            this.btnSETTLEMENTREPORT.Enabled = false;
            this.btnSETTLEMENTREPORT.Name = "btnSETTLEMENTREPORT";
            this.btnSETTLEMENTREPORT.Size = new System.Drawing.Size(150, 60);
            this.btnSETTLEMENTREPORT.TabIndex = 13;
            this.btnSETTLEMENTREPORT.Text = "SETTLEMENT REPORT";
            this.btnSETTLEMENTREPORT.UseVisualStyleBackColor = true;
            this.btnSETTLEMENTREPORT.Click += new System.EventHandler(this.btnSETTLEMENTREPORT_Click);
            // 
            // btnTRANSFERBAL
            // 
            this.btnTRANSFERBAL.Enabled = false;
            this.btnTRANSFERBAL.Name = "btnTRANSFERBAL";
            this.btnTRANSFERBAL.Size = new System.Drawing.Size(150, 60);
            this.btnTRANSFERBAL.TabIndex = 14;
            this.btnTRANSFERBAL.Text = "TRANSFER BALANCE";
            this.btnTRANSFERBAL.UseVisualStyleBackColor = true;
            this.btnTRANSFERBAL.Visible = false;
            // 
            // btnSESSION
            // 
            this.btnSESSION.Enabled = false;
            this.btnSESSION.Name = "btnSESSION";
            this.btnSESSION.Size = new System.Drawing.Size(150, 60);
            this.btnSESSION.TabIndex = 15;
            this.btnSESSION.Text = "SESSION";
            this.btnSESSION.UseVisualStyleBackColor = true;
            this.btnSESSION.Visible = false;
            // 
            // btnREFSETUP
            // 
            this.btnREFSETUP.Enabled = false;
            this.btnREFSETUP.Name = "btnREFSETUP";
            this.btnREFSETUP.Size = new System.Drawing.Size(150, 60);
            this.btnREFSETUP.TabIndex = 16;
            this.btnREFSETUP.Text = "REFERENCE SETUP";
            this.btnREFSETUP.UseVisualStyleBackColor = true;
            this.btnREFSETUP.Visible = false;
            // 
            // btnPRETRANTYPE
            // 
            this.btnPRETRANTYPE.Name = "btnPRETRANTYPE";
            this.btnPRETRANTYPE.Size = new System.Drawing.Size(150, 60);
            this.btnPRETRANTYPE.TabIndex = 17;
            this.btnPRETRANTYPE.Text = "PRE TRANSACTION TYPE";
            this.btnPRETRANTYPE.UseVisualStyleBackColor = true;
            this.btnPRETRANTYPE.Visible = false;
            // 
            // btnADDFORM
            // 
            this.btnADDFORM.Name = "btnADDFORM";
            this.btnADDFORM.Size = new System.Drawing.Size(150, 60);
            this.btnADDFORM.TabIndex = 18;
            this.btnADDFORM.Text = "ADD FORM";
            this.btnADDFORM.UseVisualStyleBackColor = true;
            this.btnADDFORM.Visible = false;
            // 
            // btnCAQUERY
            // 
            this.btnCAQUERY.Name = "btnCAQUERY";
            this.btnCAQUERY.Size = new System.Drawing.Size(150, 60);
            this.btnCAQUERY.TabIndex = 19;
            this.btnCAQUERY.Text = "CREATE/ALTER QUERY";
            this.btnCAQUERY.UseVisualStyleBackColor = true;
            this.btnCAQUERY.Visible = false;
            // 
            // btnLOGOUT
            // 
            this.btnLOGOUT.Name = "btnLOGOUT";
            this.btnLOGOUT.Size = new System.Drawing.Size(150, 60);
            this.btnLOGOUT.TabIndex = 20;
            this.btnLOGOUT.Text = "LOGOUT";
            this.btnLOGOUT.UseVisualStyleBackColor = true;
            this.btnLOGOUT.Click += new System.EventHandler(this.btnLOGOUT_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 40);
            this.label5.Name = "label5";
            this.label5.Text = "DATE";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 65);
            this.label6.Name = "label6";
            this.label6.Text = "TIME";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(250, 40);
            this.label7.Name = "label7";
            this.label7.Text = "USER";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(250, 65);
            this.label8.Name = "label8";
            this.label8.Text = "SYSTEM";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(70, 40);
            this.label9.Name = "label9";
            this.label9.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(70, 65);
            this.label10.Name = "label10";
            this.label10.Text = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(310, 40);
            this.label11.Name = "label11";
            this.label11.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(310, 65);
            this.label12.Name = "label12";
            this.label12.Text = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(560, 40);
            this.label13.Name = "label13";
            this.label13.Text = "";
            // 
            // lbluid
            // 
            this.lbluid.AutoSize = true;
            this.lbluid.Location = new System.Drawing.Point(560, 65);
            this.lbluid.Name = "lbluid";
            this.lbluid.Text = "";
            // 
            // lbluserlevel
            // 
            this.lbluserlevel.AutoSize = true;
            this.lbluserlevel.Location = new System.Drawing.Point(700, 65);
            this.lbluserlevel.Name = "lbluserlevel";
            this.lbluserlevel.Text = "";
            // 
            // LOGIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "LOGIN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ElviRel-TELRONO TECH";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LOGIN_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LOGIN_KeyDown);
            this.Load += new System.EventHandler(this.LOGIN_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlReminder.ResumeLayout(false);
            this.pnlReminder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.flpDASHBOARD.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtUID;
        private System.Windows.Forms.TextBox txtPWD;
        private System.Windows.Forms.ComboBox cmbSession;
        private myAppControls.ToggleSwitch ceLearningToggleUserId;
        private myAppControls.ToggleSwitch ceLearningTogglePassword;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnCONFIGURE;
        private System.Windows.Forms.Panel pnlReminder;
        private System.Windows.Forms.TextBox txtContactInfo;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cOMPANYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cOMPANYMODIFICATIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cREATEFIRMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cREATEUSERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uSERPERMISSIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cHANGEPASSWORDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rEFERENCESETUPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dATABASEBACKUPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lOGOUTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eXITToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mASTERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cREATEPRODUCTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cREATEROUTEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gROUPMASTERoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sETHEADERFOOTERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pARTYMASTERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tAXCODESETUPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tAXSTRUCTUREToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sETTLEMENTMASTERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fIRMFINYEARMASTERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tRANSACTIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pURCHASEENTRYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sALEENTRYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aRRECEIPTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aSPAYMENTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cONTRAVOUCHERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mULTIPLEVOUCHERMULTILEDGERRECEIPTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wORKORDERENTRYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wORKORDERREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rEPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iSSUEPURCHASEREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cDOUTSTANDINGREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pARTYOUTSTANDINGREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eXPORTALLLEDGERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lOCATIONOUTSTANDINGREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sETTLEMENTREPORTToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flpDASHBOARD;
        private System.Windows.Forms.Button btnCREATEPRODUCT;
        private System.Windows.Forms.Button btnCROUTE;
        private System.Windows.Forms.Button btnPARTYMASTER;
        private System.Windows.Forms.Button btnPURCHASEENTRY;
        private System.Windows.Forms.Button btnSALEENTRY;
        private System.Windows.Forms.Button btnARRECEIPT;
        private System.Windows.Forms.Button btnASPAYMENT;
        private System.Windows.Forms.Button btnCONTRAVOUCHER;
        private System.Windows.Forms.Button btnISSUEPURCHASEREPORT;
        private System.Windows.Forms.Button btnCDOUTSTANDING;
        private System.Windows.Forms.Button btnPARTYOUTSTANDING;
        private System.Windows.Forms.Button btnEXPORTALLLEDGER;
        private System.Windows.Forms.Button btnLOCATIONLEDGER;
        private System.Windows.Forms.Button btnSETTLEMENTREPORT;
        private System.Windows.Forms.Button btnTRANSFERBAL;
        private System.Windows.Forms.Button btnSESSION;
        private System.Windows.Forms.Button btnREFSETUP;
        private System.Windows.Forms.Button btnPRETRANTYPE;
        private System.Windows.Forms.Button btnADDFORM;
        private System.Windows.Forms.Button btnCAQUERY;
        private System.Windows.Forms.Button btnLOGOUT;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label lbluid;
        public System.Windows.Forms.Label lbluserlevel;
    }
}
