/*
 * Tests HtmlReport.GenerateHtmlReport against a real report folder. One test writes a two-device
 * XML file to the temp folder and expects an HTML table with a Status header, the device cells,
 * and two image files copied beside the report. The other passes a path that does not exist and
 * expects no report file and that path named in the log.
 */
using System.IO;
using Xunit;

namespace Evritor.UpgradeUtility.Tests
{
    public class HtmlReportTests
    {
        private readonly string reportFolder = EFMTPaths.GetEFMTWorkingFolder(Constants.EFMT_Temporary_Report_Folder);
        private readonly string reportFile;

        /// <summary>
        /// xUnit builds a new instance for each test, so the report is deleted before every test
        /// and a file left by an earlier run cannot satisfy the assertions.
        /// </summary>
        public HtmlReportTests()
        {
            reportFile = Path.Combine(reportFolder, "EvritorFirmwareManagementTool_Report.html");
            File.Delete(reportFile);
        }

        [Fact]
        public void ReportHoldsEveryDeviceWithTheImagesBesideIt()
        {
            string xmlFile = Path.Combine(Path.GetTempPath(), "DeviceUpgradeStatus.xml");
            File.WriteAllText(xmlFile,
                "<Devices>" +
                "<Device><Name>EPack-1</Name><Status>Upgrade Successful</Status></Device>" +
                "<Device><Name>Mini8-2</Name><Status>Upgrade unsuccessful</Status></Device>" +
                "</Devices>");

            new HtmlReport().GenerateHtmlReport(xmlFile);

            string report = File.ReadAllText(reportFile);
            Assert.Contains("<th>Status</th>", report);
            Assert.Contains("<td>EPack-1</td>", report);
            Assert.Contains("<td>Upgrade unsuccessful</td>", report);
            Assert.True(File.Exists(Path.Combine(reportFolder, "epack.jpg")));
            Assert.True(File.Exists(Path.Combine(reportFolder, "Eurothermlogo.png")));
        }

        [Fact]
        public void MissingXmlFileIsLoggedAndWritesNoReport()
        {
            string logFile = LogManager.CreateTraceListner();

            new HtmlReport().GenerateHtmlReport(Path.Combine(Path.GetTempPath(), "NoSuchDeviceStatus.xml"));

            Assert.False(File.Exists(reportFile));
            Assert.Contains("NoSuchDeviceStatus.xml", File.ReadAllText(logFile));
        }
    }
}
