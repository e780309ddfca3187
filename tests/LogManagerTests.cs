/*
 * Drives one whole LogManager session through each of its write methods, then checks the log text.
 * The expected log names its folder and file before the first message, puts the device name set by
 * UpdateDeviceName ahead of later entries, and ends with a STOP line after the last entry.
 */
using System;
using System.IO;
using Xunit;

// LogManager and HtmlReport share Trace's static listeners.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evritor.UpgradeUtility.Tests
{
    public class LogManagerTests
    {
        [Fact]
        public void SessionLogHoldsHeaderEntriesAndFooter()
        {
            string logFolder = EFMTPaths.GetEFMTWorkingFolder(Constants.EFMT_Temporary_Logfile_Folder);

            string logFile = LogManager.CreateTraceListner();
            LogManager.StartLogging();
            // The trailing space is what separates the prefix from each message, giving "Device7
            // message one".
            LogManager.UpdateDeviceName("Device7 ");
            LogManager.WriteMessage("message one");
            LogManager.WriteExceptionLog("exception two");
            LogManager.ActionLog("action three");
            LogManager.WriteErrorLog("Upgrade.cs", "Start", new InvalidOperationException("error four"));
            LogManager.EndLogging();
            // Clears the device name again; since LogManager is called statically, the prefix
            // would otherwise carry into later tests.
            LogManager.UpdateDeviceName("");

            Assert.Equal(Path.Combine(logFolder, Path.GetFileName(logFile)), logFile);
            string log = File.ReadAllText(logFile);
            Assert.Contains("PathoftheLogFile           " + logFolder + Environment.NewLine, log);
            Assert.Contains("NameoftheLogFile           " + Path.GetFileName(logFile), log);
            Assert.Contains(" : Device7 message one", log);
            Assert.Contains("ExceptionTab exception two", log);
            Assert.Contains("Device7 action three", log);
            Assert.Contains("File Upgrade.cs Method Name Start", log);
            Assert.Contains("Converter error four", log);
            Assert.Contains("STOP ", log);
            Assert.True(log.IndexOf("NameoftheLogFile") < log.IndexOf("message one"));
            Assert.True(log.IndexOf("Converter error four") < log.IndexOf("STOP "));
        }
    }
}
