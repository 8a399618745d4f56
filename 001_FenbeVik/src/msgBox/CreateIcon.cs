using System;
using System.Drawing;
using System.Windows.Forms;
using libNasUtils;
using FenbeVik.imgColtrol;

namespace FenbeVik.MsgBox
{
    /// <summary>
    /// Asks whether to make a desktop shortcut. ShowDialog returns Yes for OK, No for Cancel or
    /// Escape.
    /// </summary>
    public class CreateIcon : Form
    {
        private string title;
        private string message;
        private PictureBox pbTitle;
        private PictureBox pbMessage;
        private imgButton btnYes;
        private imgButton btnNo;

        public CreateIcon(string title, string message)
        {
            this.title = title;
            this.message = message;
            InitializeComponent();
            this.BackgroundImage = new Bitmap(csImagePath.BG_ICONMAKE);
            btnYes.Text = csXmlData.GetLangXml("wfpasswordbox", "button_1");
            btnNo.Text = csXmlData.GetLangXml("default", "button_4");

            btnYes.Click += delegate(object s, EventArgs e)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            };
            btnNo.Click += delegate(object s, EventArgs e)
            {
                this.DialogResult = DialogResult.No;
                this.Close();
            };
        }

        private void CreateIcon_Load(object sender, EventArgs e)
        {
            // Centred on the main window, as the password box is.
            int xLoc = Main.GetMain.Width / 2 + Main.GetMain.Location.X - this.Width / 2;
            int yLoc = Main.GetMain.Height / 2 + Main.GetMain.Location.Y - this.Height / 2;
            this.Location = new Point(xLoc, yLoc);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.No;
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void pbTitle_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringBold(this.pbTitle, e.Graphics, this.title, 20, Color.White, true);
        }

        private void pbMessage_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(this.pbMessage, e.Graphics, this.message, 12, Color.Black, false);
        }

        private void InitializeComponent()
        {
            this.pbTitle = new PictureBox();
            this.pbMessage = new PictureBox();
            this.btnYes = new imgButton();
            this.btnNo = new imgButton();
            this.SuspendLayout();

            this.pbTitle.BackColor = Color.Transparent;
            this.pbTitle.Location = new Point(12, 17);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new Size(393, 38);
            this.pbTitle.Paint += new PaintEventHandler(this.pbTitle_Paint);

            this.pbMessage.BackColor = Color.Transparent;
            this.pbMessage.Location = new Point(12, 61);
            this.pbMessage.Name = "pbMessage";
            this.pbMessage.Size = new Size(393, 110);
            this.pbMessage.Paint += new PaintEventHandler(this.pbMessage_Paint);

            this.btnYes.Cursor = Cursors.Hand;
            this.btnYes.Location = new Point(80, 200);
            this.btnYes.MinimumSize = new Size(119, 22);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(119, 22);
            this.btnYes.TabIndex = 1;

            this.btnNo.Cursor = Cursors.Hand;
            this.btnNo.Location = new Point(218, 200);
            this.btnNo.MinimumSize = new Size(119, 22);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(119, 22);
            this.btnNo.TabIndex = 2;

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(417, 233);
            this.ControlBox = false;
            this.Controls.Add(this.pbTitle);
            this.Controls.Add(this.pbMessage);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateIcon";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Create Icon";
            this.Load += new EventHandler(this.CreateIcon_Load);
            this.ResumeLayout(false);
        }
    }
}
