using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenbeVik.imgColtrol;

namespace FenbeVik.PageControls
{
    /// <summary>
    /// Page shown when the IP address check fails: a failure image, a localized message and a
    /// bottom navigation bar where only the restart button is left for the user to act on.
    /// </summary>
    public class ucIpAddressCheckFalse : UserControl
    {
        private IContainer components = null;
        /// <summary>
        /// Bottom navigation bar; its buttons are changed in the constructor and the Load handler,
        /// so it must exist before either runs.
        /// </summary>
        private PageMoveControl pControl;
        private Panel plCenter;
        private PictureBox pbFailImg;
        private PictureBox pbMessage1;

        public ucIpAddressCheckFalse()
        {
            // Must run first: every field used below is still null until InitializeComponent
            // creates it.
            InitializeComponent();

            // Prev and Next are wired here, but Load later hides Next and disables Prev, so these
            // handlers matter only if another page shows those buttons again.
            pControl.btnPrev.Click += (s, e) => { pControl.PrevPage(); };
            pControl.btnNext.Click += (s, e) => { pControl.NextPage(); };

            // Each Bitmap is loaded from a file path when the page is built, so a missing image
            // file makes the constructor throw.
            this.plCenter.BackgroundImage = new Bitmap(libNasUtils.csImagePath.Back3);

            this.pbFailImg.Image = new Bitmap(libNasUtils.csImagePath.IpFail);

            // Layout runs on Load rather than in the constructor, after the control is created and
            // the language setting is available.
            this.Load += (s, e) =>
                {
                    this.pControl.btnNext.Visible = false;
                    pControl.btnPrev.Enabled = false;

                    this.pControl.btnReStart.Visible = true;
                    // Sets the default width of 119 before the position is read; languages not
                    // listed in the switch keep this width and the original position.
                    pControl.btnReStart.Width = 119;
                    // The restart button's position is saved once so that each case can shift it
                    // from a fixed starting point.
                    Point p_point = pControl.btnReStart.Location;

                    // Each case widens the restart button and moves it, and Prev, left by exactly
                    // the added width, so the right edge stays put. For example, at width 200 the
                    // shift is 200 − 119 = 81, so a button at X=500 ending at 619 moves to X=419
                    // and still ends at 619.
                    switch (libNasUtils.csNasInfo.Languages)
                    {
                        case "Eng":
                            pControl.btnReStart.Width = 200;
                            pControl.btnReStart.Location = new Point(p_point.X - 81, p_point.Y);
                            pControl.btnPrev.Location = new Point(pControl.btnPrev.Location.X - 81, pControl.btnPrev.Location.Y);
                            break;

                        case "Deu":
                            pControl.btnReStart.Width = 200;
                            pControl.btnReStart.Location = new Point(p_point.X - 81, p_point.Y);
                            pControl.btnPrev.Location = new Point(pControl.btnPrev.Location.X - 81, pControl.btnPrev.Location.Y);
                            break;

                        case "Fra":
                            pControl.btnReStart.Width = 200;
                            pControl.btnReStart.Location = new Point(p_point.X - 81, p_point.Y);
                            pControl.btnPrev.Location = new Point(pControl.btnPrev.Location.X - 81, pControl.btnPrev.Location.Y);
                            break;

                        case "Esn":
                            pControl.btnReStart.Width = 200;
                            pControl.btnReStart.Location = new Point(p_point.X - 81, p_point.Y);
                            pControl.btnPrev.Location = new Point(pControl.btnPrev.Location.X - 81, pControl.btnPrev.Location.Y);
                            break;

                        case "Sve":
                            pControl.btnReStart.Width = 200;
                            pControl.btnReStart.Location = new Point(p_point.X - 81, p_point.Y);
                            pControl.btnPrev.Location = new Point(pControl.btnPrev.Location.X - 81, pControl.btnPrev.Location.Y);
                            break;

                        case "Dan":
                            pControl.btnReStart.Width = 200;
                            pControl.btnReStart.Location = new Point(p_point.X - 81, p_point.Y);
                            pControl.btnPrev.Location = new Point(pControl.btnPrev.Location.X - 81, pControl.btnPrev.Location.Y);
                            break;

                        case "Fin":
                            // This case needs less extra room: 150 − 119 = 31 pixels, so both
                            // buttons shift 31 instead of 81.
                            pControl.btnReStart.Width = 150;
                            pControl.btnReStart.Location = new Point(p_point.X - 31, p_point.Y);
                            pControl.btnPrev.Location = new Point(pControl.btnPrev.Location.X - 31, pControl.btnPrev.Location.Y);
                            break;

                        case "Nor":
                            pControl.btnReStart.Width = 200;
                            pControl.btnReStart.Location = new Point(p_point.X - 81, p_point.Y);
                            pControl.btnPrev.Location = new Point(pControl.btnPrev.Location.X - 81, pControl.btnPrev.Location.Y);
                            break;

                        case "Dut":
                            pControl.btnReStart.Width = 200;
                            pControl.btnReStart.Location = new Point(p_point.X - 81, p_point.Y);
                            pControl.btnPrev.Location = new Point(pControl.btnPrev.Location.X - 81, pControl.btnPrev.Location.Y);
                            break;
                    }
                };
        }

