/*
 * A wizard page for turning on a NAS's DDNS name, switching between two panels that share one
 * spot: plSetDDNS, a form for the DDNS name, password, confirmation and admin password, and
 * plStateDDNS, which shows the current DDNS name with a Modify button and a NAS model list.
 * DdnsSetting picks the panel and sets textTitle, which pbMessage1_Paint draws. Pressing OK, or
 * Enter in the admin password box, runs CheckDdnsIdAndPwd, then starts Loading.SetDDNS on a
 * thread-pool thread while the Loading form is shown. When that form closes, SetDdnsResult reads
 * Loading.Result to show the status panel or an error and re-enables the inputs.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;

using libNasUtils;

namespace FenbeVik.PageControls
{
    public partial class ucDdnsSetting : UserControl
    {
        /// <summary>
        /// Holds the Loading form from the latest OK press and stays null until then;
        /// DdnsSetting(true) and SetDdnsResult read its Result.
        /// </summary>
        private Loading loading;
        /// <summary>
        /// Title text drawn into the top message box; each DdnsSetting call sets it before
        /// pbMessage1 is refreshed.
        /// </summary>
        private string textTitle = "";

        public ucDdnsSetting()
        {
            InitializeComponent();

            // 設定兩個頁籤 換頁
            pControl.btnPrev.Click += delegate
            {
                pControl.PrevPage();
            };

            pControl.btnNext.Click += delegate
            {
                // Stores the chosen model as the shared NAS model before moving on; Next is
                // disabled while the prompt entry is selected, so a real model is stored here.
                csNasInfo.NasModel = cbNasList.SelectedItem.ToString();
                pControl.NextPage();
            };

            // 設定圖片
            this.plSetDDNS.BackgroundImage = new Bitmap(csImagePath.Back5);


            // 設定文字
            btnOk.Text = csXmlData.GetLangXml("ucddnssetting", "button_1");

            pbicon.Image = new Bitmap(csImagePath.TxtPoint);
            pbicon2.Image = new Bitmap(csImagePath.TxtPoint);
            pbicon3.Image = new Bitmap(csImagePath.TxtPoint);
            pbicon4.Image = new Bitmap(csImagePath.TxtPoint);
            pbicon5.Image = new Bitmap(csImagePath.TxtPoint);

            this.pbDdnsBox.Image = new Bitmap(csImagePath.DdnsTextBox);

            this.plStateDDNS.BackgroundImage = new Bitmap(csImagePath.Back3);
            btnModify.Text = csXmlData.GetLangXml("ucddnssetting", "button_2");


            // These three boxes are switched to masked input in code, as the designer leaves
            // PasswordChar false on all of them.
            tbDdnsPwd.PasswordChar = true;
            tbVirify.PasswordChar = true;
            tbAdminPwd.PasswordChar = true;

            btnCancel.Text = csXmlData.GetLangXml("ucddnssetting", "button_3");
            btnCancel.Visible = false;
            btnModify.Click += btnModify_Click;

            // The admin account name is fixed and read-only; only its password is typed.
            tbAdminId.Text = "admin";
            tbAdminId.Enabled = false;
            try
            {
                // A DDNS that is enabled and longer than 10 characters counts as configured and
                // opens the status panel. A 10-character value opens the entry form. The single &
                // reads DDNS.Length even when DdnsEnable is false, so any exception here lands in
                // the catch, which clears the DDNS data and shows the entry form.
                if (csNasInfo.selectNas.DdnsEnable & csNasInfo.selectNas.DDNS.Length > 10)
                {
                    DdnsSetting(true);
                }
                else
                {
                    DdnsSetting(false);
                }
            }
            catch
            {
                csNasInfo.selectNas.DdnsEnable = false;
                csNasInfo.selectNas.DDNS = "";
                DdnsSetting(false);
            }

            tbAdminPwd.KeyDown += new KeyEventHandler(tbAdminPwd_KeyDown);

            #region 設定機型下拉選單
            // Runs after DdnsSetting, so the selection set below decides Next's Enabled state
            // whichever panel is shown.
            List<string> stNasModels = csXmlData.GetNasListXml();

            // Index 0 is a prompt entry, not a model; cbNasList_SelectedIndexChanged disables Next
            // while it is selected.
            this.cbNasList.Items.Add(csXmlData.GetLangXml("ucselfnasipsetting", "message_1"));

            foreach (string stName in stNasModels)
            {
                cbNasList.Items.Add(stName);
            }

            if (cbNasList.Items.Count != 0)
            {
                // Setting the index raises SelectedIndexChanged, which disables Next for the
                // prompt entry; a stored NasModel then replaces this selection.
                cbNasList.SelectedIndex = 0;
            }

            if (csNasInfo.NasModel != "")
            {
                cbNasList.SelectedItem = csNasInfo.NasModel;
            }
            #endregion

        }

        private void cbNasList_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The prompt is found by comparing the selected text with the same language string
            // added as item 0.
            if (cbNasList.SelectedItem.ToString() == csXmlData.GetLangXml("ucselfnasipsetting", "message_1"))
            {
                pControl.btnNext.Enabled = false;
            }
            else
            {
                pControl.btnNext.Enabled = true;
            }
        }

        void DdnsSetting(bool state)
        {

            // Holds back redraws of the main window while one panel is hidden and the other shown;
            // the lock is released with IntPtr.Zero at the end.
            csGraphic.LockWindowUpdate(Main.GetMain.Handle);

            if (state)
            {
                plStateDDNS.Visible = true;
                plSetDDNS.Visible = false;
                pControl.btnNext.Enabled = true;

                try
                {
                    // On the first call from the constructor, loading is still null, so reading
                    // Result throws and the catch picks message_10. After a successful submit
                    // Result is 1 and message_11 is used.
                    if (1 == loading.Result)
                    {
                        textTitle = csXmlData.GetLangXml("ucddnssetting", "message_11");
                    }
                    else
                    {
                        textTitle = csXmlData.GetLangXml("ucddnssetting", "message_10");
                    }
                }
                catch
                {
                    textTitle = csXmlData.GetLangXml("ucddnssetting", "message_10");
                }

            }
            else
            {
                // DDNS enable and not empty
                if (csNasInfo.selectNas.DdnsEnable & csNasInfo.selectNas.DDNS.Length > 10)
                    btnCancel.Visible = true;

                // The entry form always opens with empty password fields. Cancel is shown only
                // when a configured DDNS exists to go back to.
                tbAdminPwd.Text = "";
                tbDdnsPwd.Text = "";
                tbVirify.Text = "";

                plStateDDNS.Visible = false;
                plSetDDNS.Visible = true;
                pControl.btnNext.Enabled = false;
                textTitle = csXmlData.GetLangXml("ucddnssetting", "message_1");
            }
            // Repaints the title box so it picks up the new textTitle.
            this.pbMessage1.Refresh();

            csGraphic.LockWindowUpdate(IntPtr.Zero);
        }

        void tbAdminPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Return))
            {
                // Enter in the last field submits through the same validation and save path as the
                // OK button.
                btnOk_Click(tbAdminPwd, new EventArgs());
            }
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            if (CheckDdnsIdAndPwd())
            {
                // All inputs and page moves are locked while the background save runs;
                // SetDdnsResult unlocks them, except Next, which only DdnsSetting(true) enables
                // again.
                pControl.btnNext.Enabled = false;
                pControl.btnPrev.Enabled = false;
                this.tb_ddns.Enabled = false;
                this.tbAdminPwd.Enabled = false;
                this.tbDdnsPwd.Enabled = false;
                this.tbVirify.Enabled = false;
                this.btnCancel.Enabled = false;
                this.btnOk.Enabled = false;

                loading = new Loading(csNasInfo.selectNas, tbAdminPwd.Text);
                loading.DdnsID = tb_ddns.Text;
                loading.DdnsPwd = tbDdnsPwd.Text;
                // SetDDNS runs on a thread-pool thread; the Loading form is shown modeless with
                // this control as owner, and its closing is what reports the result.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(loading.SetDDNS));
                loading.Show(this);

                loading.FormClosed += SetDdnsResult;
            }
        }

        void SetDdnsResult(object sender, FormClosedEventArgs e)
        {
            // Result 1 switches to the status panel. -1, -2 and -3 each show their own error, -10
            // shows nothing, and any other value shows a general error.
            if (loading.Result == 1)
            {
                DdnsSetting(true);
            }
            else if (loading.Result == -1)
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_9"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (loading.Result == -2)
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucddnssetting", "errormsg_3"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (loading.Result == -3)
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucddnssetting", "errormsg_6"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (loading.Result == -10)
            {
                ;
            }
            else
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucddnssetting", "errormsg_4"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Main.GetMain.Focus();

            pControl.btnPrev.Enabled = true;
            this.tb_ddns.Enabled = true;
            this.tbAdminPwd.Enabled = true;
            this.tbDdnsPwd.Enabled = true;
            this.tbVirify.Enabled = true;
            this.btnOk.Enabled = true;
            this.btnCancel.Enabled = true;
        }

        void btnModify_Click(object sender, EventArgs e)
        {
            DdnsSetting(false);
        }

        bool CheckDdnsIdAndPwd()
        {
            // Checks run in order and stop at the first failure, each showing its message. The
            // DDNS password must match its confirmation, the name must be 3 to 12 letters, and the
            // password must be 3 to 20 characters that IsAlpaNumber accepts. The admin password
            // must not be blank.
            if (this.tbDdnsPwd.Text != this.tbVirify.Text)
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucddnssetting", "errormsg_5"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            bool bTest = IsAlpabet(this.tb_ddns.Text);
            // The letters-only pattern rejects spaces, so the trimmed length here equals the raw
            // length; for example, "ab" fails for being too short and "abc" passes.
            if (!(bTest && this.tb_ddns.Text.Trim().Length >= 3 && this.tb_ddns.Text.Trim().Length <= 12))
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucddnssetting", "errormsg_1"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tb_ddns.Focus();
                return false;
            }

            bTest = IsAlpaNumber(this.tbDdnsPwd.Text);
            if (!(bTest && this.tbDdnsPwd.Text.Trim().Length >= 3 && this.tbDdnsPwd.Text.Trim().Length <= 20))
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucddnssetting", "errormsg_2"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tbDdnsPwd.Focus();
                return false;
            }

            if (this.tbAdminPwd.Text.Trim().Length == 0)
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_9"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tbAdminPwd.Focus();
                return false;
            }

            return true;
        }

        public bool IsAlpabet(string strValue)
        {

            // Null or empty input returns false before the pattern is tried.
            if (strValue == null || strValue.Length < 1)
            {
                return false;
            }
            else
            {
                Regex reg = new Regex(@"^[a-zA-Z]+$");
                return reg.IsMatch(strValue);
            }
        }

        public bool IsAlpaNumber(string strValue)
        {

            if (strValue == null || strValue.Length < 1)
            {
                return false;
            }
            else
            {
                // Accepts letters followed by optional digits, or digits alone. For example,
                // "abc123" and "2024" pass, while "1abc" and "a1b" fail both patterns.
                Regex reg = new Regex(@"^[a-zA-Z]+[0-9]*$");

                if (!reg.IsMatch(strValue))
                {
                    reg = new Regex(@"^[0-9]*$");
                    return reg.IsMatch(strValue);
                }
                else
                    return true;
            }
        }

        void pbMessage1_Paint(object sender, PaintEventArgs e)
        {
            // Also wired to pictureBox1 on the status panel; layout is always computed from
            // pbMessage1's bounds, while drawing goes to the graphics of whichever box raised the
            // event.
            csGraphic.DrawCenterStringLines(pbMessage1, e.Graphics, textTitle, 14, Color.Black, false);
        }

        void pbMessage2_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(pbMessage2, e.Graphics, csXmlData.GetLangXml("ucddnssetting", "message_2"), 13, Color.White, false);
        }

        void pbMessage3_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(pbMessage3, e.Graphics, csXmlData.GetLangXml("ucddnssetting", "message_3"), 13, Color.White, false);
        }

        void pbStateMessage3_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnssetting", "message_5"), 14, Color.Black, false);
        }

        void pbStateMessage2_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnssetting", "message_7"), 14, Color.Black, false);
        }

        void pbStateMessage4_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnssetting", "message_12"), 14, Color.Black, false);
        }

        void pbStateMessage1_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnssetting", "message_8"), 14, Color.Black, false);
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            // Returns to the status panel only when a configured DDNS exists, using the same
            // enabled-and-longer-than-10 rule as the constructor.
            if (csNasInfo.selectNas.DdnsEnable & csNasInfo.selectNas.DDNS.Length > 10)
            {
                DdnsSetting(true);
            }
        }

        void pbDdnsName_Paint(object sender, PaintEventArgs e)
        {
            // Text is laid out against pbDdnsBox's bounds but drawn with pbDdnsName's graphics, so
            // it shows the stored DDNS name inside the box image.
            csGraphic.DrawCenterStringLines(pbDdnsBox, e.Graphics, csNasInfo.selectNas.DDNS, 14, Color.Black, false);
        }

        void plSetDDNS_Paint(object sender, PaintEventArgs e)
        {
            // Labels are drawn at fixed points on the panel, left of the input boxes at x 327,
            // with y values near each box's top. The last string is drawn just to the right of the
            // DDNS name box.
            csGraphic.DrawString(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnssetting", "textbox_1"), 12, Color.Black, 139, 141);
            csGraphic.DrawString(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnssetting", "textbox_2"), 12, Color.Black, 139, 171);
            csGraphic.DrawString(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnssetting", "textbox_3"), 12, Color.Black, 139, 201);
            csGraphic.DrawString(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnssetting", "textbox_5"), 12, Color.Black, 139, 294);
            csGraphic.DrawString(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnssetting", "textbox_4"), 12, Color.Black, 139, 324);
            csGraphic.DrawString(sender as PictureBox, e.Graphics, ".nasddns.example", 12, Color.Black, 528, 140);
        }
    }
}
