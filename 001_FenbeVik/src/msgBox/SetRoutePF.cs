/*
 * Sets up port forwarding on the router by driving its admin pages in an embedded browser, one
 * list entry at a time, and can then read the router's WAN IP. On load the form is hidden and
 * centered over the main window, and a worker thread builds a libPForward.Main, picks the router
 * address and starts the page sequence. Events from that object drive the rest: page-open events
 * navigate the browser or submit the next entry, completion events start another round or finish,
 * and each forwarded port sets a status flag in csNasInfo. The form closes when the list is used
 * up, when the WAN IP arrives, on a reported failure or when the timer fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using libNasUtils;
using libPForward;

namespace FenbeVik.MsgBox
{
    /// <summary>
    /// 포트포워딩 설정 폼
    /// </summary>
    public class SetRoutePF : Form
    {
        #region Private Field

        /// <summary>
        /// 포트포워딩 목록
        /// </summary>
        List<PFData> pfList;
        /// <summary>
        /// 현재 실행할 포트포워딩 포트 Index
        /// </summary>
        int indexer;
        /// <summary>
        /// 포트 포워딩 설정 객체
        /// </summary>
        libPForward.Main SetRoutePage;
        /// <summary>
        /// 공유기 Data 
        /// </summary>
        RouteType route;
        /// <summary>
        /// WanIP 조회 시작 여부
        /// </summary>
        bool wanIpChk;

        private IContainer components;
        /// <summary>
        /// All navigation reaches this browser through SetNavigate, so calls made from the worker
        /// thread run on the UI thread.
        /// </summary>
        private WebBrowser routePage;

        #endregion

        #region Public Field

        /// <summary>
        /// 공유기의 WAN IP
        /// </summary>
        public string WanIP = "";

        /// <summary>
        /// 결과 코드
        /// </summary>
        public int Result;

        #endregion

        #region Constructor

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public SetRoutePF(List<PFData> list)
        {
            this.InitializeComponent();

            // The list is kept by reference; SetRoutePForwrd reads entries from it by indexer.
            this.pfList = list;

            // 공유기 정보
            this.route.Company = csNasInfo.MyRoute.Brand;
            // The brand and model are the key passed to RouteFactory.GetRouteSetting when the
            // worker thread starts.
            this.route.Model = csNasInfo.MyRoute.Model;

            // 1400초가 넘으면 강제 종료
            System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer();
            // 1400000 ms is 1400 seconds.
            tm.Interval = 1400000;
            // While this form is open it is itself in Application.OpenForms, so GetSetRoutePF
            // throws and the catch reports code -10, which stores it in Result and closes the
            // form.
            tm.Tick += (s, e) =>
                {
                    try
                    {
                        this.GetSetRoutePF();
                    }
                    catch
                    {
                        this.SetRoutePage_SetPForwardFaile(-10);
                    }
                };
            tm.Start();
            // Disposing the timer on close stops it from firing after the form is gone.
            this.FormClosed += (s, e) => tm.Dispose();
        }

        #endregion

        #region 포트 포워딩 시작
        /// <summary>
        /// 포트포워딩 하나가 성공 했을때
        /// </summary>
        /// <param name="PortNo">포트 번호</param>
        private void SetRoutePage_PForwardCompleteData(string PortNo)
        {
            try
            {
                // Maps a finished port to its flag on the record for the current router number: 80
                // and 8000 are the two HTTP flags, 20 and 21 the FTP flags, 9090 Ajax and 9091
                // Torrent. Other ports, router numbers other than 1 and 2, and a PortNo that does
                // not parse change nothing, since the parse exception is swallowed.
                if (csNasInfo.RouteNo == 1)
                {
                    if (int.Parse(PortNo) == 80)
                    {
                        csNasInfo.RouteOnePForwardStatus.Http1 = true;
                    }
                    if (int.Parse(PortNo) == 8000)
                    {
                        csNasInfo.RouteOnePForwardStatus.Http2 = true;
                    }
                    if (int.Parse(PortNo) == 20)
                    {
                        csNasInfo.RouteOnePForwardStatus.FTP1 = true;
                    }
                    if (int.Parse(PortNo) == 21)
                    {
                        csNasInfo.RouteOnePForwardStatus.FTP2 = true;
                    }
                    if (int.Parse(PortNo) == 9090)
                    {
                        csNasInfo.RouteOnePForwardStatus.Ajax = true;
                    }
                    if (int.Parse(PortNo) == 9091)
                    {
                        csNasInfo.RouteOnePForwardStatus.Torrent = true;
                    }
                }
                else if (csNasInfo.RouteNo == 2)
                {
                    if (int.Parse(PortNo) == 80)
                    {
                        csNasInfo.RouteTwoPForwardStatus.Http1 = true;
                    }
                    if (int.Parse(PortNo) == 8000)
                    {
                        csNasInfo.RouteTwoPForwardStatus.Http2 = true;
                    }
                    if (int.Parse(PortNo) == 20)
                    {
                        csNasInfo.RouteTwoPForwardStatus.FTP1 = true;
                    }
                    if (int.Parse(PortNo) == 21)
                    {
                        csNasInfo.RouteTwoPForwardStatus.FTP2 = true;
                    }
                    if (int.Parse(PortNo) == 9090)
                    {
                        csNasInfo.RouteTwoPForwardStatus.Ajax = true;
                    }
                    if (int.Parse(PortNo) == 9091)
                    {
                        csNasInfo.RouteTwoPForwardStatus.Torrent = true;
                    }
                }
            }
            catch
            { }
        }
        #endregion

        #region Form Event

        /// <summary>
        /// 폼 로드시 이벤트
        /// </summary>
        private void SetRoutePF_Load(object sender, EventArgs e)
        {
            // Zero opacity keeps the window invisible while it drives the router pages.
            this.Opacity = 0;

            // Centers this form over the main window: for a main window 1000 wide at X 100 and
            // this form 784 wide, x = 500 + 100 - 392 = 208.
            int x = Main.GetMain.Width / 2 + Main.GetMain.Location.X - this.Width / 2;
            int y = Main.GetMain.Height / 2 + Main.GetMain.Location.Y - this.Height / 2;
            this.Location = new Point(x, y);

            // The setup runs off the UI thread; every later browser action from its handlers goes
            // through Invoke in SetNavigate.
            Thread thd = new Thread(new ThreadStart(this.SetPortForwarding));
            thd.Start();
        }

        #endregion

        #region 포트포워딩 처리 함수
        /// <summary>
        /// 포트포워딩을 처리하는 메서드
        /// </summary>
        public void SetPortForwarding()
        {
            this.SetRoutePage = new libPForward.Main();
            this.SetRoutePage.PForwardCompleteData += this.SetRoutePage_PForwardCompleteData;

            this.SetRoutePage.SetRoute = RouteFactory.GetRouteSetting(this.route);
            // Relays each success reported by the router-specific object to PForwardCompleteData,
            // which updates the per-port flags.
            this.SetRoutePage.SetRoute.SetPForwardData += (e) => this.SetRoutePage.OnPForwardCompleteData(e);

            // Picks the router address. Case 2 with router 2 uses the gateway and also records the
            // WAN IP page path in OldRouteStatusPath; case 2 with router 1 and case 4 prefer
            // ChkRoute1 and fall back to the setting's default gateway; any other case uses the
            // gateway. Case 2 with any other router number sets no address here.
            if (csNasInfo.RouteCase == 2 && csNasInfo.RouteNo == 2)
            {
                this.SetRoutePage.Route_IP = csNetwork.GetGateway();
                this.SetRoutePage.SetRoute.GetRoutePath(this.SetRoutePage.Route_IP);

                csNasInfo.OldRouteStatusPath = this.SetRoutePage.SetRoute.WenIpFullPath;
            }
            else if (csNasInfo.RouteCase == 2 && csNasInfo.RouteNo == 1)
            {
                if (csNetwork.ChkRoute1() != "")
                {
                    this.SetRoutePage.Route_IP = csNetwork.ChkRoute1();
                }
                else
                {
                    this.SetRoutePage.Route_IP = this.SetRoutePage.SetRoute.defGateway;
                }
            }
            else if (csNasInfo.RouteCase == 4)
            {
                if (csNetwork.ChkRoute1() != "")
                {
                    this.SetRoutePage.Route_IP = csNetwork.ChkRoute1();
                }
                else
                {
                    this.SetRoutePage.Route_IP = this.SetRoutePage.SetRoute.defGateway;
                }
            }
            else if (csNasInfo.RouteCase != 2)
            {
                this.SetRoutePage.Route_IP = csNetwork.GetGateway();
            }

            libPForward.Main.Location = Main.GetMain.Location;
            this.SetRoutePage.List = this.pfList;
            this.SetRoutePage.RoutePage = this.routePage;
            this.SetRoutePage.SetRoute.main = this.SetRoutePage;

            // The handlers are attached before StatePageOpen so they are in place when the
            // sequence it starts raises them.
            this.SetRoutePage.PageOpen += this.SetRoutePage_PageOpen;
            this.SetRoutePage.SetPFComplete += this.SetRoutePage_SetPFComplete;
            this.SetRoutePage.SetPageOpen += this.SetRoutePage_SetPageOpen;
            this.SetRoutePage.SetPForwardFaile += this.SetRoutePage_SetPForwardFaile;

            this.SetRoutePage.StatePageOpen();
        }
        /// <summary>
        /// 포워딩 오류 날시
        /// </summary>
        void SetRoutePage_SetPForwardFaile(int i)
        {
            // Stores the code in Result for the caller, for example -10 from the timer, then
            // closes the form.
            this.Result = i;
            this.Close();
        }
        /// <summary>
        /// 설정 페이지 오픈시
        /// </summary>
        void SetRoutePage_SetPageOpen()
        {
            // Asks the router setting for its settings page path at Route_IP and loads it in the
            // browser.
            this.SetNavigate(this.SetRoutePage.SetRoute.GetRoutePath(this.SetRoutePage.Route_IP));
        }
        /// <summary>
        /// 한번에 모든 포워딩 시도가 끝났을경우
        /// </summary>
        void SetRoutePage_SetPFComplete()
        {
            // 최종 페이지
            if (this.SetRoutePage.Exit)
            {
                // Case 2일때 WanIp
                if (csNasInfo.RouteCase == 2 && csNasInfo.RouteNo == 2)
                {
                    // wanIpChk makes the WAN IP lookup start at most once, whether the end is
                    // reached here or in SetRoutePForwrd.
                    if (this.wanIpChk)
                        return;
                    this.wanIpChk = true;
                    this.GetWanIP();
                }
                else
                {
                    this.Close();
                }
            }
            // 최초~ 중간 페이지
            else
            {
                // Between rounds the browser is cleared and messages are pumped for about 3
                // seconds (30 x 100 ms) before ResetPageEvent and StatePageOpen start the next
                // round.
                this.SetNavigate("about:blank");
                for (int i = 0; i < 30; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }

                this.SetRoutePage.ResetPageEvent();
                this.SetRoutePage.StatePageOpen();
            }
        }
        /// <summary>
        /// 페이지 오픈시
        /// </summary>
        void SetRoutePage_PageOpen()
        {
            this.SetRoutePForwrd();
        }
        #endregion

        #region 포트포워딩 페이지 로딩
        /// <summary>
        /// 포트포워딩 설정 함수 페이지 셋팅
        /// </summary>
        public void SetRoutePForwrd()
        {
            try
            {
                // Submits the entry at indexer and moves to the next one. Once indexer passes the
                // last entry the list access throws, and the catch treats that as the end of the
                // list, so an empty list finishes at once.
                this.SetRoutePage.SetRoutePF(this.pfList[this.indexer].Name.ToString(), this.pfList[this.indexer].IpAddr, this.pfList[this.indexer].Port);

                this.indexer++;
            }
            catch
            {
                // Case 2일때 WanIp
                if (csNasInfo.RouteCase == 2 && csNasInfo.RouteNo == 2)
                {
                    if (this.wanIpChk)
                        return;
                    this.wanIpChk = true;
                    this.GetWanIP();
                }
                else
                {
                    this.Close();
                }
            }
        }
        #endregion

        #region RoutePage
        /// <summary>
        /// RoutePage 텍스트값 변경 콜백 시킴
        /// </summary>
        /// <param name="o">텍스트값</param>
        public void SetNavigate(string o)
        {
            try
            {
                // Invoke runs RoutePageNavigate on the thread that owns the form and waits for it;
                // if the call throws, for example once the form's handle is gone, the navigation
                // is dropped silently.
                this.Invoke(new SetTxtCallback(this.RoutePageNavigate), new object[] { o });
            }
            catch
            { }
        }
        /// <summary>
        /// 내부 오버라이닝을 위한 델리게이트
        /// </summary>
        /// <param name="o"></param>
        private delegate void SetTxtCallback(string o);
        /// <summary>
        /// RoutePage 텍스트값 변경
        /// </summary>
        /// <param name="o">텍스트값</param>
        private void RoutePageNavigate(string o)
        {
            this.routePage.Navigate(o);
            // Each loaded address is logged, which gives a trace of the page sequence.
            csLog.LogWriter("----RoutePFoward", "PageChange( " + o + " )");
        }
        #endregion

        #region GetSetRoutePF() Method
        /// <summary>
        /// SetRoutePF
        /// </summary>
        /// <returns>SetRoutePF</returns>
        public Form GetSetRoutePF()
        {
            // Throws if any SetRoutePF form is open, this one included; otherwise it returns a new
            // Form that is never shown.
            foreach (Form getForm in Application.OpenForms)
            {
                if (getForm is SetRoutePF)
                {
                    throw new Exception();
                }
            }

            return (new Form());
        }
        #endregion

        #region 공유기 WanIP 가져오기
        public void GetWanIP()
        {
            // SetDataPageOpen loads the WAN IP page, and GetWanIPCompleted receives the parsed
            // address.
            this.SetRoutePage.SetDataPageOpen += new OPenPageDelegate(this.SetDataPageOpen);
            this.SetRoutePage.GetWanIPCompleted += new GetWanIPCheck(this.GetWanIPCompleted);

            // 이 함수 안에서 GetWanIPCompleted가 임의로 호출될 수 있으니 꼭 메서드 밑에 있어야함
            this.SetRoutePage.SetDataPageOpenDele();
        }
        /// <summary>
        /// WanIP를 성공적으로 파싱 했을때
        /// </summary>
        /// <param name="wanIP">WanIP</param>
        private void GetWanIPCompleted(string wanIP)
        {
            csLog.LogWriter("----RoutePFoward", "wanIP_" + wanIP);
            // The address goes to csNasInfo.WanIP, and closing the form ends the whole process.
            csNasInfo.WanIP = wanIP;
            this.Close();
        }
        /// <summary>
        /// WanIP 페이지 오픈
        /// </summary>
        private void SetDataPageOpen()
        {
            this.SetNavigate(this.SetRoutePage.SetRoute.WenIpFullPath);
        }
        #endregion

        #region Override
        /// <summary>
        /// Disposes
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnClosed(System.EventArgs e)
        {
            // Writes a log line when the form closes, whichever path closed it.
            csLog.LogWriter("----RoutePFoward", "PortForwardFormClosed");
        }
        #endregion

        #region Designer
        /// <summary>
        /// 폼 구성 요소 초기화
        /// </summary>
        private void InitializeComponent()
        {
            this.routePage = new WebBrowser();
            this.SuspendLayout();
            // 
            // routePage
            // 
            this.routePage.Dock = DockStyle.Fill;
            this.routePage.Location = new Point(0, 0);
            this.routePage.MinimumSize = new Size(20, 20);
            this.routePage.Name = "routePage";
            this.routePage.Size = new Size(784, 562);
            this.routePage.TabIndex = 0;
            // 
            // SetRoutePF
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.routePage);
            this.Name = "SetRoutePF";
            this.ShowInTaskbar = false;
            this.Text = "SetRoutePF";
            this.Load += new EventHandler(this.SetRoutePF_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
