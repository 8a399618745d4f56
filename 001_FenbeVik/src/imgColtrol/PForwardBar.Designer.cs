namespace FenbeVik.imgColtrol
{
	partial class PForwardBar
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
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent() {
			this.pbItemText = new System.Windows.Forms.PictureBox();
			this.pbPortNo = new System.Windows.Forms.PictureBox();
			this.pfCheckBox = new FenbeVik.imgColtrol.imgCheckBox();
			this.pbResultIcon = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pbItemText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPortNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbResultIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// pbItemText
			// 
			this.pbItemText.Location = new System.Drawing.Point(75, 7);
			this.pbItemText.Name = "pbItemText";
			this.pbItemText.Size = new System.Drawing.Size(146, 22);
			this.pbItemText.TabIndex = 1;
			this.pbItemText.TabStop = false;
			this.pbItemText.Paint += new System.Windows.Forms.PaintEventHandler(this.pbItemText_Paint);
			// 
			// pbPortNo
			// 
			this.pbPortNo.Location = new System.Drawing.Point(363, 5);
			this.pbPortNo.Name = "pbPortNo";
			this.pbPortNo.Size = new System.Drawing.Size(137, 21);
			this.pbPortNo.TabIndex = 2;
			this.pbPortNo.TabStop = false;
			this.pbPortNo.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPortNo_Paint);
			// 
			// pfCheckBox
			// 
			this.pfCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.pfCheckBox.Checked = false;
			this.pfCheckBox.Location = new System.Drawing.Point(44, -5);
			this.pfCheckBox.Name = "pfCheckBox";
			this.pfCheckBox.Size = new System.Drawing.Size(25, 36);
			this.pfCheckBox.TabIndex = 0;
			// 
			// pbResultIcon
			// 
			this.pbResultIcon.BackColor = System.Drawing.Color.Transparent;
			this.pbResultIcon.Location = new System.Drawing.Point(523, 5);
			this.pbResultIcon.Name = "pbResultIcon";
			this.pbResultIcon.Size = new System.Drawing.Size(16, 17);
			this.pbResultIcon.TabIndex = 83;
			this.pbResultIcon.TabStop = false;
			// 
			// PForwardBar
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pbResultIcon);
			this.Controls.Add(this.pbPortNo);
			this.Controls.Add(this.pbItemText);
			this.Controls.Add(this.pfCheckBox);
			this.Name = "PForwardBar";
			this.Size = new System.Drawing.Size(554, 31);
			((System.ComponentModel.ISupportInitialize)(this.pbItemText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPortNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbResultIcon)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private imgCheckBox pfCheckBox;
		private System.Windows.Forms.PictureBox pbItemText;
		private System.Windows.Forms.PictureBox pbPortNo;
		public System.Windows.Forms.PictureBox pbResultIcon;
	}
}
