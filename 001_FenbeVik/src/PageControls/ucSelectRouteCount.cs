namespace FenbeVik.PageControls
{
    using libNasUtils;
    using FenbeVik.imgColtrol;
    using FenbeVik.Navigate;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// First wizard page: the network layout, one router or two. The choice sets RouteCase and
    /// the navigator every later page follows; Next stays disabled until a layout is picked.
    /// Restart on the other pages comes back here.
    /// </summary>
    public class ucSelectRouteCount : UserControl
    {
        private Panel case1;
        private Panel case2;
        private IContainer components;
        private PictureBox pbIcon;
        private PictureBox pbMessage1;
        private PictureBox pbText1;
        private PictureBox pbText2;
        private PageMoveControl pControl;
        private Panel plCenter;
        private imgRadioButton rbCase1;
        private imgRadioButton rbCase2;

        public ucSelectRouteCount()
        {
            this.InitializeComponent();
            this.pbIcon.Image = new Bitmap(csImagePath.TxtPoint);
            this.case1.BackgroundImage = new Bitmap(csImagePath.Case1);
            this.case2.BackgroundImage = new Bitmap(csImagePath.Case2);
            // There is no page before this one.
            this.pControl.btnPrev.Visible = false;
            this.pControl.btnNext.Enabled = false;
            this.pControl.btnNext.Click += new EventHandler((object s, EventArgs e) =>
            {
                // One router: the PC and the NAS share it. Two routers: the NAS sits behind the
                // other router and its IP is entered by hand; ucNasCaseChange later narrows case
                // 4 down to 2 or 3.
                if (this.rbCase1.Checked)
                {
                    csNasInfo.RouteCase = 1;
                    csNasInfo.RouteCount = 1;
                    Main.Navigater = new nvOneRouteCase();
                }
                else if (this.rbCase2.Checked)
                {
                    csNasInfo.RouteCase = 4;
                    csNasInfo.RouteCount = 2;
                    Main.Navigater = new nvOneByNasTwoByPc();
                }
                this.pControl.NextPage();
            });

            // The labels of the two layout pictures.
            this.AddLabel(this.case1, "internet", 40);
            this.AddLabel(this.case1, "route_1", 170);
            this.AddLabel(this.case1, "pc", 300);
            this.AddLabel(this.case1, "lgnas", 430);
            this.AddLabel(this.case2, "internet", 40);
            this.AddLabel(this.case2, "route_1", 150);
            this.AddLabel(this.case2, "pc", 255);
            this.AddLabel(this.case2, "route_2", 350);
            this.AddLabel(this.case2, "lgnas", 450);

            // The picture, its text and its radio button all pick that layout.
            foreach (Control c in this.case1.Controls)
            {
                c.Click += new EventHandler(this.case1_Click);
            }
            foreach (Control c in this.case2.Controls)
            {
                c.Click += new EventHandler(this.case2_Click);
            }
            this.case1.Click += new EventHandler(this.case1_Click);
            this.case2.Click += new EventHandler(this.case2_Click);
        }

        /// <summary>
        /// A text of the default section drawn under a layout picture at x.
        /// </summary>
        private void AddLabel(Panel panel, string key, int x)
        {
            PictureBox label = new PictureBox();
            label.BackColor = Color.Transparent;
            label.Cursor = Cursors.Hand;
            label.Location = new Point(x, 88);
            label.Size = new Size(90, 27);
            label.TabStop = false;
            label.Paint += (s, e) => csGraphic.DrawCenterString(s as PictureBox, e.Graphics, csXmlData.GetLangXml("default", key), 12, Color.Black);
            panel.Controls.Add(label);
        }

        private void case1_Click(object sender, EventArgs e)
        {
            // Both buttons are set every time so exactly one layout is checked.
            this.rbCase2.Checked = false;
            this.rbCase1.Checked = true;
            this.pControl.btnNext.Enabled = true;
        }

        private void case2_Click(object sender, EventArgs e)
        {
            this.rbCase1.Checked = false;
            this.rbCase2.Checked = true;
            this.pControl.btnNext.Enabled = true;
        }

        private void pbMessage1_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(this.pbMessage1, e.Graphics, csXmlData.GetLangXml("ucselectroutecount", "message_1"), 14, Color.Black, false);
        }

        private void pbText1_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(this.pbText1, e.Graphics, csXmlData.GetLangXml("ucselectroutecount", "text_1"), 14, Color.Black, true);
        }

        private void pbText2_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(this.pbText2, e.Graphics, csXmlData.GetLangXml("ucselectroutecount", "text_2"), 14, Color.Black, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.plCenter = new Panel();
            this.case1 = new Panel();
            this.rbCase1 = new imgRadioButton();
            this.pbText1 = new PictureBox();
            this.case2 = new Panel();
            this.rbCase2 = new imgRadioButton();
            this.pbText2 = new PictureBox();
            this.pbIcon = new PictureBox();
            this.pbMessage1 = new PictureBox();
            this.pControl = new PageMoveControl();
            this.plCenter.SuspendLayout();
            this.case1.SuspendLayout();
            this.case2.SuspendLayout();
            ((ISupportInitialize)this.pbText1).BeginInit();
            ((ISupportInitialize)this.pbText2).BeginInit();
            ((ISupportInitialize)this.pbIcon).BeginInit();
            ((ISupportInitialize)this.pbMessage1).BeginInit();
            base.SuspendLayout();
            // 
            // plCenter
            // 
            this.plCenter.BackColor = Color.Transparent;
            this.plCenter.Controls.Add(this.case2);
            this.plCenter.Controls.Add(this.case1);
            this.plCenter.Controls.Add(this.pbIcon);
            this.plCenter.Controls.Add(this.pbMessage1);
            this.plCenter.Location = new Point(0, 0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Size = new Size(800, 474);
            this.plCenter.TabIndex = 11;
            // 
            // case1
            // 
            this.case1.Controls.Add(this.rbCase1);
            this.case1.Controls.Add(this.pbText1);
            this.case1.Cursor = Cursors.Hand;
            this.case1.Location = new Point(127, 130);
            this.case1.Name = "case1";
            this.case1.Size = new Size(542, 123);
            this.case1.TabIndex = 32;
            // 
            // rbCase1
            // 
            this.rbCase1.BackColor = Color.Transparent;
            this.rbCase1.Checked = false;
            this.rbCase1.Location = new Point(10, 20);
            this.rbCase1.Name = "rbCase1";
            this.rbCase1.Size = new Size(25, 30);
            this.rbCase1.TabIndex = 35;
            // 
            // pbText1
            // 
            this.pbText1.BackColor = Color.Transparent;
            this.pbText1.Cursor = Cursors.Hand;
            this.pbText1.Location = new Point(40, 8);
            this.pbText1.Name = "pbText1";
            this.pbText1.Size = new Size(495, 55);
            this.pbText1.TabStop = false;
            this.pbText1.Paint += new PaintEventHandler(this.pbText1_Paint);
            // 
            // case2
            // 
            this.case2.Controls.Add(this.rbCase2);
            this.case2.Controls.Add(this.pbText2);
            this.case2.Cursor = Cursors.Hand;
            this.case2.Location = new Point(127, 290);
            this.case2.Name = "case2";
            this.case2.Size = new Size(542, 123);
            this.case2.TabIndex = 33;
            // 
            // rbCase2
            // 
            this.rbCase2.BackColor = Color.Transparent;
            this.rbCase2.Checked = false;
            this.rbCase2.Location = new Point(10, 20);
            this.rbCase2.Name = "rbCase2";
            this.rbCase2.Size = new Size(25, 30);
            this.rbCase2.TabIndex = 25;
            // 
            // pbText2
            // 
            this.pbText2.BackColor = Color.Transparent;
            this.pbText2.Cursor = Cursors.Hand;
            this.pbText2.Location = new Point(40, 8);
            this.pbText2.Name = "pbText2";
            this.pbText2.Size = new Size(495, 55);
            this.pbText2.TabStop = false;
            this.pbText2.Paint += new PaintEventHandler(this.pbText2_Paint);
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = Color.Transparent;
            this.pbIcon.Location = new Point(101, 65);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new Size(14, 13);
            this.pbIcon.TabStop = false;
            // 
            // pbMessage1
            // 
            this.pbMessage1.BackColor = Color.Transparent;
            this.pbMessage1.Location = new Point(119, 45);
            this.pbMessage1.Name = "pbMessage1";
            this.pbMessage1.Size = new Size(677, 55);
            this.pbMessage1.TabStop = false;
            this.pbMessage1.Paint += new PaintEventHandler(this.pbMessage1_Paint);
            // 
            // pControl
            // 
            this.pControl.BackColor = Color.Transparent;
            this.pControl.Dock = DockStyle.Bottom;
            this.pControl.Location = new Point(0, 474);
            this.pControl.Name = "pControl";
            this.pControl.Size = new Size(800, 41);
            this.pControl.TabIndex = 10;
            // 
            // ucSelectRouteCount
            // 
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.plCenter);
            base.Controls.Add(this.pControl);
            base.Name = "ucSelectRouteCount";
            base.Size = new Size(800, 515);
            this.plCenter.ResumeLayout(false);
            this.case1.ResumeLayout(false);
            this.case2.ResumeLayout(false);
            ((ISupportInitialize)this.pbText1).EndInit();
            ((ISupportInitialize)this.pbText2).EndInit();
            ((ISupportInitialize)this.pbIcon).EndInit();
            ((ISupportInitialize)this.pbMessage1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
