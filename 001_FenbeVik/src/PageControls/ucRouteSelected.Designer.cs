namespace FenbeVik.PageControls
{
    partial class ucRouteSelected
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucRouteSelected));
            this.plCenter = new System.Windows.Forms.Panel();
            this.RouteImage = new System.Windows.Forms.Panel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pbInternet = new System.Windows.Forms.PictureBox();
            this.RouteList = new System.Windows.Forms.Panel();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.pbRouteModel = new System.Windows.Forms.PictureBox();
            this.pbRouteBrand = new System.Windows.Forms.PictureBox();
            this.pbConfigGuide = new System.Windows.Forms.PictureBox();
            this.pbicon = new System.Windows.Forms.PictureBox();
            this.pControl = new FenbeVik.PageControls.PageMoveControl();
            this.plCenter.SuspendLayout();
            this.RouteImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInternet)).BeginInit();
            this.RouteList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRouteModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRouteBrand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConfigGuide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon)).BeginInit();
            this.SuspendLayout();
            // 
            // plCenter
            // 
            this.plCenter.BackColor = System.Drawing.Color.White;
            this.plCenter.Controls.Add(this.RouteImage);
            this.plCenter.Controls.Add(this.RouteList);
            this.plCenter.Controls.Add(this.pbConfigGuide);
            this.plCenter.Controls.Add(this.pbicon);
            this.plCenter.Location = new System.Drawing.Point(0, 0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Size = new System.Drawing.Size(800, 474);
            this.plCenter.TabIndex = 4;
            // 
            // RouteImage
            // 
            this.RouteImage.Controls.Add(this.pictureBox6);
            this.RouteImage.Controls.Add(this.pictureBox7);
            this.RouteImage.Controls.Add(this.pictureBox8);
            this.RouteImage.Controls.Add(this.pictureBox9);
            this.RouteImage.Controls.Add(this.pbInternet);
            this.RouteImage.Location = new System.Drawing.Point(125, 152);
            this.RouteImage.Name = "RouteImage";
            this.RouteImage.Size = new System.Drawing.Size(555, 123);
            this.RouteImage.TabIndex = 30;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.Enabled = false;
            this.pictureBox6.Location = new System.Drawing.Point(420, 55);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(106, 27);
            this.pictureBox6.TabIndex = 62;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Paint += new System.Windows.Forms.PaintEventHandler(this.pbNas_Paint);
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.Enabled = false;
            this.pictureBox7.Location = new System.Drawing.Point(420, 15);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(106, 27);
            this.pictureBox7.TabIndex = 61;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPc_Paint);
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox8.Enabled = false;
            this.pictureBox8.Location = new System.Drawing.Point(239, 90);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(69, 27);
            this.pictureBox8.TabIndex = 60;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Paint += new System.Windows.Forms.PaintEventHandler(this.pbRoute2_Paint);
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox9.Enabled = false;
            this.pictureBox9.Location = new System.Drawing.Point(170, 90);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(69, 27);
            this.pictureBox9.TabIndex = 59;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Paint += new System.Windows.Forms.PaintEventHandler(this.pbRoute1_Paint);
            // 
            // pbInternet
            // 
            this.pbInternet.BackColor = System.Drawing.Color.Transparent;
            this.pbInternet.Enabled = false;
            this.pbInternet.Location = new System.Drawing.Point(79, 90);
            this.pbInternet.Name = "pbInternet";
            this.pbInternet.Size = new System.Drawing.Size(69, 27);
            this.pbInternet.TabIndex = 58;
            this.pbInternet.TabStop = false;
            this.pbInternet.Paint += new System.Windows.Forms.PaintEventHandler(this.pbInternet_Paint);
            // 
            // RouteList
            // 
            this.RouteList.Controls.Add(this.cbModel);
            this.RouteList.Controls.Add(this.cbBrand);
            this.RouteList.Controls.Add(this.pbRouteModel);
            this.RouteList.Controls.Add(this.pbRouteBrand);
            this.RouteList.Location = new System.Drawing.Point(125, 312);
            this.RouteList.Name = "RouteList";
            this.RouteList.Size = new System.Drawing.Size(553, 92);
            this.RouteList.TabIndex = 29;
            // 
            // cbModel
            // 
            this.cbModel.FormattingEnabled = true;
            this.cbModel.Location = new System.Drawing.Point(301, 51);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(225, 20);
            this.cbModel.TabIndex = 33;
            this.cbModel.SelectedIndexChanged += new System.EventHandler(this.cbModel_SelectedIndexChanged);
            // 
            // cbBrand
            // 
            this.cbBrand.FormattingEnabled = true;
            this.cbBrand.Location = new System.Drawing.Point(27, 51);
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(226, 20);
            this.cbBrand.TabIndex = 32;
            this.cbBrand.SelectedIndexChanged += new System.EventHandler(this.cbBrand_SelectedIndexChanged);
            // 
            // pbRouteModel
            // 
            this.pbRouteModel.BackColor = System.Drawing.Color.Transparent;
            this.pbRouteModel.Location = new System.Drawing.Point(281, 4);
            this.pbRouteModel.Name = "pbRouteModel";
            this.pbRouteModel.Size = new System.Drawing.Size(270, 25);
            this.pbRouteModel.TabIndex = 31;
            this.pbRouteModel.TabStop = false;
            this.pbRouteModel.Paint += new System.Windows.Forms.PaintEventHandler(this.pbRouteModel_Paint);
            // 
            // pbRouteBrand
            // 
            this.pbRouteBrand.BackColor = System.Drawing.Color.Transparent;
            this.pbRouteBrand.Location = new System.Drawing.Point(1, 4);
            this.pbRouteBrand.Name = "pbRouteBrand";
            this.pbRouteBrand.Size = new System.Drawing.Size(270, 25);
            this.pbRouteBrand.TabIndex = 30;
            this.pbRouteBrand.TabStop = false;
            this.pbRouteBrand.Paint += new System.Windows.Forms.PaintEventHandler(this.pbRouteBrand_Paint);
            // 
            // pbConfigGuide
            // 
            this.pbConfigGuide.BackColor = System.Drawing.Color.White;
            this.pbConfigGuide.Location = new System.Drawing.Point(120, 38);
            this.pbConfigGuide.Name = "pbConfigGuide";
            this.pbConfigGuide.Size = new System.Drawing.Size(662, 109);
            this.pbConfigGuide.TabIndex = 26;
            this.pbConfigGuide.TabStop = false;
            this.pbConfigGuide.Paint += new System.Windows.Forms.PaintEventHandler(this.pbConfigGuide_Paint);
            // 
            // pbicon
            // 
            this.pbicon.BackColor = System.Drawing.Color.Transparent;
            this.pbicon.Location = new System.Drawing.Point(101, 43);
            this.pbicon.Name = "pbicon";
            this.pbicon.Size = new System.Drawing.Size(14, 13);
            this.pbicon.TabIndex = 25;
            this.pbicon.TabStop = false;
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
            // ucRouteSelected
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.plCenter);
            this.Controls.Add(this.pControl);
            this.Name = "ucRouteSelected";
            this.Size = new System.Drawing.Size(800, 515);
            this.Load += new System.EventHandler(this.ucRouteGuide_Load);
            this.plCenter.ResumeLayout(false);
            this.RouteImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInternet)).EndInit();
            this.RouteList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbRouteModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRouteBrand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConfigGuide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbicon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PageMoveControl pControl;
        private System.Windows.Forms.Panel plCenter;
        private System.Windows.Forms.PictureBox pbicon;
        private System.Windows.Forms.PictureBox pbConfigGuide;
        private System.Windows.Forms.Panel RouteList;
        private System.Windows.Forms.ComboBox cbModel;
        private System.Windows.Forms.ComboBox cbBrand;
        private System.Windows.Forms.PictureBox pbRouteModel;
        private System.Windows.Forms.PictureBox pbRouteBrand;
        private System.Windows.Forms.Panel RouteImage;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pbInternet;
    }
}
