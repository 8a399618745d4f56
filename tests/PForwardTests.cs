using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using FenbeVik.MsgBox;
using FenbeVik.Navigate;
using FenbeVik.PageControls;
using libNasUtils;
using libPForward;
using Router;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Router selection, port forwarding through libPForward against the router stand-in, the
    /// two-router page order and the end pages (jobs 15-17).
    /// </summary>
    public class PForwardTests : IDisposable
    {
        private const string Address = "127.0.0.1:47896";
        private static readonly RouteType Generic = new RouteType() { Company = "Generic", Model = "Web admin" };
        private readonly csRouterServer router = new csRouterServer(Address, "127.0.0.5");

        public PForwardTests()
        {
            this.router.Start();
        }

        public void Dispose()
        {
            this.router.Stop();
            csNasInfo.RouteCase = 1;
            csNasInfo.RouteNo = 2;
            csNasInfo.RouteOnePForwardStatus = new csNasInfo.PForwardChecked();
            csNasInfo.RouteTwoPForwardStatus = new csNasInfo.PForwardChecked();
            csNasInfo.SetpForward = false;
        }

        [Fact]
        public void RouterPageListsTheBrandsAndModelsOfRoutetypeXml()
        {
            ucRouteSelected page = new ucRouteSelected();
            Call(page, "ucRouteGuide_Load", page, EventArgs.Empty);
            ComboBox brand = Field<ComboBox>(page, "cbBrand");
            ComboBox model = Field<ComboBox>(page, "cbModel");
            string other = csXmlData.GetLangXml("uccheckporttrans", "message_21");

            Assert.Equal(new[] { csXmlData.GetLangXml("uccheckporttrans", "message_19"), "FritzBox", "Generic", other }, brand.Items.Cast<string>());
            brand.SelectedItem = "Generic";
            Assert.Equal(new[] { csXmlData.GetLangXml("uccheckporttrans", "message_20"), "Web admin", other }, model.Items.Cast<string>());
        }

        [Fact]
        public void PortForwardingSetsEachRuleOnTheRouterThenReadsItsWanIP()
        {
            csNasInfo.RouteCase = 2;
            csNasInfo.RouteNo = 2;
            List<string> log = new List<string>();
            Browser b = Start(Generic, new List<PFData>()
            {
                new PFData() { Name = "Http14821", IpAddr = "127.0.0.1", Port = "80" },
                new PFData() { Name = "Torrent77", IpAddr = "127.0.0.1", Port = "9091" }
            }, log);

            b.StatePageOpen();

            Assert.Equal("page rule next page rule done status wan 127.0.0.5", string.Join(" ", log));
            Assert.Equal(new[] { "Http14821 80", "Torrent77 9091" }, this.router.Rules.Select(r => r[0] + " " + r[2]));
            Assert.True(csNasInfo.RouteTwoPForwardStatus.Http1);
            Assert.True(csNasInfo.RouteTwoPForwardStatus.Torrent);
            Assert.False(csNasInfo.RouteTwoPForwardStatus.FTP2);
            Assert.False(csNasInfo.RouteOnePForwardStatus.Http1);
        }

        [Fact]
        public void NoPortForwardFormAtTheRouterAddressFailsWithMinusOne()
        {
            List<string> log = new List<string>();
            Browser b = Start(Generic, new List<PFData>() { new PFData() { Name = "Http1", IpAddr = "127.0.0.1", Port = "80" } }, log);
            b.Route_IP = "127.0.0.1:47897";

            b.StatePageOpen();

            Assert.Equal("page fail -1", string.Join(" ", log));
        }

        [Fact]
        public void FritzBoxGetsTheSettingWithoutStatusPageSoItsWanIPIsEmpty()
        {
            Assert.Equal(typeof(RouteSetting), RouteFactory.GetRouteSetting(Generic).GetType());
            List<string> log = new List<string>();
            Browser b = Start(new RouteType() { Company = "FritzBox", Model = "FritzBox" }, new List<PFData>() { new PFData() { Name = "Ftp2", IpAddr = "127.0.0.1", Port = "21" } }, log);

            b.StatePageOpen();

            Assert.IsType<FritzBoxSetting>(b.SetRoute);
            Assert.Equal("", b.SetRoute.WenIpFullPath);
            Assert.Equal("page rule done wan ", string.Join(" ", log));
            Assert.Single(this.router.Rules);
        }

        [Fact]
        public void RouteSettingPathsAndFormValuesFitTheRouterAdminPages()
        {
            RouteSetting s = RouteFactory.GetRouteSetting(Generic);
            Assert.Equal("http://" + Address + "/portforward.html", s.GetRoutePath(Address));
            Assert.Equal("http://" + Address + "/status.html", s.WenIpFullPath);

            PFData rule = new PFData() { Name = "FV 1&2", IpAddr = "127.0.0.9", Port = "9090" };
            string page = Post(s.GetRoutePath(Address), s.GetFormValues(rule));

            Assert.True(s.IsPForwardPage(page));
            Assert.True(s.HasRule(page, rule));
            Assert.False(s.HasRule(page, new PFData() { Name = rule.Name, IpAddr = rule.IpAddr, Port = "909" }));
            Assert.Equal(new[] { "FV 1&2", "127.0.0.9", "9090" }, this.router.Rules[0]);
        }

        [Fact]
        public void WanIPIsReadFromTheStatusPageOnly()
        {
            RouteSetting s = new RouteSetting();
            Assert.Equal("127.0.0.5", s.GetWanIP(Client().DownloadString("http://" + Address + "/status.html")));
            Assert.Equal("", s.GetWanIP(Client().DownloadString("http://" + Address + "/portforward.html")));
        }

        [Fact]
        public void ForwardedPortSetsOnlyItsFlagOfTheCurrentRouter()
        {
            SetRoutePF form = Blank<SetRoutePF>();
            csNasInfo.RouteNo = 1;
            foreach (string port in new[] { "9091", "20", "443", "x" })
            {
                Call(form, "SetRoutePage_PForwardCompleteData", port);
            }

            Assert.True(csNasInfo.RouteOnePForwardStatus.Torrent);
            Assert.True(csNasInfo.RouteOnePForwardStatus.FTP1);
            Assert.False(csNasInfo.RouteOnePForwardStatus.FTP2);
            Assert.False(csNasInfo.RouteOnePForwardStatus.Http1);
            Assert.False(csNasInfo.RouteTwoPForwardStatus.Torrent);
        }

        [Fact]
        public void TwoRouterLayoutSetsTheNasRouterBeforeTheInternetRouter()
        {
            csNasInfo.RouteCase = 2;
            csNasInfo.RouteNo = 1;
            INavigate nv = new nvTwoRouterByPcAndNas();

            UserControl select2 = nv.NextPage(new ucDdnsConnectionCheck(new object()), false);
            Assert.IsType<ucRouteSelected>(select2);
            Assert.Equal(2, csNasInfo.RouteNo);
            UserControl pf2 = nv.NextPage(select2, false);
            Assert.IsType<ucPForward>(pf2);
            // ucPForward's Next switches to router 1 and passes true.
            csNasInfo.RouteNo = 1;
            UserControl select1 = nv.NextPage(pf2, true);
            Assert.IsType<ucRouteSelected>(select1);

            Assert.IsType<ucPForward>(nv.PrevPage(select1));
            Assert.Equal(2, csNasInfo.RouteNo);
            Assert.IsType<ucDdnsConnectionCheck>(nv.PrevPage(select2));
        }

        [Fact]
        public void PassedCheckEndsOnTheCompletionPageAndTheFailurePageOffersRestart()
        {
            UserControl end = new nvTwoRouterByPcAndNas().NextPage(new ucDdnsConnectionCheck(new object()), true);
            Assert.IsType<ucNasSettingComplete>(end);

            ucNasSettingFaile fail = new ucNasSettingFaile();
            using (Form f = new Form())
            {
                f.Controls.Add(end);
                f.Controls.Add(fail);
                f.Show();
                PageMoveControl done = Field<PageMoveControl>(end, "pControl");
                Assert.False(done.btnNext.Enabled);
                Assert.True(done.btnExit.Visible);
                Assert.True(Field<PageMoveControl>(fail, "pControl").btnReStart.Visible);
            }
        }

        /// <summary>
        /// libPForward.Main with the browser's part done over HTTP: pages are fetched and the
        /// form is posted, and each answer goes to PageLoaded as DocumentCompleted would.
        /// </summary>
        private class Browser : libPForward.Main
        {
            public void Open(string url)
            {
                string html;
                try
                {
                    html = Client().DownloadString(url);
                }
                catch (WebException)
                {
                    html = "";
                }
                this.PageLoaded(html);
            }

            protected override void Submit(Dictionary<string, string> values)
            {
                this.PageLoaded(Post(this.SetRoute.GetRoutePath(this.Route_IP), values));
            }
        }

        /// <summary>
        /// Wires a Browser the way SetRoutePF.SetPortForwarding and its handlers do, with the
        /// port results going to SetRoutePF's own handler.
        /// </summary>
        private static Browser Start(RouteType route, List<PFData> list, List<string> log)
        {
            SetRoutePF form = Blank<SetRoutePF>();
            Browser b = new Browser();
            b.PForwardCompleteData += p => Call(form, "SetRoutePage_PForwardCompleteData", p);
            b.SetRoute = RouteFactory.GetRouteSetting(route);
            b.SetRoute.SetPForwardData += p => b.OnPForwardCompleteData(p);
            b.Route_IP = Address;
            b.List = list;
            b.SetRoute.main = b;
            int next = 0;
            b.SetPageOpen += () => { log.Add("page"); b.Open(b.SetRoute.GetRoutePath(b.Route_IP)); };
            b.PageOpen += () => { log.Add("rule"); next++; b.SetRoutePF(list[next - 1].Name, list[next - 1].IpAddr, list[next - 1].Port); };
            b.SetPFComplete += () =>
            {
                log.Add(b.Exit ? "done" : "next");
                if (b.Exit)
                {
                    b.SetDataPageOpenDele();
                }
                else
                {
                    b.ResetPageEvent();
                    b.StatePageOpen();
                }
            };
            b.SetPForwardFaile += code => log.Add("fail " + code);
            b.SetDataPageOpen += () => { log.Add("status"); b.Open(b.SetRoute.WenIpFullPath); };
            b.GetWanIPCompleted += wan => log.Add("wan " + wan);
            return b;
        }

        private static WebClient Client()
        {
            return new WebClient() { Proxy = null, Encoding = Encoding.UTF8 };
        }

        private static string Post(string url, Dictionary<string, string> values)
        {
            NameValueCollection form = new NameValueCollection();
            foreach (KeyValuePair<string, string> v in values)
            {
                form.Add(v.Key, v.Value);
            }
            return Encoding.UTF8.GetString(Client().UploadValues(url, form));
        }

        private static T Blank<T>()
        {
            object o = FormatterServices.GetUninitializedObject(typeof(T));
            GC.SuppressFinalize(o);
            return (T)o;
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }
    }
}