        private void pbMessage1_Paint(object sender, PaintEventArgs e)
        {
            // The message is looked up and drawn again on every repaint of pbMessage1, in black,
            // at the configured regular font size.
            libNasUtils.csGraphic.DrawCenterStringLines
               (this.pbMessage1
               , e.Graphics
               , libNasUtils.csXmlData.GetLangXml("ucipaddresscheckfalse", "message_1")
               , libNasUtils.csNasInfo.FontSize_R
               , Color.Black, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks an 800×474 content panel above the 41-pixel navigation bar docked at the bottom,
        /// which fills the 800×515 control (474 + 41 = 515).
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucIpAddressCheckFalse));
            this.plCenter = new Panel();
            this.pbFailImg = new PictureBox();
            this.pbMessage1 = new PictureBox();
            this.pControl = new PageMoveControl();
            this.plCenter.SuspendLayout();
            ((ISupportInitialize)(this.pbFailImg)).BeginInit();
            ((ISupportInitialize)(this.pbMessage1)).BeginInit();
            this.SuspendLayout();
            // 
            // plCenter
            // 
            this.plCenter.BackColor = Color.Transparent;
            this.plCenter.Controls.Add(this.pbFailImg);
            this.plCenter.Controls.Add(this.pbMessage1);
            this.plCenter.Location = new Point(0, 0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Size = new Size(800, 474);
            this.plCenter.TabIndex = 6;
            // 
            // pbFailImg
            // 
            this.pbFailImg.Location = new Point(142, 176);
            this.pbFailImg.Name = "pbFailImg";
            this.pbFailImg.Size = new Size(519, 83);
            this.pbFailImg.TabIndex = 17;
            this.pbFailImg.TabStop = false;
            // 
            // pbMessage1
            // 
            this.pbMessage1.BackColor = Color.Transparent;
            this.pbMessage1.Location = new Point(3, 290);
            this.pbMessage1.Name = "pbMessage1";
            this.pbMessage1.Size = new Size(794, 124);
            this.pbMessage1.TabIndex = 14;
            this.pbMessage1.TabStop = false;
            this.pbMessage1.Paint += new PaintEventHandler(this.pbMessage1_Paint);
            // 
            // pControl
            // 
            this.pControl.BackColor = Color.Transparent;
            this.pControl.BackgroundImage = ((Image)(resources.GetObject("pControl.BackgroundImage")));
            this.pControl.Dock = DockStyle.Bottom;
            this.pControl.Location = new Point(0, 474);
            this.pControl.Name = "pControl";
            this.pControl.Size = new Size(800, 41);
            this.pControl.TabIndex = 1;
            // 
            // ucIpAddressCheckFalse
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.plCenter);
            this.Controls.Add(this.pControl);
            this.Name = "ucIpAddressCheckFalse";
            this.Size = new Size(800, 515);
            this.plCenter.ResumeLayout(false);
            ((ISupportInitialize)(this.pbFailImg)).EndInit();
            ((ISupportInitialize)(this.pbMessage1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
