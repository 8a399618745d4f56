namespace FenbeVik.msgBox
{
    partial class wfPasswordBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenbeVik.msgBox.wfPasswordBox));
            this.pbMessage = new System.Windows.Forms.PictureBox();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.passwordBox = new FenbeVik.imgColtrol.imgTextBox2();
            this.btnOk = new FenbeVik.imgColtrol.imgButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // pbMessage
            // 
            this.pbMessage.BackColor = System.Drawing.Color.Transparent;
            this.pbMessage.Location = new System.Drawing.Point(12, 61);
            this.pbMessage.Name = "pbMessage";
            this.pbMessage.Size = new System.Drawing.Size(393, 63);
            this.pbMessage.TabIndex = 7;
            this.pbMessage.TabStop = false;
            this.pbMessage.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage_Paint);
            // 
            // pbTitle
            // 
            this.pbTitle.BackColor = System.Drawing.Color.Transparent;
            this.pbTitle.Location = new System.Drawing.Point(12, 17);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new System.Drawing.Size(393, 38);
            this.pbTitle.TabIndex = 25;
            this.pbTitle.TabStop = false;
            this.pbTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitle_Paint);
            // 
            // passwordBox
            // 
            this.passwordBox.Location = new System.Drawing.Point(108, 149);
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.PasswordChar = false;
            this.passwordBox.Size = new System.Drawing.Size(199, 23);
            this.passwordBox.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Location = new System.Drawing.Point(155, 200);
            this.btnOk.MinimumSize = new System.Drawing.Size(119, 22);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(119, 22);
            this.btnOk.TabIndex = 2;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // wfPasswordBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(417, 233);
            this.ControlBox = false;
            this.Controls.Add(this.pbTitle);
            this.Controls.Add(this.passwordBox);
            this.Controls.Add(this.pbMessage);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wfPasswordBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Admin Password";
            this.Load += new System.EventHandler(this.wfPasswordBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeVik.imgColtrol.imgTextBox2 passwordBox;
        private System.Windows.Forms.PictureBox pbMessage;
        private FenbeVik.imgColtrol.imgButton btnOk;
        private System.Windows.Forms.PictureBox pbTitle;
    }
}
