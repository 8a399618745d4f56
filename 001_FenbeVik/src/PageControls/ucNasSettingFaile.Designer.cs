namespace FenbeVik.PageControls
{
    partial class ucNasSettingFaile
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenbeVik.PageControls.ucNasSettingFaile));
            this.pControl = new FenbeVik.PageControls.PageMoveControl();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.pbMessage1 = new System.Windows.Forms.PictureBox();
            this.pbIcon2 = new System.Windows.Forms.PictureBox();
            this.pbMessage2 = new System.Windows.Forms.PictureBox();
            this.pbIcon3 = new System.Windows.Forms.PictureBox();
            this.pbMessage3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage3)).BeginInit();
            this.SuspendLayout();
            // 
            // pControl
            // 
            this.pControl.BackColor = System.Drawing.Color.Transparent;
            this.pControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pControl.BackgroundImage")));
            this.pControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pControl.Location = new System.Drawing.Point(0, 474);
            this.pControl.Name = "pControl";
            this.pControl.Size = new System.Drawing.Size(800, 41);
            this.pControl.TabIndex = 61;
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon.Location = new System.Drawing.Point(188, 154);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(14, 13);
            this.pbIcon.TabIndex = 63;
            this.pbIcon.TabStop = false;
            // 
            // pbMessage1
            // 
            this.pbMessage1.BackColor = System.Drawing.Color.Transparent;
            this.pbMessage1.Location = new System.Drawing.Point(207, 149);
            this.pbMessage1.Name = "pbMessage1";
            this.pbMessage1.Size = new System.Drawing.Size(462, 64);
            this.pbMessage1.TabIndex = 62;
            this.pbMessage1.TabStop = false;
            this.pbMessage1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage1_Paint);
            // 
            // pbIcon2
            // 
            this.pbIcon2.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon2.Location = new System.Drawing.Point(188, 224);
            this.pbIcon2.Name = "pbIcon2";
            this.pbIcon2.Size = new System.Drawing.Size(14, 13);
            this.pbIcon2.TabIndex = 65;
            this.pbIcon2.TabStop = false;
            // 
            // pbMessage2
            // 
            this.pbMessage2.BackColor = System.Drawing.Color.Transparent;
            this.pbMessage2.Location = new System.Drawing.Point(207, 219);
            this.pbMessage2.Name = "pbMessage2";
            this.pbMessage2.Size = new System.Drawing.Size(462, 94);
            this.pbMessage2.TabIndex = 64;
            this.pbMessage2.TabStop = false;
            this.pbMessage2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage2_Paint);
            // 
            // pbIcon3
            // 
            this.pbIcon3.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon3.Location = new System.Drawing.Point(188, 324);
            this.pbIcon3.Name = "pbIcon3";
            this.pbIcon3.Size = new System.Drawing.Size(14, 13);
            this.pbIcon3.TabIndex = 67;
            this.pbIcon3.TabStop = false;
            // 
            // pbMessage3
            // 
            this.pbMessage3.BackColor = System.Drawing.Color.Transparent;
            this.pbMessage3.Location = new System.Drawing.Point(207, 319);
            this.pbMessage3.Name = "pbMessage3";
            this.pbMessage3.Size = new System.Drawing.Size(462, 67);
            this.pbMessage3.TabIndex = 66;
            this.pbMessage3.TabStop = false;
            this.pbMessage3.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage3_Paint);
            // 
            // ucNasSettingFaile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pbIcon3);
            this.Controls.Add(this.pbMessage3);
            this.Controls.Add(this.pbIcon2);
            this.Controls.Add(this.pbMessage2);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.pbMessage1);
            this.Controls.Add(this.pControl);
            this.Name = "ucNasSettingFaile";
            this.Size = new System.Drawing.Size(800, 515);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PageMoveControl pControl;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.PictureBox pbMessage1;
        private System.Windows.Forms.PictureBox pbIcon2;
        private System.Windows.Forms.PictureBox pbMessage2;
        private System.Windows.Forms.PictureBox pbIcon3;
        private System.Windows.Forms.PictureBox pbMessage3;
    }
}
