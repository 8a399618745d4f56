/*
 * Lets the user forward a fixed set of six ports (80, 8000, 20, 21, 9090, 9091) on the current
 * router to one device address, then shows a completion text. The constructor reads the shared
 * csNasInfo state (RouteNo, RouteCase, router brand and model, language) to decide the address,
 * the texts and whether the page already counts as done. A Next click builds a PFData entry for
 * each checked bar, hands the list to a Loading window, and its FormClosed handler stores the
 * result and unlocks the page. Per-port status reaches the bars through the Datachanged event of
 * the active route's status object, which Dispose unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenbeVik.imgColtrol;
using libNasUtils;
using System.Net;
using FenbeVik.PageControls;
using libPForward;
using System.Threading;
using System.Net.NetworkInformation;
using System.Diagnostics;

namespace FenbeVik.PageControls
{
    public class ucPForward : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 필요한 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Page navigation strip; its btnPrev and btnNext get the handlers wired in the
        /// constructor.
        /// </summary>
        private PageMoveControl pControl;
        private Panel plCenter;
        private Panel plTitle;
        private PForwardBar pfBarFTP2;
        private PForwardBar pfBarFTP1;
        private PForwardBar pfBarHttp2;
        private PForwardBar pfBarHttp1;
        private Panel plBottom;
        private PictureBox pbPortNo;
        private PictureBox pbItemText;
        /// <summary>
        /// The six bars each carry a display name, a port number and two flags: Checked decides
        /// whether GetPFList sends the port, and ItemChecked only shows the status reported by
        /// Datachanged.
        /// </summary>
        private PForwardBar pfBarTorrent;
        private PForwardBar pfBarFileView;
        private PictureBox pbNasIP;
        private PictureBox pbIcon3;
        private PictureBox pbMessage;
        private Panel plComplete;
        private PictureBox pbIcon2;
        private PictureBox pbCompleteText;
        private imgButton3 btnRouteIpCheck;
        private imgTextBox3 tbNasIp;
        private PictureBox pbCompleteText2;
        private PictureBox pbIcon1;
        
        
        /// <summary>
        /// Set on each Next run that starts a forwarding pass, and read back by lod_FormClosed for
        /// its Result and DialogResult.
        /// </summary>
        Loading loading;
        /// <summary> 
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The shared status keeps no handler of a closed page, and the pictures loaded in the
            // constructor are released.
            if (disposing)
            {
                // Removing a freshly built delegate works because delegates compare equal when
                // target and method match, so this drops the handler added in the Next click.
                csNasInfo.RouteOnePForwardStatus.Datachanged -= new csNasInfo.Datachange(Datachanged);
                csNasInfo.RouteTwoPForwardStatus.Datachanged -= new csNasInfo.Datachange(Datachanged);
                this.pbIcon1.Image.Dispose();
                this.pbIcon2.Image.Dispose();
                this.pbIcon3.Image.Dispose();
                this.plTitle.BackgroundImage.Dispose();
                this.plBottom.BackgroundImage.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPForward));
            this.plCenter = new System.Windows.Forms.Panel();
            this.pbCompleteText2 = new System.Windows.Forms.PictureBox();
            this.pbIcon1 = new System.Windows.Forms.PictureBox();
            this.btnRouteIpCheck = new FenbeVik.imgColtrol.imgButton3();
            this.plComplete = new System.Windows.Forms.Panel();
            this.pbIcon2 = new System.Windows.Forms.PictureBox();
            this.pbCompleteText = new System.Windows.Forms.PictureBox();
            this.pbIcon3 = new System.Windows.Forms.PictureBox();
            this.pbMessage = new System.Windows.Forms.PictureBox();
            this.plBottom = new System.Windows.Forms.Panel();
            this.tbNasIp = new FenbeVik.imgColtrol.imgTextBox3();
            this.pbNasIP = new System.Windows.Forms.PictureBox();
            this.pfBarTorrent = new FenbeVik.imgColtrol.PForwardBar();
            this.pfBarFileView = new FenbeVik.imgColtrol.PForwardBar();
            this.pfBarFTP2 = new FenbeVik.imgColtrol.PForwardBar();
            this.pfBarFTP1 = new FenbeVik.imgColtrol.PForwardBar();
            this.pfBarHttp2 = new FenbeVik.imgColtrol.PForwardBar();
            this.pfBarHttp1 = new FenbeVik.imgColtrol.PForwardBar();
            this.plTitle = new System.Windows.Forms.Panel();
            this.pbPortNo = new System.Windows.Forms.PictureBox();
            this.pbItemText = new System.Windows.Forms.PictureBox();
            this.pControl = new FenbeVik.PageControls.PageMoveControl();
            this.plCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCompleteText2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon1)).BeginInit();
            this.plComplete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCompleteText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage)).BeginInit();
            this.plBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNasIP)).BeginInit();
            this.plTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPortNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbItemText)).BeginInit();
            this.SuspendLayout();
            // 
            // plCenter
            // 
            this.plCenter.BackColor = System.Drawing.Color.Transparent;
            this.plCenter.Controls.Add(this.pbCompleteText2);
            this.plCenter.Controls.Add(this.pbIcon1);
            this.plCenter.Controls.Add(this.btnRouteIpCheck);
            this.plCenter.Controls.Add(this.plComplete);
            this.plCenter.Controls.Add(this.pbIcon3);
            this.plCenter.Controls.Add(this.pbMessage);
            this.plCenter.Controls.Add(this.plBottom);
            this.plCenter.Controls.Add(this.pfBarTorrent);
            this.plCenter.Controls.Add(this.pfBarFileView);
            this.plCenter.Controls.Add(this.pfBarFTP2);
            this.plCenter.Controls.Add(this.pfBarFTP1);
            this.plCenter.Controls.Add(this.pfBarHttp2);
            this.plCenter.Controls.Add(this.pfBarHttp1);
            this.plCenter.Controls.Add(this.plTitle);
            this.plCenter.Location = new System.Drawing.Point(0, 0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Size = new System.Drawing.Size(800, 474);
            this.plCenter.TabIndex = 6;
            // 
            // pbCompleteText2
            // 
            this.pbCompleteText2.Location = new System.Drawing.Point(120, 100);
            this.pbCompleteText2.Name = "pbCompleteText2";
            this.pbCompleteText2.Size = new System.Drawing.Size(674, 22);
            this.pbCompleteText2.TabIndex = 4;
            this.pbCompleteText2.TabStop = false;
            this.pbCompleteText2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCompleteText2_Paint);
            // 
            // pbIcon1
            // 
            this.pbIcon1.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon1.Location = new System.Drawing.Point(101, 105);
            this.pbIcon1.Name = "pbIcon1";
            this.pbIcon1.Size = new System.Drawing.Size(14, 13);
            this.pbIcon1.TabIndex = 71;
            this.pbIcon1.TabStop = false;
            // 
            // btnRouteIpCheck
            // 
            this.btnRouteIpCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRouteIpCheck.Location = new System.Drawing.Point(300, 438);
            this.btnRouteIpCheck.Name = "btnRouteIpCheck";
            this.btnRouteIpCheck.Size = new System.Drawing.Size(201, 27);
            this.btnRouteIpCheck.TabIndex = 72;
            this.btnRouteIpCheck.Click += new System.EventHandler(this.btnRouteIpCheck_Click);
            // 
            // plComplete
            // 
            this.plComplete.Controls.Add(this.pbIcon2);
            this.plComplete.Controls.Add(this.pbCompleteText);
            this.plComplete.Location = new System.Drawing.Point(101, 24);
            this.plComplete.Name = "plComplete";
            this.plComplete.Size = new System.Drawing.Size(696, 72);
            this.plComplete.TabIndex = 69;
            // 
            // pbIcon2
            // 
            this.pbIcon2.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon2.Location = new System.Drawing.Point(0, 5);
            this.pbIcon2.Name = "pbIcon2";
            this.pbIcon2.Size = new System.Drawing.Size(14, 13);
            this.pbIcon2.TabIndex = 70;
            this.pbIcon2.TabStop = false;
            // 
            // pbCompleteText
            // 
            this.pbCompleteText.BackColor = System.Drawing.Color.White;
            this.pbCompleteText.Location = new System.Drawing.Point(19, 0);
            this.pbCompleteText.Name = "pbCompleteText";
            this.pbCompleteText.Size = new System.Drawing.Size(674, 72);
            this.pbCompleteText.TabIndex = 69;
            this.pbCompleteText.TabStop = false;
            this.pbCompleteText.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCompleteText_Paint);
            // 
            // pbIcon3
            // 
            this.pbIcon3.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon3.Location = new System.Drawing.Point(101, 34);
            this.pbIcon3.Name = "pbIcon3";
            this.pbIcon3.Size = new System.Drawing.Size(14, 13);
            this.pbIcon3.TabIndex = 68;
            this.pbIcon3.TabStop = false;
            // 
            // pbMessage
            // 
            this.pbMessage.BackColor = System.Drawing.Color.White;
            this.pbMessage.Location = new System.Drawing.Point(120, 29);
            this.pbMessage.Name = "pbMessage";
            this.pbMessage.Size = new System.Drawing.Size(608, 55);
            this.pbMessage.TabIndex = 67;
            this.pbMessage.TabStop = false;
            this.pbMessage.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMessage_Paint);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.tbNasIp);
            this.plBottom.Controls.Add(this.pbNasIP);
            this.plBottom.Location = new System.Drawing.Point(126, 350);
            this.plBottom.Name = "plBottom";
            this.plBottom.Size = new System.Drawing.Size(553, 81);
            this.plBottom.TabIndex = 1;
            // 
            // tbNasIp
            // 
            this.tbNasIp.Enabled = false;
            this.tbNasIp.Location = new System.Drawing.Point(169, 41);
            this.tbNasIp.Name = "tbNasIp";
            this.tbNasIp.Size = new System.Drawing.Size(214, 31);
            this.tbNasIp.TabIndex = 5;
            // 
            // pbNasIP
            // 
            this.pbNasIP.Location = new System.Drawing.Point(3, 7);
            this.pbNasIP.Name = "pbNasIP";
            this.pbNasIP.Size = new System.Drawing.Size(547, 28);
            this.pbNasIP.TabIndex = 4;
            this.pbNasIP.TabStop = false;
            this.pbNasIP.Paint += new System.Windows.Forms.PaintEventHandler(this.pbNasIP_Paint);
            // 
            // pfBarTorrent
            // 
            this.pfBarTorrent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pfBarTorrent.BackgroundImage")));
            this.pfBarTorrent.Checked = true;
            this.pfBarTorrent.ItemChecked = false;
            this.pfBarTorrent.ItemName = "";
            this.pfBarTorrent.Location = new System.Drawing.Point(126, 311);
            this.pfBarTorrent.Name = "pfBarTorrent";
            this.pfBarTorrent.PortNo = 0;
            this.pfBarTorrent.Size = new System.Drawing.Size(554, 31);
            this.pfBarTorrent.TabIndex = 6;
            // 
            // pfBarFileView
            // 
            this.pfBarFileView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pfBarFileView.BackgroundImage")));
            this.pfBarFileView.Checked = true;
            this.pfBarFileView.ItemChecked = false;
            this.pfBarFileView.ItemName = "";
            this.pfBarFileView.Location = new System.Drawing.Point(126, 280);
            this.pfBarFileView.Name = "pfBarFileView";
            this.pfBarFileView.PortNo = 0;
            this.pfBarFileView.Size = new System.Drawing.Size(554, 31);
            this.pfBarFileView.TabIndex = 5;
            // 
            // pfBarFTP2
            // 
            this.pfBarFTP2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pfBarFTP2.BackgroundImage")));
            this.pfBarFTP2.Checked = true;
            this.pfBarFTP2.ItemChecked = false;
            this.pfBarFTP2.ItemName = "";
            this.pfBarFTP2.Location = new System.Drawing.Point(126, 249);
            this.pfBarFTP2.Name = "pfBarFTP2";
            this.pfBarFTP2.PortNo = 0;
            this.pfBarFTP2.Size = new System.Drawing.Size(554, 31);
            this.pfBarFTP2.TabIndex = 4;
            // 
            // pfBarFTP1
            // 
            this.pfBarFTP1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pfBarFTP1.BackgroundImage")));
            this.pfBarFTP1.Checked = true;
            this.pfBarFTP1.ItemChecked = false;
            this.pfBarFTP1.ItemName = "";
            this.pfBarFTP1.Location = new System.Drawing.Point(126, 218);
            this.pfBarFTP1.Name = "pfBarFTP1";
            this.pfBarFTP1.PortNo = 0;
            this.pfBarFTP1.Size = new System.Drawing.Size(554, 31);
            this.pfBarFTP1.TabIndex = 3;
            // 
            // pfBarHttp2
            // 
            this.pfBarHttp2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pfBarHttp2.BackgroundImage")));
            this.pfBarHttp2.Checked = true;
            this.pfBarHttp2.ItemChecked = false;
            this.pfBarHttp2.ItemName = "";
            this.pfBarHttp2.Location = new System.Drawing.Point(126, 187);
            this.pfBarHttp2.Name = "pfBarHttp2";
            this.pfBarHttp2.PortNo = 0;
            this.pfBarHttp2.Size = new System.Drawing.Size(554, 31);
            this.pfBarHttp2.TabIndex = 2;
            // 
            // pfBarHttp1
            // 
            this.pfBarHttp1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pfBarHttp1.BackgroundImage")));
            this.pfBarHttp1.Checked = true;
            this.pfBarHttp1.ItemChecked = false;
            this.pfBarHttp1.ItemName = "";
            this.pfBarHttp1.Location = new System.Drawing.Point(126, 156);
            this.pfBarHttp1.Name = "pfBarHttp1";
            this.pfBarHttp1.PortNo = 0;
            this.pfBarHttp1.Size = new System.Drawing.Size(554, 31);
            this.pfBarHttp1.TabIndex = 1;
            // 
            // plTitle
            // 
            this.plTitle.Controls.Add(this.pbPortNo);
            this.plTitle.Controls.Add(this.pbItemText);
            this.plTitle.Location = new System.Drawing.Point(126, 126);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new System.Drawing.Size(553, 30);
            this.plTitle.TabIndex = 0;
            // 
            // pbPortNo
            // 
            this.pbPortNo.Location = new System.Drawing.Point(309, 7);
            this.pbPortNo.Name = "pbPortNo";
            this.pbPortNo.Size = new System.Drawing.Size(228, 22);
            this.pbPortNo.TabIndex = 3;
            this.pbPortNo.TabStop = false;
            this.pbPortNo.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPortNo_Paint);
            // 
            // pbItemText
            // 
            this.pbItemText.Location = new System.Drawing.Point(3, 7);
            this.pbItemText.Name = "pbItemText";
            this.pbItemText.Size = new System.Drawing.Size(286, 22);
            this.pbItemText.TabIndex = 2;
            this.pbItemText.TabStop = false;
            this.pbItemText.Paint += new System.Windows.Forms.PaintEventHandler(this.pbItemText_Paint);
            // 
            // pControl
            // 
            this.pControl.BackColor = System.Drawing.Color.Transparent;
            this.pControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pControl.BackgroundImage")));
            this.pControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pControl.Location = new System.Drawing.Point(0, 474);
            this.pControl.Name = "pControl";
            this.pControl.Size = new System.Drawing.Size(800, 41);
            this.pControl.TabIndex = 0;
            // 
            // ucPForward
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.plCenter);
            this.Controls.Add(this.pControl);
            this.Name = "ucPForward";
            this.Size = new System.Drawing.Size(800, 515);
            this.Load += new System.EventHandler(this.ucPForward_Load);
            this.plCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCompleteText2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon1)).EndInit();
            this.plComplete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCompleteText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage)).EndInit();
            this.plBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbNasIP)).EndInit();
            this.plTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPortNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbItemText)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public ucPForward()
        {
            InitializeComponent();
            // These bitmaps are created here rather than by the designer, which is why Dispose
            // releases them by hand.
            this.pbIcon1.Image =  new System.Drawing.Bitmap(csImagePath.TxtPoint);
            this.pbIcon2.Image = new System.Drawing.Bitmap(csImagePath.TxtPoint);
            this.pbIcon3.Image = new System.Drawing.Bitmap(csImagePath.TxtPoint);
            this.plTitle.BackgroundImage = new System.Drawing.Bitmap(csImagePath.PFBAR1);
            this.plBottom.BackgroundImage = new System.Drawing.Bitmap(csImagePath.PFBAR3);
            // Going back while a nonzero result is stored for this route calls PFSetting with
            // false first, so the route is not treated as done on return.
            this.pControl.btnPrev.Click += delegate(object s, EventArgs e)
            {
                if (csNasInfo.PFSettingResult(csNasInfo.RouteNo) != 0)
                {
                    csNasInfo.PFSetting(false, csNasInfo.RouteNo);
                }
                this.pControl.PrevPage();
            };
            // Both stay hidden unless the route checks further down, or a finished run, show them.
            this.plComplete.Visible = false;
            this.btnRouteIpCheck.Visible = false;

            // Click handlers run in the order they were added, so Next is disabled by this one
            // before the handler below decides anything.
            this.pControl.btnNext.Click += delegate(object s, EventArgs e)
            {
                pControl.btnNext.Enabled = false;
            };

            this.pControl.btnNext.Click += delegate(object s, EventArgs e)
            {
                // The single-argument PFSetting is read as "already done for this route": false
                // starts a new forwarding pass, true moves on to the next page.
                if (!csNasInfo.PFSetting(csNasInfo.RouteNo))
                {
                    try
                    {
                        this.pControl.btnNext.Enabled = false;
                        this.pControl.btnPrev.Enabled = false;
                        if (csNasInfo.RouteNo == 1)
                        {
                            // Removing before adding keeps exactly one subscription even when Next
                            // is clicked again after a failed or finished run.
                            csNasInfo.RouteOnePForwardStatus.Datachanged -= new csNasInfo.Datachange(Datachanged);
                            csNasInfo.RouteOnePForwardStatus.Datachanged += new csNasInfo.Datachange(Datachanged);
                        }
                        else if (csNasInfo.RouteNo == 2)
                        {
                            csNasInfo.RouteTwoPForwardStatus.Datachanged -= new csNasInfo.Datachange(Datachanged);
                            csNasInfo.RouteTwoPForwardStatus.Datachanged += new csNasInfo.Datachange(Datachanged);
                        }

                        // Pumps pending messages so the disabled buttons repaint, then blocks the
                        // UI thread for one second before the list is built.
                        Application.DoEvents();
                        Thread.Sleep(1000);
                        // GetPFList resolves the address typed in tbNasIp, so a name that cannot
                        // be resolved throws here and lands in the catch, which re-enables both
                        // buttons.
                        loading = new Loading(GetPFList());

                        this.loading.FormClosed += new FormClosedEventHandler(lod_FormClosed);

                        this.loading.Show(this);

                        // The bars stay locked while the Loading window runs, so the checked set
                        // cannot change mid-run; lod_FormClosed unlocks them.
                        pfBarHttp1.Enabled = false;
                        pfBarHttp2.Enabled = false;
                        pfBarFTP1.Enabled = false;
                        pfBarFTP2.Enabled = false;
                        pfBarFileView.Enabled = false;
                        pfBarTorrent.Enabled = false;
                    }
                    catch (Exception)
                    {

                        csMessageBox.Show(csXmlData.GetLangXml("routepforward", "errormsg_2"), csXmlData.GetLangXml("default", "title"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        pControl.btnNext.Enabled = true;
                        pControl.btnPrev.Enabled = true;
                    }

                    return;
                }

                // Route 2 switches the shared RouteNo back to 1 and calls NextPage(true),
                // returning before the brand and model check below.
                if (csNasInfo.RouteNo == 2)
                {
                    csNasInfo.RouteNo = 1;
                    this.pControl.NextPage(true);
                    return;
                }
                if (csNasInfo.RouteNo == 1)
                {
                    this.pControl.NextPage(false);
                }
                // For route 1 this check runs after NextPage has been called: a router whose brand
                // or model equals the message_21 text is still marked done with result -20.
                if (csNasInfo.MyRoute.Brand == csXmlData.GetLangXml("uccheckporttrans", "message_21")
                    ||
                    csNasInfo.MyRoute.Model == csXmlData.GetLangXml("uccheckporttrans", "message_21"))
                {
                    csNasInfo.PFSetting(true, csNasInfo.RouteNo);
                    csNasInfo.PFSettingResult(csNasInfo.RouteNo, -20);
                }
            };


            // Names come from the language file; the port numbers are fixed and are what GetPFList
            // sends.
            pfBarHttp1.ItemName = csXmlData.GetLangXml("uccheckporttrans", "text_1").ToString();
            pfBarHttp1.PortNo = 80;

            pfBarHttp2.ItemName = csXmlData.GetLangXml("uccheckporttrans", "text_2").ToString();
            pfBarHttp2.PortNo = 8000;

            pfBarFTP1.ItemName = csXmlData.GetLangXml("uccheckporttrans", "text_3").ToString();
            pfBarFTP1.PortNo = 20;

            pfBarFTP2.ItemName = csXmlData.GetLangXml("uccheckporttrans", "text_4").ToString();
            pfBarFTP2.PortNo = 21;

            pfBarFileView.ItemName = csXmlData.GetLangXml("uccheckporttrans", "text_5").ToString();
            pfBarFileView.PortNo = 9090;


            pfBarTorrent.ItemName = csXmlData.GetLangXml("uccheckporttrans", "text_6").ToString();
            pfBarTorrent.PortNo = 9091;

            // The selected device's address is the default; only route 1 in RouteCase 2 replaces
            // it with WanIP and lets the user edit it.
            tbNasIp.Text = csNasInfo.selectNas.IpAddress;

            if (csNasInfo.RouteNo == 1 && csNasInfo.RouteCase == 2)
            {
                tbNasIp.Text = csNasInfo.WanIP;
                // The router-status button is offered only when a status path is known, because
                // its click opens that path.
                if (csNasInfo.OldRouteStatusPath != "")
                {
                    btnRouteIpCheck.Visible = true;
                    this.btnRouteIpCheck.Refresh();
                    btnRouteIpCheck.Text = csXmlData.GetLangXml("routepforward", "button_4");
                    Point p = btnRouteIpCheck.Location;
                    // Each listed language widens the button and shifts it left by about half the
                    // added width, keeping its centre near x 400: for "Eng", width 380 and X 300 -
                    // 90 = 210 give a centre of 400, close to the designer's 300 + 201/2. Other
                    // languages keep the designer's width of 201 at X 300.
                    switch (csNasInfo.Languages)
                    {
                        case "Eng":
                            btnRouteIpCheck.Width = 380;
                            btnRouteIpCheck.Location = new Point(p.X - 90, p.Y); 
                            break;
                        case "Deu":
                            btnRouteIpCheck.Width = 500;
                            btnRouteIpCheck.Location = new Point(p.X - 150, p.Y); break;
                        case "Fra":
                            btnRouteIpCheck.Width = 380;
                            btnRouteIpCheck.Location = new Point(p.X - 90, p.Y); break;
                        case "Esn":
                            btnRouteIpCheck.Width = 350;
                            btnRouteIpCheck.Location = new Point(p.X - 75, p.Y); break;
                        case "Sve":
                            btnRouteIpCheck.Width = 410;
                            btnRouteIpCheck.Location = new Point(p.X - 105, p.Y); break;
                        case "Dan":
                            btnRouteIpCheck.Width = 350;
                            btnRouteIpCheck.Location = new Point(p.X - 75, p.Y); break;
                        case "Fin":
                            btnRouteIpCheck.Width = 350;
                            btnRouteIpCheck.Location = new Point(p.X - 75, p.Y); break;
                        case "Nor":
                            btnRouteIpCheck.Width = 350;
                            btnRouteIpCheck.Location = new Point(p.X - 75, p.Y); break;
                    }
                }

                tbNasIp.Enabled = true;



            }
            // For route 2 in RouteCase 2, the stored status path is cleared when the model equals
            // the message_21 text or the brand equals a fixed string, so no status link is carried
            // forward for those routers.
            if (csNasInfo.RouteNo == 2 && csNasInfo.RouteCase == 2)
            {
                if (csNasInfo.MyRoute.Model == csXmlData.GetLangXml("uccheckporttrans", "message_21"))
                {
                    csNasInfo.OldRouteStatusPath = "";
                }
                if (csNasInfo.MyRoute.Brand == "FritzBox")
                {
                    csNasInfo.OldRouteStatusPath = "";
                }

            }


            // A route already marked done opens directly with the completion panel and both
            // buttons usable.
            if (csNasInfo.PFSetting(csNasInfo.RouteNo))
            {
                pControl.btnNext.Enabled = true;
                pControl.btnPrev.Enabled = true;
                plComplete.Visible = true;
            }

            // A model equal to the message_21 text needs no forwarding: the route is marked done
            // with result -20, which GetCompleteText turns into its own message.
            if (csNasInfo.MyRoute.Model == csXmlData.GetLangXml("uccheckporttrans", "message_21"))
            {
                csNasInfo.PFSetting(true, csNasInfo.RouteNo);
                csNasInfo.PFSettingResult(csNasInfo.RouteNo, -20);
                pControl.btnNext.Enabled = true;
                pControl.btnPrev.Enabled = true;
                plComplete.Visible = true;
            }

            // Fills the bars' status once from the current status object; later changes only
            // arrive after the Next click has subscribed.
            if (csNasInfo.RouteNo == 1)
            {
                Datachanged(csNasInfo.RouteOnePForwardStatus, "");
            }
            else if (csNasInfo.RouteNo == 2)
            {
                Datachanged(csNasInfo.RouteTwoPForwardStatus, "");
            }

            // For this model the file-view port is unchecked, so GetPFList leaves it out, and the
            // torrent bar moves up into its slot at y 280.
            if (csNasInfo.NasModel == "N1T1")
            {
                pfBarFileView.Checked = false;
                pfBarFileView.Visible = false;
                pfBarTorrent.Location = pfBarFileView.Location;
            }

        }

        /// <summary>
        /// Copies the six flags of the status object onto the bars' ItemChecked; Ajax maps to the
        /// file-view bar. It is both called directly from the constructor and used as the event
        /// handler.
        /// </summary>
        void Datachanged(csNasInfo.PForwardChecked sender, string port)
        {
            csNasInfo.PForwardChecked checking = sender;
            pfBarHttp1.ItemChecked = checking.Http1;
            pfBarHttp2.ItemChecked = checking.Http2;
            pfBarFTP1.ItemChecked = checking.FTP1;
            pfBarFTP2.ItemChecked = checking.FTP2;
            pfBarFileView.ItemChecked = checking.Ajax;
            pfBarTorrent.ItemChecked = checking.Torrent;

        }

        /// <summary>
        /// 포트포워드에 등록할 항목을 리턴 한다.
        /// </summary>
        List<PFData> GetPFList()
        {
            
            // Entries follow the fixed order Http1, Http2, FTP1, FTP2, file view, torrent, one for
            // each bar whose Checked is set; with none checked the list is empty.
            List<PFData> pfList = new List<PFData>();
            // A host name or address that Dns cannot resolve throws here, before any entry is
            // built.
            IPAddress ip = System.Net.Dns.GetHostByName(tbNasIp.Text).AddressList[0];
            Random ran = new Random();
            if (pfBarHttp1.Checked)
            {
                // Each entry gets a random suffix from 1 to 99998, since Random.Next excludes the
                // upper bound: a roll of 4821 gives the name "Http14821" for port "80".
                pfList.Add(new PFData()
                {
                    IpAddr = tbNasIp.Text,
                    Name = "Http1" + ran.Next(1, 99999),
                    Port = pfBarHttp1.PortNo.ToString()
                }
                    );
            }

            if (pfBarHttp2.Checked)
            {
                pfList.Add(new PFData()
                {
                    IpAddr = tbNasIp.Text,
                    Name = "Http2" + ran.Next(1, 99999),
                    Port = pfBarHttp2.PortNo.ToString()
                }
                    );
            }


            if (pfBarFTP1.Checked)
            {
                pfList.Add(new PFData()
                {
                    IpAddr = tbNasIp.Text,
                    Name = "Ftp1" + ran.Next(1, 99999),
                    Port = pfBarFTP1.PortNo.ToString()
                }
                    );
            }

            if (pfBarFTP2.Checked)
            {
                pfList.Add(new PFData()
                {
                    IpAddr = tbNasIp.Text,
                    Name = "Ftp2" + ran.Next(1, 99999),
                    Port = pfBarFTP2.PortNo.ToString()
                }
                    );
            }

            if (pfBarFileView.Checked)
            {
                pfList.Add(new PFData()
                {
                    IpAddr = tbNasIp.Text,
                    Name = "FV" + ran.Next(1, 99999),
                    Port = pfBarFileView.PortNo.ToString()
                }
                    );
            }

            if (pfBarTorrent.Checked)
            {
                pfList.Add(new PFData()
                {
                    IpAddr = tbNasIp.Text,
                    Name = "Torrent" + ran.Next(1, 99999),
                    Port = pfBarTorrent.PortNo.ToString()
                }
                    );
            }

            return pfList;
        }

        private void ucCheckPortTrans_Load(object sender, EventArgs e)
        {
       
        }


        /// <summary>
        /// Returns true only for text Int32.Parse accepts with a value of at most 99999: "8080"
        /// gives true, while "100000" is thrown out on purpose and "abc" fails to parse, both
        /// giving false.
        /// </summary>
        bool CheckPort(string temp)
        {
            try
            {
                int Value = Int32.Parse(temp);
                if (Value > 99999)
                {
                    throw new Exception();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs once the Loading window closes and is the only place that unlocks the bars after a
        /// started run.
        /// </summary>
        void lod_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A Result of -1 shows the two-part error and goes back a page, returning before the
            // result is stored or any control is re-enabled.
            if (loading.Result == -1)
            {
                csMessageBox.Show(csXmlData.GetLangXml("routepforward", "errormsg_6") + "\r\n\r\n" + csXmlData.GetLangXml("routepforward", "errormsg_6_1"),
                    csXmlData.GetLangXml("default", "title"));
                pControl.PrevPage();
                return;
            }

            // Only a Yes close calls PFSetting with true; the numeric Result is stored either way,
            // and GetCompleteText reads it back.
            if (loading.DialogResult == DialogResult.Yes)
            {
                csNasInfo.PFSetting(true, csNasInfo.RouteNo);
            }
            csNasInfo.PFSettingResult(csNasInfo.RouteNo, loading.Result);
            pControl.btnNext.Enabled = true;
            pControl.btnPrev.Enabled = true;
            plComplete.Visible = true;
            pfBarHttp1.Enabled = true;
            pfBarHttp2.Enabled = true;
            pfBarFTP1.Enabled = true;
            pfBarFTP2.Enabled = true;
            pfBarFileView.Enabled = true;
            pfBarTorrent.Enabled = true;
        }

        private void pbPortNo_Paint(object sender, PaintEventArgs e)
        {
            // Header over the port column, drawn centred in white at size 13 on each repaint.
            csGraphic.DrawCenterStringLines((sender as PictureBox),e.Graphics, csXmlData.GetLangXml("uccheckporttrans", "message_5").ToString(), 13, Color.White, true);
        }

        private void pbItemText_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("uccheckporttrans", "message_4"), 13, Color.White, true);
        }



        private void pbNasIP_Paint(object sender, PaintEventArgs e)
        {
            // Same condition that made tbNasIp editable in the constructor, so the label matches
            // whether the user types the address.
            if (csNasInfo.RouteCase == 2 && csNasInfo.RouteNo == 1) 
            {

                csGraphic.DrawCenterStringLines((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("routepforward", "text_1"), 13, Color.White, true);
            
            }
            else
            {
                csGraphic.DrawCenterStringLines((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("uccheckporttrans", "message_2"), 13, Color.White, true);
            }
            
        }

        private void pbMessage_Paint(object sender, PaintEventArgs e)
        {
            // Picks the instruction by RouteCase and RouteNo: case 1 or 3 give message_1, case 2
            // gives message_8 on route 2 and message_14 on route 1, and case 4 also gives
            // message_14; any other combination draws nothing.
            if (csNasInfo.RouteCase == 1 || csNasInfo.RouteCase == 3)
            {
                csGraphic.DrawCenterStringLines((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("uccheckporttrans", "message_1"), 14, Color.Black, false);
                return;
            }


            if (csNasInfo.RouteCase == 2 && csNasInfo.RouteNo == 2)
            {
                csGraphic.DrawCenterStringLines((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("uccheckporttrans", "message_8"), 14, Color.Black, false);
                return;
            }
            if (csNasInfo.RouteCase == 2 && csNasInfo.RouteNo == 1)
            {
                csGraphic.DrawCenterStringLines((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("uccheckporttrans", "message_14"), 14, Color.Black, false);
                return;
            }

            if (csNasInfo.RouteCase == 4)
            {
                csGraphic.DrawCenterStringLines((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("uccheckporttrans", "message_14"), 14, Color.Black, false);
                return;
            }
            
        }
        /// <summary>
        /// 성공, 실패 여부에 따라 결과 텍스트를 리턴한다.
        /// </summary>
        private string GetCompleteText()
        {
            // The throw is a jump into the catch, which holds the ordinary texts; only a stored
            // result of -20 gets the two errormsg texts.
            try
            {
                if (csNasInfo.PFSettingResult(csNasInfo.RouteNo) == -20)
                {
                    // Two texts joined with "@@@" and passed to the drawing call as one string, as
                    // the route 2 text below is.
                    return csXmlData.GetLangXml("routepforward", "errormsg_10") + "@@@" + csXmlData.GetLangXml("routepforward", "errormsg_11");
                }
                else
                {
                    throw new Exception();
                }
                
            }
            catch (Exception)
            {
                if (csNasInfo.RouteCase == 1 || csNasInfo.RouteCase == 3)
                {
                    return csXmlData.GetLangXml("uccheckporttrans", "message_17");
                }

                if (csNasInfo.RouteCase == 2 && csNasInfo.RouteNo == 2)
                {
                    return csXmlData.GetLangXml("uccheckporttrans", "message_10") + "@@@" + csXmlData.GetLangXml("uccheckporttrans", "message_11");
                }
                if (csNasInfo.RouteCase == 2 && csNasInfo.RouteNo == 1)
                {
                    return csXmlData.GetLangXml("uccheckporttrans", "message_22");
                }

                // Any combination not matched above falls back to the same text as cases 1 and 3.
                return csXmlData.GetLangXml("uccheckporttrans", "message_17");
            }
        }

        private void btnRouteIpCheck_Click(object sender, EventArgs e)
        {
            // Opens the stored router status path with iexplore.exe; the button is only shown when
            // that path was non-empty at construction.
            ProcessStartInfo psi = new ProcessStartInfo("iexplore.exe", csNasInfo.OldRouteStatusPath);
            Process.Start(psi);
        }

        private void ucPForward_Load(object sender, EventArgs e)
        {

        }

        private void pbCompleteText_Paint(object sender, PaintEventArgs e)
        {
            // The text is rebuilt on every paint, so a result stored after a run shows on the next
            // repaint.
            csGraphic.DrawCenterStringLines((sender as PictureBox), e.Graphics, GetCompleteText(), 14, Color.Black, false);
        }

        private void pbCompleteText2_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines((sender as PictureBox), e.Graphics, csXmlData.GetLangXml("routepforward", "message_3"), 14, Color.Black, false);
        }
    }
}
