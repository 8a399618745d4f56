using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using libNasUtils;

namespace FenbeVik.imgColtrol
{
    /// <summary>
    /// Text box drawn on a background picture: a borderless inner TextBox over normal, focused
    /// and disabled images. Text, KeyDown and Focus() go to the inner box.
    /// </summary>
    public class imgTextBox : UserControl
    {
        #region Private Field

        private IContainer components;
        private PictureBox pbBack;
        private TextBox textBox;
        private string image;
        private string imageFocus;
        private string imageDisabled;

        #endregion

        #region Constructor

        public imgTextBox()
            : this(csImagePath.TextBox, csImagePath.TextBox_Focus, csImagePath.TextBox_Disabled)
        {
            this.Size = new Size(184, 27);
        }

        /// <summary>
        /// imgTextBox2 passes its own three pictures.
        /// </summary>
        protected imgTextBox(string image, string imageFocus, string imageDisabled)
        {
            this.image = image;
            this.imageFocus = imageFocus;
            this.imageDisabled = imageDisabled;
            this.InitializeComponent();
            this.pbBack.BackgroundImage = new Bitmap(this.image);

            this.textBox.GotFocus += (s, e) =>
            {
                this.pbBack.BackgroundImage = new Bitmap(this.imageFocus);
            };
            this.textBox.LostFocus += (s, e) =>
            {
                this.pbBack.BackgroundImage = new Bitmap(this.Enabled ? this.image : this.imageDisabled);
            };
            // Callers handle Enter (and Escape) on the control's KeyDown.
            this.textBox.KeyDown += (s, e) => { this.OnKeyDown(e); };
        }

        #endregion

        #region Properties

        public override string Text
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        /// <summary>
        /// True masks the input.
        /// </summary>
        public bool PasswordChar
        {
            get { return this.textBox.PasswordChar != '\0'; }
            set { this.textBox.PasswordChar = value ? '*' : '\0'; }
        }

        #endregion

        #region Member Functions

        public new bool Focus()
        {
            return this.textBox.Focus();
        }

        /// <summary>
        /// Disabled shows the disabled picture with a light gray box, as imgIpTextBox does.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled)
            {
                this.textBox.BackColor = Color.White;
                this.pbBack.BackgroundImage = new Bitmap(this.image);
            }
            else
            {
                this.textBox.BackColor = Color.FromArgb(240, 240, 240);
                this.pbBack.BackgroundImage = new Bitmap(this.imageDisabled);
            }
        }

        /// <summary>
        /// The inner box keeps a 4 pixel margin left and right and is centred vertically.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.textBox.SetBounds(4, Math.Max(0, (this.Height - this.textBox.Height) / 2), Math.Max(1, this.Width - 8), this.textBox.Height);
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
            this.pbBack = new PictureBox();
            this.textBox = new TextBox();
            ((ISupportInitialize)(this.pbBack)).BeginInit();
            this.SuspendLayout();
            // 
            // pbBack
            // 
            this.pbBack.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbBack.Dock = DockStyle.Fill;
            this.pbBack.Name = "pbBack";
            this.pbBack.TabStop = false;
            // 
            // textBox
            // 
            this.textBox.BackColor = Color.White;
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.Name = "textBox";
            this.textBox.TabIndex = 0;
            // 
            // imgTextBox
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.pbBack);
            this.Name = "imgTextBox";
            ((ISupportInitialize)(this.pbBack)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
