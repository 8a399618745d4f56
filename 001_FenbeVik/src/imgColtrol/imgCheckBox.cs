using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using libNasUtils;

namespace FenbeVik.imgColtrol
{
    /// <summary>
    /// Image check box: the box picture (pbImage) with an optional label drawn beside it.
    /// </summary>
    public class imgCheckBox : UserControl
    {
        #region Private Field

        private IContainer components;
        private PictureBox pbText;
        private bool isChecked;
        private string text = "";

        #endregion

        #region Public Field

        /// <summary>
        /// The box picture; owners set its BackColor to match their row.
        /// </summary>
        public PictureBox pbImage;

        /// <summary>
        /// Raised after the user toggles the box (not when Checked is set from code).
        /// </summary>
        public event ChangeEnabled onChangeChecked;

        #endregion

        #region Constructor

        public imgCheckBox()
        {
            this.InitializeComponent();
            this.Checked = false;
            this.pbImage.Click += (s, e) => { this.Toggle(); };
            this.pbText.Click += (s, e) => { this.Toggle(); };
        }

        #endregion

        #region Properties

        public bool Checked
        {
            get { return this.isChecked; }
            set
            {
                this.pbImage.Image = new Bitmap(value ? csImagePath.CheckBox_Check : csImagePath.CheckBox);
                this.isChecked = value;
            }
        }

        /// <summary>
        /// The label drawn right of the box.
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

        private void Toggle()
        {
            this.Checked = !this.Checked;
            if (this.onChangeChecked != null)
            {
                this.onChangeChecked();
            }
        }

        private void pbText_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawString(this.pbText, e.Graphics, this.text, 12, Color.Black, 2, (this.pbText.Height - 16) / 2);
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
            this.pbImage = new PictureBox();
            this.pbText = new PictureBox();
            ((ISupportInitialize)(this.pbImage)).BeginInit();
            ((ISupportInitialize)(this.pbText)).BeginInit();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.Cursor = Cursors.Hand;
            this.pbImage.Dock = DockStyle.Left;
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new Size(24, 38);
            this.pbImage.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbImage.TabStop = false;
            // 
            // pbText
            // 
            this.pbText.Cursor = Cursors.Hand;
            this.pbText.Dock = DockStyle.Fill;
            this.pbText.Name = "pbText";
            this.pbText.TabStop = false;
            this.pbText.Paint += new PaintEventHandler(this.pbText_Paint);
            // 
            // imgCheckBox
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pbText);
            this.Controls.Add(this.pbImage);
            this.Name = "imgCheckBox";
            this.Size = new Size(24, 38);
            ((ISupportInitialize)(this.pbImage)).EndInit();
            ((ISupportInitialize)(this.pbText)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
