/*
 * Wraps an IP address input in a picture frame that follows focus and enabled state. The frame
 * picture box fills the control behind the input, and the input's focus events swap the frame
 * between its normal and focused pictures. Text and Enabled pass straight through to the input, so
 * callers read and set the address through this wrapper, while ipAddress stays public for direct
 * access.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using libNasUtils;
using IPAddressControlLib;

namespace FenbeVik.imgColtrol
{
    /// <summary>
    /// 일반 텍스트 박스
    /// </summary>
    public class imgTextBox3 : UserControl
    {
        #region Private Field

        private IContainer components;
        private PictureBox pbBack;

        #endregion

        #region Public Field

        /// <summary>
        /// IP 주소 입력 컨트롤
        /// </summary>
        public IPAddressControl ipAddress;

        #endregion

        #region Constructor

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public imgTextBox3()
        {
            this.InitializeComponent();
            // Both frame pictures for focus changes are loaded once and shared.
            Bitmap normal = new Bitmap(csImagePath.TextBox3), focus = new Bitmap(csImagePath.TextBox3_Focus);
            // The normal frame replaces the designer's resource picture as soon as the control is
            // built.
            this.pbBack.BackgroundImage = normal;

            // Gaining focus swaps in the shared highlighted frame captured by this closure.
            this.ipAddress.GotFocus += (s, e) =>
                {
                    this.pbBack.BackgroundImage = focus;
                };
            this.ipAddress.BackColor = Color.White;
            // Losing focus restores the normal frame and then raises this control's own LostFocus,
            // so handlers attached to the wrapper learn when the inner input loses focus.
            this.ipAddress.LostFocus += (s, e) =>
                {
                    this.pbBack.BackgroundImage = normal;
                    this.OnLostFocus(e);
                };
        }

        #endregion

        #region Text Property


        /// <summary>
        /// TextBox의 사용자 출력 글자 Set, Get Method
        /// </summary>
        public String Text
        {
            get
            {
                // The value is whatever the inner input holds; the designer starts it as three
                // dots.
                return this.ipAddress.Text;
            }
            set
            {
                this.ipAddress.Text = value;
            }
        }
        #endregion

        #region Enabled Property

        /// <summary>
        /// TextBox의 사용 가능 여부를 Set, Get 한다.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.ipAddress.Enabled;
            }
            set
            {
                // Enabling loads a new copy of the normal frame rather than the shared one, and
                // sets it even if the input has focus at that moment.
                if (value)
                {
                    this.pbBack.BackgroundImage = new Bitmap(csImagePath.TextBox3);
                    this.ipAddress.BackColor = Color.White;
                }
                else
                {
                    this.pbBack.BackgroundImage = new Bitmap(csImagePath.TextBox3_d);
                    // The light gray background matches the disabled frame picture.
                    this.ipAddress.BackColor = Color.FromArgb(240, 240, 240);
                }

                // The state is kept only on the inner input; the getter reads it back from there.
                this.ipAddress.Enabled = value;
            }
        }
        #endregion

        #region Override
        /// <summary>
        /// Disposes
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        /// <summary>
        /// 컨트롤 구성 요소 초기화
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(imgTextBox3));
            this.pbBack = new PictureBox();
            this.ipAddress = new IPAddressControl();
            ((ISupportInitialize)(this.pbBack)).BeginInit();
            this.SuspendLayout();
            // 
            // pbBack
            // 
            this.pbBack.BackColor = Color.Transparent;
            this.pbBack.BackgroundImage = ((Image)(resources.GetObject("pbBack.BackgroundImage")));
            this.pbBack.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbBack.Dock = DockStyle.Fill;
            this.pbBack.Location = new Point(0, 0);
            this.pbBack.Name = "pbBack";
            this.pbBack.Size = new Size(214, 31);
            this.pbBack.TabIndex = 30;
            this.pbBack.TabStop = false;
            // 
            // ipAddress
            // 
            this.ipAddress.AllowInternalTab = false;
            this.ipAddress.AutoHeight = true;
            this.ipAddress.BackColor = SystemColors.Window;
            this.ipAddress.BorderStyle = BorderStyle.None;
            this.ipAddress.Cursor = Cursors.IBeam;
            this.ipAddress.Font = new Font("굴림", 10F);
            this.ipAddress.Location = new Point(19, 10);
            this.ipAddress.MinimumSize = new Size(111, 16);
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.ReadOnly = false;
            this.ipAddress.Size = new Size(176, 16);
            this.ipAddress.TabIndex = 34;
            this.ipAddress.Text = "...";
            // 
            // imgTextBox3
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ipAddress);
            this.Controls.Add(this.pbBack);
            this.Name = "imgTextBox3";
            this.Size = new Size(214, 31);
            ((ISupportInitialize)(this.pbBack)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
