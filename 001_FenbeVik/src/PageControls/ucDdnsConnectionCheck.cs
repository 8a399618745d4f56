/*
 * Implements a wizard page that tests up to four services (HTTP, FTP, file view and torrent) and
 * shows one result row per service plus an overall verdict. The default and bool constructors show
 * only the services enabled in csNasInfo.CheckList. A one-shot timer then calls
 * CheckDdnsConnection, which asks for the admin password if none is stored and then opens a
 * Loading form bound to this control. The public ConnectTestTrue and ConnectTestFalse methods end
 * a run: they set the shared result flag, re-enable navigation and repaint the message areas. The
 * object constructor instead redisplays results stored in csNasInfo without starting a test, and
 * Next copies the four per-service outcomes back into csNasInfo.CheckList.
 */
namespace FenbeVik.PageControls
{
    using FenbeVik.imgColtrol;
    using libNasUtils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ucDdnsConnectionCheck : UserControl
    {
        /// <summary>
        /// Backing field of the Ajax property; btnNext_Click copies it and the other three outcome
        /// fields into csNasInfo.CheckList.
        /// </summary>
        private bool ajax;
        private IContainer components;
        private bool ftp;
        private bool http;
        /// <summary>
        /// Created by CheckDdnsConnection or pwdBox_FormClosed. ConnectTestFalse reads its Result,
        /// so this must be set before that method runs.
        /// </summary>
        private Loading loading;
        private PageMoveControl pControl;
        private PictureBox pbIcon;
        private PictureBox pbIcon3;
        private PictureBox pbMessage;
        private PictureBox pbMessage1;
        private PictureBox pbResult;
        private PictureBox pbResultMessage;
        private PictureBox pbTitle;
        private Panel plTitle;
        private string retAjax;
        private string retFtp;
        private string retHttp;
        private string retTorrent;
        /// <summary>
        /// Outcome of the last run; it becomes true only in ConnectTestTrue. It selects the overall
        /// message painted in pbResultMessage and is passed to NextPage.
        /// </summary>
        private bool result;
        private TestBar testFileView;
        private TestBar testFTP;
        private TestBar testHttp;
        private TestBar testTorrent;
        /// <summary>
        /// Text painted by pbMessage. It starts as message_1 and switches to message_14 when a run
        /// ends, so each place that changes it also refreshes pbMessage.
        /// </summary>
        private string titleString;
        private bool torrent;

        /// <summary>
        /// Set only by the bool constructor. When true, ConnectTestFalse hides the overall result
        /// message and its icon again after showing them.
        /// </summary>
        public bool SetPforward { get; set; }

        /// <summary>
        /// Standard entry: Prev calls PrevPage() with no argument, and SetPageControls both lays
        /// out the rows and schedules the automatic test.
        /// </summary>
        public ucDdnsConnectionCheck()
        {
            this.retHttp = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.retFtp = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.retAjax = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.retTorrent = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.titleString = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_1");
            this.InitializeComponent();
            this.pControl.btnPrev.Click += delegate (object s, EventArgs e) {
                this.pControl.PrevPage();
            };
            this.pControl.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.SetPageControls();
        }

        /// <summary>
        /// Like the default constructor, but Prev calls PrevPage(false), SetPforward is turned on
        /// and the explanatory pbMessage1 stays hidden. SetPageControls still schedules the test.
        /// </summary>
        public ucDdnsConnectionCheck(bool state)
        {
            this.retHttp = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.retFtp = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.retAjax = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.retTorrent = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.titleString = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_1");
            this.InitializeComponent();
            this.pControl.btnPrev.Click += delegate (object s, EventArgs e) {
                this.pControl.PrevPage(false);
            };
            this.pControl.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.SetPforward = true;
            this.pbMessage1.Visible = false;
            this.SetPageControls();
        }

        /// <summary>
        /// Review mode: the argument is ignored, no timer is started, and the page shows results
        /// stored in csNasInfo with both navigation buttons enabled. Nothing here sets result, so
        /// it stays false and pbResultMessage paints message_5.
        /// </summary>
        public ucDdnsConnectionCheck(object o)
        {
            Point point;
            this.retHttp = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.retFtp = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.retAjax = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.retTorrent = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
            this.titleString = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_1");
            this.InitializeComponent();
            this.pControl.btnPrev.Click += delegate (object s, EventArgs e) {
                this.pControl.PrevPage();
            };
            this.pControl.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.pbIcon.Visible = true;
            this.pbResultMessage.Visible = true;
            this.plTitle.BackgroundImage = new Bitmap(csImagePath.TitleBar);
            this.pControl.btnNext.Enabled = true;
            this.pControl.btnPrev.Enabled = true;
            this.BackgroundImage = new Bitmap(csImagePath.Content);
            this.pbIcon.Image = new Bitmap(csImagePath.TxtPoint);
            this.pbIcon3.Image = new Bitmap(csImagePath.TxtPoint);
            this.testHttp.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_2");
            this.testFTP.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_3");
            this.testFileView.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_4");
            this.testTorrent.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_12");
            this.titleString = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_14");
            // Rows stack from the same origin as in SetPageControls, one 31-pixel row per enabled
            // service, so a hidden service leaves no gap.
            point = new Point(0x73, 0x95);
            if (csNasInfo.CheckList.Http)
            {
                this.testHttp.Visible = true;
                this.testHttp.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
                this.testHttp.pbResultIcon.Refresh();
                this.testHttp.Location = point;
                point.Y += 0x1f;
            }
            else
            {
                this.testHttp.Visible = false;
            }
            if (csNasInfo.CheckList.Ftp)
            {
                this.testFTP.Visible = true;
                this.testFTP.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
                this.testFTP.pbResultIcon.Refresh();
                this.testFTP.Location = point;
                point.Y += 0x1f;
            }
            else
            {
                this.testFTP.Visible = false;
            }
            if (csNasInfo.CheckList.Ajax)
            {
                this.testFileView.Visible = true;
                this.testFileView.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
                this.testFileView.pbResultIcon.Refresh();
                this.testFileView.Location = point;
                point.Y += 0x1f;
            }
            else
            {
                this.testFileView.Visible = false;
            }
            if (csNasInfo.CheckList.Torrent)
            {
                this.testTorrent.Visible = true;
                this.testTorrent.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
                this.testTorrent.pbResultIcon.Refresh();
                this.testTorrent.Location = point;
                point.Y += 0x1f;
            }
            else
            {
                this.testTorrent.Visible = false;
            }
            // Assigning the properties rather than the fields also runs the matching SetX method,
            // which sets each row's text and icon from the stored test states.
            this.Http = csNasInfo.HttpTestState;
            this.Ftp = csNasInfo.FtpTestState;
            this.Ajax = csNasInfo.AjaxTestState;
            this.Torrent = csNasInfo.TorrentTestState;
            this.pbResultMessage.Refresh();
            // Clears the global flag that ConnectTestFalse reads; while it is false, that method
            // leaves the Next handler as it is.
            csNasInfo.SetpForward = false;
            // For route case 2 with route number 2, the explanatory message is hidden;
            // SetPageControls ends with the same check.
            if ((csNasInfo.RouteCase == 2) && (csNasInfo.RouteNo == 2))
            {
                this.pbMessage1.Visible = false;
            }
        }

        /// <summary>
        /// Stores the four per-service outcomes in csNasInfo.CheckList before calling NextPage with
        /// the overall result.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            csNasInfo.CheckList.HttpResult = this.Http;
            csNasInfo.CheckList.FtpResult = this.Ftp;
            csNasInfo.CheckList.AjaxResult = this.Ajax;
            csNasInfo.CheckList.TorrentResult = this.Torrent;
            this.pControl.NextPage(this.result);
        }

