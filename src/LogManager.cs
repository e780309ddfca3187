/*
 * Sends the tool's log to a timestamped file under the per-user log folder by putting a
 * file-backed DefaultTraceListener into Trace.Listeners, then writes formatted blocks through
 * Trace. CreateTraceListner must run first so that writes reach the file and StartLogging can
 * print its name. EndLogging closes the log with a second memory snapshot. Every writer takes the
 * same static lock, so multi-line blocks from different threads do not interleave, and message and
 * action lines carry the shared device name.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.IO;
using System.Globalization;

namespace Evritor.UpgradeUtility
{
    public class LogManager
    {
        /// <summary>
        /// Set by CreateTraceListner; it stays empty, and StartLogging prints no file name, if that
        /// method has not run.
        /// </summary>
        private static string LogFileName = string.Empty;
        /// <summary>
        /// The folder CreateTraceListner puts the log file in.
        /// </summary>
        private static readonly string Logfilepath = EFMTPaths.GetEFMTWorkingFolder(Constants.EFMT_Temporary_Logfile_Folder);
        /// <summary>
        /// Captured once at type load; the Process object caches its memory figures, so EndLogging
        /// refreshes it before reading them.
        /// </summary>
        private static readonly Process ProcessInfo = Process.GetCurrentProcess();
        private static readonly Random Random = new Random();
        /// <summary>
        /// Shared by all threads and set without the lock; it is prepended with no separator, so
        /// UpdateDeviceName("Pump1: ") followed by WriteMessage("ok") logs the time, " : Pump1:
        /// ok".
        /// </summary>
        private static string deviceName = "";
        /// <summary>
        /// Guards changes to Trace.Listeners and keeps each multi-line block together.
        /// </summary>
        static private object _loggingLock = new object();



        /// <summary>
        /// Method to create the tarce listner 
        /// </summary>
        /// <returns>Name of the Trace File</returns>
        public static string CreateTraceListner()
        {
            // The stamp has 17 digits down to milliseconds, so calls made in different
            // milliseconds get different files.
            LogFileName = "EvritorFirmwareManagementToolLog_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".log";
            string fileNameString = string.Empty;
            lock (_loggingLock)
            {
                try
                {
                  

                    // Only index 0 is removed: when the sole listener is the startup default or
                    // one added by an earlier call, the new file listener replaces it, but
                    // listeners added elsewhere remain.
                    if (Trace.Listeners.Count > 0)
                    {
                        Trace.Listeners.RemoveAt(0);
                    }

                    fileNameString = EFMTPaths.GetEFMTWorkingFolder(Constants.EFMT_Temporary_Logfile_Folder);

                    if (!Directory.Exists(fileNameString))
                    {
                        Directory.CreateDirectory(fileNameString);
                    }

                    fileNameString = Path.Combine(fileNameString, LogFileName);
                    
                    if (!File.Exists(fileNameString))
                    {
                        // Creating and then closing the empty file releases the handle, so the
                        // listener can append to it.
                        File.Create(fileNameString).Close();
                    }

                    DefaultTraceListener defaultTraceListener = new DefaultTraceListener();
                    defaultTraceListener.LogFileName = fileNameString;
                    Trace.Listeners.Add(defaultTraceListener);

                    // Returning here leaves the lock normally; the return below is reached only
                    // after the catch.
                    return fileNameString;
                }
                catch (Exception)
                {
                    // Monitor locks are re-entrant, so logging from inside this lock does not
                    // deadlock; if the new listener was not added, the message goes to whatever
                    // listeners remain.
                    WriteMessage("Exception in CreateTraceListner");
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Affects every later WriteMessage and ActionLog line from any thread until it is set
        /// again.
        /// </summary>
        public static void UpdateDeviceName(string devicename)
        {
            deviceName = devicename;
        }

        /// <summary>
        /// Start Logging of Log File
        /// </summary>
        public static void StartLogging()
        {
            // A fresh Process object here, so these figures are current at start.
            Process processInfo = Process.GetCurrentProcess();
            lock (_loggingLock)
            {
                // Logfilepath is the folder rather than the file, so the folder and the file name
                // are printed on separate lines.
                Trace.WriteLine("NameoftheLogFile           " + LogFileName);
                Trace.WriteLine("PathoftheLogFile           " + Logfilepath);
                Trace.WriteLine("");
                Trace.WriteLine("StructureoftheLogFile");
                Trace.WriteLine("==========================================================================");
                Trace.WriteLine("Version");
                // This timestamp uses the current culture, while the other writers use the
                // invariant culture.
                Trace.WriteLine("Start                    " + System.DateTime.Now.ToString());
                Trace.WriteLine("");
                Trace.WriteLine("OS Version                 " + Environment.OSVersion);
                Trace.WriteLine("");
                Trace.WriteLine("Memory ");
                // Sizes are bytes divided by 1024 in long integer arithmetic, so 1,536 bytes is
                // shown as 1 KBytes.
                Trace.WriteLine("Virtual Memory                        : " + (processInfo.VirtualMemorySize64 / 1024) + " KBytes of Memory.");
                Trace.WriteLine("MAX Virtual Memory                : " + (processInfo.PeakVirtualMemorySize64 / 1024) + " KBytes of Memory.");
                Trace.WriteLine("PrivateMemory                        : " + (processInfo.PrivateMemorySize64 / 1024) + " KBytes of Memory.");
                Trace.WriteLine("Virtual Memory Paging File            : " + (processInfo.PagedMemorySize64 / 1024) + " KBytes of Memory.");
                
                Trace.WriteLine("MAXVirtualMemoryPagingFile    : " + (processInfo.PeakPagedMemorySize64 / 1024) + " KBytes of Memory.");
                Trace.WriteLine("Pageable System Memory                : " + (processInfo.PagedSystemMemorySize64 / 1024) + " KBytes of Memory.");
                Trace.WriteLine("");

                Trace.Flush();
            }
        }

        /// <summary>
        /// Write Messages in Log File
        /// </summary>
        /// <param name="strLogMessage">Message which needs to dispaly on log File.</param>
        public static void WriteMessage(string strLogMessage)
        {
            lock (_loggingLock)
            {
                // Line format: invariant-culture time, " : ", device name, then the message.
                Trace.WriteLine(System.DateTime.Now.ToString(CultureInfo.InvariantCulture) + " : " + deviceName + strLogMessage);
                Trace.Flush();
            }
        }

        /// <summary>
        /// Write Log for Execption
        /// </summary>
        /// <param name="exceptionMessage">Execption Message.</param>
           public static void WriteExceptionLog(string exceptionMessage)
        {
            // Unlike WriteMessage, this method and the block writers below it do not call
            // Trace.Flush.
            lock (_loggingLock)
            {
                Trace.WriteLine("");
                Trace.WriteLine("Log                 " + System.DateTime.Now.ToString(CultureInfo.InvariantCulture));
                Trace.WriteLine("Exception Handling");
                Trace.WriteLine("Exception");
                Trace.WriteLine("ExceptionTab " + exceptionMessage);
                Trace.WriteLine("---------------------------------------------------------------------------");
            }
        }


        /// <summary>
        /// Write Log for Action
        /// </summary>
        /// <param name="action">Action Message.</param>
        public static void ActionLog(string action)
        {
            lock (_loggingLock)
            {
                Trace.WriteLine("");
                Trace.WriteLine("Log                 " + System.DateTime.Now.ToString(CultureInfo.InvariantCulture));
                Trace.WriteLine(deviceName+action);
                Trace.WriteLine("---------------------------------------------------------------------------");
            }
        }
        /// <summary>
        /// Write Log For Method Error.
        /// </summary>
        /// <param name="fileName">File Name where error is coming.</param>
        /// <param name="methodName">Method Name which we are trying to execute.</param>
        /// <param name="exception">Error Message.</param>
        public static void WriteErrorLog(string fileName, string methodName, Exception exception)
        {
            // The exception must not be null, because its Message and StackTrace are read
            // directly.
            lock (_loggingLock)
            {
                Trace.WriteLine("");
                Trace.WriteLine("Throw                " + DateTime.Now.ToString(CultureInfo.InvariantCulture));
                Trace.WriteLine("Error Handling");
                Trace.WriteLine("Error");
                Trace.WriteLine("File " + fileName + " Method Name " + methodName);
                Trace.WriteLine("Converter " + exception.Message);
                Trace.WriteLine("Error Level " + exception.StackTrace);
                Trace.WriteLine("---------------------------------------------------------------------------");
            }
        }

        /// <summary>
        /// End Of Logging.
        /// </summary>
        public static void EndLogging()
        {
            lock (_loggingLock)
            {
                ProcessInfo.Refresh();
                Trace.WriteLine("");
                Trace.WriteLine("STOP                      " + DateTime.Now.ToString(CultureInfo.InvariantCulture));
                Trace.WriteLine("");
                Trace.WriteLine("OS Version                 " + Environment.OSVersion);
                Trace.WriteLine("");
                Trace.WriteLine("Info Memory");
                Trace.WriteLine("Info Memory ");
                Trace.WriteLine("Virtual Memory                        : " + (ProcessInfo.VirtualMemorySize64 / 1024) + " KBytes of Memory.");
                Trace.WriteLine("MAX Virtual Memory                : " + (ProcessInfo.PeakVirtualMemorySize64 / 1024) + " KBytes of Memory.");
                Trace.WriteLine("PrivateMemory                        : " + (ProcessInfo.PrivateMemorySize64 / 1024) + " KBytes of Memory.");
                Trace.WriteLine("VirtualMemoryPagingFile            : " + (ProcessInfo.PagedMemorySize64 / 1024) + " KBytes of Memory.");
                Trace.WriteLine("MAXVirtualMemoryPagingFile    : " + (ProcessInfo.PeakPagedMemorySize64 / 1024) + " KBytes of Memory.");
                Trace.WriteLine("PageableSystemMemory                : " + (ProcessInfo.PagedSystemMemorySize64 / 1024) + " KBytes of Memory.");

                Trace.WriteLine("");
                // This closing rule matches the one StartLogging prints under
                // StructureoftheLogFile, so together they bracket the log.
                Trace.WriteLine("==========================================================================");
            }
            
        }
     }
}
