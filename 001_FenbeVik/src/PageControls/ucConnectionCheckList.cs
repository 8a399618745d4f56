/*
 * A wizard page on which the user ticks which of four connection checks to run, with the ticks
 * kept in csNasInfo.CheckList so they survive leaving and returning. On Load it sets background
 * images, wires the Prev and Next buttons of pControl, restores or defaults the ticks, fills the
 * item labels from language data, and hides the third item on one model. Both buttons write the
 * ticks back to CheckList before navigating. Next only advances once CheckTestList accepts the
 * choices. The paint handlers draw localized headings and a message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using libNasUtils;
using FenbeVik;
using FenbeVik.imgColtrol;

namespace FenbeVik.PageControls
{
    public partial class ucConnectionCheckList : UserControl
    {
        public ucConnectionCheckList()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The navigation handlers are attached here rather than in the constructor, alongside the
        /// tick restore, so they read the TestBar states as set below.
        /// </summary>
        private void ucConnectionCheckList_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = new Bitmap(csImagePath.Content);
            this.plTitle.BackgroundImage = new Bitmap(csImagePath.TitleBar);
            this.pbIcon.Image = new Bitmap(csImagePath.TxtPoint);

            //上一页
            this.pControl.btnPrev.Click += delegate(Object s, EventArgs ev)
            {
                // Ticks are saved even when going back, so returning to this page shows what the
                // user left.
                csNasInfo.CheckList.Http = this.testBar1.Checked;
                csNasInfo.CheckList.Ftp = this.testBar2.Checked;
                csNasInfo.CheckList.Ajax = this.testBar3.Checked;
                csNasInfo.CheckList.Torrent = this.testBar4.Checked;
                this.pControl.PrevPage();
            };
            //下一页
            this.pControl.btnNext.Click += delegate(Object s, EventArgs ev)
            {
                csNasInfo.CheckList.Http = this.testBar1.Checked;
                csNasInfo.CheckList.Ftp = this.testBar2.Checked;
                csNasInfo.CheckList.Ajax = this.testBar3.Checked;
                csNasInfo.CheckList.Torrent = this.testBar4.Checked;

                // CheckTestList shows a message and returns false when nothing is ticked, leaving
                // the page in place.
                if (this.CheckTestList()) this.pControl.NextPage();
                // Next is re-enabled whether or not the page changed.
                this.pControl.btnNext.Enabled = true;
            };

            //加载复选框是否被选中
            if (csNasInfo.CheckList.State)
            {
                // State true means an earlier visit already stored choices, so they are restored
                // as saved.
                this.testBar1.Checked = csNasInfo.CheckList.Http;
                this.testBar2.Checked = csNasInfo.CheckList.Ftp;
                this.testBar3.Checked = csNasInfo.CheckList.Ajax;
                this.testBar4.Checked = csNasInfo.CheckList.Torrent; 
            }
            else
            {
                // First visit: State is marked so later loads take the branch above, and every
                // item starts ticked.
                csNasInfo.CheckList.State = true;
                this.testBar1.Checked = true;
                this.testBar2.Checked = true;
                this.testBar3.Checked = true;
                this.testBar4.Checked = true;
            }


            //语言加载
            this.testBar1.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_2");
            this.testBar2.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_3");
            this.testBar3.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_4");
            this.testBar4.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_12");

            //每款产品网页桌面搜索选项可能不一样
            if (csNasInfo.NasModel == "N1T1")
            {
                // On model "N1T1" the third item is unticked and hidden, and testBar4 moves up
                // from (115,242) to (115,211) so no gap is left; Ajax is then saved as false.
                this.testBar3.Checked = false;
                this.testBar3.Visible = false;
                this.testBar4.Location = this.testBar3.Location;
            }


        }

        /// <summary>
        /// 检查选项是否都没选择，并提示用户选择至少一个选项
        /// </summary>
        /// <returns></returns>
        private bool CheckTestList()
        {
            // A hidden testBar3 is still tested, but on "N1T1" it is always unticked, so only the
            // visible three decide.
            if (!this.testBar1.Checked && !this.testBar2.Checked && !this.testBar3.Checked && !this.testBar4.Checked)
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucddnsconnectioncheck", "message_15"),
                                  csXmlData.GetLangXml("default", "title"),
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }


        private void pbTitle_Paint(object sender, PaintEventArgs e)
        {
            // The heading text is looked up again on every repaint.
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnsconnectioncheck", "column_1"), 14, Color.White, true);
        }

        private void pbResult_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterString(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnsconnectioncheck", "column_3"), 14, Color.White);
        }

        private void pbMessage_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnsconnectioncheck", "message_13"), 14, Color.Black, false);
        }
    }
}