        /// <summary>
        /// Disables both navigation buttons for the whole run. If the stored admin password is
        /// empty or only whitespace, a password box is shown first and Loading is opened from
        /// pwdBox_FormClosed. Otherwise Loading opens at once with this control as its argument.
        /// </summary>
        public void CheckDdnsConnection()
        {
            this.pControl.btnNext.Enabled = false;
            this.pControl.btnPrev.Enabled = false;
            if (csNasInfo.AdminPassword.Trim().Length == 0)
            {
                msgBox.wfPasswordBox pwdBox = new msgBox.wfPasswordBox(this);
                pwdBox.Show(this);
                pwdBox.FormClosed += new FormClosedEventHandler(this.pwdBox_FormClosed);
            }
            else
            {
                this.loading = new Loading(this);
                this.loading.Show(this);
            }
        }

        /// <summary>
        /// Ends a failed run. It reads loading.Result, so it must follow a CheckDdnsConnection that
        /// opened Loading. A Result of -11 also shows an error box with message_9 and message_10 on
        /// two lines.
        /// </summary>
        public void ConnectTestFalse()
        {
            if (this.loading.Result == -11)
            {
                string text = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_9") + "\r\n" + csXmlData.GetLangXml("ucddnsconnectioncheck", "message_10");
                csMessageBox.Show(text, csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Both branches clear result and re-enable navigation; Next is rewired only when the
            // global SetpForward flag is set.
            if (!csNasInfo.SetpForward)
            {
                this.result = false;
                this.pControl.btnNext.Enabled = true;
                this.pControl.btnPrev.Enabled = true;
            }
            else
            {
                this.result = false;
                this.pControl.btnNext.Enabled = true;
                this.pControl.btnPrev.Enabled = true;
                // Removing a new EventHandler works because delegates that point to the same
                // method on the same instance compare equal. After this, Next opens
                // ucNasSettingFaile instead of saving results and calling NextPage.
                this.pControl.btnNext.Click -= new EventHandler(this.btnNext_Click);
                this.pControl.btnNext.Click += delegate (object s, EventArgs e) {
                    this.pControl.MoveMainControl(new ucNasSettingFaile());
                };
            }
            this.pbIcon.Visible = true;
            this.pbResultMessage.Visible = true;
            this.pbResultMessage.Refresh();
            Main.GetMain.Focus();
            this.titleString = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_14");
            this.pbMessage.Refresh();
            // The instance SetPforward, set by the bool constructor, undoes the two Visible=true
            // lines above, so after a failure that page shows only the per-service rows.
            if (this.SetPforward)
            {
                this.pbResultMessage.Visible = false;
                this.pbIcon.Visible = false;
            }
        }

        /// <summary>
        /// Ends a successful run. Result becomes true, so the repaint of pbResultMessage draws
        /// message_6, and both navigation buttons are enabled again.
        /// </summary>
        public void ConnectTestTrue()
        {
            this.result = true;
            this.pbIcon.Visible = true;
            this.pbResultMessage.Visible = true;
            this.pControl.btnNext.Enabled = true;
            this.pControl.btnPrev.Enabled = true;
            this.pbResultMessage.Refresh();
            Main.GetMain.Focus();
            this.titleString = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_14");
            this.pbMessage.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls. For each test bar shown, the Location set here is replaced by
        /// the row layout in the constructors.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ucDdnsConnectionCheck));
            this.pbIcon3 = new PictureBox();
            this.pbMessage = new PictureBox();
            this.plTitle = new Panel();
            this.pbResult = new PictureBox();
            this.pbTitle = new PictureBox();
            this.pbIcon = new PictureBox();
            this.pbResultMessage = new PictureBox();
            this.pbMessage1 = new PictureBox();
            this.testTorrent = new TestBar();
            this.testFileView = new TestBar();
            this.testFTP = new TestBar();
            this.testHttp = new TestBar();
            this.pControl = new PageMoveControl();
            ((ISupportInitialize)this.pbIcon3).BeginInit();
            ((ISupportInitialize)this.pbMessage).BeginInit();
            this.plTitle.SuspendLayout();
            ((ISupportInitialize)this.pbResult).BeginInit();
            ((ISupportInitialize)this.pbTitle).BeginInit();
            ((ISupportInitialize)this.pbIcon).BeginInit();
            ((ISupportInitialize)this.pbResultMessage).BeginInit();
            ((ISupportInitialize)this.pbMessage1).BeginInit();
            base.SuspendLayout();
            this.pbIcon3.BackColor = Color.Transparent;
            this.pbIcon3.Location = new Point(100, 0x22);
            this.pbIcon3.Name = "pbIcon3";
            this.pbIcon3.Size = new Size(14, 13);
            this.pbIcon3.TabIndex = 0x42;
            this.pbIcon3.TabStop = false;
            this.pbMessage.BackColor = Color.White;
            this.pbMessage.Location = new Point(0x76, 0x1d);
            this.pbMessage.Name = "pbMessage";
            this.pbMessage.Size = new Size(0x2a7, 0x16);
            this.pbMessage.TabIndex = 0x41;
            this.pbMessage.TabStop = false;
            this.pbMessage.Paint += new PaintEventHandler(this.pbMessage_Paint);
            this.plTitle.Controls.Add(this.pbResult);
            this.plTitle.Controls.Add(this.pbTitle);
            this.plTitle.Location = new Point(0x73, 0x76);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new Size(0x279, 30);
            this.plTitle.TabIndex = 90;
            this.pbResult.BackColor = Color.Transparent;
            this.pbResult.Location = new Point(0x179, 3);
            this.pbResult.Name = "pbResult";
            this.pbResult.Size = new Size(0xfd, 0x19);
            this.pbResult.TabIndex = 0x53;
            this.pbResult.TabStop = false;
            this.pbResult.Paint += new PaintEventHandler(this.pbResult_Paint);
            this.pbTitle.BackColor = Color.Transparent;
            this.pbTitle.Location = new Point(0x1f, 3);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new Size(0x138, 0x19);
            this.pbTitle.TabIndex = 0x52;
            this.pbTitle.TabStop = false;
            this.pbTitle.Paint += new PaintEventHandler(this.pbTitle_Paint);
            this.pbIcon.BackColor = Color.Transparent;
            this.pbIcon.Location = new Point(100, 0x144);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new Size(14, 13);
            this.pbIcon.TabIndex = 0x60;
            this.pbIcon.TabStop = false;
            this.pbResultMessage.BackColor = Color.Transparent;
            this.pbResultMessage.Location = new Point(0x77, 0x13f);
            this.pbResultMessage.Name = "pbResultMessage";
            this.pbResultMessage.Size = new Size(0x2a6, 0x58);
            this.pbResultMessage.TabIndex = 0x5f;
            this.pbResultMessage.TabStop = false;
            this.pbResultMessage.Paint += new PaintEventHandler(this.pbResultMessage_Paint);
            this.pbMessage1.BackColor = Color.White;
            this.pbMessage1.Location = new Point(0x76, 0x39);
            this.pbMessage1.Name = "pbMessage1";
            this.pbMessage1.Size = new Size(0x2a7, 0x37);
            this.pbMessage1.TabIndex = 0x61;
            this.pbMessage1.TabStop = false;
            this.pbMessage1.Paint += new PaintEventHandler(this.pbMessage1_Paint);
            this.testTorrent.BackgroundImage = (Image)manager.GetObject("testTorrent.BackgroundImage");
            this.testTorrent.Checked = false;
            this.testTorrent.ItemText = "";
            this.testTorrent.Location = new Point(0x73, 0xf1);
            this.testTorrent.Name = "testTorrent";
            this.testTorrent.ResultText = "";
            this.testTorrent.Size = new Size(0x279, 0x1f);
            this.testTorrent.TabIndex = 0x5e;
            this.testTorrent.Type = TestBarType.ResultType;
            this.testFileView.BackgroundImage = (Image)manager.GetObject("testFileView.BackgroundImage");
            this.testFileView.Checked = false;
            this.testFileView.ItemText = "";
            this.testFileView.Location = new Point(0x73, 210);
            this.testFileView.Name = "testFileView";
            this.testFileView.ResultText = "";
            this.testFileView.Size = new Size(0x279, 0x1f);
            this.testFileView.TabIndex = 0x5d;
            this.testFileView.Type = TestBarType.ResultType;
            this.testFTP.BackgroundImage = (Image)manager.GetObject("testFTP.BackgroundImage");
            this.testFTP.Checked = false;
            this.testFTP.ItemText = "";
            this.testFTP.Location = new Point(0x73, 0xb3);
            this.testFTP.Name = "testFTP";
            this.testFTP.ResultText = "";
            this.testFTP.Size = new Size(0x279, 0x1f);
            this.testFTP.TabIndex = 0x5c;
            this.testFTP.Type = TestBarType.ResultType;
            this.testHttp.BackgroundImage = (Image)manager.GetObject("testHttp.BackgroundImage");
            this.testHttp.Checked = false;
            this.testHttp.ItemText = "";
            this.testHttp.Location = new Point(0x73, 0x94);
            this.testHttp.Name = "testHttp";
            this.testHttp.ResultText = "";
            this.testHttp.Size = new Size(0x279, 0x1f);
            this.testHttp.TabIndex = 0x5b;
            this.testHttp.Type = TestBarType.ResultType;
            this.pControl.BackColor = Color.Transparent;
            this.pControl.BackgroundImage = (Image)manager.GetObject("pControl.BackgroundImage");
            this.pControl.Dock = DockStyle.Bottom;
            this.pControl.Location = new Point(0, 0x1da);
            this.pControl.Name = "pControl";
            this.pControl.Size = new Size(800, 0x29);
            this.pControl.TabIndex = 0;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            base.Controls.Add(this.pbMessage1);
            base.Controls.Add(this.pbIcon);
            base.Controls.Add(this.pbResultMessage);
            base.Controls.Add(this.testTorrent);
            base.Controls.Add(this.testFileView);
            base.Controls.Add(this.testFTP);
            base.Controls.Add(this.testHttp);
            base.Controls.Add(this.plTitle);
            base.Controls.Add(this.pbIcon3);
            base.Controls.Add(this.pbMessage);
            base.Controls.Add(this.pControl);
            base.Name = "ucDdnsConnectionCheck";
            base.Size = new Size(800, 0x203);
            ((ISupportInitialize)this.pbIcon3).EndInit();
            ((ISupportInitialize)this.pbMessage).EndInit();
            this.plTitle.ResumeLayout(false);
            ((ISupportInitialize)this.pbResult).EndInit();
            ((ISupportInitialize)this.pbTitle).EndInit();
            ((ISupportInitialize)this.pbIcon).EndInit();
            ((ISupportInitialize)this.pbResultMessage).EndInit();
            ((ISupportInitialize)this.pbMessage1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Returns focus to the main window and switches the heading to message_14, the same steps
        /// ConnectTestTrue and ConnectTestFalse take when a run ends.
        /// </summary>
        private void loading_FormClosing(object sender, FormClosingEventArgs e)
        {
            Main.GetMain.Focus();
            this.titleString = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_14");
            this.pbMessage.Refresh();
        }

        /// <summary>
        /// Draws the fixed message_16 text; this box is hidden for route case 2/2 and by the bool
        /// constructor.
        /// </summary>
        private void pbMessage1_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnsconnectioncheck", "message_16"), 14, Color.Black, false);
        }

        /// <summary>
        /// Paints whatever titleString holds when the repaint happens, so code that changes it must
        /// then call Refresh.
        /// </summary>
        private void pbMessage_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, this.titleString, 14, Color.Black, false);
        }

        private void pbResult_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterString(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnsconnectioncheck", "column_2"), 14, Color.White);
        }

        /// <summary>
        /// Reads result on every repaint: true gives message_6 and false gives message_5. It draws
        /// on pbResultMessage directly, not on sender.
        /// </summary>
        private void pbResultMessage_Paint(object sender, PaintEventArgs e)
        {
            string s = "";
            if (this.result)
            {
                s = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_6");
            }
            else
            {
                s = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_5");
            }
            csGraphic.DrawCenterStringLines(this.pbResultMessage, e.Graphics, s, 14, Color.Black, false);
        }

        /// <summary>
        /// Column header drawn in white over the title bar image: column_1 here and column_2 in
        /// pbResult_Paint.
        /// </summary>
        private void pbTitle_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucddnsconnectioncheck", "column_1"), 14, Color.White, true);
        }

