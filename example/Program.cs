using System;
using System.IO;

namespace Evritor.UpgradeUtility.Example
{
    /// <summary>
    /// Logs a session, stores the given device-status XML file's path in an INI file and reads it
    /// back, then turns that file into the HTML report.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string xmlFile = Path.GetFullPath(args[0]);

            string logFile = LogManager.CreateTraceListner();
            LogManager.StartLogging();

            string workingFolder = EFMTPaths.GetEFMTWorkingFolder(Constants.EFMT_Temporary_Working_Folder);
            INIFile settings = new INIFile(Path.Combine(workingFolder, "Example.ini"));
            settings.IniWriteValue("Report", "DeviceStatusFile", xmlFile);
            string storedFile = settings.IniReadValue("Report", "DeviceStatusFile");

            new HtmlReport().GenerateHtmlReport(storedFile);
            LogManager.EndLogging();

            Console.WriteLine("Log file:      " + logFile);
            Console.WriteLine("Read from INI: " + storedFile);
            Console.WriteLine("Report folder: " + EFMTPaths.GetEFMTWorkingFolder(Constants.EFMT_Temporary_Report_Folder));
        }
    }
}
