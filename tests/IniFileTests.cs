/*
 * Tests for IniFile against real temporary files. The first covers a file, section or key that
 * doesn't exist, and the second checks that writes replace or add values and keep the rest of the
 * file.
 */
using System.IO;
using INIMANAGER;
using Xunit;

namespace ServerChecker.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void MissingFileSectionOrKeyReadsEmpty()
        {
            string path = Path.GetTempFileName();
            // GetTempFileName creates the file, so it is deleted to start with no file at all.
            File.Delete(path);
            IniFile ini = new IniFile(path);
            Assert.Equal("", ini.IniReadValue("Settings", "ETPath"));
            ini.IniWriteValue("Settings", "ETPath", "x");
            Assert.Equal("", ini.IniReadValue("Other", "ETPath"));
            Assert.Equal("", ini.IniReadValue("Settings", "Missing"));
        }

        [Fact]
        public void WritesReplaceOrAddAndKeepTheRest()
        {
            string path = Path.GetTempFileName();
            IniFile ini = new IniFile(path);
            ini.IniWriteValue("Settings", "ETPath", "/et/ET.exe");
            ini.IniWriteValue("127.0.0.1:27960", "Name", "^1Test=^7Server; x");
            ini.IniWriteValue("127.0.0.1:27960", "Port", "27960");
            // Differs from the first write only in case. The check below shows it replaces that
            // value rather than adding a section, so names match regardless of case.
            ini.IniWriteValue("settings", "etpath", "/other/ET.exe");
            ini.IniWriteValue("Settings", "G15Support", "1");
            Assert.Equal("/other/ET.exe", ini.IniReadValue("SETTINGS", "ETPath"));
            Assert.Equal("1", ini.IniReadValue("Settings", "G15Support"));
            Assert.Equal("^1Test=^7Server; x", ini.IniReadValue("127.0.0.1:27960", "name"));
            Assert.Equal("27960", ini.IniReadValue("127.0.0.1:27960", "Port"));
            // Two section headers and four keys make 6 lines: the case-changed write added
            // nothing, and no blank lines are written.
            Assert.Equal(6, File.ReadAllLines(path).Length);
        }
    }
}
