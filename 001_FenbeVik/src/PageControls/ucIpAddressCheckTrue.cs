/*
 * Shows a page of two centred text blocks between Prev and Next buttons that only move between
 * pages. The constructor loads the background and the two bullet-point images from libNasUtils
 * image paths. Both Paint handlers rebuild their text from the language XML on every repaint, so
 * the first block always shows the IP address of the NAS held in csNasInfo.selectNas at that
 * moment.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FenbeVik.PageControls
{
    public partial class ucIpAddressCheckTrue : UserControl
    {
        #region Constructor
        public ucIpAddressCheckTrue()
        {
            InitializeComponent();
            this.pControl.btnPrev.Click += (s, e) => { this.pControl.PrevPage(); };
            this.pControl.btnNext.Click += (s, e) => { this.pControl.NextPage(); };
            plCenter.BackgroundImage = new Bitmap(libNasUtils.csImagePath.Back3);
            pbIcon.Image = new Bitmap(libNasUtils.csImagePath.TxtPoint);
            pbIcon2.Image = new Bitmap(libNasUtils.csImagePath.TxtPoint);
        }
        #endregion
        #region Private Methods
        private void pbMessage1_Paint(object sender, PaintEventArgs e)
        {
            // The address sits between the message_1 and message_1_1 language entries with no
            // separator added, so any spacing has to come from those entries.
            libNasUtils.csGraphic.DrawCenterStringLines(pbMessage1, e.Graphics, libNasUtils.csXmlData.GetLangXml("ucipaddresschecktrue", "message_1") + libNasUtils.csNasInfo.selectNas.IpAddress + libNasUtils.csXmlData.GetLangXml("ucipaddresschecktrue", "message_1_1"), 14, Color.Black, false);
        }
        private void pbMessage2_Paint(object sender, PaintEventArgs e)
        {
            libNasUtils.csGraphic.DrawCenterStringLines(pbMessage2, e.Graphics, libNasUtils.csXmlData.GetLangXml("ucipaddresschecktrue", "message_2") + " " + libNasUtils.csXmlData.GetLangXml("ucipaddresschecktrue", "message_3"), 14, Color.Black, false);
        }

        #endregion
    }
}