        private void pwdBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Loading opens however the password box was closed; the check only tests the sender's
            // type.
            if (sender is msgBox.wfPasswordBox)
            {
                this.loading = new Loading(this);
                this.loading.Show(this);
            }
        }

        /// <summary>
        /// Pattern shared by the four SetX methods. A service that is not enabled in CheckList gets
        /// the disable text, keeps its current icon and is not refreshed. Otherwise the text and a
        /// success or failure bitmap follow value, and the icon box is refreshed.
        /// </summary>
        private void SetAjax(bool value)
        {
            if (!csNasInfo.CheckList.Ajax)
            {
                this.testFileView.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "disable");
                return;
            }
            if (value)
            {
                this.testFileView.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resulttrue");
                this.testFileView.pbResultIcon.Image = new Bitmap(csImagePath.Succes);
            }
            else
            {
                this.testFileView.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultfalse");
                this.testFileView.pbResultIcon.Image = new Bitmap(csImagePath.Fail);
            }
            this.testFileView.pbResultIcon.Refresh();
        }

        /// <summary>
        /// Same rule as SetAjax, applied to the FTP row.
        /// </summary>
        private void SetFtp(bool value)
        {
            if (!csNasInfo.CheckList.Ftp)
            {
                this.testFTP.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "disable");
                return;
            }
            if (value)
            {
                this.testFTP.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resulttrue");
                this.testFTP.pbResultIcon.Image = new Bitmap(csImagePath.Succes);
            }
            else
            {
                this.testFTP.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultfalse");
                this.testFTP.pbResultIcon.Image = new Bitmap(csImagePath.Fail);
            }
            this.testFTP.pbResultIcon.Refresh();
        }

        /// <summary>
        /// Same rule as SetAjax, applied to the HTTP row.
        /// </summary>
        private void SetHttp(bool value)
        {
            if (!csNasInfo.CheckList.Http)
            {
                this.testHttp.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "disable");
                return;
            }
            if (value)
            {
                this.testHttp.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resulttrue");
                this.testHttp.pbResultIcon.Image = new Bitmap(csImagePath.Succes);
            }
            else
            {
                this.testHttp.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultfalse");
                this.testHttp.pbResultIcon.Image = new Bitmap(csImagePath.Fail);
            }
            this.testHttp.pbResultIcon.Refresh();
        }

        /// <summary>
        /// Puts the page into its waiting state. The result area is hidden, navigation is disabled,
        /// backgrounds and labels are loaded, and each enabled row is reset to the standby text.
        /// </summary>
        private void SetPageControls()
        {
            this.pbIcon.Visible = false;
            this.pbResultMessage.Visible = false;
            this.plTitle.BackgroundImage = new Bitmap(csImagePath.TitleBar);
            this.pControl.btnNext.Enabled = false;
            this.pControl.btnPrev.Enabled = false;
            this.BackgroundImage = new Bitmap(csImagePath.Content);
            this.pbIcon.Image = new Bitmap(csImagePath.TxtPoint);
            this.pbIcon3.Image = new Bitmap(csImagePath.TxtPoint);
            this.testHttp.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_2");
            this.testFTP.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_3");
            this.testFileView.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_4");
            this.testTorrent.ItemText = csXmlData.GetLangXml("ucddnsconnectioncheck", "message_12");
            // Example: with HTTP off and FTP and file view on, FTP goes to y=149 and file view to
            // y=180; torrent, if on, goes to y=211. A hidden row does not advance the position.
            Point location = new Point(0x73, 0x95);
            if (csNasInfo.CheckList.Http)
            {
                this.testHttp.Visible = true;
                this.testHttp.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
                this.testHttp.pbResultIcon.Refresh();
                this.testHttp.Location = location;
                location.Y += 0x1f;
            }
            else
            {
                this.testHttp.Visible = false;
            }
            if (csNasInfo.CheckList.Ftp)
            {
                this.testFTP.Visible = true;
                this.testFTP.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
                this.testFTP.pbResultIcon.Refresh();
                this.testFTP.Location = location;
                location.Y += 0x1f;
            }
            else
            {
                this.testFTP.Visible = false;
            }
            if (csNasInfo.CheckList.Ajax)
            {
                this.testFileView.Visible = true;
                this.testFileView.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
                this.testFileView.pbResultIcon.Refresh();
                this.testFileView.Location = location;
                location.Y += 0x1f;
            }
            else
            {
                this.testFileView.Visible = false;
            }
            if (csNasInfo.CheckList.Torrent)
            {
                this.testTorrent.Visible = true;
                this.testTorrent.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");
                this.testTorrent.pbResultIcon.Refresh();
                this.testTorrent.Location = location;
                location.Y += 0x1f;
            }
            else
            {
                this.testTorrent.Visible = false;
            }

            // A one-shot 800 ms timer starts the test from the message loop after the constructor
            // has returned, not during construction.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 800;
            t.Tick += new EventHandler(t_Tick);
            t.Start();
            if ((csNasInfo.RouteCase == 2) && (csNasInfo.RouteNo == 2))
            {
                this.pbMessage1.Visible = false;
            }
        }

        /// <summary>
        /// Same rule as SetAjax, applied to the torrent row.
        /// </summary>
        private void SetTorrent(bool value)
        {
            if (!csNasInfo.CheckList.Torrent)
            {
                this.testTorrent.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "disable");
                return;
            }
            if (value)
            {
                this.testTorrent.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resulttrue");
                this.testTorrent.pbResultIcon.Image = new Bitmap(csImagePath.Succes);
            }
            else
            {
                this.testTorrent.ResultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultfalse");
                this.testTorrent.pbResultIcon.Image = new Bitmap(csImagePath.Fail);
            }
            this.testTorrent.pbResultIcon.Refresh();
        }

        /// <summary>
        /// Disposes, stops and detaches the timer on its first tick, so each page instance built
        /// this way calls CheckDdnsConnection only once.
        /// </summary>
        private void t_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
            timer.Dispose();
            timer.Stop();
            timer.Tick -= new EventHandler(this.t_Tick);
            timer = null;
            this.CheckDdnsConnection();
        }

        /// <summary>
        /// If the file-view row needs it, the setter marshals SetAjax onto the UI thread with
        /// Invoke, which waits for it to finish. Either way, the row is updated before the field is
        /// stored.
        /// </summary>
        public bool Ajax
        {
            get
            {
                return this.ajax;
            }
            set
            {
                if (this.testFileView.InvokeRequired)
                {
                    SetTxtCallback method = new SetTxtCallback(this.SetAjax);
                    base.Invoke(method, new object[] { value });
                    this.ajax = value;
                }
                else
                {
                    this.SetAjax(value);
                    this.ajax = value;
                }
            }
        }

        /// <summary>
        /// Same marshalling as Ajax, using the FTP row and SetFtp.
        /// </summary>
        public bool Ftp
        {
            get
            {
                return this.ftp;
            }
            set
            {
                if (this.testFTP.InvokeRequired)
                {
                    SetTxtCallback method = new SetTxtCallback(this.SetFtp);
                    base.Invoke(method, new object[] { value });
                    this.ftp = value;
                }
                else
                {
                    this.SetFtp(value);
                    this.ftp = value;
                }
            }
        }

        /// <summary>
        /// Same marshalling as Ajax, using the HTTP row and SetHttp.
        /// </summary>
        public bool Http
        {
            get
            {
                return this.http;
            }
            set
            {
                if (this.testHttp.InvokeRequired)
                {
                    SetTxtCallback method = new SetTxtCallback(this.SetHttp);
                    base.Invoke(method, new object[] { value });
                    this.http = value;
                }
                else
                {
                    this.SetHttp(value);
                    this.http = value;
                }
            }
        }

        /// <summary>
        /// Same marshalling as Ajax, using the torrent row and SetTorrent.
        /// </summary>
        public bool Torrent
        {
            get
            {
                return this.torrent;
            }
            set
            {
                if (this.testTorrent.InvokeRequired)
                {
                    SetTxtCallback method = new SetTxtCallback(this.SetTorrent);
                    base.Invoke(method, new object[] { value });
                    this.torrent = value;
                }
                else
                {
                    this.SetTorrent(value);
                    this.torrent = value;
                }
            }
        }

        /// <summary>
        /// Groups a type string, a DDNS string and a port number.
        /// </summary>
        public struct ConnectData
        {
            public string Type;
            public string Ddns;
            public int Port;
        }

        /// <summary>
        /// Has the same signature as the SetX methods, so the property setters can pass them to
        /// Control.Invoke.
        /// </summary>
        private delegate void SetTxtCallback(bool value);
    }
}
