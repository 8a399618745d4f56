using System;
using System.IO;
using System.Xml;
using libNasUtils;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class LibNasUtilsTests
    {
        [Fact]
        public void CreateLogFileWritesTheLogThatLogWriterAndEndLogDataAppendTo()
        {
            Assert.True(csLog.CreateLogFile());
            string path = csNasInfo.LogPath;
            Assert.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), path.Replace('\\', '/'));
            Assert.Contains("/LGNASInsW/Log/Main/LGNASINSW_", path.Replace('\\', '/'));

            csLog.LogWriter("test", "content");
            csLog.EndLogData();

            XmlDocument doc = new XmlDocument();
            doc.Load(path.Replace('\\', '/'));
            Assert.StartsWith("W7-", doc.SelectSingleNode("/root/system/os").InnerText);
            Assert.Equal("content", ((XmlElement)doc.SelectSingleNode("/root/process[@action='test']")).GetAttribute("content"));
            Assert.Equal(2, doc.SelectNodes("/root/log").Count);
        }

        [Fact]
        public void CreateLogFileKeepsOnlyTheTenNewestLogs()
        {
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/LGNASInsW/Log/Main/";
            Directory.CreateDirectory(dir);
            for (int i = 0; i < 12; i++)
            {
                File.WriteAllText(dir + "LGNASINSW_2000010100000" + (i % 10) + (i / 10) + ".xml", "<root/>");
            }

            Assert.True(csLog.CreateLogFile());

            string[] files = Directory.GetFileSystemEntries(dir);
            Assert.Equal(10, files.Length);
            Assert.Contains(files, f => f.Replace('\\', '/') == csNasInfo.LogPath.Replace('\\', '/'));
            Assert.DoesNotContain(files, f => f.EndsWith("LGNASINSW_20000101000000.xml"));
        }

        [Fact]
        public void NasInfoReadsTheInstalledVersionFromTheRegistry()
        {
            using (RegistryKey key = Registry.Users.CreateSubKey(@".DEFAULT\Software\LGNASINSW\Parameters"))
            {
                key.SetValue("Version", "1.2.3");
                key.Flush();
            }
            // csNasInfo reads the registry once, when the type loads: load it in a fresh domain.
            AppDomain domain = AppDomain.CreateDomain("version", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(() => AppDomain.CurrentDomain.SetData("version", csNasInfo.GetVersion));
                Assert.Equal("1.2.3", domain.GetData("version"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }
}
