/*
 * Reads and writes values in an INI file through the Win32 profile string functions, using the
 * path fixed at construction.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace LorvoTo
{
    public class InitFile
    {
        #region Class

        public string path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key,
            string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, 
            string def, System.Text.StringBuilder retVal, int size, string filePath);
        
        #endregion

        #region String

        public InitFile(string INIPath)
        {
            path = INIPath;
        }

        public void WriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, path);
        }

        public string ReadValue(string Section, string Key, string Default)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            // The buffer holds 255 characters, so a longer stored value comes back cut short. The
            // default is returned when the section or key is missing.
            GetPrivateProfileString(Section, Key, Default, temp, 255, path);
            return temp.ToString();
        }
        #endregion

        #region Int

        public void WriteValue(string Section, string Key, int Value)
        {
            // The int is stored as its decimal text, the same form the int ReadValue reads back.
            WritePrivateProfileString(Section, Key, Value.ToString(), path);
        }
  
        public int ReadValue(string Section, string Key, int Default)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            GetPrivateProfileString(Section, Key, Default.ToString(), temp, 255, path);
            // int.Parse throws when the stored text is not a whole number, for example an empty or
            // cut-short value.
            return int.Parse(temp.ToString());
        }
        #endregion
    }
}
