/*
 * Checks INIFile on a temp file that is deleted first, so every key starts absent. Reads must
 * return the latest value per key, keep sections apart, and give an empty string for a key never
 * written.
 */
using System.IO;
using Xunit;

namespace Evritor.UpgradeUtility.Tests
{
    public class INIFileTests
    {
        [Fact]
        public void KeysAreWrittenOverwrittenAndReadBack()
        {
            string iniPath = Path.Combine(Path.GetTempPath(), "INIFileTests.ini");
            File.Delete(iniPath);
            INIFile settings = new INIFile(iniPath);

            settings.IniWriteValue("Report", "DeviceStatusFile", "devices.xml");
            settings.IniWriteValue("Device", "Name", "EPack-1");
            settings.IniWriteValue("Report", "Folder", "Report");
            // Rewrites the key set two writes earlier, so the read below must return Mini8-2
            // rather than EPack-1.
            settings.IniWriteValue("Device", "Name", "Mini8-2");

            Assert.Equal("devices.xml", settings.IniReadValue("Report", "DeviceStatusFile"));
            Assert.Equal("Report", settings.IniReadValue("Report", "Folder"));
            Assert.Equal("Mini8-2", settings.IniReadValue("Device", "Name"));
            Assert.Equal("", settings.IniReadValue("Device", "Type"));
        }
    }
}
