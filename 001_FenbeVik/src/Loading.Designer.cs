namespace FenbeVik
{
	partial class Loading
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.routePage = new System.Windows.Forms.WebBrowser();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pbLoading = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
			this.SuspendLayout();
			// 
			// routePage
			// 
			this.routePage.Location = new System.Drawing.Point(58, 89);
			this.routePage.MinimumSize = new System.Drawing.Size(20, 20);
			this.routePage.Name = "routePage";
			this.routePage.Size = new System.Drawing.Size(58, 45);
			this.routePage.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Location = new System.Drawing.Point(2, 14);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(216, 25);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			// 
			// pbLoading
			// 
			this.pbLoading.BackColor = System.Drawing.Color.White;
			this.pbLoading.Location = new System.Drawing.Point(70, 64);
			this.pbLoading.Name = "pbLoading";
			this.pbLoading.Size = new System.Drawing.Size(80, 80);
			this.pbLoading.TabIndex = 10;
			this.pbLoading.TabStop = false;
			// 
			// Loading
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(220, 163);
			this.Controls.Add(this.pbLoading);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.routePage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Loading";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Loading";
			this.Load += new System.EventHandler(this.Loading_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.WebBrowser routePage;
		private System.Windows.Forms.PictureBox pbLoading;
		private System.Windows.Forms.PictureBox pictureBox1;

	}
}
