/*
 * Wizard page that offers two route cases, each shown as a clickable panel holding an image radio
 * button. Clicking a panel or its radio button checks that case, clears the other and enables
 * Next. Next records the choice in csNasInfo.RouteCase and replaces Main.Navigater before
 * advancing, while Prev only goes back. Captions are drawn by paint handlers from localized XML
 * text, and the number images can be moved to localized coordinates.
 */
namespace FenbeVik.PageControls {
    using libNasUtils;
    using FenbeVik.imgColtrol;
    using FenbeVik.Navigate;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ucNasCaseChange : UserControl
    {
        private Panel case1;
        private Panel case2;
        private IContainer components;
        private PictureBox img1;
        private PictureBox img2;
        private PictureBox pbIcon;
        private PictureBox pbIcon2;
        private PictureBox pbMessage1;
        private PictureBox pbMessage2;
        private PictureBox pictureBox1;
        private PageMoveControl pControl;
        private Panel plCenter;
        private imgRadioButton rbCase1;
        private imgRadioButton rbCase2;

        public ucNasCaseChange()
        {
            // InitializeComponent must run first, because every control used below, including
            // pControl's buttons, is created there.
            this.InitializeComponent();
            this.pbIcon.Image = new Bitmap(csImagePath.TxtPoint);
            this.pbIcon2.Image = new Bitmap(csImagePath.TxtPoint);
            this.pControl.btnPrev.Click += new EventHandler((object s, EventArgs e) => this.pControl.PrevPage());
            // Case 1 maps to RouteCase 2 and nvTwoRouterByPcAndNas, and case 2 maps to RouteCase 3
            // and nvOneRouterByPcAndNas. The navigator is replaced before NextPage is called.
            this.pControl.btnNext.Click += new EventHandler((object s2, EventArgs e2) =>
            {
                if (this.rbCase1.Checked)
                {
                    csNasInfo.RouteCase = 2;
                    Main.Navigater = new nvTwoRouterByPcAndNas();
                }
                else if (this.rbCase2.Checked)
                {
                    csNasInfo.RouteCase = 3;
                    Main.Navigater = new nvOneRouterByPcAndNas();
                }
                this.pControl.NextPage();
            });
            // Next starts disabled, and only case1_Click or case2_Click enable it, so a case is
            // checked before Next can be pressed.
            this.pControl.btnNext.Enabled = false;
            this.img1.Image = new Bitmap(csImagePath.No1);
            this.img2.Image = new Bitmap(csImagePath.No2);
            this.case1.BackgroundImage = new Bitmap(csImagePath.PIC1);
            this.case2.BackgroundImage = new Bitmap(csImagePath.PIC2);
            this.case1.Click += new EventHandler(this.case1_Click);
            this.case2.Click += new EventHandler(this.case2_Click);
            // The radio buttons share the panel handlers, so clicking a panel or its button has
            // the same effect.
            this.rbCase1.Click += new EventHandler(this.case1_Click);
            this.rbCase2.Click += new EventHandler(this.case2_Click);
            try
            {
                // Each value is read as "x,y", so "158,94" gives Point(158, 94). If a value does
                // not split or parse, the empty catch leaves the designer position in place. If
                // only loc_2 fails, img1 has already been moved.
                string[] strArray2 = csXmlData.GetLangXml("ucnascasechange", "loc_1").Split(new char[] { ',' });
                this.img1.Location = new Point(int.Parse(strArray2[0]), int.Parse(strArray2[1]));
                strArray2 = csXmlData.GetLangXml("ucnascasechange", "loc_2").Split(new char[] { ',' });
                this.img2.Location = new Point(int.Parse(strArray2[0]), int.Parse(strArray2[1]));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets both radio buttons by hand so they act as a mutually exclusive pair, then allows
        /// Next.
        /// </summary>
        private void case1_Click(object sender, EventArgs e)
        {
            this.rbCase2.Checked = false;
            this.rbCase1.Checked = true;
            this.pControl.btnNext.Enabled = true;
        }

        private void case2_Click(object sender, EventArgs e)
        {
            this.rbCase2.Checked = true;
            this.rbCase1.Checked = false;
            this.pControl.btnNext.Enabled = true;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucNasCaseChange));
            this.plCenter = new Panel();
            this.img2 = new PictureBox();
            this.img1 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.case2 = new Panel();
            this.rbCase2 = new imgRadioButton();
            this.case1 = new Panel();
            this.rbCase1 = new imgRadioButton();
            this.pbIcon2 = new PictureBox();
            this.pbMessage2 = new PictureBox();
            this.pbIcon = new PictureBox();
            this.pbMessage1 = new PictureBox();
            this.pControl = new PageMoveControl();
            this.plCenter.SuspendLayout();
            ((ISupportInitialize) this.img2).BeginInit();
            ((ISupportInitialize) this.img1).BeginInit();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.case2.SuspendLayout();
            this.case1.SuspendLayout();
            ((ISupportInitialize) this.pbIcon2).BeginInit();
            ((ISupportInitialize) this.pbMessage2).BeginInit();
            ((ISupportInitialize) this.pbIcon).BeginInit();
            ((ISupportInitialize) this.pbMessage1).BeginInit();
            base.SuspendLayout();
            this.plCenter.BackColor = Color.Transparent;
            this.plCenter.Controls.Add(this.img2);
            this.plCenter.Controls.Add(this.img1);
            this.plCenter.Controls.Add(this.pictureBox1);
            this.plCenter.Controls.Add(this.case2);
            this.plCenter.Controls.Add(this.case1);
            this.plCenter.Controls.Add(this.pbIcon2);
            this.plCenter.Controls.Add(this.pbMessage2);
            this.plCenter.Controls.Add(this.pbIcon);
            this.plCenter.Controls.Add(this.pbMessage1);
            this.plCenter.Location = new Point(0, 0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Size = new Size(800, 0x1da);
            this.plCenter.TabIndex = 11;
            this.img2.BackColor = Color.Transparent;
            this.img2.Location = new Point(0xd0, 0x5e);
            this.img2.Name = "img2";
            this.img2.Size = new Size(0x22, 0x22);
            this.img2.TabIndex = 0x24;
            this.img2.TabStop = false;
            this.img1.BackColor = Color.Transparent;
            this.img1.Location = new Point(0x9e, 0x5e);
            this.img1.Name = "img1";
            this.img1.Size = new Size(0x22, 0x22);
            this.img1.TabIndex = 0x23;
            this.img1.TabStop = false;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Location = new Point(120, 0x68);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x2a5, 30);
            this.pictureBox1.TabIndex = 0x22;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            this.case2.Controls.Add(this.rbCase2);
            this.case2.Location = new Point(0x7f, 0x132);
            this.case2.Name = "case2";
            this.case2.Size = new Size(0x21e, 0x7b);
            this.case2.TabIndex = 0x21;
            this.rbCase2.BackColor = Color.Transparent;
            this.rbCase2.Checked = false;
            this.rbCase2.Location = new Point(0x72, 0x2f);
            this.rbCase2.Name = "rbCase2";
            this.rbCase2.Size = new Size(0x1a, 30);
            this.rbCase2.TabIndex = 0x19;
            this.case1.Controls.Add(this.rbCase1);
            this.case1.Location = new Point(0x7f, 0xb8);
            this.case1.Name = "case1";
            this.case1.Size = new Size(0x21e, 0x7b);
            this.case1.TabIndex = 0x20;
            this.rbCase1.BackColor = Color.Transparent;
            this.rbCase1.Checked = false;
            this.rbCase1.Location = new Point(0x72, 0x2f);
            this.rbCase1.Name = "rbCase1";
            this.rbCase1.Size = new Size(0x19, 30);
            this.rbCase1.TabIndex = 0x23;
            this.pbIcon2.BackColor = Color.Transparent;
            this.pbIcon2.Location = new Point(0x65, 0x8b);
            this.pbIcon2.Name = "pbIcon2";
            this.pbIcon2.Size = new Size(14, 13);
            this.pbIcon2.TabIndex = 0x13;
            this.pbIcon2.TabStop = false;
            this.pbMessage2.BackColor = Color.Transparent;
            this.pbMessage2.Location = new Point(120, 0x86);
            this.pbMessage2.Name = "pbMessage2";
            this.pbMessage2.Size = new Size(0x2a5, 0x2b);
            this.pbMessage2.TabIndex = 0x12;
            this.pbMessage2.TabStop = false;
            this.pbMessage2.Paint += new PaintEventHandler(this.pbMessage2_Paint);
            this.pbIcon.BackColor = Color.Transparent;
            this.pbIcon.Location = new Point(0x65, 50);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new Size(14, 13);
            this.pbIcon.TabIndex = 0x11;
            this.pbIcon.TabStop = false;
            this.pbMessage1.BackColor = Color.Transparent;
            this.pbMessage1.Location = new Point(0x77, 0x2d);
            this.pbMessage1.Name = "pbMessage1";
            this.pbMessage1.Size = new Size(0x2a5, 0x2f);
            this.pbMessage1.TabIndex = 0x10;
            this.pbMessage1.TabStop = false;
            this.pbMessage1.Paint += new PaintEventHandler(this.pbMessage1_Paint);
            this.pControl.BackColor = Color.Transparent;
            this.pControl.BackgroundImage = (Image) resources.GetObject("pControl.BackgroundImage");
            this.pControl.Dock = DockStyle.Bottom;
            this.pControl.Location = new Point(0, 0x1da);
            this.pControl.Name = "pControl";
            this.pControl.Size = new Size(800, 0x29);
            this.pControl.TabIndex = 10;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.plCenter);
            base.Controls.Add(this.pControl);
            base.Name = "ucNasCaseChange";
            base.Size = new Size(800, 0x203);
            this.plCenter.ResumeLayout(false);
            ((ISupportInitialize) this.img2).EndInit();
            ((ISupportInitialize) this.img1).EndInit();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.case2.ResumeLayout(false);
            this.case1.ResumeLayout(false);
            ((ISupportInitialize) this.pbIcon2).EndInit();
            ((ISupportInitialize) this.pbMessage2).EndInit();
            ((ISupportInitialize) this.pbIcon).EndInit();
            ((ISupportInitialize) this.pbMessage1).EndInit();
            base.ResumeLayout(false);
        }

        private void pbMessage1_Paint(object sender, PaintEventArgs e)
        {
            // RouteCase is read on every repaint. A value of 4 shows message_1, and any other
            // value shows message_2.
            if (csNasInfo.RouteCase == 4)
            {
                csGraphic.DrawCenterStringLines(this.pbMessage1, e.Graphics, csXmlData.GetLangXml("ucnascasechange", "message_1"), 14, Color.Black, false);
            }
            else
            {
                csGraphic.DrawCenterStringLines(this.pbMessage1, e.Graphics, csXmlData.GetLangXml("ucnascasechange", "message_2"), 14, Color.Black, false);
            }
        }

        private void pbMessage2_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(this.pbMessage2, e.Graphics, csXmlData.GetLangXml("ucnascasechange", "message_4"), 14, Color.Black, false);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(this.pictureBox1, e.Graphics, csXmlData.GetLangXml("ucnascasechange", "message_3"), 14, Color.Black, false);
        }
    }
}
