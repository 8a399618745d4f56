namespace FenbeVik.PageControls
{
    partial class ucSelfNasIpSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSelfNasIpSetting));
            this.plCenter = new System.Windows.Forms.Panel();
            this.plNasIpGuide = new System.Windows.Forms.Panel();
            this.pbTitle2 = new System.Windows.Forms.PictureBox();
            this.pbBack2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbNasList = new System.Windows.Forms.ComboBox();
            this.pbTitle1 = new System.Windows.Forms.PictureBox();
            this.pbBack1 = new System.Windows.Forms.PictureBox();
            this.pbicon = new System.Windows.Forms.PictureBox();
            this.pbMessage1 = new System.Windows.Forms.PictureBox();
            this.imgButton1 = new FenbeVik.imgColtrol.imgButton();
            this.tbIpAddress = new FenbeVik.imgColtrol.imgTextBox3();
            this.pControl = new FenbeVik.PageControls.PageMoveControl();
            this.plCenter.SuspendLayout();
            this.plNasIpGuide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack2)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage1)).BeginInit();
            this.SuspendLayout();
            // 
            // plCenter
            // 
            this.plCenter.BackColor = System.Drawing.Color.Transparent;
            this.plCenter.Controls.Add(this.plNasIpGuide);
            this.plCenter.Controls.Add(this.panel1);
            this.plCenter.Controls.Add(this.pbicon);
            this.plCenter.Controls.Add(this.pbMessage1);
            this.plCenter.Location = new System.Drawing.Point(0, 0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Size = new System.Drawing.Size(800, 474);
            this.plCenter.TabIndex = 7;
            // 
            // plNasIpGuide
            // 
            this.plNasIpGuide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.plNasIpGuide.Controls.Add(this.imgButton1);
            this.plNasIpGuide.Controls.Add(this.tbIpAddress);
            this.plNasIpGuide.Controls.Add(this.pbTitle2);
            this.plNasIpGuide.Controls.Add(this.pbBack2);
            this.plNasIpGuide.Location = new System.Drawing.Point(125, 217);
            this.plNasIpGuide.Name = "plNasIpGuide";
            this.plNasIpGuide.Size = new System.Drawing.Size(555, 122);
            this.plNasIpGuide.TabIndex = 50;
            // 
            // pbTitle2
            // 
            this.pbTitle2.BackColor = System.Drawing.Color.Transparent;
            this.pbTitle2.Location = new System.Drawing.Point(3, 2);
            this.pbTitle2.Name = "pbTitle2";
            this.pbTitle2.Size = new System.Drawing.Size(549, 47);
            this.pbTitle2.TabIndex = 49;
            this.pbTitle2.TabStop = false;
            this.pbTitle2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitle2_Paint);
            // 
            // pbBack2
            // 
            this.pbBack2.Location = new System.Drawing.Point(0, 49);
            this.pbBack2.Name = "pbBack2";
            this.pbBack2.Size = new System.Drawing.Size(555, 41);
            this.pbBack2.TabIndex = 0;
            this.pbBack2.TabStop = false;
            this.pbBack2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbBack2_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbNasList);
            this.panel1.Controls.Add(this.pbTitle1);
            this.panel1.Controls.Add(this.pbBack1);
            this.panel1.Location = new System.Drawing.Point(125, 127);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(555, 71);
            this.panel1.TabIndex = 48;
            // 
            // cbNasList
            // 
            this.cbNasList.FormattingEnabled = true;
            this.cbNasList.Location = new System.Drawing.Point(169, 41);
            this.cbNasList.Name = "cbNasList";
            this.cbNasList.Size = new System.Drawing.Size(290, 20);
            this.cbNasList.TabIndex = 50;
            this.cbNasList.SelectedIndexChanged += new System.EventHandler(this.cbNasList_SelectedIndexChanged);
            // 
            // pbTitle1
            // 
            this.pbTitle1.BackColor = System.Drawing.Color.Transparent;
            this.pbTitle1.Location = new System.Drawing.Point(16, 6);
            this.pbTitle1.Name = "pbTitle1";
            this.pbTitle1.Size = new System.Drawing.Size(523, 19);
            this.pbTitle1.TabIndex = 49;
            this.pbTitle1.TabStop = false;
            this.pbTitle1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitle1_Paint);
            // 
            // pbBack1
            // 
            this.pbBack1.Location = new System.Drawing.Point(0, 30);
            this.pbBack1.Name = "pbBack1";
            this.pbBack1.Size = new System.Drawing.Size(555, 41);
            this.pbBack1.TabIndex = 0;
            this.pbBack1.TabStop = false;
            this.pbBack1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbBack1_Paint);
            // 
            // pbicon
            // 
            this.pbicon.BackColor = System.Drawing.Color.Transparent;
            this.pbicon.Location = new System.Drawing.Point(101, 30);
            this.pbicon.Name = "pbicon";
            this.pbicon.Size = new System.Drawing.Size(14, 13);
            this.pbicon.TabIndex = 29;
            this.pbicon.TabStop = false;
            // 
            // pbMessage1
            // 
            this.pbMessage1.BackColor = System.Drawing.Color.Transparent;
            this.pbMessage1.Location = new System.Drawing.Point(120, 25);
            this.pbMessage1.Name = "pbMessage1";
            this.pbMessage1.Size = new System.Drawing.Size(677, 46);
            this.pbMessage1.TabIndex = 28;
            this.pbMessage1.TabStop = false;
            this.pbMessage1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage1_Paint);
            // 
            // imgButton1
            // 
            this.imgButton1.BackColor = System.Drawing.Color.White;
            this.imgButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imgButton1.BackgroundImage")));
            this.imgButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgButton1.Location = new System.Drawing.Point(218, 96);
            this.imgButton1.MinimumSize = new System.Drawing.Size(119, 22);
            this.imgButton1.Name = "imgButton1";
            this.imgButton1.Size = new System.Drawing.Size(119, 22);
            this.imgButton1.TabIndex = 52;
            this.imgButton1.Click += new System.EventHandler(this.btnGuide_Click);
            // 
            // tbIpAddress
            // 
            this.tbIpAddress.Location = new System.Drawing.Point(169, 54);
            this.tbIpAddress.Name = "tbIpAddress";
            this.tbIpAddress.Size = new System.Drawing.Size(214, 31);
            this.tbIpAddress.TabIndex = 51;
            // 
            // pControl
            // 
            this.pControl.BackColor = System.Drawing.Color.Transparent;
            this.pControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pControl.BackgroundImage")));
            this.pControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pControl.Location = new System.Drawing.Point(0, 474);
            this.pControl.Name = "pControl";
            this.pControl.Size = new System.Drawing.Size(800, 41);
            this.pControl.TabIndex = 6;
            // 
            // ucSelfNasIpSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.plCenter);
            this.Controls.Add(this.pControl);
            this.Name = "ucSelfNasIpSetting";
            this.Size = new System.Drawing.Size(800, 515);
            this.plCenter.ResumeLayout(false);
            this.plNasIpGuide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack2)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel plCenter;
        private PageMoveControl pControl;
        private System.Windows.Forms.PictureBox pbicon;
        private System.Windows.Forms.PictureBox pbMessage1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pbTitle1;
        private System.Windows.Forms.PictureBox pbBack1;
        private System.Windows.Forms.Panel plNasIpGuide;
        private System.Windows.Forms.PictureBox pbTitle2;
        private System.Windows.Forms.PictureBox pbBack2;
        private System.Windows.Forms.ComboBox cbNasList;
        private FenbeVik.imgColtrol.imgTextBox3 tbIpAddress;
        private FenbeVik.imgColtrol.imgButton imgButton1;
    }
}
