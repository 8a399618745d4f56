using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using LGNASLog;
using LGNASUpdate;
using Microsoft.Win32;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The updater (LGNASUpdate) against the update-server stand-in serving a temp folder at the
    /// setting UpdateServer. APP_DIR is the current directory, set to a temp folder; the data
    /// folder is the program's own.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        private const string VersionKey = @"HKEY_USERS\.DEFAULT\Software\LGNASInsW\Parameters";
        private readonly string root = Path.Combine(Path.GetTempPath(), "lgnas-upd-" + Guid.NewGuid().ToString("N"));
        private readonly string site, app, oldDir, oldIni, oldReg;
        private UpdateServer server;

        public UpdaterTests()
        {
            site = Path.Combine(root, "site");
            app = Path.Combine(root, "app");
            Directory.CreateDirectory(Path.Combine(site, "data"));
            Directory.CreateDirectory(app);
            oldDir = Environment.CurrentDirectory;
            // Mono looks for the user32 stand-in beside the (shadow-copied) program.
            string lib = Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "libuser32.so");
            if (!File.Exists(lib)) { File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libuser32.so"), lib); }
            oldIni = File.Exists(csINI.IniPath) ? File.ReadAllText(csINI.IniPath) : null;
            oldReg = (string)Registry.GetValue(VersionKey, "Version", null);
            Environment.CurrentDirectory = app;
        }

        public void Dispose()
        {
            if (server != null) { server.Stop(); }
            Environment.CurrentDirectory = oldDir;
            if (oldIni != null) { File.WriteAllText(csINI.IniPath, oldIni); } else { File.Delete(csINI.IniPath); }
            Registry.SetValue(VersionKey, "Version", oldReg ?? "");
            if (Directory.Exists(csInfo.DownPath ?? "")) { Directory.Delete(csInfo.DownPath, true); }
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Serves version 9.9.9.9 with update.dat and data files (name, DIRTAG, content); sizes go
        /// to filedate.ini, also for lines the updater must skip.
        /// </summary>
        private void Serve(string updateDat, params string[] files)
        {
            File.WriteAllText(Path.Combine(site, "version.ini"), "[userinfo]\r\nfilever=9.9.9.9\r\n");
            File.WriteAllText(Path.Combine(site, "update.dat"), updateDat);
            string sizes = "[sizeinfo]\r\n";
            for (int i = 0; i < files.Length; i += 2)
            {
                string path = Path.Combine(site, "data", files[i].Replace('\\', '/'));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, files[i + 1]);
                sizes += files[i] + "=" + files[i + 1].Length + "\r\n";
            }
            File.WriteAllText(Path.Combine(site, "filedate.ini"), sizes);
            server = new UpdateServer(site, ConfigurationManager.AppSettings["UpdateServer"]);
            server.Start();
        }

        private static object Call(frmMain form, string method, params object[] args)
        {
            return typeof(frmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        private string Read(string relPath)
        {
            string path = Path.Combine(app, relPath);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        [Fact]
        public void UpdateDownloadsCopiesRecordsTheVersionAndCleansUp()
        {
            File.WriteAllText(Path.Combine(app, "a.txt"), "old");
            Serve("a.txt=APP_DIR\r\nsub\\b.txt=APP_DIR\\sub\r\n", "a.txt", "new a", "sub\\b.txt", "new b");

            using (frmMain form = new frmMain())
            {
                Assert.Equal(2, form.iTotalCount);
                Assert.Equal(10.0, form.dTotalSize);
                Call(form, "UpdateStart");
            }

            Assert.Equal("new a", Read("a.txt"));
            Assert.Equal("new b", Read("sub/b.txt"));
            Assert.Equal("9.9.9.9", csINI.getINI("userinfo", "filever"));
            Assert.Equal("9.9.9.9", Registry.GetValue(VersionKey, "Version", null));
            Assert.False(Directory.Exists(csInfo.DownPath));
            Assert.True(csUpdateCheck.Exited);
        }

        [Fact]
        public void CloseButtonDuringADownloadStopsAndCleansUp()
        {
            Serve("big.bin=APP_DIR\r\n", "big.bin", new string('x', 4 << 20));

            using (frmMain form = new frmMain())
            {
                IntPtr handle = form.Handle;
                FieldInfo received = typeof(frmMain).GetField("dTotalReceiveSize", BindingFlags.Instance | BindingFlags.NonPublic);
                Thread clicker = new Thread(() =>
                {
                    for (int i = 0; i < 2000 && (double)received.GetValue(form) == 0; i++) { Thread.Sleep(5); }
                    form.BeginInvoke((Action)(() => Call(form, "picClose_Click", form, EventArgs.Empty)));
                });
                clicker.Start();
                Call(form, "UpdateStart");
                clicker.Join();
                Assert.InRange((double)received.GetValue(form), 1, (4 << 20) - 1);
            }

            Assert.Null(Read("big.bin"));
            Assert.NotEqual("9.9.9.9", csINI.getINI("userinfo", "filever"));
            Assert.False(Directory.Exists(csInfo.DownPath));
        }

        [Fact]
        public void UpdateDatSkipsCommentsBlankAndBadLinesAndPlacesEachDirTag()
        {
            Serve("; note=APP_DIR\r\n\r\nno separator\r\nx.txt=APP_DIR=y\r\na.txt=APP_DIR\r\nw.txt=WIN_DIR\r\ns.txt=SYS_DIR\\drivers\r\no.txt=EXTRA\r\n",
                "; note", "1", "no separator", "2", "x.txt", "3", "a.txt", "a", "w.txt", "w", "s.txt", "s", "o.txt", "o");

            using (frmMain form = new frmMain())
            {
                Assert.Equal(4, form.iTotalCount);
                Call(form, "UpdateStart");
            }

            Assert.Equal("a", Read("a.txt"));
            Assert.Equal("w", Read("Windows/w.txt"));
            Assert.Equal("s", Read("Windows/System32/drivers/s.txt"));
            Assert.Equal("o", Read("EXTRA/o.txt"));
            string[] entries = Array.ConvertAll(Directory.GetFileSystemEntries(app), Path.GetFileName);
            Array.Sort(entries, StringComparer.Ordinal);
            Assert.Equal(new[] { "EXTRA", "Windows", "a.txt" }, entries);
        }

        [Fact]
        public void FailedCopyIsRolledBackFromTheBackup()
        {
            File.WriteAllText(Path.Combine(app, "a.txt"), "old");
            File.WriteAllText(Path.Combine(app, "sub"), "a file where the folder must go");
            Serve("a.txt=APP_DIR\r\nsub\\b.txt=APP_DIR\\sub\r\n", "a.txt", "new a", "sub\\b.txt", "new b");

            using (frmMain form = new frmMain())
            {
                Call(form, "UpdateStart");
            }

            Assert.Equal("old", Read("a.txt"));
            Assert.NotEqual("9.9.9.9", csINI.getINI("userinfo", "filever"));
        }

        [Theory]
        [InlineData("a.txt", "[sizeinfo]\r\n")]
        [InlineData("ab", null)]
        public void AListedFileThatFailsStopsTheUpdateBeforeTheVersionIsRecorded(string name, string sizes)
        {
            File.WriteAllText(Path.Combine(app, name), "old");
            Serve(name + "=APP_DIR\r\n", name, "new content");
            // Without a listed size; or a name too short for the ".new" check of path_Check.
            if (sizes != null) { File.WriteAllText(Path.Combine(site, "filedate.ini"), sizes); }

            using (frmMain form = new frmMain())
            {
                Call(form, "UpdateStart");
            }

            Assert.Equal("old", Read(name));
            Assert.NotEqual("9.9.9.9", csINI.getINI("userinfo", "filever"));
        }

        [Fact]
        public void DownloadReportsAFailedSizeRequestInsteadOfWritingAnEmptyFile()
        {
            Serve("a.txt=APP_DIR\r\n", "a.txt", "new a");
            string target = Path.Combine(root, "a.txt");
            using (frmMain form = new frmMain())
            {
                server.Stop();
                form.download(csInfo.ServerSite + "/data/a.txt", target);
                Assert.NotEqual("", typeof(frmMain).GetField("User_Download_ErrStr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
            }
            Assert.False(File.Exists(target));
        }

        [Fact]
        public void UserUpdateFileCheckComparesTheInstalledFileWithItsListedSize()
        {
            csInfo.DataPath = root;
            File.WriteAllText(Path.Combine(root, "update.dat"), "a.txt=APP_DIR\r\nsub\\b.txt=APP_DIR\\sub\r\nc.txt=APP_DIR\r\n");
            File.WriteAllText(Path.Combine(root, "filedate.ini"), "[sizeinfo]\r\na.txt=3\r\nsub\\b.txt=3\r\nc.txt=3\r\nd.txt=3\r\n");
            File.WriteAllText(Path.Combine(app, "a.txt"), "abc");
            Directory.CreateDirectory(Path.Combine(app, "sub"));
            File.WriteAllText(Path.Combine(app, "sub", "b.txt"), "abcd");

            Assert.False(csFunctions.User_Update_File_Check("a.txt"));
            Assert.True(csFunctions.User_Update_File_Check("sub\\b.txt"));
            Assert.True(csFunctions.User_Update_File_Check("c.txt"));
            Assert.False(csFunctions.User_Update_File_Check("d.txt"));
        }

        [Fact]
        public void FormatFileSizeScalesToTheLargestUnit()
        {
            Assert.Equal("512 B", csFunctions.FormatFileSize(512));
            Assert.Equal("1.5 KB", csFunctions.FormatFileSize(1536));
            Assert.Equal("2.25 MB", csFunctions.FormatFileSize(2.25 * 1024 * 1024));
        }
    }
}
