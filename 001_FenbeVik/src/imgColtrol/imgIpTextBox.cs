/*
 * Shows an IP address control over a picture box that draws its frame. The frame picture changes
 * as the inner control gains or loses focus and is enabled or disabled. Enabled and Text forward
 * to the inner control, so setting Enabled here fires the EnabledChanged handler that picks the
 * matching frame.
 */
namespace FenbeVik.imgColtrol
{
    using libNasUtils;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class imgIpTextBox : UserControl
    {
        public imgIpTextBox()
        {
            this.InitializeComponent();
            // Each picture is loaded once and shared by the state changes below.
            Bitmap normal = new Bitmap(csImagePath.TextBox), focus = new Bitmap(csImagePath.TextBox_Focus), disabled = new Bitmap(csImagePath.TextBox_Disabled);
            this.pbBack.Image = normal;
            // The focus handlers swap only the frame image, while the enabled handler also sets
            // the inner background to match.
            this.textBox1.GotFocus += delegate (object s, EventArgs e) {
                this.pbBack.Image = focus;
            };
            this.textBox1.LostFocus += delegate (object s, EventArgs e) {
                this.pbBack.Image = normal;
            };
            this.textBox1.EnabledChanged += delegate (object s, EventArgs e) {
                if (this.textBox1.Enabled)
                {
                    this.textBox1.BackColor = Color.White;
                    this.pbBack.Image = normal;
                }
                else
                {
                    // The light grey (240, 240, 240) goes with the disabled frame picture.
                    this.textBox1.BackColor = Color.FromArgb(240, 240, 240);
                    this.pbBack.Image = disabled;
                }
            };
        }

        /// <summary>
        /// Declared without override, so it hides Control.Enabled; code that holds this object as a
        /// Control uses the base property instead.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.textBox1.Enabled;
            }
            set
            {
                this.textBox1.Enabled = value;
            }
        }

        public string Text
        {
            get
            {
                return this.textBox1.Text;
            }
            set
            {
                this.textBox1.Text = value;
            }
        }
    }
}
