/*
 * Draws a tab label as text on a transparent surface of 131×30 (0x83 = 131), in white when Checked
 * and in gray otherwise. It builds its own layout in InitializeComponent, and components is never
 * assigned, so Dispose only passes on to the base. The drawing helper receives the current Text,
 * size 14, the current color and the values 0x19 (25) and 8.
 */
namespace FenbeVik.imgColtrol
{
    using libNasUtils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class tabButton : UserControl
    {
        private IContainer components;
        private bool check = true;
        private Color color;
        private string text = "";

        public tabButton()
        {
            this.InitializeComponent();
            // Starts white to match check, which starts as true.
            this.color = Color.White;
            this.EnabledChanged += delegate (object s, EventArgs e) {
            };
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleMode = AutoScaleMode.None;
            base.BackColor = Color.Transparent;
            base.Name = "tabButton";
            base.Size = new Size(0x83, 30);
            base.Paint += new PaintEventHandler(this.tabButton_Paint);
            base.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void tabButton_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawString((Control) (sender as PictureBox), e.Graphics, this.Text, 14f, this.color, 0x19, 8);
        }

        /// <summary>
        /// Only picks the color and does not repaint, so the change shows on the next paint.
        /// </summary>
        public bool Checked
        {
            get
            {
                return this.check;	
            }
            set
            {
                this.check = value;
                if (value)
                {
                    this.color = Color.White;
                }
                else
                {
                    this.color = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Hides UserControl.Text and keeps its own field; setting it does not trigger a repaint
        /// either.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }
    }
}
