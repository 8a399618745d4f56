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
            this.pbBack.Image = new Bitmap(csImagePath.TextBox);
            this.pbBack.Image = new Bitmap(csImagePath.TextBox_Disabled);
            // The background picture follows the inner IP control's state: the focus image while
            // focused, the normal image otherwise, and the disabled image when disabled.
            this.textBox1.GotFocus += delegate (object s, EventArgs e) {
                this.pbBack.Image = new Bitmap(csImagePath.TextBox_Focus);
            };
            this.textBox1.LostFocus += delegate (object s, EventArgs e) {
                this.pbBack.Image = new Bitmap(csImagePath.TextBox);
            };
            // Disabled uses a light gray fill of 240,240,240 with the disabled background image.
            // Enabling restores white and the normal image.
            this.textBox1.EnabledChanged += delegate (object s, EventArgs e) {
                if (this.textBox1.Enabled)
                {
                    this.textBox1.BackColor = Color.White;
                    this.pbBack.Image = new Bitmap(csImagePath.TextBox);
                }
                else
                {
                    this.textBox1.BackColor = Color.FromArgb(240, 240, 240);
                    this.pbBack.Image = new Bitmap(csImagePath.TextBox_Disabled);
                }
            };
        }

        /// <summary>
        /// Enabled and Text hide the UserControl members and forward to the inner IP control, so
        /// setting Enabled here also fires its EnabledChanged handler.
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
