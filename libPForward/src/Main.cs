using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace libPForward
{
    /// <summary>
    /// Drives the router's admin pages in the WebBrowser it is handed, one rule per round:
    /// StatePageOpen raises SetPageOpen (the caller opens SetRoute.GetRoutePath(Route_IP)); the
    /// loaded port-forward page raises PageOpen (the caller calls SetRoutePF with the next rule,
    /// which fills and submits the form); the page the router answers with is checked for the
    /// rule, its port is reported through SetRoute.SetPForwardData, and SetPFComplete is raised,
    /// with Exit set once every rule of List was sent. A page that is not the port-forward form
    /// raises SetPForwardFaile(-1). SetDataPageOpenDele raises SetDataPageOpen (the caller opens
    /// SetRoute.WenIpFullPath), and the WAN address of that page reaches GetWanIPCompleted.
    /// PageLoaded holds the sequence, so it also runs without a browser.
    /// </summary>
    public class Main
    {
        private enum Step
        {
            None,
            PForwardPage,
            RuleSent,
            StatusPage
        }

        private Step step = Step.None;
        private int sent;
        private PFData current;
        private WebBrowser routePage;

        /// <summary>
        /// Where the wizard's main window is.
        /// </summary>
        public static Point Location { get; set; }

        public RouteSetting SetRoute { get; set; }
        public string Route_IP { get; set; }
        public List<PFData> List { get; set; }

        public WebBrowser RoutePage
        {
            get { return this.routePage; }
            set
            {
                if (this.routePage != null)
                {
                    this.routePage.DocumentCompleted -= this.RoutePage_DocumentCompleted;
                }
                this.routePage = value;
                if (this.routePage != null)
                {
                    this.routePage.DocumentCompleted += this.RoutePage_DocumentCompleted;
                }
            }
        }

        /// <summary>
        /// True once every rule of List has been sent and answered.
        /// </summary>
        public bool Exit { get; private set; }

        public event Action<string> PForwardCompleteData;
        public event Action PageOpen;
        public event Action SetPFComplete;
        public event Action SetPageOpen;
        public event Action<int> SetPForwardFaile;
        public event OPenPageDelegate SetDataPageOpen;
        public event GetWanIPCheck GetWanIPCompleted;

        /// <summary>
        /// Starts a round: the next page loaded is expected to be the port-forward page.
        /// </summary>
        public void StatePageOpen()
        {
            this.step = Step.PForwardPage;
            if (this.SetPageOpen != null)
            {
                this.SetPageOpen();
            }
        }

        /// <summary>
        /// Forgets the page waited for, so pages loaded between rounds (about:blank) are ignored.
        /// </summary>
        public void ResetPageEvent()
        {
            this.step = Step.None;
        }

        /// <summary>
        /// Fills the port-forward form with one rule and submits it.
        /// </summary>
        public void SetRoutePF(string name, string ipAddr, string port)
        {
            this.current = new PFData() { Name = name, IpAddr = ipAddr, Port = port };
            this.sent++;
            this.step = Step.RuleSent;
            this.Submit(this.SetRoute.GetFormValues(this.current));
        }

        public void OnPForwardCompleteData(string port)
        {
            if (this.PForwardCompleteData != null)
            {
                this.PForwardCompleteData(port);
            }
        }

        /// <summary>
        /// Asks for the status page; a router without one gives "" at once.
        /// </summary>
        public void SetDataPageOpenDele()
        {
            if (this.SetRoute.WenIpFullPath == "")
            {
                if (this.GetWanIPCompleted != null)
                {
                    this.GetWanIPCompleted("");
                }
                return;
            }
            this.step = Step.StatusPage;
            if (this.SetDataPageOpen != null)
            {
                this.SetDataPageOpen();
            }
        }

        /// <summary>
        /// One page has finished loading: moves the sequence on by the step waited for.
        /// </summary>
        public void PageLoaded(string html)
        {
            Step loaded = this.step;
            this.step = Step.None;
            switch (loaded)
            {
                case Step.PForwardPage:
                    if (this.SetRoute.IsPForwardPage(html))
                    {
                        if (this.PageOpen != null)
                        {
                            this.PageOpen();
                        }
                    }
                    else if (this.SetPForwardFaile != null)
                    {
                        this.SetPForwardFaile(-1);
                    }
                    break;
                case Step.RuleSent:
                    this.SetRoute.CheckRule(html, this.current);
                    this.Exit = this.List == null || this.sent >= this.List.Count;
                    if (this.SetPFComplete != null)
                    {
                        this.SetPFComplete();
                    }
                    break;
                case Step.StatusPage:
                    if (this.GetWanIPCompleted != null)
                    {
                        this.GetWanIPCompleted(this.SetRoute.GetWanIP(html));
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the form fields (by element id) in the loaded page and submits the form.
        /// </summary>
        protected virtual void Submit(Dictionary<string, string> values)
        {
            HtmlDocument doc = this.routePage.Document;
            foreach (KeyValuePair<string, string> value in values)
            {
                doc.GetElementById(value.Key).SetAttribute("value", value.Value);
            }
            doc.GetElementById(this.SetRoute.FormId).InvokeMember("submit");
        }

        private void RoutePage_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.PageLoaded(this.routePage.DocumentText);
        }
    }
}
