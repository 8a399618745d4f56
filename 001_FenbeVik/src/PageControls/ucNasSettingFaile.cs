/*
 * Builds a failure page that shows three bulleted messages above a navigation strip, where Next
 * and Prev are disabled and the restart button is shown. At construction it looks at four NAS
 * checks (HTTP, FTP, Ajax, torrent) and counts how many were selected and how many of those
 * failed. When the two counts match, the third bullet and its message are hidden. Each message is
 * fetched from language data and drawn centered whenever its box repaints.
 */
using System.Drawing;
using System.Windows.Forms;
using libNasUtils;

namespace FenbeVik.PageControls
{
    public partial class ucNasSettingFaile : UserControl
    {
        /// <summary>
        /// An unselected check adds to neither counter, whatever its result flag holds; a selected
        /// one always adds to resultNumber and, if its result is false, to failedCnt.
        /// </summary>
        private void CheckResult()
        {
            int resultNumber = 0;
            int failedCnt = 0;

            if (csNasInfo.CheckList.Http)
            {
                if (!csNasInfo.CheckList.HttpResult)
                {
                    failedCnt++;
                }
                resultNumber++;
            }

            if (csNasInfo.CheckList.Ftp)
            {
                if (!csNasInfo.CheckList.FtpResult)
                {
                    failedCnt++;
                }
                resultNumber++;
            }

            if (csNasInfo.CheckList.Ajax)
            {
                if (!csNasInfo.CheckList.AjaxResult)
                {
                    failedCnt++;
                }
                resultNumber++;
            }

            if (csNasInfo.CheckList.Torrent)
            {
                if (!csNasInfo.CheckList.TorrentResult)
                {
                    failedCnt++;
                }
                resultNumber++;
            }

            // Equal counts mean every selected check failed: HTTP and FTP selected and both failed
            // gives 2 == 2. With HTTP failed and FTP passed it is 2 vs 1, and the third item
            // stays. With nothing selected both are 0, so it is hidden too.
            if (resultNumber == failedCnt)
            {
                pbIcon3.Visible = false;
                this.pbMessage3.Visible = false;
            }
        }
        
        public ucNasSettingFaile()
        {
            InitializeComponent();

            // The three bullet boxes load the same point picture file, each into its own Bitmap.
            this.BackgroundImage = new Bitmap(csImagePath.Back3);
            this.pbIcon.Image = new Bitmap(csImagePath.TxtPoint);
            this.pbIcon2.Image = new Bitmap(csImagePath.TxtPoint);
            this.pbIcon3.Image = new Bitmap(csImagePath.TxtPoint);
            // With both navigation buttons disabled, the restart button is the only way off this
            // page.
            this.pControl.btnNext.Enabled = false;
            this.pControl.btnPrev.Enabled = false;
            this.pControl.btnReStart.Visible = true;

            // Runs after InitializeComponent so that pbIcon3 and pbMessage3 already exist when
            // their visibility is set.
            CheckResult();
        }

        /// <summary>
        /// Each message box draws its own ucsettingfaile entry (message_1 to message_3) in black at
        /// size 14, centered in the sending PictureBox. The text is looked up again on every
        /// repaint.
        /// </summary>
        private void pbMessage1_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucsettingfaile", "message_1"), 14, Color.Black, false);            
        }

        private void pbMessage2_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucsettingfaile", "message_2"), 14, Color.Black, false);            
        }       

        private void pbMessage3_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucsettingfaile", "message_3"), 14, Color.Black, false);            
        }
    }
}
