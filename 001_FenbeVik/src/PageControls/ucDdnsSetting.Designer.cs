namespace FenbeVik.PageControls
{
    partial class ucDdnsSetting
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
         

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為 Designer 支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDdnsSetting));
            this.plSetDDNS = new System.Windows.Forms.Panel();
            this.btnOk = new FenbeVik.imgColtrol.imgButton3();
            this.btnCancel = new FenbeVik.imgColtrol.imgButton3();
            this.tb_ddns = new FenbeVik.imgColtrol.imgTextBox2();
            this.tbAdminId = new FenbeVik.imgColtrol.imgTextBox2();
            this.tbAdminPwd = new FenbeVik.imgColtrol.imgTextBox2();
            this.tbVirify = new FenbeVik.imgColtrol.imgTextBox2();
            this.tbDdnsPwd = new FenbeVik.imgColtrol.imgTextBox2();
            this.pbMessage3 = new System.Windows.Forms.PictureBox();
            this.pbMessage2 = new System.Windows.Forms.PictureBox();
            this.pbMessage1 = new System.Windows.Forms.PictureBox();
            this.pbicon = new System.Windows.Forms.PictureBox();
            this.plStateDDNS = new System.Windows.Forms.Panel();
            this.cbNasList = new System.Windows.Forms.ComboBox();
            this.pbDdnsName = new System.Windows.Forms.PictureBox();
            this.pbDdnsBox = new System.Windows.Forms.PictureBox();
            this.pbStateMessage4 = new System.Windows.Forms.PictureBox();
            this.btnModify = new FenbeVik.imgColtrol.imgButton3();
            this.pbicon5 = new System.Windows.Forms.PictureBox();
            this.pbicon4 = new System.Windows.Forms.PictureBox();
            this.pbicon3 = new System.Windows.Forms.PictureBox();
            this.pbStateMessage3 = new System.Windows.Forms.PictureBox();
            this.pbStateMessage2 = new System.Windows.Forms.PictureBox();
            this.pbStateMessage1 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbicon2 = new System.Windows.Forms.PictureBox();
            this.pControl = new FenbeVik.PageControls.PageMoveControl();
            this.plSetDDNS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon)).BeginInit();
            this.plStateDDNS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDdnsName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDdnsBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStateMessage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStateMessage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStateMessage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStateMessage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon2)).BeginInit();
            this.SuspendLayout();
            // 
            // plSetDDNS
            // 
            this.plSetDDNS.BackColor = System.Drawing.Color.White;
            this.plSetDDNS.Controls.Add(this.btnOk);
            this.plSetDDNS.Controls.Add(this.btnCancel);
            this.plSetDDNS.Controls.Add(this.tb_ddns);
            this.plSetDDNS.Controls.Add(this.tbAdminId);
            this.plSetDDNS.Controls.Add(this.tbAdminPwd);
            this.plSetDDNS.Controls.Add(this.tbVirify);
            this.plSetDDNS.Controls.Add(this.tbDdnsPwd);
            this.plSetDDNS.Controls.Add(this.pbMessage3);
            this.plSetDDNS.Controls.Add(this.pbMessage2);
            this.plSetDDNS.Controls.Add(this.pbMessage1);
            this.plSetDDNS.Controls.Add(this.pbicon);
            this.plSetDDNS.Location = new System.Drawing.Point(0, 0);
            this.plSetDDNS.Name = "plSetDDNS";
            this.plSetDDNS.Size = new System.Drawing.Size(800, 474);
            this.plSetDDNS.TabIndex = 6;
            this.plSetDDNS.Paint += new System.Windows.Forms.PaintEventHandler(this.plSetDDNS_Paint);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Location = new System.Drawing.Point(570, 363);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(105, 27);
            this.btnOk.TabIndex = 6;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(461, 363);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 27);
            this.btnCancel.TabIndex = 67;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tb_ddns
            // 
            this.tb_ddns.Location = new System.Drawing.Point(327, 137);
            this.tb_ddns.Name = "tb_ddns";
            this.tb_ddns.PasswordChar = false;
            this.tb_ddns.Size = new System.Drawing.Size(199, 23);
            this.tb_ddns.TabIndex = 1;
            // 
            // tbAdminId
            // 
            this.tbAdminId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.tbAdminId.Location = new System.Drawing.Point(327, 289);
            this.tbAdminId.Name = "tbAdminId";
            this.tbAdminId.PasswordChar = false;
            this.tbAdminId.Size = new System.Drawing.Size(199, 23);
            this.tbAdminId.TabIndex = 4;
            // 
            // tbAdminPwd
            // 
            this.tbAdminPwd.Location = new System.Drawing.Point(327, 319);
            this.tbAdminPwd.Name = "tbAdminPwd";
            this.tbAdminPwd.PasswordChar = false;
            this.tbAdminPwd.Size = new System.Drawing.Size(199, 23);
            this.tbAdminPwd.TabIndex = 5;
            // 
            // tbVirify
            // 
            this.tbVirify.Location = new System.Drawing.Point(327, 196);
            this.tbVirify.Name = "tbVirify";
            this.tbVirify.PasswordChar = false;
            this.tbVirify.Size = new System.Drawing.Size(199, 23);
            this.tbVirify.TabIndex = 3;
            // 
            // tbDdnsPwd
            // 
            this.tbDdnsPwd.Location = new System.Drawing.Point(327, 166);
            this.tbDdnsPwd.Name = "tbDdnsPwd";
            this.tbDdnsPwd.PasswordChar = false;
            this.tbDdnsPwd.Size = new System.Drawing.Size(199, 23);
            this.tbDdnsPwd.TabIndex = 2;
            // 
            // pbMessage3
            // 
            this.pbMessage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.pbMessage3.Location = new System.Drawing.Point(136, 260);
            this.pbMessage3.Name = "pbMessage3";
            this.pbMessage3.Size = new System.Drawing.Size(454, 22);
            this.pbMessage3.TabIndex = 52;
            this.pbMessage3.TabStop = false;
            this.pbMessage3.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage3_Paint);
            // 
            // pbMessage2
            // 
            this.pbMessage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.pbMessage2.Location = new System.Drawing.Point(136, 106);
            this.pbMessage2.Name = "pbMessage2";
            this.pbMessage2.Size = new System.Drawing.Size(454, 22);
            this.pbMessage2.TabIndex = 51;
            this.pbMessage2.TabStop = false;
            this.pbMessage2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage2_Paint);
            // 
            // pbMessage1
            // 
            this.pbMessage1.BackColor = System.Drawing.Color.Transparent;
            this.pbMessage1.Location = new System.Drawing.Point(121, 39);
            this.pbMessage1.Name = "pbMessage1";
            this.pbMessage1.Size = new System.Drawing.Size(662, 61);
            this.pbMessage1.TabIndex = 22;
            this.pbMessage1.TabStop = false;
            this.pbMessage1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage1_Paint);
            // 
            // pbicon
            // 
            this.pbicon.BackColor = System.Drawing.Color.Transparent;
            this.pbicon.Location = new System.Drawing.Point(101, 44);
            this.pbicon.Name = "pbicon";
            this.pbicon.Size = new System.Drawing.Size(14, 13);
            this.pbicon.TabIndex = 23;
            this.pbicon.TabStop = false;
            // 
            // plStateDDNS
            // 
            this.plStateDDNS.BackColor = System.Drawing.Color.White;
            this.plStateDDNS.Controls.Add(this.cbNasList);
            this.plStateDDNS.Controls.Add(this.pbDdnsName);
            this.plStateDDNS.Controls.Add(this.pbDdnsBox);
            this.plStateDDNS.Controls.Add(this.pbStateMessage4);
            this.plStateDDNS.Controls.Add(this.btnModify);
            this.plStateDDNS.Controls.Add(this.pbicon5);
            this.plStateDDNS.Controls.Add(this.pbicon4);
            this.plStateDDNS.Controls.Add(this.pbicon3);
            this.plStateDDNS.Controls.Add(this.pbStateMessage3);
            this.plStateDDNS.Controls.Add(this.pbStateMessage2);
            this.plStateDDNS.Controls.Add(this.pbStateMessage1);
            this.plStateDDNS.Controls.Add(this.pictureBox1);
            this.plStateDDNS.Controls.Add(this.pbicon2);
            this.plStateDDNS.Location = new System.Drawing.Point(0, 0);
            this.plStateDDNS.Name = "plStateDDNS";
            this.plStateDDNS.Size = new System.Drawing.Size(800, 474);
            this.plStateDDNS.TabIndex = 69;
            // 
            // cbNasList
            // 
            this.cbNasList.FormattingEnabled = true;
            this.cbNasList.Location = new System.Drawing.Point(210, 347);
            this.cbNasList.Name = "cbNasList";
            this.cbNasList.Size = new System.Drawing.Size(290, 20);
            this.cbNasList.TabIndex = 51;
            this.cbNasList.SelectedIndexChanged += new System.EventHandler(this.cbNasList_SelectedIndexChanged);
            // 
            // pbDdnsName
            // 
            this.pbDdnsName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.pbDdnsName.Location = new System.Drawing.Point(363, 235);
            this.pbDdnsName.Name = "pbDdnsName";
            this.pbDdnsName.Size = new System.Drawing.Size(184, 26);
            this.pbDdnsName.TabIndex = 38;
            this.pbDdnsName.TabStop = false;
            this.pbDdnsName.Paint += new System.Windows.Forms.PaintEventHandler(this.pbDdnsName_Paint);
            // 
            // pbDdnsBox
            // 
            this.pbDdnsBox.Location = new System.Drawing.Point(362, 228);
            this.pbDdnsBox.Name = "pbDdnsBox";
            this.pbDdnsBox.Size = new System.Drawing.Size(186, 36);
            this.pbDdnsBox.TabIndex = 37;
            this.pbDdnsBox.TabStop = false;
            // 
            // pbStateMessage4
            // 
            this.pbStateMessage4.BackColor = System.Drawing.Color.Transparent;
            this.pbStateMessage4.Location = new System.Drawing.Point(210, 272);
            this.pbStateMessage4.Name = "pbStateMessage4";
            this.pbStateMessage4.Size = new System.Drawing.Size(452, 69);
            this.pbStateMessage4.TabIndex = 36;
            this.pbStateMessage4.TabStop = false;
            this.pbStateMessage4.Paint += new System.Windows.Forms.PaintEventHandler(this.pbStateMessage4_Paint);
            // 
            // btnModify
            // 
            this.btnModify.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnModify.BackgroundImage")));
            this.btnModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModify.Location = new System.Drawing.Point(554, 232);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(105, 27);
            this.btnModify.TabIndex = 35;
            // 
            // pbicon5
            // 
            this.pbicon5.BackColor = System.Drawing.Color.Transparent;
            this.pbicon5.Location = new System.Drawing.Point(191, 277);
            this.pbicon5.Name = "pbicon5";
            this.pbicon5.Size = new System.Drawing.Size(14, 13);
            this.pbicon5.TabIndex = 34;
            this.pbicon5.TabStop = false;
            // 
            // pbicon4
            // 
            this.pbicon4.BackColor = System.Drawing.Color.Transparent;
            this.pbicon4.Location = new System.Drawing.Point(191, 174);
            this.pbicon4.Name = "pbicon4";
            this.pbicon4.Size = new System.Drawing.Size(14, 13);
            this.pbicon4.TabIndex = 33;
            this.pbicon4.TabStop = false;
            // 
            // pbicon3
            // 
            this.pbicon3.BackColor = System.Drawing.Color.Transparent;
            this.pbicon3.Location = new System.Drawing.Point(191, 149);
            this.pbicon3.Name = "pbicon3";
            this.pbicon3.Size = new System.Drawing.Size(14, 13);
            this.pbicon3.TabIndex = 32;
            this.pbicon3.TabStop = false;
            // 
            // pbStateMessage3
            // 
            this.pbStateMessage3.BackColor = System.Drawing.Color.Transparent;
            this.pbStateMessage3.Location = new System.Drawing.Point(210, 169);
            this.pbStateMessage3.Name = "pbStateMessage3";
            this.pbStateMessage3.Size = new System.Drawing.Size(452, 50);
            this.pbStateMessage3.TabIndex = 30;
            this.pbStateMessage3.TabStop = false;
            this.pbStateMessage3.Paint += new System.Windows.Forms.PaintEventHandler(this.pbStateMessage3_Paint);
            // 
            // pbStateMessage2
            // 
            this.pbStateMessage2.BackColor = System.Drawing.Color.Transparent;
            this.pbStateMessage2.Location = new System.Drawing.Point(210, 235);
            this.pbStateMessage2.Name = "pbStateMessage2";
            this.pbStateMessage2.Size = new System.Drawing.Size(146, 27);
            this.pbStateMessage2.TabIndex = 29;
            this.pbStateMessage2.TabStop = false;
            this.pbStateMessage2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbStateMessage2_Paint);
            // 
            // pbStateMessage1
            // 
            this.pbStateMessage1.BackColor = System.Drawing.Color.Transparent;
            this.pbStateMessage1.Location = new System.Drawing.Point(210, 144);
            this.pbStateMessage1.Name = "pbStateMessage1";
            this.pbStateMessage1.Size = new System.Drawing.Size(452, 18);
            this.pbStateMessage1.TabIndex = 28;
            this.pbStateMessage1.TabStop = false;
            this.pbStateMessage1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbStateMessage1_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(120, 39);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(663, 61);
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage1_Paint);
            // 
            // pbicon2
            // 
            this.pbicon2.BackColor = System.Drawing.Color.Transparent;
            this.pbicon2.Location = new System.Drawing.Point(101, 44);
            this.pbicon2.Name = "pbicon2";
            this.pbicon2.Size = new System.Drawing.Size(14, 13);
            this.pbicon2.TabIndex = 27;
            this.pbicon2.TabStop = false;
            // 
            // pControl
            // 
            this.pControl.BackColor = System.Drawing.Color.Transparent;
            this.pControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pControl.BackgroundImage")));
            this.pControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pControl.Location = new System.Drawing.Point(0, 474);
            this.pControl.Name = "pControl";
            this.pControl.Size = new System.Drawing.Size(800, 41);
            this.pControl.TabIndex = 0;
            // 
            // ucDdnsSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.plStateDDNS);
            this.Controls.Add(this.plSetDDNS);
            this.Controls.Add(this.pControl);
            this.Name = "ucDdnsSetting";
            this.Size = new System.Drawing.Size(800, 515);
            this.plSetDDNS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon)).EndInit();
            this.plStateDDNS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDdnsName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDdnsBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStateMessage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStateMessage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStateMessage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStateMessage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PageMoveControl pControl;
        private System.Windows.Forms.Panel plSetDDNS;
        private System.Windows.Forms.PictureBox pbMessage1;
        private imgColtrol.imgTextBox2 tbAdminId;
        private imgColtrol.imgTextBox2 tbAdminPwd;
        private imgColtrol.imgTextBox2 tbVirify;
        private imgColtrol.imgTextBox2 tbDdnsPwd;
        private System.Windows.Forms.PictureBox pbMessage3;
        private System.Windows.Forms.PictureBox pbMessage2;
        private imgColtrol.imgTextBox2 tb_ddns;
        private imgColtrol.imgButton3 btnOk;
        private imgColtrol.imgButton3 btnCancel;
        private System.Windows.Forms.Panel plStateDDNS;
        private System.Windows.Forms.PictureBox pbStateMessage3;
        private System.Windows.Forms.PictureBox pbStateMessage2;
        private System.Windows.Forms.PictureBox pbStateMessage1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pbicon2;
        private System.Windows.Forms.PictureBox pbicon5;
        private System.Windows.Forms.PictureBox pbicon4;
        private System.Windows.Forms.PictureBox pbicon3;
        private imgColtrol.imgButton3 btnModify;
        private System.Windows.Forms.PictureBox pbStateMessage4;
        private System.Windows.Forms.PictureBox pbDdnsBox;
        private System.Windows.Forms.PictureBox pbDdnsName;
        private System.Windows.Forms.PictureBox pbicon;
        private System.Windows.Forms.ComboBox cbNasList;
    }
}
