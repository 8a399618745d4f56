using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FenbeVik;
using FenbeVik.PageControls;
using libNasUtils;
using Xunit;

namespace Tests
{
    public class WizardStartTests
    {
        /// <summary>
        /// Raises Click as a mouse click on the control would.
        /// </summary>
        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void TheWizardStartsOnTheLayoutPageAndTwoRoutersLeadToTheHandEnteredNasIp()
        {
            Main main = new Main();
            try
            {
                main.Show();
                Application.DoEvents();
                Assert.Same(main, Main.GetMain);
                UserControl page = (UserControl)main.subPage.Controls[0];
                Assert.IsType<ucSelectRouteCount>(page);

                // Next waits for a layout.
                Control next = page.Controls.Find("btnNext", true)[0];
                Assert.False(next.Enabled);
                Click(page.Controls.Find("rbCase2", true)[0]);
                Assert.True(next.Enabled);
                Click(next);

                Assert.Equal(4, csNasInfo.RouteCase);
                Assert.Equal("nvOneByNasTwoByPc", Main.Navigater.GetType().Name);
                Assert.IsType<ucSelfNasIpSetting>(main.subPage.Controls[0]);
                Assert.Equal(1, main.subPage.Controls.Count);

                XmlDocument log = new XmlDocument();
                log.Load(csNasInfo.LogPath.Replace('\\', '/'));
                Assert.NotNull(log.SelectSingleNode("/root/process[@action='Main'][@content='ucSelectRouteCount']"));
                Assert.NotNull(log.SelectSingleNode("/root/process[@action='NextPage'][@content='ucSelfNasIpSetting']"));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void OneRouterSetsRouteCaseOneAndTheOneRouterNavigator()
        {
            csNasInfo.RouteCase = 4;
            ucSelectRouteCount page = new ucSelectRouteCount();
            Click(page.Controls.Find("rbCase1", true)[0]);
            try
            {
                Click(page.Controls.Find("btnNext", true)[0]);
            }
            catch (TargetInvocationException)
            {
                // With no main window open there is no current page to move on from.
            }
            Assert.Equal(1, csNasInfo.RouteCase);
            Assert.Equal("nvOneRouteCase", Main.Navigater.GetType().Name);
        }

        [Fact]
        public void LanguageFileGivesTextsAndEmptyForMissingKeys()
        {
            Assert.Equal("Next", csXmlData.GetLangXml("ucpagemovecontrol", "button_next"));
            Assert.Equal("", csXmlData.GetLangXml("ucpagemovecontrol", "no_such_key"));
            Assert.Equal("", csXmlData.GetLangXml("no_such_section", "button_next"));

            // Combo-box placeholders are recognised by their text, so they must differ.
            string[] router = { "message_19", "message_20", "message_21" };
            Assert.Equal(3, router.Select(k => csXmlData.GetLangXml("uccheckporttrans", k)).Distinct().Count());
            Assert.NotEqual(csXmlData.GetLangXml("ucselfnasipsetting", "message_1"), csXmlData.GetLangXml("ucselfnasipsetting", "message_4"));
            // ucNasCaseChange places its number badges at these "x,y" positions.
            Assert.Equal(2, csXmlData.GetLangXml("ucnascasechange", "loc_1").Split(',').Select(int.Parse).Count());
        }
    }
}
