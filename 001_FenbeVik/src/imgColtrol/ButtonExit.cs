/*
 * A finish button built as a UserControl filled entirely by a picture box. The picture box swaps
 * between a normal and a hover bitmap as the mouse enters and leaves. Clicks on the image are
 * raised as the control's own Click event.
 */
namespace FenbeVik.imgColtrol
{
    using FenbeVik;
    using libNasUtils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ButtonExit : UserControl
    {
        private IContainer components;
        public PictureBox img;

        public ButtonExit()
        {
            this.InitializeComponent();
            // Both bitmaps are loaded once and captured by the hover lambdas, so hovering only
            // swaps images and never reloads them.
            Bitmap normal = new Bitmap(csImagePath.BtnFinish), over = new Bitmap(csImagePath.BtnFinish_Over);
            this.img.Image = normal;
            this.img.MouseEnter += new EventHandler((object s, EventArgs e) => this.img.Image = over);
            this.img.MouseLeave += new EventHandler((object s, EventArgs e) => this.img.Image = normal);
            // The picture box fills the whole control, so clicks land on it rather than on the
            // UserControl. Forwarding the click lets subscribers use ButtonExit.Click.
            this.img.Click += new EventHandler((object s, EventArgs e) => this.OnClick(e));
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
            this.img = new PictureBox();
            ((ISupportInitialize) this.img).BeginInit();
            base.SuspendLayout();
            this.img.Cursor = Cursors.Hand;
            this.img.Dock = DockStyle.Fill;
            this.img.Location = new Point(0, 0);
            this.img.Name = "img";
            this.img.Size = new Size(0x13, 0x13);
            this.img.TabIndex = 0;
            this.img.TabStop = false;
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.img);
            base.Name = "ButtonExit";
            base.Size = new Size(0x13, 0x13);
            ((ISupportInitialize) this.img).EndInit();
            base.ResumeLayout(false);
        }
    }
}
