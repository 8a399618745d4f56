namespace FenbeVik.PageControls
{
    partial class ucConnectionCheckList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucConnectionCheckList));
            this.pbMessage = new System.Windows.Forms.PictureBox();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.plTitle = new System.Windows.Forms.Panel();
            this.pbResult = new System.Windows.Forms.PictureBox();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.testBar4 = new FenbeVik.imgColtrol.TestBar();
            this.testBar3 = new FenbeVik.imgColtrol.TestBar();
            this.testBar2 = new FenbeVik.imgColtrol.TestBar();
            this.testBar1 = new FenbeVik.imgColtrol.TestBar();
            this.pControl = new PageMoveControl();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.plTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // pbMessage
            // 
            this.pbMessage.BackColor = System.Drawing.Color.White;
            this.pbMessage.Location = new System.Drawing.Point(119, 29);
            this.pbMessage.Name = "pbMessage";
            this.pbMessage.Size = new System.Drawing.Size(608, 22);
            this.pbMessage.TabIndex = 62;
            this.pbMessage.TabStop = false;
            this.pbMessage.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage_Paint);
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon.Location = new System.Drawing.Point(100, 34);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(14, 13);
            this.pbIcon.TabIndex = 64;
            this.pbIcon.TabStop = false;
            // 
            // plTitle
            // 
            this.plTitle.Controls.Add(this.pbResult);
            this.plTitle.Controls.Add(this.pbTitle);
            this.plTitle.Location = new System.Drawing.Point(115, 118);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new System.Drawing.Size(633, 30);
            this.plTitle.TabIndex = 85;
            // 
            // pbResult
            // 
            this.pbResult.BackColor = System.Drawing.Color.Transparent;
            this.pbResult.InitialImage = null;
            this.pbResult.Location = new System.Drawing.Point(377, 3);
            this.pbResult.Name = "pbResult";
            this.pbResult.Size = new System.Drawing.Size(253, 25);
            this.pbResult.TabIndex = 83;
            this.pbResult.TabStop = false;
            this.pbResult.Paint += new System.Windows.Forms.PaintEventHandler(this.pbResult_Paint);
            // 
            // pbTitle
            // 
            this.pbTitle.BackColor = System.Drawing.Color.Transparent;
            this.pbTitle.Location = new System.Drawing.Point(14, 3);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new System.Drawing.Size(345, 25);
            this.pbTitle.TabIndex = 82;
            this.pbTitle.TabStop = false;
            this.pbTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitle_Paint);
            // 
            // testBar4
            // 
            this.testBar4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("testBar4.BackgroundImage")));
            this.testBar4.Checked = false;
            this.testBar4.ItemText = "";
            this.testBar4.Location = new System.Drawing.Point(115, 242);
            this.testBar4.Name = "testBar4";
            this.testBar4.ResultText = "";
            this.testBar4.Size = new System.Drawing.Size(633, 31);
            this.testBar4.TabIndex = 89;
            this.testBar4.Type = FenbeVik.imgColtrol.TestBarType.CheckType;
            // 
            // testBar3
            // 
            this.testBar3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("testBar3.BackgroundImage")));
            this.testBar3.Checked = false;
            this.testBar3.ItemText = "";
            this.testBar3.Location = new System.Drawing.Point(115, 211);
            this.testBar3.Name = "testBar3";
            this.testBar3.ResultText = "";
            this.testBar3.Size = new System.Drawing.Size(633, 31);
            this.testBar3.TabIndex = 88;
            this.testBar3.Type = FenbeVik.imgColtrol.TestBarType.CheckType;
            // 
            // testBar2
            // 
            this.testBar2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("testBar2.BackgroundImage")));
            this.testBar2.Checked = false;
            this.testBar2.ItemText = "";
            this.testBar2.Location = new System.Drawing.Point(115, 180);
            this.testBar2.Name = "testBar2";
            this.testBar2.ResultText = "";
            this.testBar2.Size = new System.Drawing.Size(633, 31);
            this.testBar2.TabIndex = 87;
            this.testBar2.Type = FenbeVik.imgColtrol.TestBarType.CheckType;
            // 
            // testBar1
            // 
            this.testBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("testBar1.BackgroundImage")));
            this.testBar1.Checked = false;
            this.testBar1.ItemText = "";
            this.testBar1.Location = new System.Drawing.Point(115, 149);
            this.testBar1.Name = "testBar1";
            this.testBar1.ResultText = "";
            this.testBar1.Size = new System.Drawing.Size(633, 31);
            this.testBar1.TabIndex = 86;
            this.testBar1.Type = FenbeVik.imgColtrol.TestBarType.CheckType;
            // 
            // pControl
            // 
            this.pControl.BackColor = System.Drawing.Color.Transparent;
            this.pControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pControl.BackgroundImage")));
            this.pControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pControl.Location = new System.Drawing.Point(0, 474);
            this.pControl.Name = "pControl";
            this.pControl.Size = new System.Drawing.Size(800, 41);
            this.pControl.TabIndex = 60;
            // 
            // ucConnectionCheckList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.testBar4);
            this.Controls.Add(this.testBar3);
            this.Controls.Add(this.testBar2);
            this.Controls.Add(this.testBar1);
            this.Controls.Add(this.plTitle);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.pbMessage);
            this.Controls.Add(this.pControl);
            this.Name = "ucConnectionCheckList";
            this.Size = new System.Drawing.Size(800, 515);
            this.Load += new System.EventHandler(this.ucConnectionCheckList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.plTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PageMoveControl pControl;
        private System.Windows.Forms.PictureBox pbMessage;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Panel plTitle;
        private System.Windows.Forms.PictureBox pbResult;
        private System.Windows.Forms.PictureBox pbTitle;
        private FenbeVik.imgColtrol.TestBar testBar1;
        private FenbeVik.imgColtrol.TestBar testBar2;
        private FenbeVik.imgColtrol.TestBar testBar3;
        private FenbeVik.imgColtrol.TestBar testBar4;
    }
}
