namespace FenbeVik.imgColtrol
{
    partial class imgButton3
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
            this.img1 = new System.Windows.Forms.PictureBox();
            this.img2 = new System.Windows.Forms.PictureBox();
            this.pbText = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.img1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbText)).BeginInit();
            this.SuspendLayout();
            // 
            // img1
            // 
            this.img1.BackColor = System.Drawing.Color.Transparent;
            this.img1.Dock = System.Windows.Forms.DockStyle.Left;
            this.img1.Enabled = false;
            this.img1.Location = new System.Drawing.Point(0, 0);
            this.img1.Name = "img1";
            this.img1.Size = new System.Drawing.Size(14, 27);
            this.img1.TabIndex = 1;
            this.img1.TabStop = false;
            // 
            // img2
            // 
            this.img2.BackColor = System.Drawing.Color.Transparent;
            this.img2.Dock = System.Windows.Forms.DockStyle.Right;
            this.img2.Enabled = false;
            this.img2.Location = new System.Drawing.Point(98, 0);
            this.img2.Name = "img2";
            this.img2.Size = new System.Drawing.Size(7, 27);
            this.img2.TabIndex = 2;
            this.img2.TabStop = false;
            // 
            // pbText
            // 
            this.pbText.BackColor = System.Drawing.Color.Transparent;
            this.pbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbText.Enabled = false;
            this.pbText.Location = new System.Drawing.Point(14, 0);
            this.pbText.Name = "pbText";
            this.pbText.Size = new System.Drawing.Size(84, 27);
            this.pbText.TabIndex = 3;
            this.pbText.TabStop = false;
            this.pbText.Paint += new System.Windows.Forms.PaintEventHandler(this.pbImage_Paint);
            // 
            // imgButton3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pbText);
            this.Controls.Add(this.img2);
            this.Controls.Add(this.img1);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "imgButton3";
            this.Size = new System.Drawing.Size(105, 27);
            this.Load += new System.EventHandler(this.imgButton3_Load);
            ((System.ComponentModel.ISupportInitialize)(this.img1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbText)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox img1;
        private System.Windows.Forms.PictureBox img2;
        private System.Windows.Forms.PictureBox pbText;
    }
}
