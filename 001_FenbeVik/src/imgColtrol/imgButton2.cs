using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using libNasUtils;

namespace FenbeVik.imgColtrol
{
    /// <summary>
    /// Small one-piece image button with its caption drawn on it, and a hover (Over) image.
    /// </summary>
    public class imgButton2 : UserControl
    {
        #region Private Field

        private IContainer components;
        private PictureBox pbText;
        private string text = "";

        #endregion

        #region Constructor

        public imgButton2()
        {
            this.InitializeComponent();
            this.pbText.BackgroundImage = new Bitmap(csImagePath.Button2);

            this.pbText.Click += (s, e) => { this.OnClick(e); };
            this.pbText.MouseEnter += (s, e) =>
            {
                this.pbText.BackgroundImage = new Bitmap(csImagePath.Button2_Over);
            };
            this.pbText.MouseLeave += (s, e) =>
            {
                this.pbText.BackgroundImage = new Bitmap(csImagePath.Button2);
            };
        }

        #endregion

        #region Properties

        public override string Text
        {
            get { return this.text; }
            set
            {
                this.text = value ?? "";
                this.pbText.Refresh();
            }
        }

        #endregion

        #region Events

        private void pbText_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterString(this.pbText, e.Graphics, this.text, 11, Color.Black);
        }

        #endregion

        #region Member Functions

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
            this.pbText = new PictureBox();
            ((ISupportInitialize)(this.pbText)).BeginInit();
            this.SuspendLayout();
            // 
            // pbText
            // 
            this.pbText.BackColor = Color.Transparent;
            this.pbText.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbText.Dock = DockStyle.Fill;
            this.pbText.Name = "pbText";
            this.pbText.Size = new Size(95, 19);
            this.pbText.TabStop = false;
            this.pbText.Paint += new PaintEventHandler(this.pbText_Paint);
            // 
            // imgButton2
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pbText);
            this.Cursor = Cursors.Hand;
            this.Name = "imgButton2";
            this.Size = new Size(95, 19);
            ((ISupportInitialize)(this.pbText)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
