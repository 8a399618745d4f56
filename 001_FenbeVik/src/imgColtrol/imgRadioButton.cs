/*
 * Shows a radio-style choice as two picture boxes: one shows a checked or unchecked button
 * picture, and the other paints the label text itself. Clicks on either picture are raised as this
 * control's own Click. Setting Checked only swaps the button picture of this control, so any
 * selection logic lives with whoever handles Click.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using libNasUtils;

namespace FenbeVik.imgColtrol
{
    /// <summary>
    /// 이미지 Radio 버튼
    /// </summary>
    public class imgRadioButton : UserControl
    {
        #region Private Field

        private IContainer components;
        private PictureBox pbImage;
        private PictureBox pbText;

        #endregion

        #region Constructor

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public imgRadioButton()
        {
            this.InitializeComponent();
            // Forwarding both child Click events lets a handler on this control fire whether the
            // user hits the button picture or the label, because clicks on the children do not
            // reach the control on their own.
            this.pbImage.Click += (s, e) => { OnClick(e); };
            this.pbText.Click += (s, e) => { OnClick(e); };
        }
        #endregion

        #region imgPage Method

        /// <summary>
        /// 해당 탭의 현재 Check 상태를 설정한다.
        /// </summary>
        public bool Checked
        {
            get { return this.isChecked; }
            set 
            {
                // Each assignment loads a fresh Bitmap from the path for the new value, even when
                // the value has not changed.
                if (value)
                {
                    this.pbImage.Image = new Bitmap(csImagePath.SubSelectButton_Check);
                }
                else
                {
                    this.pbImage.Image = new Bitmap(csImagePath.SubSelectButton);
                }

                // The getter returns this field, so Checked reads back the last value set, which
                // starts as false.
                this.isChecked = value; 
            }
        }

        private string text = "";
        public string Text
        {
            get { return this.text; }
            // Refresh makes pbText repaint at once, and pbText_Paint reads the text field, so the
            // new label shows without waiting for another paint.
            set { this.text = value; this.pbText.Refresh(); }
        }
        private bool isChecked;

        #endregion

        #region 이벤트

        private void pbText_Paint(object sender, PaintEventArgs e)
        {
            // Draws the label centered in pbText at size 14 in black; with the default empty text
            // nothing is drawn.
            csGraphic.DrawCenterStringLines(this.pbText, e.Graphics, this.text, 14, Color.Black, false);
        }

        #endregion

        #region 맴버 함수

        /// <summary>
        /// DirtyClean 자원 등환을 한다.
        /// </summary>
        /// <param name="disposing">.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 컨트롤 구성 요소 초기화
        /// </summary>
        private void InitializeComponent()
        {
            this.pbImage = new PictureBox();
            this.pbText = new PictureBox();
            ((ISupportInitialize)(this.pbImage)).BeginInit();
            ((ISupportInitialize)(this.pbText)).BeginInit();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.Cursor = Cursors.Hand;
            this.pbImage.Location = new Point(0, 0);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new Size(24, 30);
            this.pbImage.TabIndex = 0;
            this.pbImage.TabStop = false;
            // 
            // pbText
            // 
            this.pbText.Cursor = Cursors.Hand;
            this.pbText.Location = new Point(24, 10);
            this.pbText.Name = "pbText";
            this.pbText.Size = new Size(60, 20);
            this.pbText.TabIndex = 1;
            this.pbText.TabStop = false;
            this.pbText.Paint += new PaintEventHandler(this.pbText_Paint);
            // 
            // imgRadioButton
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pbText);
            this.Controls.Add(this.pbImage);
            this.Name = "imgRadioButton";
            this.Size = new Size(90, 30);
            ((ISupportInitialize)(this.pbImage)).EndInit();
            ((ISupportInitialize)(this.pbText)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
