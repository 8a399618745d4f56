/*
 * Lets the user pick a device model from a combo box filled from XML and, for models that need it,
 * enter an IP address before moving on. Choosing the placeholder keeps Next disabled; choosing a
 * model enables Next and shows the IP panel only when GetNasLcdCHK is true for it. On Next, the
 * model goes to csNasInfo.NasModel; with the IP panel shown, the typed host must resolve through
 * DNS before it is stored and the navigator moves on, otherwise NextPage(false) is used. A guide
 * button opens a RouteGuide window with a local page for the model, and paint handlers draw the
 * localized texts.
 */
namespace FenbeVik.PageControls
{
    using libNasUtils;
    using FenbeVik.msgBox;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Net;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class ucSelfNasIpSetting: System.Windows.Forms.UserControl
    {
        public ucSelfNasIpSetting()
        {
            this.InitializeComponent();
            this.pControl.btnPrev.Click += (s, e) => pControl.PrevPage();
            this.pControl.btnNext.Click += (s, e) =>
            {
                // This runs after the bar's own handler has disabled Next. The model is stored
                // before the IP check, so it is kept even when the check fails.
                csNasInfo.NasModel = cbNasList.SelectedItem.ToString();
                if(plNasIpGuide.Visible)
                {
                    try
                    {
                        // The lookup is only a check: a name that fails to resolve, or an empty
                        // address list, throws into the catch below. The text is stored as typed,
                        // not as the resolved address.
                        IPAddress ip = Dns.GetHostByName(tbIpAddress.Text).AddressList[0];
                        csNasInfo.selectNas.IpAddress = tbIpAddress.Text;
                        pControl.NextPage();
                    }
                    catch
                    {
                        csMessageBox.Show(csXmlData.GetLangXml("ucselfnasipsetting", "message_6"), csXmlData.GetLangXml("default", "title"),
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The bar's own handler disabled Next, so it is re-enabled here to let the
                        // user retry.
                        this.pControl.btnNext.Enabled = true;
                    }
                }
                else
                {
                    pControl.NextPage(false);
                }
            };
            // Next starts disabled and the IP panel hidden until a model is chosen.
            this.pControl.btnNext.Enabled = false;
            pbicon.Image = new Bitmap(csImagePath.TxtPoint);
            plNasIpGuide.Visible = false;
            imgButton1.Text = csXmlData.GetLangXml("ucselfnasipsetting", "button_1");
            List<string> nas_list = csXmlData.GetNasListXml();
            #region 이미지 설정
            this.panel1.BackgroundImage = new Bitmap(csImagePath.SelfBar1);
            this.plNasIpGuide.BackgroundImage = new Bitmap(csImagePath.Bar_4);
            this.pbBack1.BackgroundImage = new Bitmap(csImagePath.SelfBar2);
            this.pbBack2.Image = new Bitmap(csImagePath.SelfBar2);
            #endregion
            // The placeholder goes first; cbNasList_SelectedIndexChanged compares against this
            // same string and pbTitle1 draws it.
            this.cbNasList.Items.Add(csXmlData.GetLangXml("ucselfnasipsetting", "message_4"));
            foreach (string strName in nas_list)
            {
                this.cbNasList.Items.Add(strName);
            }
            if (cbNasList.Items.Count != 0)
            {
                // Setting the index fires cbNasList_SelectedIndexChanged, wired in
                // InitializeComponent; with the placeholder selected it keeps the panel hidden and
                // Next disabled.
                this.cbNasList.SelectedIndex = 0;
            }
            // The button is reset to 119 wide at X 218, then widened for some languages while its
            // center stays near X 278: 150 wide at 218 − 15 = 203 gives 203 + 75 = 278, and Esn's
            // 350 wide at 218 − 115 = 103 gives 103 + 175 = 278. Other languages keep 119.
            this.imgButton1.Width = 119;
            Point imgBtnLocation = this.imgButton1.Location;
            switch (csNasInfo.Languages)
            {
                case "Eng":
                    this.imgButton1.Width = 150;
                    this.imgButton1.Location = new Point(imgBtnLocation.X - 15, imgBtnLocation.Y);
                    break;
                case "Deu":
                    this.imgButton1.Width = 150;
                    this.imgButton1.Location = new Point(imgBtnLocation.X - 15, imgBtnLocation.Y);
                    break;
                case "Fra":
                    this.imgButton1.Width = 150;
                    this.imgButton1.Location = new Point(imgBtnLocation.X - 15, imgBtnLocation.Y);
                    break;
                case "Esn":
                    this.imgButton1.Width = 350;
                    this.imgButton1.Location = new Point(imgBtnLocation.X - 115, imgBtnLocation.Y);
                    break;
                case "Sve":
                    this.imgButton1.Width = 150;
                    this.imgButton1.Location = new Point(imgBtnLocation.X - 15, imgBtnLocation.Y);
                    break;
                case "Dan":
                    this.imgButton1.Width = 150;
                    this.imgButton1.Location = new Point(imgBtnLocation.X - 15, imgBtnLocation.Y);
                    break;
                case "Nor":
                    this.imgButton1.Width = 150;
                    this.imgButton1.Location = new Point(imgBtnLocation.X - 15, imgBtnLocation.Y);
                    break;
                case "Dut":
                    this.imgButton1.Width = 150;
                    this.imgButton1.Location = new Point(imgBtnLocation.X - 15, imgBtnLocation.Y);
                    break;
            }
        }

        private void btnGuide_Click(object sender, EventArgs e)
        {
            // The window is shown only once its page finishes loading. The title is message_1 plus
            // the first space-separated word of the selected item, e.g. "Model A 2" gives "Model",
            // and the same word selects the guide path.
            RouteGuide _RouteGuide = new RouteGuide();
            _RouteGuide.Guide.DocumentCompleted += (s, ev) =>
            {
                _RouteGuide.Show();
            };
            _RouteGuide.Text = string.Format("{0} ({1})", csXmlData.GetLangXml("ucselfnasipsetting", "message_1"),
                                                                this.cbNasList.SelectedItem.ToString().Split(' ')[0]);
            _RouteGuide.TopMost = true;
            // StartupPath has no trailing separator, so the path from the XML is expected to begin
            // with one.
            string gurl = Application.StartupPath + csXmlData.GetNasGuideXml(this.cbNasList.SelectedItem.ToString().Split(' ')[0]);
            _RouteGuide.Guide.Navigate(gurl);
            _RouteGuide.Guide.DocumentCompleted += (s, ev) =>
            {
                _RouteGuide.Show();
            };
        }
        
        //설명문구
        private void pbMessage1_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, 
                e.Graphics, csXmlData.GetLangXml("ucselfnasipsetting", "message_3"), 14, Color.Black, false);
        }

