using System;
using System.IO;
using libNasUtils;
using Xunit;

namespace Tests
{
    public class LibNasUtilsTests
    {
        [Fact]
        public void CreateLogFileWritesTheLogInTheCommonDataFolder()
        {
            Assert.True(csLog.CreateLogFile());
            Assert.True(File.Exists(csNasInfo.LogPath));
        }
    }
}
