using System.Drawing;
using System.Windows.Forms;
using libNasUtils;

namespace FenbeVik.PageControls
{
    /// <summary>
    /// Last page after a passed connection check: the NAS is set up and reached at its DDNS name
    /// (its IP address when it has none). There is no way on; Exit ends the wizard.
    /// </summary>
    public class ucNasSettingComplete : UserControl
    {
        private PageMoveControl pControl;
        private Panel plCenter;
        private PictureBox pbComplete;
        private PictureBox pbMessage;

        public ucNasSettingComplete()
        {
            this.InitializeComponent();
            this.plCenter.BackgroundImage = new Bitmap(csImagePath.Back3);
            this.pbComplete.Image = new Bitmap(csImagePath.Complete);
            this.pControl.btnNext.Enabled = false;
            this.pControl.btnPrev.Enabled = false;
        }

        /// <summary>
        /// The address the NAS is reached at.
        /// </summary>
        private static string NasAddress()
        {
            if (!string.IsNullOrEmpty(csNasInfo.selectNas.DDNS))
            {
                return csNasInfo.selectNas.DDNS;
            }
            return csNasInfo.selectNas.IpAddress;
        }

        private void pbMessage_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucnassettingcomplete", "message_1") + "@@@" + NasAddress(), 14, Color.Black, false);
        }

        private void InitializeComponent()
        {
            this.plCenter = new Panel();
            this.pbComplete = new PictureBox();
            this.pbMessage = new PictureBox();
            this.pControl = new PageMoveControl();
            this.plCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // plCenter
            // 
            this.plCenter.BackColor = Color.Transparent;
            this.plCenter.Controls.Add(this.pbComplete);
            this.plCenter.Controls.Add(this.pbMessage);
            this.plCenter.Location = new Point(0, 0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Size = new Size(800, 474);
            // 
            // pbComplete
            // 
            this.pbComplete.BackColor = Color.Transparent;
            this.pbComplete.Location = new Point(209, 120);
            this.pbComplete.Name = "pbComplete";
            this.pbComplete.Size = new Size(462, 120);
            this.pbComplete.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // pbMessage
            // 
            this.pbMessage.BackColor = Color.Transparent;
            this.pbMessage.Location = new Point(209, 250);
            this.pbMessage.Name = "pbMessage";
            this.pbMessage.Size = new Size(462, 96);
            this.pbMessage.Paint += new PaintEventHandler(this.pbMessage_Paint);
            // 
            // pControl
            // 
            this.pControl.BackColor = Color.Transparent;
            this.pControl.Dock = DockStyle.Bottom;
            this.pControl.Location = new Point(0, 474);
            this.pControl.Name = "pControl";
            this.pControl.Size = new Size(800, 41);
            // 
            // ucNasSettingComplete
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.plCenter);
            this.Controls.Add(this.pControl);
            this.Name = "ucNasSettingComplete";
            this.Size = new Size(800, 515);
            this.plCenter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
