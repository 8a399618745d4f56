using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using libNasUtils;

namespace FenbeVik.imgColtrol
{
    /// <summary>
    /// Image button of three parts (left cap, centre, right cap) with its caption drawn on the
    /// centre. Normal, hover (Over) and disabled (Dis) looks.
    /// </summary>
    public class imgButton : UserControl
    {
        #region Private Field

        private IContainer components;
        private PictureBox pbLeft;
        private PictureBox pbText;
        private PictureBox pbRight;
        private string text = "";

        #endregion

        #region Constructor

        public imgButton()
        {
            this.InitializeComponent();
            this.SetImages(csImagePath.Btn_Left, csImagePath.Btn_Center, csImagePath.Btn_Right);

            // Clicks and the hover look of the three parts count for the whole button.
            foreach (PictureBox part in new PictureBox[] { this.pbLeft, this.pbText, this.pbRight })
            {
                part.Click += (s, e) => { this.OnClick(e); };
                part.MouseEnter += (s, e) =>
                {
                    this.SetImages(csImagePath.Btn_Over_Left, csImagePath.Btn_Over_Center, csImagePath.Btn_Over_Right);
                };
                part.MouseLeave += (s, e) =>
                {
                    // Moving from one part to the next is not leaving the button.
                    if (this.Enabled && !this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
                    {
                        this.SetImages(csImagePath.Btn_Left, csImagePath.Btn_Center, csImagePath.Btn_Right);
                    }
                };
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The caption, drawn centred on the middle part.
        /// </summary>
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

        /// <summary>
        /// Disabling shows the Dis images; enabling goes back to the normal ones.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled)
            {
                this.SetImages(csImagePath.Btn_Left, csImagePath.Btn_Center, csImagePath.Btn_Right);
            }
            else
            {
                this.SetImages(csImagePath.Btn_Dis_Left, csImagePath.Btn_Dis_Center, csImagePath.Btn_Dis_Right);
            }
        }

        private void pbText_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterString(this.pbText, e.Graphics, this.text, 12, this.Enabled ? Color.Black : Color.Gray);
        }

        #endregion

        #region Member Functions

        private void SetImages(string left, string center, string right)
        {
            this.pbLeft.BackgroundImage = new Bitmap(left);
            this.pbText.BackgroundImage = new Bitmap(center);
            this.pbRight.BackgroundImage = new Bitmap(right);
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
            this.pbLeft = new PictureBox();
            this.pbText = new PictureBox();
            this.pbRight = new PictureBox();
            ((ISupportInitialize)(this.pbLeft)).BeginInit();
            ((ISupportInitialize)(this.pbText)).BeginInit();
            ((ISupportInitialize)(this.pbRight)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLeft
            // 
            this.pbLeft.BackColor = Color.Transparent;
            this.pbLeft.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbLeft.Dock = DockStyle.Left;
            this.pbLeft.Name = "pbLeft";
            this.pbLeft.Size = new Size(6, 22);
            this.pbLeft.TabStop = false;
            // 
            // pbText
            // 
            this.pbText.BackColor = Color.Transparent;
            this.pbText.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbText.Dock = DockStyle.Fill;
            this.pbText.Name = "pbText";
            this.pbText.Size = new Size(107, 22);
            this.pbText.TabStop = false;
            this.pbText.Paint += new PaintEventHandler(this.pbText_Paint);
            // 
            // pbRight
            // 
            this.pbRight.BackColor = Color.Transparent;
            this.pbRight.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbRight.Dock = DockStyle.Right;
            this.pbRight.Name = "pbRight";
            this.pbRight.Size = new Size(6, 22);
            this.pbRight.TabStop = false;
            // 
            // imgButton
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pbText);
            this.Controls.Add(this.pbRight);
            this.Controls.Add(this.pbLeft);
            this.Cursor = Cursors.Hand;
            this.Name = "imgButton";
            this.Size = new Size(119, 22);
            ((ISupportInitialize)(this.pbLeft)).EndInit();
            ((ISupportInitialize)(this.pbText)).EndInit();
            ((ISupportInitialize)(this.pbRight)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
