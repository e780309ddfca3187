/*
 * Reads and writes keyed values in one INI file through the Win32 profile-string functions; the
 * file path is given once to the constructor and kept in a public field.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Evritor.UpgradeUtility
{
    public class INIFile
    {
        public string path;

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")] 
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath); 

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// INIFile Constructor.
        /// </summary>
        /// <param name="INIPath"></param>
        public INIFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            // The native return value is discarded, so a failed write goes unnoticed by the
            // caller.
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        public string IniReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            // A missing key yields the empty default; values longer than 254 characters are cut,
            // because the 255-character buffer must also hold the terminating null.
            GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }
    }
}
