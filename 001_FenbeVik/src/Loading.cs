/*
 * Shows a borderless loading dialog with a nine-frame animation while NAS work runs, then closes
 * itself and leaves an outcome in Result. Every constructor loads the same frames and starts a 100
 * ms UI timer. The page constructor queues CheckProt on a pool thread; it writes results to the
 * page and sets state, and the next timer tick closes the dialog. The list constructor shows
 * SetRoutePF and closes when that form closes. GetNASList, SetNas, SetDHCP and SetDDNS match
 * WaitCallback and end in IsClose. Exit and ExitBlock keep the dialog open until IsClose clears
 * them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using libNasUtils;
using FenbeVik.imgColtrol;
using System.Drawing;
using FenbeVik.PageControls;
using libPForward;
using FenbeVik.MsgBox;

namespace FenbeVik {
	
	/// <summary>
	/// Loading Form.
	/// </summary>
	public partial class Loading : Form {
		/// <summary>
		/// Only the page constructor sets this, so CheckProt can run only on a dialog built that
		/// way.
		/// </summary>
		private ucDdnsConnectionCheck Page = null;
		/// <summary>
		/// Drives the frame animation. Because it is a Windows Forms timer, Tick runs on the UI
		/// thread.
		/// </summary>
		private Timer timer = new Timer();
		/// <summary>
		/// Set only by the (NasData, string) constructor; SetNas, SetDHCP and SetDDNS read its
		/// Section, so they need that constructor.
		/// </summary>
		private NasData nasData;
		/// <summary>
		/// Written by CheckProt's finally block on the pool thread and polled by the page
		/// constructor's Tick handler, which then closes the dialog.
		/// </summary>
		private bool state = false;
		public string password = "";
		/// <summary>
		/// Outcome code read after closing: -10 when the cancel button is pressed, -11 when no
		/// network is found, otherwise what the last NAS call returned; SetDDNS counts 1 as
		/// success.
		/// </summary>
		public int Result = 0;
		/// <summary>
		/// Stays 0 until IsClose runs; while it is 0, OnFormClosing cancels every close request.
		/// </summary>
		public int Exit = 0;
		/// <summary>
		/// Checked by Loading_FormClosing; IsClose clears it together with Exit.
		/// </summary>
		public bool ExitBlock = true;

		public string DdnsID = "";
		public string DdnsPwd = "";
		private SetRoutePF setRouteForm = null;
		private List<PFData> List = null;

		/// <summary>
		/// Initialize Form.
		/// </summary>
		public Loading() {
			InitializeComponent();
			this.BackgroundImage = new Bitmap(csImagePath.Loading_Back);
			string ImgPath = csImagePath.ImgPath;
			int index = 0;
			List<string> path = new List<string>();
			// Builds the frame paths loading2_1.png to loading2_9.png, so path.Count is 9.
			for(int i = 1; i <= 9; i++) {
				path.Add(ImgPath + string.Format("loading2_{0}.png", i.ToString()));
			}
			this.timer.Interval = 100;
			this.timer.Enabled = true;
			Bitmap[] img = new Bitmap[path.Count];
			for(int i = 0; i < path.Count; i++) {
				img[i] = new Bitmap(path[i]);
			}
			// pbLoading.Image only points at these bitmaps, so they are disposed together with the
			// form.
			this.Disposed += delegate { foreach(Bitmap b in img) b.Dispose(); };
			
			this.timer.Tick += delegate(object o, EventArgs e) {
				// Wraps the frame index: after frame 8 it reaches 9 and restarts at 0, so one full
				// cycle takes 900 ms.
				if(index >= path.Count) index = 0;
				try {
					this.pbLoading.Image = img[index];
				} catch {
					index = 0;
					return;
				}
				index++;
			};
			this.timer.Start();

			// The parameterless dialog grows to 233 pixels to fit the cancel button at y 195. It
			// swaps to a second background, disposing the first bitmap before replacing it.
			this.Height = 233;
			this.pbLoading.Location = new Point(70, 83);
			this.BackgroundImage.Dispose();
			this.BackgroundImage = new Bitmap(csImagePath.Loading_Back2);

			imgButton but = new imgButton();
			but.Location = new Point(50, 195);
			but.Text = csXmlData.GetLangXml("default", "button_4");
			this.Controls.Add(but);

			// Cancel sets Result to -10 and closes through IsClose, the only way past the closing
			// guards.
			but.Click += delegate(object s, EventArgs e) {
				this.Result = -10;
				this.IsClose();
			};
			but.Cursor = Cursors.Hand;
		}

		private void Loading_FormClosing(object sender, FormClosingEventArgs e) {
			// Blocks closing until IsClose clears ExitBlock; OnFormClosing applies a second guard
			// on Exit afterwards.
			if(this.ExitBlock) e.Cancel = true;
			else e.Cancel = false;
		}
		/// <summary>
		/// Initialize Form(nas, password).
		/// </summary>
		/// <param name="nas">Nas Information</param>
		/// <param name="pwd">admin password.</param>
		public Loading(NasData nas, string pwd) {
			InitializeComponent();
			this.BackgroundImage = new Bitmap(csImagePath.Loading_Back);
			this.nasData = nas;
			this.password = pwd;
			string ImgPath = csImagePath.ImgPath;
			int index = 0;
			List<string> path = new List<string>();
			for(int i = 1; i <= 9; i++) {
				path.Add(ImgPath + string.Format("loading2_{0}.png", i.ToString()));
			}
			this.timer.Interval = 100;
			this.timer.Enabled = true;
			Bitmap[] img = new Bitmap[path.Count];
			for(int i = 0; i < path.Count; i++) {
				img[i] = new Bitmap(path[i]);
			}
			this.Disposed += delegate { foreach(Bitmap b in img) b.Dispose(); };

			this.timer.Tick += delegate(object o, EventArgs e) {
				if(index >= path.Count) index = 0;
				try { pbLoading.Image = img[index]; } catch { index = 0; return; }
				index++;
			};
			this.timer.Start();
			// Unlike the parameterless constructor, this one adds the ExitBlock guard.
			this.FormClosing += Loading_FormClosing;
		}

		/// <summary>
		/// Initialize Form(ucDdnsConnectionCheck).
		/// </summary>
		/// <param name="page">ucDdnsConnectionCheck</param>
		public Loading(ucDdnsConnectionCheck page) {
			InitializeComponent();
			this.BackgroundImage = new Bitmap(csImagePath.Loading_Back);
			this.Page = page;
			this.password = csNasInfo.AdminPassword;
			string ImgPath = csImagePath.ImgPath;
			int index = 0;
			List<string> path = new List<string>();
			for(int i = 1; i <= 9; i++) {
				path.Add(ImgPath + string.Format("loading2_{0}.png", i.ToString()));
			}
			this.timer.Interval = 100;
			this.timer.Enabled = true;
			Bitmap[] img = new Bitmap[path.Count];
			for(int i = 0; i < path.Count; i++) {
				img[i] = new Bitmap(path[i]);
			}
			this.Disposed += delegate { foreach(Bitmap b in img) b.Dispose(); };

			this.timer.Tick += delegate(object o, EventArgs e) {
				if(index >= path.Count) index = 0;
				try { pbLoading.Image = img[index]; } catch { index = 0; return; }
				// state is set when CheckProt finishes, so the dialog closes on the first tick
				// after the checks end.
				if(state) {
					this.timer.Stop();
					this.timer.Dispose();
					this.IsClose();
				}
				index++;
			};
			this.timer.Start();
			// Except for RouteCase 4, the selected NAS is replaced by the record GetNasData
			// returns for its Section before the checks read it.
			if(csNasInfo.RouteCase != 4) csNasInfo.selectNas = csIniData.GetNasData(csNasInfo.selectNas.Section);

			this.FormClosing += Loading_FormClosing;
			// The checks run on a pool thread. Page results reach the UI through Invoke, and the
			// dialog closes through the state flag. The handle is made first, so that Invoke also
			// works when the checks end before the dialog is shown.
			this.CreateHandle();
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.CheckProt));
		}

		/// <summary>
		/// check protocol(http, ftp, ajax, torrent) port state.
		/// </summary>
		/// <param name="o">object</param>
		public void CheckProt(object o) {
			// Runs on a pool thread. It toggles UPnP and FTP, probes each selected port on the
			// DDNS name, stores the results in both the page and csNasInfo, and reports to the
			// page on the UI thread. Any failure in the setup calls or the reporting is swallowed.
			csLog.LogWriter("CheckProt", "START");
			if(csNetwork.GetIsNetworkAvailable()) {
				try {
					// Unless RouteCase is 2 or the page already set port forwarding, UPnP is
					// switched off and then on again before probing.
					if(csNasInfo.RouteCase != 2 && !this.Page.SetPforward) {
						csNasCommunication.ncEnableUPNP(csNasInfo.selectNas.Section, password, false);
						csNasCommunication.ncEnableUPNP(csNasInfo.selectNas.Section, password, true);
					}
					if(csNasInfo.CheckList.Ftp) {
						csNasCommunication.ncEnableFTP(csNasInfo.selectNas.Section, password, true);
					} else {
						csNasCommunication.ncEnableFTP(csNasInfo.selectNas.Section, password, false);
					}
				} catch {
				}
				// A DDNS name of 10 characters or fewer, or none, counts as unusable, and every
				// check is reported as failed.
				if((csNasInfo.selectNas.DDNS ?? "").Length > 10) {
					if(csNasInfo.CheckList.Http) {
						bool flag = false;
						// HTTP is probed on TestHttpPort first; only if that fails is port 8000
						// tried, and its answer becomes the result. Each probe is followed by a
						// 200 ms pause.
						flag = csNetwork.PortState(csNasInfo.selectNas.DDNS, csNasInfo.TestHttpPort);
						Application.DoEvents();
						System.Threading.Thread.Sleep(200);
						if(!flag) {
							this.Page.Http = csNetwork.PortState(csNasInfo.selectNas.DDNS, 8000);
							Application.DoEvents();
							System.Threading.Thread.Sleep(200);
						} else
							this.Page.Http = true;
					}
					if(csNasInfo.CheckList.Ftp) {
						// The FTP result code overwrites Result, so a later -11 is the only value
						// that can replace it here.
						this.Result = csNasCommunication.ncEnableFTP(csNasInfo.selectNas.Section, password, true);
						if(!csNasInfo.selectNas.FtpEnable)
							csNasCommunication.ncEnableFTP(csNasInfo.selectNas.Section, password, true);
						this.Page.Ftp = csNetwork.PortState(csNasInfo.selectNas.DDNS, 21);
						Application.DoEvents();
						System.Threading.Thread.Sleep(200);
					}
					if(csNasInfo.CheckList.Ajax) {
						this.Page.Ajax = csNetwork.PortState(csNasInfo.selectNas.DDNS, csNasInfo.TestAjaxPort);
						Application.DoEvents();
						System.Threading.Thread.Sleep(200);
					}
					if(csNasInfo.CheckList.Torrent) {
						csNasCommunication.ncEnableTorrent(csNasInfo.selectNas.Section, password, true);
						this.Page.Torrent = csNetwork.PortState(csNasInfo.selectNas.DDNS, csNasInfo.TestTorrentPort);
					}
				} else {
					this.Page.Http = false;
					this.Page.Ftp = false;
					this.Page.Ajax = false;
					this.Page.Torrent = false;
				}
				
				
			} else this.Result = -11;

			// The network is checked again after probing, so a connection lost during the checks
			// also yields -11.
			if(!csNetwork.GetIsNetworkAvailable())
				this.Result = -11;
			try {
				csNasInfo.HttpTestState = this.Page.Http;
				csNasInfo.FtpTestState = this.Page.Ftp;
				csNasInfo.AjaxTestState = this.Page.Ajax;
				csNasInfo.TorrentTestState = this.Page.Torrent;
				
				// CheckedResult is false when every selected check failed or none was selected; in
				// that case UPnP is switched off again.
				if(csNasInfo.RouteCase != 2 && !this.Page.SetPforward & !CheckedResult())
					csNasCommunication.ncEnableUPNP(csNasInfo.selectNas.Section, password, false);
				
				// CheckResult requires every selected check to pass. The page callbacks are
				// marshalled to the UI thread with Invoke.
				if(this.CheckResult()) {
					SetConnectCallback d = new SetConnectCallback(this.Page.ConnectTestTrue);
					this.Invoke(d);
				} else {
					SetConnectCallback d = new SetConnectCallback(this.Page.ConnectTestFalse);
					this.Invoke(d);
				}
			} catch {
			}finally {
				// Set in finally so that the timer closes the dialog even when reporting throws.
				this.state = true;
			}
			// The logged flag ANDs all four results, including checks that were not selected.
			csLog.LogWriter("CheckProt", "END_" + (this.Page.Http && this.Page.Ftp && this.Page.Ajax && this.Page.Torrent).ToString());
		}

		/// <summary>
		///  Get NAS list.
		/// </summary>
		/// <param name="o">object</param>
		public void GetNASList(object o) {
			Application.DoEvents();
			// Waits about 3 s (30 × 100 ms) before asking for the NAS list.
			for(int i = 0; i < 30; i++) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
			if(csNetwork.GetIsNetworkAvailable()) {
				csNasCommunication.ncGetNasList("1");
			} else {
				this.Result = -11;
			}
			this.IsClose();
		}

		/// <summary>
		/// NAS Set thread.
		/// </summary>
		/// <param name="o">object</param>
		public void SetNas(object o) {
			Application.DoEvents();
			csNasCommunication.ncAbortJob(1);
			for(int i = 0; i < 30; i++) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
			csNasInfo.SetNasStatus = true;
			// SetNasStatus is true only while ncSetNASInfo runs. Job 1 is aborted both before the
			// call and after the second 3 s wait.
			this.Result = csNasCommunication.ncSetNASInfo(nasData.Section, password);
			csNasInfo.SetNasStatus = false;
			for(int i = 0; i < 30; i++) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
			csNasCommunication.ncAbortJob(1);
			this.IsClose();
		}

		/// <summary>
		/// Closed Form.
		/// </summary>
		public void IsClose() {
			try {
				// Exit and ExitBlock are cleared before Close so that both closing guards let this
				// close through. Close is marshalled with Invoke, so this works from pool threads.
				// Any exception is swallowed.
				this.Exit = 1;
				this.ExitBlock = false;
				CloseCallback d = new CloseCallback(base.Close);
				this.Invoke((Delegate)d);
				this.timer.Stop();
				this.timer.Dispose();
			} catch {
			}
		}
		protected override void OnClosed(EventArgs e) {
			base.OnClosed(e);
			// Aborts job 10 once the dialog has closed, whatever work it was showing.
			csNasCommunication.ncAbortJob(10);
		}

		private delegate void CloseCallback();

		/// <summary>
		/// Set DHCP.
		/// </summary>
		/// <param name="o"></param>
		public void SetDHCP(object o) {
			Application.DoEvents();
			csNasCommunication.ncAbortJob(2);
			for(int i = 0; i < 30; i++) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
			csNasInfo.SetNasStatus = true;
			this.Result = csNasCommunication.ncSetDHCP(nasData.Section, password);
			csNasInfo.SetNasStatus = false;
			// The second wait is 300 × 10 ms, which is again about 3 s.
			for(int i = 0; i < 300; i++) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			csNasCommunication.ncAbortJob(2);
			this.IsClose();
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			// Alt+F4 is passed to the main form's FormCloseing instead of closing this dialog.
			if(e.Alt && e.KeyCode == Keys.F4) {
				Main main = Main.GetMain as Main;
				main.FormCloseing();
				return;
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// Set DDNS.
		/// </summary>
		/// <param name="o"></param>
		public void SetDDNS(object o) {
			// Tries ncSetDDNS up to three times until it returns 1. Before each retry it aborts
			// job 3 and then job 4 and waits about 3 s. DdnsID and DdnsPwd must be set before this
			// runs.
			this.Result = csNasCommunication.ncSetDDNS(nasData.Section, password, DdnsID, DdnsPwd);
			if(this.Result != 1) {
				csNasCommunication.ncAbortJob(3);
				for(int i = 0; i < 30; i++) {
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
				this.Result = csNasCommunication.ncSetDDNS(nasData.Section, password, DdnsID, DdnsPwd);
			}

			if(this.Result != 1) {
				csNasCommunication.ncAbortJob(4);
				for(int i = 0; i < 30; i++) {
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
				this.Result = csNasCommunication.ncSetDDNS(nasData.Section, password, DdnsID, DdnsPwd);
			}
			// On success the selected NAS gets its DDNS name built from DdnsID, DDNS is marked
			// enabled, and this password becomes the admin password.
			if(this.Result == 1) {
				csNasInfo.selectNas.DDNS = DdnsID + ".nasddns.example";
				csNasInfo.selectNas.DdnsEnable = true;
				csNasInfo.AdminPassword = password;
			}
			this.timer.Stop();
			this.timer.Dispose();
			this.IsClose();
		}

		protected override void OnFormClosing(FormClosingEventArgs e) {
			// The base call raises FormClosing first, so this Exit check has the last word on
			// cancelling.
			base.OnFormClosing(e);
			if(this.Exit == 0) e.Cancel = true;
		}

		private void Loading_Load(object sender, EventArgs e) {
			// Centres the dialog over the main form. For example, with the main form at X 100 and
			// 800 wide, and this form 220 wide, x = 400 + 100 - 110 = 390.
			int x = Main.GetMain.Width / 2 + Main.GetMain.Location.X - this.Width / 2;
			int y = Main.GetMain.Height / 2 + Main.GetMain.Location.Y - this.Height / 2;
			Location = new Point(x, y);
			// This is a static property, so cross-thread checking is turned off for every control
			// in the process, not just this dialog.
			Control.CheckForIllegalCrossThreadCalls = false;
		}

		#region " private method "
		/// <summary>
		/// okCount counts failed checks, not passed ones. It returns true only if at least one
		/// selected check passed. For example, with HTTP and FTP selected and both failed, 2 == 2
		/// gives false; with nothing selected, 0 == 0 also gives false.
		/// </summary>
		private bool CheckedResult() {
			int flagCount = 0;
			int okCount = 0;
			if(csNasInfo.CheckList.Http) {
				if(!csNasInfo.HttpTestState)
					okCount++;
				flagCount++;
			}
			if(csNasInfo.CheckList.Ftp) {
				if(!csNasInfo.FtpTestState)
					okCount++;
				flagCount++;
			}
			if(csNasInfo.CheckList.Ajax) {
				if(!csNasInfo.AjaxTestState)
					okCount++;
				flagCount++;
			}
			if(csNasInfo.CheckList.Torrent) {
				if(!csNasInfo.TorrentTestState)
					okCount++;
				flagCount++;
			}
			if(flagCount == okCount)
				return false;
			else
				return true;
		}
		/// <summary>
		/// Returns true when every selected check passed on the page, and also when no check is
		/// selected.
		/// </summary>
		private bool CheckResult() {
			if(csNasInfo.CheckList.Http) {
				if(!this.Page.Http)
					return false;
			}
			if(csNasInfo.CheckList.Ftp) {
				if(!this.Page.Ftp)
					return false;
			}
			if(csNasInfo.CheckList.Ajax) {
				if(!this.Page.Ajax)
					return false;
			}
			if(csNasInfo.CheckList.Torrent) {
				if(!this.Page.Torrent)
					return false;
			}
			return true;
		}
		#endregion " private method "

		private delegate void SetConnectCallback();

		/// <summary>
		/// Draws the localized message centred in white at size 14.
		/// </summary>
		private void pictureBox1_Paint(object sender, PaintEventArgs e) {
			csGraphic.DrawCenterString(sender as PictureBox, e.Graphics, csXmlData.GetLangXml("ucIpAddressCheck", "message_2"), 14, Color.White);
		}

		/// <summary>
		/// Initialize Form(PF List).
		/// </summary>
		public Loading(List<PFData> list) {
			InitializeComponent();
			
			
			this.BackgroundImage = new Bitmap(csImagePath.Loading_Back);
			
			string ImgPath = csImagePath.ImgPath;
			int index = 0;
			List<string> path = new List<string>();
			for(int i = 1; i <= 9; i++) {
				path.Add(ImgPath + string.Format("loading2_{0}.png", i.ToString()));
			}
			this.timer.Interval = 100;
			this.timer.Enabled = true;
			Bitmap[] img = new Bitmap[path.Count];
			for(int i = 0; i < path.Count; i++) {
				img[i] = new Bitmap(path[i]);
			}
			this.Disposed += delegate { foreach(Bitmap b in img) b.Dispose(); };

			this.timer.Tick += delegate(object o, EventArgs e) {
				if(index >= path.Count) index = 0;
				try {
					this.pbLoading.Image = img[index];
				} catch {
					index = 0;
					// When setting a frame fails, the main form and this dialog are repainted and
					// the animation restarts.
					Main.GetMain.Refresh();
					this.Refresh();
					return;
				}
				index++;
			};
			this.timer.Start();
			this.FormClosing += Loading_FormClosing;

			Timer t = new Timer();
			// Pumps messages for about 1.5 s (15 × 100 ms) so the dialog can paint before
			// SetRoutePF is created.
			for(int i = 0; i < 15; i++) {
				
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}		

			this.List = list;
			this.setRouteForm = new FenbeVik.MsgBox.SetRoutePF(list);

			this.setRouteForm.FormClosed += setRouteForm_FormClosed;
			this.setRouteForm.Visible = false;
			// SetRoutePF is owned by this dialog; its FormClosed handler carries its Result back
			// here and ends the dialog.
			this.setRouteForm.Show(this);
			csLog.LogWriter("--SetPortForwarding", "start");
			csLog.LogWriter("--SetRoute", "RouteNo_" + csNasInfo.RouteNo.ToString() + "_" + csNasInfo.MyRoute.Brand + "_" + csNasInfo.MyRoute.Model);
		}

		void setRouteForm_FormClosed(object sender, FormClosedEventArgs e) {
			// Unsubscribes first so the handler cannot run twice for the same form.
			this.setRouteForm.FormClosed -= setRouteForm_FormClosed;
			this.Result = this.setRouteForm.Result;
			csLog.LogWriter("--SetPortForwarding", "Result_" + this.Result.ToString());
			// For a list of exactly six entries, UPnP is switched off once forwarding is finished.
			if(this.List.Count == 6) csNasCommunication.ncEnableUPNP(csNasInfo.selectNas.Section, this.password, false);
			this.DialogResult = DialogResult.Yes;
			this.IsClose();
		}
	}
}
