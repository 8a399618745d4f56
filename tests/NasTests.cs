using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using FenbeVik;
using FenbeVik.imgColtrol;
using FenbeVik.msgBox;
using FenbeVik.PageControls;
using libNasUtils;
using NasDevice;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Jobs 6-10 on the NAS page (in the wizard window of CheckTests' Wizard) against the NAS
    /// stand-in, fresh for each test, at the search address of tests/App.config.
    /// </summary>
    public class NasTests : IDisposable
    {
        private const string OneMac = "02:00:00:00:00:11", TwoMac = "02:00:00:00:00:12";
        private readonly string hosts = Path.GetTempFileName();
        private readonly csNasDevices nas;

        public NasTests()
        {
            nas = new csNasDevices(ConfigurationManager.AppSettings["NasSearchAddress"], int.Parse(ConfigurationManager.AppSettings["NasSearchPort"]), hosts);
            nas.Start();
        }

        public void Dispose()
        {
            nas.Stop();
            File.Delete(hosts);
            Wizard.Show(null, () => new UserControl());
        }

        private static T Find<T>(Control page, string name) where T : Control
        {
            return (T)Wizard.Find(page, name);
        }

        private static bool WaitFor(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Thread.Sleep(100);
            }
            return done();
        }

        private static string IniFile
        {
            get { return Path.Combine(csIniData.NasIniPath, csIniData.NasIniFileName); }
        }

        /// <summary>
        /// The text of one section of the NAS ini.
        /// </summary>
        private static string Section(string name)
        {
            string ini = File.ReadAllText(IniFile);
            ini = ini.Substring(ini.IndexOf("[" + name + "]") + name.Length + 2);
            return ini.Contains("[") ? ini.Substring(0, ini.IndexOf('[')) : ini;
        }

        private static bool LoadingOpen
        {
            get { return Wizard.Do(() => Application.OpenForms.OfType<Loading>().Any()); }
        }

        /// <summary>
        /// The rows of the device list: name, IP and DDNS (empty when the row has no DDNS cell).
        /// </summary>
        private static string[] Rows(ucSelectNasAndIpSetting page)
        {
            return Wizard.Do(() => Find<ListView>(page, "NasList").Items.Cast<ListViewItem>()
                .Select(i => i.Text + " " + i.SubItems[1].Text + " " + (i.SubItems.Count > 2 ? i.SubItems[2].Text : "")).ToArray());
        }

        /// <summary>
        /// The page showing the list the search left in the ini, with one device selected.
        /// </summary>
        private static ucSelectNasAndIpSetting PageWith(string mac)
        {
            csNasCommunication.NasSelect = false;
            ucSelectNasAndIpSetting page = Wizard.Show(Wizard.Nav("nvOneRouteCase"), () => new ucSelectNasAndIpSetting());
            Assert.True(WaitFor(() => Rows(page).Length == 2, 5));
            Wizard.Do(() =>
            {
                ListView list = Find<ListView>(page, "NasList");
                list.SelectedItems.Clear();
                list.Items[mac].Selected = true;
            });
            return page;
        }

        /// <summary>
        /// Config, then the admin password in the password box (the password box stays open until
        /// OK); returns the message shown, if waitMessage.
        /// </summary>
        private static string Config(ucSelectNasAndIpSetting page, string password, bool waitMessage)
        {
            Wizard.Click(Find<Control>(page, "btnConfig"));
            wfPasswordBox box = Wizard.Do(() => Application.OpenForms.OfType<wfPasswordBox>().Single());
            Wizard.Do(() => Wizard.Find(box, "passwordBox").Text = password);
            if (waitMessage)
            {
                return Wizard.ClickForMessage(Wizard.Find(box, "btnOk"));
            }
            Wizard.Click(Wizard.Find(box, "btnOk"));
            return null;
        }

        [Fact]
        public void SearchUnderTheLoadingBoxListsBothDevicesAndSelectingFillsTheFields()
        {
            csNasCommunication.NasSelect = true;
            ucSelectNasAndIpSetting page = Wizard.Show(Wizard.Nav("nvOneRouteCase"), () => new ucSelectNasAndIpSetting());
            // The rows come as the devices answer, while the box is still open.
            Assert.True(WaitFor(() => LoadingOpen && Rows(page).Length == 2, 10));
            Assert.True(WaitFor(() => !LoadingOpen, 10));

            Assert.Equal(new[] { "NAS-ONE 127.0.0.11 nasone.nasddns.example", "NAS-TWO 127.0.0.12 " }, Rows(page));
            Assert.False(csNasCommunication.NasSelect);
            Wizard.Do(() =>
            {
                ListView list = Find<ListView>(page, "NasList");
                list.SelectedItems.Clear();
                list.Items[TwoMac].Selected = true;
            });
            Assert.Equal("127.0.0.12", Wizard.Do(() => Find<imgIpTextBox>(page, "ibIpAddress").Text));
            Assert.Equal("255.255.255.0", Wizard.Do(() => Find<imgIpTextBox>(page, "ibSubnetMask").Text));
            Assert.Equal(TwoMac, Wizard.Do(() => Find<Control>(page, "tbMacAddress").Text.Trim()));
            Assert.Equal("NAS-TWO", csNasInfo.selectNas.SrvName);
            Assert.Contains("Address=127.0.0.12\r\n", Section(csNasInfo.selectNas.Section));
        }

        [Fact]
        public void EscapeDuringTheSearchClosesTheBoxAndTheNextVisitSearchesAgain()
        {
            File.WriteAllText(IniFile, "");
            csNasCommunication.NasSelect = true;
            ucSelectNasAndIpSetting page = Wizard.Show(Wizard.Nav("nvOneRouteCase"), () => new ucSelectNasAndIpSetting());
            // Both devices answer at once; the search then listens on for its remaining seconds.
            Assert.True(WaitFor(() => csIniData.GetNasCount == 2 && LoadingOpen, 10));

            // Escape as the main window's message filter receives it.
            Message esc = Message.Create(IntPtr.Zero, 0x100, (IntPtr)27, (IntPtr)65537);
            Assert.True(Wizard.Do(() => ((IMessageFilter)page.messageFilter).PreFilterMessage(ref esc)));
            Assert.True(WaitFor(() => !LoadingOpen, 1));
            Assert.True(WaitFor(() => csNasCommunication.NasSelect, 1));
            Assert.Equal(2, Rows(page).Length);
        }

        [Fact]
        public void IpSettingNeedsTheRightAdminPasswordAndTheNextSearchShowsIt()
        {
            csNasCommunication.ncGetNasList("1");
            ucSelectNasAndIpSetting page = PageWith(TwoMac);
            Action edit = () =>
            {
                Wizard.Click(Find<Control>(page, "btnInput"));
                Wizard.Do(() => Find<imgIpTextBox>(page, "ibIpAddress").Text = "127.0.0.22");
            };

            edit();
            Assert.Equal(csXmlData.GetLangXml("ucselectnasandipsetting", "errormsg_9"), Config(page, "admin1", true));
            Assert.Equal("127.0.0.12", nas["NAS-TWO"].IpAddress);

            edit();
            Config(page, "admin2", false);
            Assert.True(WaitFor(() => nas["NAS-TWO"].IpAddress == "127.0.0.22", 10));
            // The page searches again and lists what the device now holds.
            Assert.True(WaitFor(() => !LoadingOpen && Rows(page).Contains("NAS-TWO 127.0.0.22 "), 20));
        }

        [Fact]
        public void DhcpWithTheAdminPasswordSwitchesTheDevice()
        {
            nas["NAS-TWO"].IpAddress = "127.0.0.30";
            csNasCommunication.ncGetNasList("1");
            ucSelectNasAndIpSetting page = PageWith(TwoMac);
            Wizard.Click(Find<Control>(page, "btnInput"));
            Wizard.Click(Find<imgCheckBox>(page, "chDHCP").pbImage);
            Config(page, "admin2", false);

            Assert.True(WaitFor(() => nas["NAS-TWO"].Dhcp, 10));
            Assert.True(WaitFor(() => !LoadingOpen && Rows(page).Contains("NAS-TWO 127.0.0.12 "), 20));
        }

        [Theory]
        [InlineData("btnWebMenu", "NAS-ONE_WebMenu.lnk", "http://127.0.0.11/")]
        [InlineData("btnNetFolder", "NAS-ONE_Folder.lnk", @"\\127.0.0.11")]
        public void ShortcutIsAskedAndWrittenWithTheDeviceAddress(string button, string file, string target)
        {
            string link = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), file);
            File.Delete(link);
            csNasCommunication.ncGetNasList("1");
            csNasInfo.selectNas = csIniData.GetNasLists().First(n => n.SrvName == "NAS-ONE");
            ucSelectNasAndIpSetting page = PageWith(OneMac);

            // The click runs on after the box; opening the address itself fails under Mono.
            Control btn = Find<Control>(page, button);
            Wizard.Window.BeginInvoke(new Action(() => { try { Wizard.Click(btn); } catch { } }));
            Assert.True(WaitFor(() => Wizard.Do(() => Application.OpenForms.OfType<FenbeVik.MsgBox.CreateIcon>().Any()), 5));
            Wizard.Do(() => Wizard.Click(Application.OpenForms.OfType<FenbeVik.MsgBox.CreateIcon>().Single().Controls["btnYes"]));

            Assert.True(WaitFor(() => File.Exists(link), 5));
            Assert.Contains("TargetPath=" + target, File.ReadAllLines(link));
            File.Delete(link);
        }

        [Fact]
        public void IniKeepsEveryFieldPerSectionAndTheAddressTheDeviceAnsweredFrom()
        {
            csNasCommunication.ncGetNasList("1");
            Assert.Equal(2, csIniData.GetNasCount);
            Assert.Equal(new[] { "NAS-ONE", "NAS-TWO" }, csIniData.GetNasLists().Select(n => n.SrvName).OrderBy(n => n));

            NasData one = csIniData.GetNasLists().Single(n => n.MacAddress == OneMac);
            Assert.Equal("020000000011", one.Section);
            Assert.True(one.DdnsEnable && one.FtpEnable && one.NewNasFW);
            one.IpAddress = "127.0.0.21";
            one.SecondDns = "";
            one.FtpEnable = false;
            csIniData.SetNas(one);

            NasData back = csIniData.GetNasData(one.Section);
            Assert.Equal(one, back);
            Assert.Contains("Address=127.0.0.11\r\n", Section(one.Section));
            Assert.Contains("Port=47800\r\n", Section(one.Section));
            Assert.Equal(2, csIniData.GetNasCount);
            Assert.Equal("", csIniData.GetNasData("none").IpAddress);
        }

        [Fact]
        public void IpsetAcceptsOnlyAnAddressInTheGatewaysSubnet()
        {
            ucSelectNasAndIpSetting page = Wizard.Do(() => new ucSelectNasAndIpSetting());
            Func<string, string, string, bool> ipset = (ip, gw, mask) => page.ipset(IPAddress.Parse(ip), IPAddress.Parse(gw), IPAddress.Parse(mask));
            Assert.True(ipset("127.0.0.22", "127.0.0.1", "255.255.255.0"));
            Assert.False(ipset("127.0.1.22", "127.0.0.1", "255.255.255.0"));
            Assert.True(ipset("127.0.1.22", "127.0.0.1", "255.255.0.0"));
            Assert.False(ipset("192.168.1.130", "192.168.1.1", "255.255.255.128"));
            Assert.True(ipset("192.168.1.100", "192.168.1.1", "255.255.255.128"));
        }

        [Fact]
        public void CommandsGiveTheResultCodesThePagesHandle()
        {
            csNasCommunication.ncGetNasList("1");
            string one = "020000000011", two = "020000000012";
            Assert.Equal(-1, csNasCommunication.ncEnableFTP(one, "admin2", false));
            Assert.Equal(1, csNasCommunication.ncEnableFTP(one, "admin1", false));
            Assert.False(csIniData.GetNasData(one).FtpEnable);

            // DDNS: a name another device holds, its own name with another DDNS password, a new name.
            Assert.Equal(-2, csNasCommunication.ncSetDDNS(two, "admin2", "nasone", "abc"));
            Assert.Equal(-3, csNasCommunication.ncSetDDNS(one, "admin1", "nasone", "other"));
            Assert.Equal(1, csNasCommunication.ncSetDDNS(two, "admin2", "nastwo", "abc"));
            Assert.Equal("nastwo.nasddns.example", csIniData.GetNasData(two).DDNS);
            Assert.Contains("nastwo.nasddns.example 127.0.0.12", File.ReadAllLines(hosts));

            // A mask the device cannot take.
            NasData nas2 = csIniData.GetNasData(two);
            nas2.SubNetMask = "255.0.255.0";
            csIniData.SetNas(nas2);
            Assert.Equal(-4, csNasCommunication.ncSetNASInfo(two, "admin2"));
            Assert.Equal(0, csNasCommunication.ncSetDHCP("none", "admin2"));

            // Aborting a job that waits for an answer (nothing answers at this address).
            File.AppendAllText(IniFile, "[silent]\r\nAddress=127.0.0.99\r\nPort=47800\r\n");
            int result = 1;
            Thread t = new Thread(() => result = csNasCommunication.ncSetDHCP("silent", "admin2"));
            t.Start();
            Thread.Sleep(300);
            csNasCommunication.ncAbortJob(2);
            Assert.True(t.Join(1000));
            Assert.Equal(-10, result);
        }
    }
}
