using System;
using System.IO;
using Xunit;

namespace ClientUpdater.Tests
{
    public class HelperTests
    {
        [Fact]
        public void MissingFileOrEntriesLeaveSettingsAsTheyWere()
        {
            string path = Path.GetTempFileName();
            try
            {
                Settings settings = new Settings { siteurl = "http://old/", patchsite = "http://kept/", patchver = 4 };
                File.Delete(path);
                settings.LoadSettings(path);
                File.WriteAllText(path, "<root><siteurl><site>http://new/</site></siteurl><patchver><ver>x</ver></patchver></root>");
                settings.LoadSettings(path);

                Assert.Equal("http://new/", settings.siteurl);
                Assert.Equal("http://kept/", settings.patchsite);
                Assert.Equal(4, settings.patchver);
                Assert.Null(new IniXml(new StringReader("<root/>")).getXmlString("/root/patchsite/site"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FileSizesAndHashes()
        {
            Assert.Equal("512 B / 1.5 KB / 5 MB / 3 GB / 007",
                string.Format(new FileSizeFormatProvider(), "{0:fs} / {1:fs} / {2:fs} / {3:fs} / {4:D3}", 512, 1536, 5 << 20, 3L << 30, 7));

            string path = Path.GetTempFileName();
            File.WriteAllText(path, "abc");
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", ClientChecker.GenerateFileMD5(path));
            File.Delete(path);
        }
    }
}
