namespace FenbeVik.imgColtrol
{
    partial class TestBar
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
            this.pbItemText = new System.Windows.Forms.PictureBox();
            this.pbResultText = new System.Windows.Forms.PictureBox();
            this.pbResultIcon = new System.Windows.Forms.PictureBox();
            this.chkBox = new FenbeVik.imgColtrol.imgCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbItemText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pbItemText
            // 
            this.pbItemText.BackColor = System.Drawing.Color.Transparent;
            this.pbItemText.Location = new System.Drawing.Point(11, 5);
            this.pbItemText.Name = "pbItemText";
            this.pbItemText.Size = new System.Drawing.Size(314, 25);
            this.pbItemText.TabIndex = 79;
            this.pbItemText.TabStop = false;
            this.pbItemText.Paint += new System.Windows.Forms.PaintEventHandler(this.pbItemText_Paint);
            // 
            // pbResultText
            // 
            this.pbResultText.BackColor = System.Drawing.Color.Transparent;
            this.pbResultText.Location = new System.Drawing.Point(381, 3);
            this.pbResultText.Name = "pbResultText";
            this.pbResultText.Size = new System.Drawing.Size(227, 25);
            this.pbResultText.TabIndex = 81;
            this.pbResultText.TabStop = false;
            this.pbResultText.Paint += new System.Windows.Forms.PaintEventHandler(this.pbResultText_Paint);
            // 
            // pbResultIcon
            // 
            this.pbResultIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbResultIcon.Location = new System.Drawing.Point(614, 5);
            this.pbResultIcon.Name = "pbResultIcon";
            this.pbResultIcon.Size = new System.Drawing.Size(16, 17);
            this.pbResultIcon.TabIndex = 82;
            this.pbResultIcon.TabStop = false;
            // 
            // chkBox
            // 
            this.chkBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.chkBox.Checked = false;
            this.chkBox.Location = new System.Drawing.Point(491, -8);
            this.chkBox.Name = "chkBox";
            this.chkBox.Size = new System.Drawing.Size(24, 38);
            this.chkBox.TabIndex = 80;
            // 
            // TestBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pbResultIcon);
            this.Controls.Add(this.pbResultText);
            this.Controls.Add(this.chkBox);
            this.Controls.Add(this.pbItemText);
            this.Name = "TestBar";
            this.Size = new System.Drawing.Size(633, 31);
            ((System.ComponentModel.ISupportInitialize)(this.pbItemText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private imgCheckBox chkBox;
        private System.Windows.Forms.PictureBox pbItemText;
        private System.Windows.Forms.PictureBox pbResultText;
        public System.Windows.Forms.PictureBox pbResultIcon;
    }
}
