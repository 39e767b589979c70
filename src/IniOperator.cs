/*
 * Reads and writes INI-style key/value settings through the Windows kernel32 profile-string
 * functions. The targets are either a config.ini in a "log" folder under the application's base
 * directory, or a file path the caller supplies.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace ImageCollection
{
    public class IniOperator
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
            string def, StringBuilder retVal, int size, string filePath);

        public static void WritePrivateProfileString1(string section, string key, string value)
        {
            string logFolder = System.AppDomain.CurrentDomain.BaseDirectory + "log";
            // The folder is created before writing so that the config file has a directory to be
            // written into.
            if (!Directory.Exists(logFolder))
            {
                Directory.CreateDirectory(logFolder);
            }
            WritePrivateProfileString(section, key, value, logFolder + "\\config.ini");
        }

        public static string GetPrivateProfileString1(string section, string key)
        {
            // Get the specific value 
            StringBuilder temp = new StringBuilder(5000);
            // Uses the same config.ini location as the write method but does not create the
            // folder, so a missing file or key returns the empty default.
            string filePath = System.AppDomain.CurrentDomain.BaseDirectory + "log\\config.ini";
            // The 5000-character buffer includes the terminator, so longer values come back
            // truncated.
            GetPrivateProfileString(section, key, string.Empty, temp, 5000, filePath);
            return temp.ToString();
        }

        public static void WriteINIFile(string path, string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, path);
        }

        /// <summary>
        /// Reads from an arbitrary path with the same empty default and 5000-character limit.
        /// </summary>
        public static string GetIniParamer(string path, string section, string key)
        {
            //Get the specific value 
            StringBuilder temp = new StringBuilder(5000);
            GetPrivateProfileString(section, key, string.Empty, temp, 5000, path);
            return temp.ToString();
        }



    }
}
