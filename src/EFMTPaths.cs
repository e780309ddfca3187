/*
 * Resolves a relative subfolder under the current user's local application data folder without
 * creating anything on disk.
 */
using System;

namespace Evritor.UpgradeUtility
{
    public class EFMTPaths
    {
        public static string GetEFMTWorkingFolder(string subFolder)
        {
            return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), subFolder);
        }
    }
}
