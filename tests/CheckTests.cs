using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenbeVik;
using FenbeVik.imgColtrol;
using FenbeVik.Navigate;
using FenbeVik.PageControls;
using libNasUtils;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The wizard window on its own UI thread, run as Program.Main runs it; test steps are invoked
    /// on that thread while the test thread waits for pages and dialogs.
    /// </summary>
    internal static class Wizard
    {
        private static Main main;
        private static volatile bool stopping;

        /// <summary>
        /// The message loop is run here rather than by Application.Run: when the test domain
        /// unloads or the process exits, the loop ends first, so no thread abort reaches Main, whose closing ends the
        /// process. An exception in a page's handler is written out instead of closing Main.
        /// </summary>
        public static Main Window
        {
            get
            {
                if (main == null)
                {
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread t = new Thread(() =>
                    {
                        try
                        {
                            Application.ThreadException += (s, e) => Console.WriteLine(e.Exception);
                            main = new Main();
                            main.Show();
                            ready.Set();
                            while (!stopping)
                            {
                                Application.DoEvents();
                                Thread.Sleep(10);
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                            ready.Set();
                        }
                    });
                    t.IsBackground = true;
                    t.SetApartmentState(ApartmentState.STA);
                    EventHandler stop = (s, e) =>
                    {
                        stopping = true;
                        t.Join(5000);
                    };
                    AppDomain.CurrentDomain.DomainUnload += stop;
                    AppDomain.CurrentDomain.ProcessExit += stop;
                    t.Start();
                    ready.WaitOne(20000);
                }
                return main;
            }
        }

        public static T Do<T>(Func<T> f)
        {
            return (T)Window.Invoke(f);
        }

        public static void Do(Action a)
        {
            Window.Invoke(a);
        }

        /// <summary>
        /// Shows a page as the only one in Main, closing any dialog left open.
        /// </summary>
        public static T Show<T>(INavigate navigator, Func<T> page) where T : UserControl
        {
            return Do(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is Main)).ToList())
                {
                    if (f is Loading)
                    {
                        ((Loading)f).ExitBlock = false;
                        ((Loading)f).Exit = 1;
                    }
                    f.Close();
                }
                // Other tests may have made (and disposed) their own main window since.
                typeof(Main).GetProperty("GetMain").GetSetMethod(true).Invoke(null, new object[] { Window });
                Main.Navigater = navigator;
                T p = page();
                Window.subPage.Controls.Clear();
                Window.subPage.Controls.Add(p);
                return p;
            });
        }

        public static UserControl Page
        {
            get { return Do(() => Window.subPage.Controls[0] as UserControl); }
        }

        public static T WaitPage<T>(int seconds) where T : UserControl
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!(Page is T) && DateTime.Now < end)
            {
                Thread.Sleep(100);
            }
            return Assert.IsType<T>(Page);
        }

        public static Control Find(Control root, string name)
        {
            return Do(() => root.Controls.Find(name, true)[0]);
        }

        public static void Click(Control c)
        {
            Do(() => Raise(c));
        }

        /// <summary>
        /// Clicks without waiting, for a click that opens a modal box; returns the message shown.
        /// </summary>
        public static string ClickForMessage(Control c)
        {
            Window.BeginInvoke(new Action(() => Raise(c)));
            DateTime end = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < end)
            {
                string text = Do(() =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                    {
                        return null;
                    }
                    // Mono's message box keeps its text in this field.
                    string s = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                    return s;
                });
                if (text != null)
                {
                    return text;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        private static void Raise(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// A navigator by name (the wizard's navigators are internal).
        /// </summary>
        public static INavigate Nav(string name)
        {
            return (INavigate)Activator.CreateInstance(typeof(Main).Assembly.GetType("FenbeVik.Navigate." + name), true);
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }
    }

    public class CheckTests
    {
        private static Control Next(UserControl page)
        {
            return ((PageMoveControl)Wizard.Find(page, "pControl")).btnNext;
        }

        [Fact]
        public void ModelListGivesDisplayNamesLcdAndGuidePages()
        {
            var names = csXmlData.GetNasListXml();
            Assert.Contains("N1T1", names);
            Assert.Contains(names, n => csXmlData.GetNasLcdCHK(n));
            Assert.Contains(names, n => !csXmlData.GetNasLcdCHK(n));
            Assert.False(csXmlData.GetNasLcdCHK("no such model"));
            foreach (string name in names)
            {
                // The page opens StartupPath + the guide path in the RouteGuide window.
                string guide = csXmlData.GetNasGuideXml(name.Split(' ')[0]);
                Assert.StartsWith("\\", guide);
                Assert.True(System.IO.File.Exists((Application.StartupPath + guide).Replace('\\', '/')), guide);
            }
            Assert.Equal("", csXmlData.GetNasGuideXml("none"));
        }

        [Fact]
        public void TwoRoutersHandEnteredIpIsCheckedAndFailsWhereNothingAnswers()
        {
            UserControl first = Wizard.Show(null, () => new ucSelectRouteCount());
            Wizard.Click(Wizard.Find(first, "case2"));
            Wizard.Click(Next(first));
            Assert.Equal(4, csNasInfo.RouteCase);
            Assert.Equal("nvOneByNasTwoByPc", Main.Navigater.GetType().Name);

            ucSelfNasIpSetting self = Wizard.WaitPage<ucSelfNasIpSetting>(5);
            ComboBox list = (ComboBox)Wizard.Find(self, "cbNasList");
            string lcdModel = csXmlData.GetNasListXml().First(n => csXmlData.GetNasLcdCHK(n));
            Wizard.Do(() => list.SelectedItem = lcdModel);
            Assert.True(Wizard.Do(() => Wizard.Find(self, "plNasIpGuide").Visible));
            Wizard.Do(() => ((imgTextBox3)Wizard.Find(self, "tbIpAddress")).Text = "127.0.0.254");
            Wizard.Click(Next(self));

            Assert.Equal("127.0.0.254", csNasInfo.selectNas.IpAddress);
            Assert.Equal(lcdModel, csNasInfo.NasModel);
            Wizard.WaitPage<ucIpAddressCheck>(1);
            // Nothing listens there: the check moves on to the failure page.
            Wizard.WaitPage<ucIpAddressCheckFalse>(15);
        }

        [Theory]
        [InlineData("rbCase1", 2, "nvTwoRouterByPcAndNas")]
        [InlineData("rbCase2", 3, "nvOneRouterByPcAndNas")]
        public void ModelWithoutDisplayLeadsToTheLayoutChoice(string layout, int routeCase, string navigator)
        {
            csNasInfo.RouteCase = 4;
            ucSelfNasIpSetting self = Wizard.Show(Wizard.Nav("nvOneByNasTwoByPc"), () => new ucSelfNasIpSetting());
            ComboBox list = (ComboBox)Wizard.Find(self, "cbNasList");
            Wizard.Do(() => list.SelectedItem = "N1T1");
            Assert.False(Wizard.Do(() => Wizard.Find(self, "plNasIpGuide").Visible));
            Wizard.Click(Next(self));

            ucNasCaseChange change = Wizard.WaitPage<ucNasCaseChange>(1);
            Assert.False(Wizard.Do(() => Next(change).Enabled));
            Wizard.Click(Wizard.Find(change, layout));
            Wizard.Click(Next(change));
            Assert.Equal(routeCase, csNasInfo.RouteCase);
            Assert.Equal(navigator, Main.Navigater.GetType().Name);
            Wizard.Show(null, () => new UserControl());
        }

        [Fact]
        public void DdnsPageRefusesMismatchedPasswordsAndBadIdsBeforeAskingTheNas()
        {
            csNasInfo.selectNas = new NasData { Section = "none", DDNS = "" };
            ucDdnsSetting page = Wizard.Show(Wizard.Nav("nvOneRouteCase"), () => new ucDdnsSetting());
            Control ok = Wizard.Find(page, "btnOk");
            Action<string, string, string, string> enter = (id, pwd, verify, admin) => Wizard.Do(() =>
            {
                ((imgTextBox2)Wizard.Find(page, "tb_ddns")).Text = id;
                ((imgTextBox2)Wizard.Find(page, "tbDdnsPwd")).Text = pwd;
                ((imgTextBox2)Wizard.Find(page, "tbVirify")).Text = verify;
                ((imgTextBox2)Wizard.Find(page, "tbAdminPwd")).Text = admin;
            });

            enter("mynas", "abc123", "abc124", "admin");
            Assert.Equal(csXmlData.GetLangXml("ucddnssetting", "errormsg_5"), Wizard.ClickForMessage(ok));
            enter("", "abc123", "abc123", "admin");
            Assert.Equal(csXmlData.GetLangXml("ucddnssetting", "errormsg_1"), Wizard.ClickForMessage(ok));
            enter("my1nas", "abc123", "abc123", "admin");
            Assert.Equal(csXmlData.GetLangXml("ucddnssetting", "errormsg_1"), Wizard.ClickForMessage(ok));
            enter("mynas", "1abc", "1abc", "admin");
            Assert.Equal(csXmlData.GetLangXml("ucddnssetting", "errormsg_2"), Wizard.ClickForMessage(ok));
            enter("mynas", "abc123", "abc123", " ");
            Assert.Equal(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_9"), Wizard.ClickForMessage(ok));
            // Nothing was sent to the NAS: no Loading box opened.
            Assert.False(Wizard.Do(() => Application.OpenForms.OfType<Loading>().Any()));
        }

        [Fact]
        public void ConnectionCheckListHidesFileViewForN1T1AndNeedsOneService()
        {
            csNasInfo.NasModel = "N1T1";
            csNasInfo.CheckList = new csNasInfo.ChkList();
            ucConnectionCheckList page = Wizard.Show(Wizard.Nav("nvOneRouteCase"), () => new ucConnectionCheckList());
            Assert.False(Wizard.Do(() => Wizard.Find(page, "testBar3").Visible));
            foreach (string bar in new[] { "testBar1", "testBar2", "testBar4" })
            {
                Wizard.Do(() => ((TestBar)Wizard.Find(page, bar)).Checked = false);
            }
            Assert.Equal(csXmlData.GetLangXml("ucddnsconnectioncheck", "message_15"), Wizard.ClickForMessage(Next(page)));
            Assert.IsType<ucConnectionCheckList>(Wizard.Page);
            Assert.False(csNasInfo.CheckList.Ajax);
            csNasInfo.NasModel = "";
        }
    }

    /// <summary>
    /// The checks against the NAS stand-in and the port-check stand-in, fresh for each test and
    /// sharing the DDNS hosts file, at the addresses of tests/App.config.
    /// </summary>
    public class CheckNasTests : IDisposable
    {
        private readonly string hosts = System.IO.Path.GetTempFileName();
        private readonly NasDevice.csNasDevices nas;
        private readonly PortCheck.csPortCheckServer portCheck;

        public CheckNasTests()
        {
            nas = new NasDevice.csNasDevices(System.Configuration.ConfigurationManager.AppSettings["NasSearchAddress"],
                int.Parse(System.Configuration.ConfigurationManager.AppSettings["NasSearchPort"]), hosts);
            nas.Start();
            portCheck = new PortCheck.csPortCheckServer(new libNasUtils.BlPort.PortState().Url, hosts);
            portCheck.Start();
            csNasCommunication.ncGetNasList("1");
            csNasInfo.RouteCase = 1;
            csNasInfo.RouteNo = 1;
            csNasInfo.SetpForward = false;
        }

        public void Dispose()
        {
            Wizard.Show(null, () => new UserControl());
            portCheck.Stop();
            nas.Stop();
            System.IO.File.Delete(hosts);
        }

        private static NasData Nas(string name)
        {
            return csIniData.GetNasLists().Single(n => n.SrvName == name);
        }

        private static void WaitFor(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Thread.Sleep(100);
            }
            Assert.True(done());
        }

        [Fact]
        public void IpCheckSucceedsForADeviceThatAnswers()
        {
            csNasInfo.selectNas = Nas("NAS-ONE");
            Wizard.Show(Wizard.Nav("nvOneRouteCase"), () => new ucIpAddressCheck());
            Wizard.WaitPage<ucIpAddressCheckTrue>(15);
        }

        [Fact]
        public void DdnsIdRegisteredThroughTheNasAppearsInTheNextSearch()
        {
            csNasInfo.selectNas = Nas("NAS-TWO");
            csNasInfo.AdminPassword = "";
            ucDdnsSetting page = Wizard.Show(Wizard.Nav("nvOneRouteCase"), () => new ucDdnsSetting());
            Action<string> enter = admin => Wizard.Do(() =>
            {
                Wizard.Find(page, "tb_ddns").Text = "mynas";
                Wizard.Find(page, "tbDdnsPwd").Text = "abc123";
                Wizard.Find(page, "tbVirify").Text = "abc123";
                Wizard.Find(page, "tbAdminPwd").Text = admin;
            });
            Control ok = Wizard.Find(page, "btnOk");

            // The NAS refuses a wrong admin password (after the page's three tries).
            enter("wrong");
            Assert.Equal(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_9"), Wizard.ClickForMessage(ok));
            Assert.Equal("", nas["NAS-TWO"].DdnsId);

            enter("admin2");
            Wizard.Click(ok);
            WaitFor(() => Wizard.Do(() => Wizard.Find(page, "plStateDDNS").Visible), 15);
            Assert.Equal("mynas.nasddns.example", csNasInfo.selectNas.DDNS);
            Assert.Equal("admin2", csNasInfo.AdminPassword);

            csNasCommunication.ncGetNasList("1");
            NasData found = csIniData.GetNasData(csNasInfo.selectNas.Section);
            Assert.Equal("mynas.nasddns.example", found.DDNS);
            Assert.True(found.DdnsEnable);
        }

        /// <summary>
        /// Runs the connection check page for the selected services until its result is shown.
        /// </summary>
        private static ucDdnsConnectionCheck Check(bool http, bool ftp, bool ajax, bool torrent)
        {
            csNasInfo.CheckList = new csNasInfo.ChkList { State = true, Http = http, Ftp = ftp, Ajax = ajax, Torrent = torrent };
            ucDdnsConnectionCheck page = Wizard.Show(Wizard.Nav("nvOneRouteCase"), () => new ucDdnsConnectionCheck());
            WaitFor(() => Wizard.Do(() => Wizard.Find(page, "pbResultMessage").Visible), 30);
            return page;
        }

        [Fact]
        public void ConnectionCheckEnablesTheServicesAndEachPassesThroughThePortCheck()
        {
            csNasInfo.selectNas = Nas("NAS-ONE");
            csNasInfo.AdminPassword = "admin1";
            ucDdnsConnectionCheck page = Check(true, true, true, true);

            Assert.True(page.Http && page.Ftp && page.Ajax && page.Torrent);
            Assert.True(csNasInfo.AjaxTestState && csNasInfo.TorrentTestState);
            Assert.True(nas["NAS-ONE"].Upnp && nas["NAS-ONE"].Torrent && nas["NAS-ONE"].Ftp);
            Assert.Equal(csXmlData.GetLangXml("ucddnsconnectioncheck", "resulttrue"), Wizard.Do(() => ((TestBar)Wizard.Find(page, "testTorrent")).ResultText));
            Wizard.Click(Wizard.Find(page, "btnNext"));
            Wizard.WaitPage<ucNasSettingComplete>(5);
        }

        [Fact]
        public void AServiceTheNasHasNotOpenedFailsAndLeadsToRouterSelection()
        {
            // With two routers (case 2) UPnP is not switched on, so the file-view port stays shut.
            csNasInfo.RouteCase = 2;
            csNasInfo.selectNas = Nas("NAS-ONE");
            csNasInfo.AdminPassword = "admin1";
            ucDdnsConnectionCheck page = Check(true, false, true, false);

            Assert.True(page.Http);
            Assert.False(page.Ajax);
            Assert.False(nas["NAS-ONE"].Ftp);
            Assert.Equal(csXmlData.GetLangXml("ucddnsconnectioncheck", "resultfalse"), Wizard.Do(() => ((TestBar)Wizard.Find(page, "testFileView")).ResultText));
            Wizard.Click(Wizard.Find(page, "btnNext"));
            Wizard.WaitPage<ucRouteSelected>(5);
        }

        [Fact]
        public void UpnpIsSwitchedOffAgainWhenNoSelectedServicePasses()
        {
            // Case 4 keeps selectNas as entered: its DDNS name points where nothing listens.
            csNasInfo.RouteCase = 4;
            csNasInfo.selectNas = Nas("NAS-ONE");
            csNasInfo.selectNas.DDNS = "127.0.0.254";
            csNasInfo.AdminPassword = "admin1";
            ucDdnsConnectionCheck page = Check(true, false, true, false);

            Assert.False(page.Http || page.Ajax);
            Assert.False(nas["NAS-ONE"].Upnp);
        }

        [Fact]
        public void EveryServiceFailsWithoutProbingWhenTheNasHasNoDdnsName()
        {
            csNasInfo.selectNas = Nas("NAS-TWO");
            csNasInfo.AdminPassword = "admin2";
            ucDdnsConnectionCheck page = Check(true, false, false, false);

            Assert.False(page.Http);
            Assert.False(csNasInfo.HttpTestState);

            // Case 4 keeps selectNas as entered by hand, which has no DDNS name at all.
            csNasInfo.RouteCase = 4;
            csNasInfo.selectNas = new NasData { Section = csNasInfo.selectNas.Section, IpAddress = "127.0.0.12" };
            Assert.False(Check(true, false, false, false).Http);
        }
    }
}