        //제목
        private void pbTitle1_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, 
                e.Graphics, csXmlData.GetLangXml("ucselfnasipsetting", "message_4"), 14, Color.White, false);
        }

        private void pbTitle2_Paint(object sender, PaintEventArgs e)
        {
            // A literal @@@ in message_2 selects centered multi-line drawing; without it the text
            // is drawn at offset 2, 15.
            Match mc = Regex.Match(csXmlData.GetLangXml("ucselfnasipsetting", "message_2"), "@@@");
            if (mc.Success)
            {
                csGraphic.DrawCenterStringLines(sender as PictureBox, 
                    e.Graphics, csXmlData.GetLangXml("ucselfnasipsetting", "message_2"), 14, Color.White, false);
            }
            else
            {
                csGraphic.DrawString(sender as PictureBox, 
                    e.Graphics, csXmlData.GetLangXml("ucselfnasipsetting", "message_2"), 14, Color.White, 2, 15);
            }
            
        }

        /// <summary>
        /// Builds the same guide window as btnGuide_Click from the current selection.
        /// </summary>
        private void imgButton1_Click(object sender, EventArgs e)
        {
            RouteGuide _RouteGuide = new RouteGuide();
            _RouteGuide.Guide.DocumentCompleted += (s, ev) =>
            {
                _RouteGuide.Show();
            };
            _RouteGuide.Text = string.Format("{0} ({1})", csXmlData.GetLangXml("ucselfnasipsetting", "message_1"),
                                                                this.cbNasList.SelectedItem.ToString().Split(' ')[0]);
            _RouteGuide.TopMost = true;
            string gurl = Application.StartupPath + csXmlData.GetNasGuideXml(this.cbNasList.SelectedItem.ToString().Split(' ')[0]);
            _RouteGuide.Guide.Navigate(gurl);
            _RouteGuide.Guide.DocumentCompleted += (s, ev) =>
            {
                _RouteGuide.Show();
            };
        }

        private void cbNasList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placeholder is recognised by its text, so this relies on no model name being
            // identical to it.
            if (csXmlData.GetLangXml("ucselfnasipsetting", "message_4") == cbNasList.SelectedItem.ToString())
            {
                this.plNasIpGuide.Visible = false;
                this.pControl.btnNext.Enabled = false;
            }
            else if(csXmlData.GetNasLcdCHK(cbNasList.SelectedItem.ToString()))
            {
                // Models for which GetNasLcdCHK is true need an IP, so the panel is shown and the
                // Next handler runs the DNS check.
                this.plNasIpGuide.Visible = true;
                this.pControl.btnNext.Enabled = true;
            }
            else
            {
                // Other models skip the IP entry; Next then calls NextPage(false).
                this.plNasIpGuide.Visible = false;
                this.pControl.btnNext.Enabled = true;
            }
        }

        private void pbBack1_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawString(sender as PictureBox, 
                e.Graphics, csXmlData.GetLangXml("ucselfnasipsetting", "message_1"), 12, Color.Black, 15, 15);
        }

        private void pbBack2_Paint(object sender, PaintEventArgs e)
        {
            // This caption is read from the uccheckporttrans section of the language XML, not from
            // this page's section.
            csGraphic.DrawString(sender as PictureBox,
                e.Graphics, csXmlData.GetLangXml("uccheckporttrans", "message_2"), 12, Color.Black, 15, 15);
        }
    }
}
