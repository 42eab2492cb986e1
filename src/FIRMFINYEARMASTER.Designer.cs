namespace ElviRel
{
    partial class FIRMFINYEARMASTER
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIRMFINYEARMASTER));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.tabMASTER = new System.Windows.Forms.TabControl();
            this.tabFIRM = new System.Windows.Forms.TabPage();
            this.dgvFIRMMASTER = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DELETE = new System.Windows.Forms.DataGridViewImageColumn();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.tabFINYEAR = new System.Windows.Forms.TabPage();
            this.dgvFINYEAR = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFINYEAR = new System.Windows.Forms.ComboBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.tabMASTER.SuspendLayout();
            this.tabFIRM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFIRMMASTER)).BeginInit();
            this.tabFINYEAR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFINYEAR)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(640, 25);
            this.toolStrip1.TabIndex = 4;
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
            // tabMASTER
            // 
            this.tabMASTER.Controls.Add(this.tabFIRM);
            this.tabMASTER.Controls.Add(this.tabFINYEAR);
            this.tabMASTER.Location = new System.Drawing.Point(6, 30);
            this.tabMASTER.Name = "tabMASTER";
            this.tabMASTER.SelectedIndex = 0;
            this.tabMASTER.Size = new System.Drawing.Size(628, 317);
            this.tabMASTER.TabIndex = 5;
            this.tabMASTER.SelectedIndexChanged += new System.EventHandler(this.tabMASTER_SelectedIndexChanged);
            // 
            // tabFIRM
            // 
            this.tabFIRM.Controls.Add(this.dgvFIRMMASTER);
            this.tabFIRM.Controls.Add(this.label33);
            this.tabFIRM.Controls.Add(this.cmbFIRM);
            this.tabFIRM.Location = new System.Drawing.Point(4, 23);
            this.tabFIRM.Name = "tabFIRM";
            this.tabFIRM.Padding = new System.Windows.Forms.Padding(3);
            this.tabFIRM.Size = new System.Drawing.Size(620, 290);
            this.tabFIRM.TabIndex = 0;
            this.tabFIRM.Text = "FIRM MASTER";
            this.tabFIRM.UseVisualStyleBackColor = true;
            // 
            // dgvFIRMMASTER
            // 
            this.dgvFIRMMASTER.AllowUserToAddRows = false;
            this.dgvFIRMMASTER.AllowUserToDeleteRows = false;
            this.dgvFIRMMASTER.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFIRMMASTER.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFIRMMASTER.ColumnHeadersHeight = 25;
            this.dgvFIRMMASTER.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFIRMMASTER.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column1,
            this.DELETE});
            this.dgvFIRMMASTER.EnableHeadersVisualStyles = false;
            this.dgvFIRMMASTER.Location = new System.Drawing.Point(12, 51);
            this.dgvFIRMMASTER.Name = "dgvFIRMMASTER";
            this.dgvFIRMMASTER.Size = new System.Drawing.Size(589, 226);
            this.dgvFIRMMASTER.TabIndex = 2;
            this.dgvFIRMMASTER.TabStop = false;
            this.dgvFIRMMASTER.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFIRMMASTER_CellContentClick);
            this.dgvFIRMMASTER.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvFIRMMASTER_DataBindingComplete);
            // 
            // Column2
            // 
            this.Column2.HeaderText = "FIRM ID";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "FIRM";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 450;
            // 
            // DELETE
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            this.DELETE.DefaultCellStyle = dataGridViewCellStyle2;
            this.DELETE.HeaderText = "DELETE";
            this.DELETE.Image = global::ElviRel.Properties.Resources.delete_dgv_icon;
            this.DELETE.Name = "DELETE";
            this.DELETE.Width = 58;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(9, 26);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(33, 14);
            this.label33.TabIndex = 73;
            this.label33.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(80, 23);
            this.cmbFIRM.MaxLength = 140;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(521, 22);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // tabFINYEAR
            // 
            this.tabFINYEAR.Controls.Add(this.dgvFINYEAR);
            this.tabFINYEAR.Controls.Add(this.label1);
            this.tabFINYEAR.Controls.Add(this.cmbFINYEAR);
            this.tabFINYEAR.Location = new System.Drawing.Point(4, 23);
            this.tabFINYEAR.Name = "tabFINYEAR";
            this.tabFINYEAR.Padding = new System.Windows.Forms.Padding(3);
            this.tabFINYEAR.Size = new System.Drawing.Size(620, 290);
            this.tabFINYEAR.TabIndex = 1;
            this.tabFINYEAR.Text = "FIN. YEAR MASTER";
            this.tabFINYEAR.UseVisualStyleBackColor = true;
            // 
            // dgvFINYEAR
            // 
            this.dgvFINYEAR.AllowUserToAddRows = false;
            this.dgvFINYEAR.AllowUserToDeleteRows = false;
            this.dgvFINYEAR.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFINYEAR.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFINYEAR.ColumnHeadersHeight = 25;
            this.dgvFINYEAR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFINYEAR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewImageColumn1});
            this.dgvFINYEAR.EnableHeadersVisualStyles = false;
            this.dgvFINYEAR.Location = new System.Drawing.Point(64, 46);
            this.dgvFINYEAR.Name = "dgvFINYEAR";
            this.dgvFINYEAR.Size = new System.Drawing.Size(434, 226);
            this.dgvFINYEAR.TabIndex = 2;
            this.dgvFINYEAR.TabStop = false;
            this.dgvFINYEAR.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFINYEAR_CellContentClick);
            this.dgvFINYEAR.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvFINYEAR_DataBindingComplete);
            // 
            // Column3
            // 
            this.Column3.HeaderText = "FIN ID";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "FINANCIAL YEAR";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 300;
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle4.NullValue");
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewImageColumn1.HeaderText = "DELETE";
            this.dataGridViewImageColumn1.Image = global::ElviRel.Properties.Resources.delete_dgv_icon;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 58;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(122, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 14);
            this.label1.TabIndex = 76;
            this.label1.Text = "FINANCIAL YEAR";
            // 
            // cmbFINYEAR
            // 
            this.cmbFINYEAR.FormattingEnabled = true;
            this.cmbFINYEAR.Location = new System.Drawing.Point(242, 18);
            this.cmbFINYEAR.MaxLength = 140;
            this.cmbFINYEAR.Name = "cmbFINYEAR";
            this.cmbFINYEAR.Size = new System.Drawing.Size(191, 22);
            this.cmbFINYEAR.TabIndex = 1;
            this.cmbFINYEAR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFINYEAR_KeyPress);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::ElviRel.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(464, 351);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 3;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::ElviRel.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(548, 351);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 4;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // FIRMFINYEARMASTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 405);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.tabMASTER);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FIRMFINYEARMASTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FIRM/FINANCIALYEARMASTER";
            this.Load += new System.EventHandler(this.FIRMFINYEARMASTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FIRMFINYEARMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabMASTER.ResumeLayout(false);
            this.tabFIRM.ResumeLayout(false);
            this.tabFIRM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFIRMMASTER)).EndInit();
            this.tabFINYEAR.ResumeLayout(false);
            this.tabFINYEAR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFINYEAR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.TabControl tabMASTER;
        private System.Windows.Forms.TabPage tabFIRM;
        private System.Windows.Forms.TabPage tabFINYEAR;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.DataGridView dgvFIRMMASTER;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.DataGridView dgvFINYEAR;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFINYEAR;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewImageColumn DELETE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
    }
}
