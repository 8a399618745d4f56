namespace FenbeVik.PageControls
{
    partial class PageMoveControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMoveControl));
            this.btnReStart = new FenbeVik.imgColtrol.imgButton();
            this.btnPrev = new FenbeVik.imgColtrol.imgButton();
            this.btnNext = new FenbeVik.imgColtrol.imgButton();
            this.btnExit = new FenbeVik.imgColtrol.imgButton();
            this.SuspendLayout();
            // 
            // btnReStart
            // 
            this.btnReStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReStart.BackgroundImage")));
            this.btnReStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReStart.Location = new System.Drawing.Point(542, 7);
            this.btnReStart.MinimumSize = new System.Drawing.Size(119, 22);
            this.btnReStart.Name = "btnReStart";
            this.btnReStart.Size = new System.Drawing.Size(119, 22);
            this.btnReStart.TabIndex = 7;
            // 
            // btnPrev
            // 
            this.btnPrev.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrev.BackgroundImage")));
            this.btnPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrev.Location = new System.Drawing.Point(414, 7);
            this.btnPrev.MinimumSize = new System.Drawing.Size(119, 22);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(119, 22);
            this.btnPrev.TabIndex = 6;
            // 
            // btnNext
            // 
            this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.Location = new System.Drawing.Point(542, 7);
            this.btnNext.MinimumSize = new System.Drawing.Size(119, 22);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(119, 22);
            this.btnNext.TabIndex = 5;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(674, 7);
            this.btnExit.MinimumSize = new System.Drawing.Size(119, 22);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(119, 22);
            this.btnExit.TabIndex = 4;
            // 
            // PageMoveControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnReStart);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnExit);
            this.Name = "PageMoveControl";
            this.Size = new System.Drawing.Size(800, 41);
            this.ResumeLayout(false);
        }

        public FenbeVik.imgColtrol.imgButton btnExit;
        public FenbeVik.imgColtrol.imgButton btnNext;
        public FenbeVik.imgColtrol.imgButton btnPrev;
        public FenbeVik.imgColtrol.imgButton btnReStart;
    }
}
