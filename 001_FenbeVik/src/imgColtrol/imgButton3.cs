/*
 * A hover image button built from a left cap, a centre part that paints the caption and a right
 * cap. Load creates normal and hover bitmaps once, and mouse enter and leave swap between them.
 * Setting Text stores the caption and repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using libNasUtils;
using FenbeVik;

namespace FenbeVik.imgColtrol
{
    public partial class imgButton3 : UserControl
    {
        string text = "";
        public imgButton3()
        {
            InitializeComponent();
        }

        private void imgButton3_Load(object sender, EventArgs e)
        {
            // All six bitmaps are created once and captured by the handlers below, so hovering
            // only swaps references.
            Bitmap left = new Bitmap(csImagePath.Btn2_Left), center = new Bitmap(csImagePath.Btn2_Center), right = new Bitmap(csImagePath.Btn2_Right);
            Bitmap overLeft = new Bitmap(csImagePath.Btn2_Over_Left), overCenter = new Bitmap(csImagePath.Btn2_Over_Center), overRight = new Bitmap(csImagePath.Btn2_Over_Right);
            img1.BackgroundImage = left;
            pbText.BackgroundImage = center;
            img2.BackgroundImage = right;

            this.MouseEnter += delegate(Object s, EventArgs ev)
            {
                img1.BackgroundImage = overLeft;
                pbText.BackgroundImage = overCenter;
                img2.BackgroundImage = overRight;

            };
            this.MouseLeave += delegate(Object s, EventArgs ev)
            {
                img1.BackgroundImage = left;
                pbText.BackgroundImage = center;
                img2.BackgroundImage = right;
            };
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                // Refresh repaints at once, so pbImage_Paint draws the new caption.
                this.Refresh();
            }
        }
        private void pbImage_Paint(object sender, PaintEventArgs e)
        {
            // The leading space pads the caption away from the left cap.
            csGraphic.DrawCenterString(sender as PictureBox, e.Graphics, " " + text, 11, Color.Black);
        }
    }
}
