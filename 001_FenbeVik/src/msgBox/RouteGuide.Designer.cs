namespace FenbeVik.msgBox
{
    partial class RouteGuide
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RouteGuide));
            this.Guide = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // Guide
            // 
            this.Guide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Guide.Location = new System.Drawing.Point(0, 0);
            this.Guide.MinimumSize = new System.Drawing.Size(20, 20);
            this.Guide.Name = "Guide";
            this.Guide.Size = new System.Drawing.Size(784, 462);
            this.Guide.TabIndex = 0;
            // 
            // RouteGuide
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.Guide);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "RouteGuide";
            this.Text = "RouteGuide";
            this.Load += new System.EventHandler(this.RouteGuide_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.WebBrowser Guide;
    }
}
