namespace FenbeVik.PageControls
{
    partial class ucIpAddressCheckTrue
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIpAddressCheckTrue));
            this.plCenter = new System.Windows.Forms.Panel();
            this.pbIcon2 = new System.Windows.Forms.PictureBox();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.pbMessage2 = new System.Windows.Forms.PictureBox();
            this.pbMessage1 = new System.Windows.Forms.PictureBox();
            this.pControl = new FenbeVik.PageControls.PageMoveControl();
            this.plCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage1)).BeginInit();
            this.SuspendLayout();
            // 
            // plCenter
            // 
            this.plCenter.BackColor = System.Drawing.Color.Transparent;
            this.plCenter.Controls.Add(this.pbIcon2);
            this.plCenter.Controls.Add(this.pbIcon);
            this.plCenter.Controls.Add(this.pbMessage2);
            this.plCenter.Controls.Add(this.pbMessage1);
            this.plCenter.Location = new System.Drawing.Point(0, 0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Size = new System.Drawing.Size(800, 474);
            this.plCenter.TabIndex = 6;
            // 
            // pbIcon2
            // 
            this.pbIcon2.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon2.Location = new System.Drawing.Point(190, 256);
            this.pbIcon2.Name = "pbIcon2";
            this.pbIcon2.Size = new System.Drawing.Size(14, 13);
            this.pbIcon2.TabIndex = 20;
            this.pbIcon2.TabStop = false;
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon.Location = new System.Drawing.Point(190, 154);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(14, 13);
            this.pbIcon.TabIndex = 19;
            this.pbIcon.TabStop = false;
            // 
            // pbMessage2
            // 
            this.pbMessage2.BackColor = System.Drawing.Color.Transparent;
            this.pbMessage2.Location = new System.Drawing.Point(209, 252);
            this.pbMessage2.Name = "pbMessage2";
            this.pbMessage2.Size = new System.Drawing.Size(462, 131);
            this.pbMessage2.TabIndex = 18;
            this.pbMessage2.TabStop = false;
            this.pbMessage2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage2_Paint);
            // 
            // pbMessage1
            // 
            this.pbMessage1.BackColor = System.Drawing.Color.Transparent;
            this.pbMessage1.Location = new System.Drawing.Point(209, 150);
            this.pbMessage1.Name = "pbMessage1";
            this.pbMessage1.Size = new System.Drawing.Size(462, 96);
            this.pbMessage1.TabIndex = 17;
            this.pbMessage1.TabStop = false;
            this.pbMessage1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage1_Paint);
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
            // ucIpAddressCheckTrue
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.plCenter);
            this.Controls.Add(this.pControl);
            this.Name = "ucIpAddressCheckTrue";
            this.Size = new System.Drawing.Size(800, 515);
            this.plCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PageMoveControl pControl;
        private System.Windows.Forms.Panel plCenter;
        private System.Windows.Forms.PictureBox pbIcon2;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.PictureBox pbMessage2;
        private System.Windows.Forms.PictureBox pbMessage1;
    }
}
