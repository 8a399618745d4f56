/*
 * Borderless dialog that asks for an admin password and centers itself over the main window when
 * it loads. With the parameterless constructor, Enter or OK stores the text in password, sets
 * DialogResult to Yes and closes; Escape sets No. The constructor that takes a
 * ucDdnsConnectionCheck sends both Enter and OK through passwordBox_Enter2, which tries to enable
 * FTP on the selected NAS with the typed password. OnFormClosing cancels any close while password
 * is still empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using libNasUtils;
using FenbeVik.PageControls;

namespace FenbeVik.msgBox
{
    public partial class wfPasswordBox : Form
    {
        /// <summary>
        /// Empty means nothing has been accepted yet, and OnFormClosing uses that to block closing.
        /// </summary>
        public string password = "";

        public wfPasswordBox()
        {
            InitializeComponent();
            this.BackgroundImage = new Bitmap(csImagePath.Password_Back);
            passwordBox.PasswordChar = true;
            passwordBox.KeyDown += new KeyEventHandler(passwordBox_Enter);
        }

        /// <summary>
        /// The argument is not read; it only selects the overload that uses the FTP check.
        /// </summary>
        public wfPasswordBox(FenbeVik.PageControls.ucDdnsConnectionCheck temp)
        {
            InitializeComponent();
            this.BackgroundImage = new Bitmap(csImagePath.Password_Back);
            passwordBox.PasswordChar = true;
            passwordBox.KeyDown += new KeyEventHandler(passwordBox_Enter2);

            // Removes the designer's btnOk_Click so OK no longer closes the form directly, then
            // replays an Enter key into passwordBox_Enter2.
            btnOk.Click -= new EventHandler(btnOk_Click);
            btnOk.Click += delegate(object s, EventArgs e)
            {
                passwordBox_Enter2(passwordBox, new KeyEventArgs(Keys.Return));
            };
        }

        private void passwordBox_Enter2(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Blank input counts as empty: "   " trims to length 0, shows the error and stores
                // nothing.
                if (passwordBox.Text == null || passwordBox.Text.Trim().Length < 1)
                {
                    csMessageBox.Show(csXmlData.GetLangXml("ucddnsconnectioncheck", "message_11"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                this.password = passwordBox.Text;
                this.DialogResult = DialogResult.Yes;
                // Input and OK stay disabled until FtpEnableTrue decides the result.
                this.passwordBox.Enabled = false;
                btnOk.Enabled = false;
                FtpEnableTrue(new object());
            }
        }

        /// <summary>
        /// The NAS call runs synchronously in the handler. An exception is swallowed and leaves
        /// nRetVal at 0, which lands in the last branch.
        /// </summary>
        private void FtpEnableTrue(object o)
        {
            int nRetVal = 0;
            try
            {
               nRetVal = csNasCommunication.ncEnableFTP(csNasInfo.selectNas.Section, this.password, true);
            }
            catch
            {
            }

            // 1 keeps the password as AdminPassword and closes. -1 shows an error, clears the box
            // and re-enables input. Any other value clears AdminPassword and closes, which
            // OnFormClosing allows because password was set to non-empty text first.
            if (nRetVal == 1)
            {
                csNasInfo.AdminPassword = this.password;
                this.Close();
            }
            else if (nRetVal == -1)
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_9"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                passwordBox.Text = "";
                this.passwordBox.Enabled = true;
                btnOk.Enabled = true;
                passwordBox.Focus();
            }
            else
            {
                csNasInfo.AdminPassword = "";
                this.Close();
            }
        }

        private void passwordBox_Enter(object sender, KeyEventArgs e)
        {
            // This handler does nothing for Alt+F4.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                return;
            }

            if (e.KeyData == Keys.Return)
            {
                if (passwordBox.Text == null || passwordBox.Text.Trim().Length < 1)
                {
                    csMessageBox.Show(csXmlData.GetLangXml("ucddnsconnectioncheck", "message_11"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                this.password = passwordBox.Text;
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }

            if (e.KeyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.No;
                // A single space makes password non-empty, so OnFormClosing lets this close go
                // through.
                this.password = " ";
                this.Close();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Unlike the Enter path, the text is stored before the blank check runs.
            this.password = passwordBox.Text;
            if (passwordBox.Text == null || passwordBox.Text.Trim().Length < 1)
            {
                csMessageBox.Show(csXmlData.GetLangXml("ucddnsconnectioncheck", "message_11"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void wfPasswordBox_Load(object sender, EventArgs e)
        {
            // For example, with the main window at X 100 and width 800 and this dialog 417 wide:
            // 400 + 100 − 208 = 292, because 417 / 2 is integer division.
            int xLoc = Main.GetMain.Width / 2 + Main.GetMain.Location.X - this.Width / 2;
            int yLoc = Main.GetMain.Height / 2 + Main.GetMain.Location.Y - this.Height / 2;

            this.Location = new Point(xLoc, yLoc);

            btnOk.Text = csXmlData.GetLangXml("wfpasswordbox", "button_1");
        }

        /// <summary>
        /// This covers every close request, including the Close calls above.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.password.Length == 0)
            {
                e.Cancel = true;
            }
        }

        private void pbMessage_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(this.pbMessage, e.Graphics, csXmlData.GetLangXml("wfpasswordbox", "message_1"), 13, Color.Black, true);            
        }

        private void pbTitle_Paint(object sender, PaintEventArgs e)
        {
            // 독일어만 제목사이즈 지정
            string lang = csNasInfo.Languages;

            // Both branches draw message_2 bold in white, centered in pbTitle; the only difference
            // is the size, 14 or 20.
            switch (lang)
            {
                case "Deu":
                    csGraphic.DrawCenterStringBold(this.pbTitle, e.Graphics, csXmlData.GetLangXml("wfpasswordbox", "message_2"), 14, Color.White, true);            
                    break;
            
                default:
                    csGraphic.DrawCenterStringBold(this.pbTitle, e.Graphics, csXmlData.GetLangXml("wfpasswordbox", "message_2"), 20, Color.White, true);
                    break;
            }
        }
    }
}
