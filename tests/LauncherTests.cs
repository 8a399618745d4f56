using System;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LGNASLog;
using LGNASStart;
using Microsoft.Win32;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The launcher (LGNASStart) from Program.Main against the update-server stand-in (setting
    /// UpdateServer) serving a temp folder. The current directory is a temp install folder with
    /// the prompt's images and language file and small stand-in programs LGNASInsW.exe and
    /// LGNASUpdate.exe that write "&lt;name&gt;.started" with their arguments.
    /// </summary>
    public class LauncherTests : IDisposable
    {
        private const string ParamKey = @"HKEY_USERS\.DEFAULT\Software\LGNASInsW\Parameters";
        private readonly string root = Path.Combine(Path.GetTempPath(), "lgnas-start-" + Guid.NewGuid().ToString("N"));
        private readonly string site, app, oldDir, oldIni, oldVer, oldDate;
        private UpdateServer server;

        private static readonly Lazy<string> FakeExe = new Lazy<string>(() =>
        {
            string exe = Path.Combine(Path.GetTempPath(), "lgnas-launcher-standin.exe");
            if (File.Exists(exe)) { return exe; }
            CompilerResults cr = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe },
                "class P { static void Main(string[] a) { if (a.Length > 0 && a[0] == \"wait\") { System.Threading.Thread.Sleep(30000); return; }"
                + " string n = System.Reflection.Assembly.GetEntryAssembly().Location; System.IO.File.WriteAllText(n.Substring(0, n.Length - 4) + \".started\", string.Join(\" \", a)); } }");
            Assert.Empty(cr.Errors);
            return exe;
        });

        public LauncherTests()
        {
            site = Path.Combine(root, "site");
            app = Path.Combine(root, "app");
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(site, "data", "help"));
            Directory.CreateDirectory(Path.Combine(app, "images"));
            Directory.CreateDirectory(Path.Combine(app, "XML"));
            foreach (string f in Directory.GetFiles(Path.Combine(bin, "images")))
            {
                File.Copy(f, Path.Combine(app, "images", Path.GetFileName(f)));
            }
            File.Copy(Path.Combine(bin, "XML", "lgniw_lang_Eng.xml"), Path.Combine(app, "XML", "lgniw_lang_Eng.xml"));
            File.Copy(FakeExe.Value, Path.Combine(app, "LGNASInsW.exe"));
            File.Copy(Path.Combine(app, "LGNASInsW.exe"), Path.Combine(app, "LGNASUpdate.exe"));
            File.Copy(Path.Combine(app, "LGNASInsW.exe"), Path.Combine(app, "LGNASStart.exe"));
            // Mono looks for the user32 stand-in beside the (shadow-copied) program.
            string lib = Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "libuser32.so");
            if (!File.Exists(lib)) { File.Copy(Path.Combine(bin, "libuser32.so"), lib); }
            oldIni = File.Exists(csINI.IniPath) ? File.ReadAllText(csINI.IniPath) : null;
            oldVer = (string)Registry.GetValue(ParamKey, "Version", null);
            oldDate = (string)Registry.GetValue(ParamKey, "filedate", null);
            oldDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = app;
        }

        public void Dispose()
        {
            if (server != null) { server.Stop(); }
            Environment.CurrentDirectory = oldDir;
            if (oldIni != null) { File.WriteAllText(csINI.IniPath, oldIni); } else { File.Delete(csINI.IniPath); }
            SetReg("Version", oldVer);
            SetReg("filedate", oldDate);
            Directory.Delete(root, true);
        }

        private static void SetReg(string name, string value)
        {
            if (value != null) { Registry.SetValue(ParamKey, name, value); return; }
            using (RegistryKey k = Registry.Users.OpenSubKey(@".DEFAULT\Software\LGNASInsW\Parameters", true))
            {
                if (k != null) { k.DeleteValue(name, false); }
            }
        }

        /// <summary>
        /// Installed version in the registry (null: none), offered version and two listed files.
        /// </summary>
        private void Serve(string installed, string offered)
        {
            SetReg("Version", installed);
            File.WriteAllText(Path.Combine(site, "version.ini"), "[userinfo]\r\nfilever=" + offered + "\r\n");
            File.WriteAllText(Path.Combine(site, "update.dat"), "; list\r\nreadme.txt=APP_DIR\r\nhelp\\a.txt=APP_DIR\\help\r\n");
            File.WriteAllText(Path.Combine(site, "filedate.ini"), "[sizeinfo]\r\nreadme.txt=4\r\nhelp\\a.txt=2\r\n");
            File.WriteAllText(Path.Combine(site, "data", "readme.txt"), "abcd");
            File.WriteAllText(Path.Combine(site, "data", "help", "a.txt"), "ab");
            if (server == null)
            {
                server = new UpdateServer(site, ConfigurationManager.AppSettings["UpdateServer"]);
                server.Start();
            }
        }

        /// <summary>
        /// Runs Program.Main; while the prompt is open, onPrompt gets it and ends it.
        /// </summary>
        private static void RunMain(Action<frmMain> onPrompt = null)
        {
            EventHandler idle = null;
            idle = delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is frmMain) { Application.Idle -= idle; onPrompt((frmMain)f); return; }
                }
            };
            if (onPrompt != null) { Application.Idle += idle; }
            typeof(frmMain).Assembly.GetType("LGNASStart.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Application.Idle -= idle;
        }

        private static void Click(frmMain form, string handler)
        {
            typeof(frmMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static string Text(frmMain form, string name)
        {
            return form.Controls.Find(name, false)[0].Text;
        }

        /// <summary>
        /// The arguments a stand-in program was started with, null when it was not (waits 10 s).
        /// </summary>
        private string Started(string name, int waitMs = 10000)
        {
            string marker = Path.Combine(app, name + ".started");
            for (int i = 0; i < waitMs / 100 && !File.Exists(marker); i++) { Thread.Sleep(100); }
            if (!File.Exists(marker)) { return null; }
            Thread.Sleep(500);
            return File.ReadAllText(marker);
        }

        [Fact]
        public void StartWithoutNewerVersionWritesTheLogAndHandsOnToTheWizard()
        {
            Serve("1.0.1.0", "1.0.1.0");
            RunMain();

            Assert.Equal("", Started("LGNASInsW"));
            Assert.True(Directory.Exists(csInfo.DataPath));
            string log = File.ReadAllText(csLog.LogFile(0));
            Assert.Contains("Update check : False", log);
            Assert.Contains("AppExit() : False,False,True", log);
            Assert.Contains("AppExit() LGNASInsW : True", log);
            Assert.Null(Started("LGNASUpdate", 0));

            // Without the wizard nothing is started, and the log says so.
            File.Delete(Path.Combine(app, "LGNASInsW.exe"));
            RunMain();
            Assert.Contains("AppExit() LGNASInsW : False", File.ReadAllText(csLog.LogFile(0)));
        }

        [Fact]
        public void StartWithNewerVersionShowsBothVersionsAndCloseEndsWithoutUpdating()
        {
            Serve("1.0.0.9", "1.0.1.0");
            string installed = null, offered = null, text = null;
            RunMain(form =>
            {
                installed = Text(form, "lblIntalledVersion");
                offered = Text(form, "lblUpdateVersion");
                text = Text(form, "lblDiscription");
                Click(form, "picClose_Click");
            });

            Assert.Equal("Ver. 1.0.0.9", installed);
            Assert.Equal("Ver. 1.0.1.0", offered);
            Assert.NotEqual("", text);
            Assert.True(File.Exists(csInfo.DataPath + @"\update.dat") && File.Exists(csInfo.DataPath + @"\filedate.ini"));
            Assert.Null(Started("LGNASUpdate", 1500));
            Assert.Null(Started("LGNASInsW", 0));
        }

        [Fact]
        public void PromptOkStartsTheUpdaterWithStart()
        {
            Serve("1.0.0.9", "1.0.1.0");
            RunMain(form => Click(form, "picButton_Click"));

            Assert.Equal("start", Started("LGNASUpdate"));
            Assert.Null(Started("LGNASInsW", 0));
        }

        [Fact]
        public void NewerVersionWithEveryFileInstalledHandsOnToTheWizard()
        {
            Serve("1.0.0.9", "1.0.1.0");
            Directory.CreateDirectory(Path.Combine(app, "help"));
            File.WriteAllText(Path.Combine(app, "readme.txt"), "abcd");
            File.WriteAllText(Path.Combine(app, "help", "a.txt"), "xy");
            RunMain(form => Click(form, "picClose_Click"));

            Assert.Equal("", Started("LGNASInsW"));
            Assert.Contains("Get_update_Count() : 0", File.ReadAllText(csLog.LogFile(0)));
        }

        [Fact]
        public void SecondInstanceEndsAtOnce()
        {
            Serve("1.0.0.9", "1.0.1.0");
            Process first = Process.Start("mono", "\"" + Path.Combine(app, "LGNASStart.exe") + "\" wait");
            try
            {
                Thread.Sleep(500);
                string log = csLog.LogFile(0);
                long length = File.Exists(log) ? new FileInfo(log).Length : -1;
                RunMain(form => Click(form, "picClose_Click"));
                Assert.Equal(log, csLog.LogFile(0));
                Assert.Equal(length, File.Exists(log) ? new FileInfo(log).Length : -1);
            }
            finally
            {
                first.Kill();
            }
        }

        [Fact]
        public void StartRepairsTheRegistryFromTheIniOnlyWhereItHasNoValue()
        {
            Serve(null, "2.0");
            SetReg("filedate", "20240101");
            csINI.SET_INI("userinfo", "filever", "2.0");
            csINI.SET_INI("userinfo", "filedate", "20990101");
            RunMain();

            Assert.Equal("2.0", Registry.GetValue(ParamKey, "Version", null));
            Assert.Equal("20240101", Registry.GetValue(ParamKey, "filedate", null));
            Assert.Equal("", Started("LGNASInsW"));
        }

        [Theory]
        [InlineData("1.0.9", "1.0.10", true)]
        [InlineData("1.0.10", "1.0.9", false)]
        [InlineData("1.2", "1.2.0.0", false)]
        [InlineData("1.2.0.0", "1.2.0.1", true)]
        [InlineData("2.0", "10.0", true)]
        [InlineData("1.0", "", false)]
        public void VersionCompareTakesTheOfferedVersionOnlyWhenNewer(string installed, string offered, bool newer)
        {
            Serve(installed, offered);

            Assert.Equal(newer, new csUpdateCheck().CHK_VersionCompare());
            Assert.Equal(installed, csInfo.InstalledVersion);
            Assert.Equal(offered, csInfo.UpdateVersion);
        }
    }
}
