using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Can32IniEditor
{
    /// <summary>
    /// IniFileMgr
    /// </summary>
    public class IniFileMgr
    {
        public String m_IniFileName;

        #region DLL Imports

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
                                                             string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                                                          string key, string def, StringBuilder retVal,
                                                          int size, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileSectionNames(byte[] lpszReturnBuffer, int nSize, string lpFileName);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileSection(string section, byte[] entries, string filePath);

        #endregion  //DLL Imports
        
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="IniFileName"></param>
        public IniFileMgr(String IniFileName)
        {
            // Windows looks up a file name without a full path in the Windows directory, not the
            // working directory.
            m_IniFileName = IniFileName;
        }

        #endregion  //Constructor
        #region Object Interface

        /// <summary>
        /// void IniWriteValue
        /// </summary>
        /// <param name="IniSection"></param>
        /// <param name="IniKey"></param>
        /// <param name="IniValue"></param>
        public void IniWriteValue
        (
            string IniSection,
            string IniKey,
            string IniValue
        )
        {
            // Creates the file, section and key if they are absent. A null value deletes the key,
            // and a null key deletes the whole section.
            WritePrivateProfileString(IniSection, IniKey, IniValue, this.m_IniFileName);
        }

        public string IniReadValue
        (
            string IniSection,
            string IniKey
        )
        {
            // Values longer than 254 characters come back truncated, because the buffer also holds
            // the terminating null. A missing file, section or key gives an empty string, and the
            // returned length is not used.
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(IniSection, IniKey, "", temp, 255, this.m_IniFileName);
            return temp.ToString();
        }

        #endregion //Object Interface

        #region static Interface

        /// <summary>
        /// static void IniWriteOneValue
        /// </summary>
        /// <param name="IniFileName"></param>
        /// <param name="IniSection"></param>
        /// <param name="IniKey"></param>
        /// <param name="IniValue"></param>
        public static void IniWriteOneValue
        (
            String IniFileName,
            string IniSection,
            string IniKey,
            string IniValue
        )
        {
            // A new instance is made per call and nothing is cached, so every call goes to the
            // file.
            IniFileMgr IniFile = new IniFileMgr(IniFileName);

            IniFile.IniWriteValue(IniSection, IniKey, IniValue);
        }

        /// <summary>
        /// static string IniReadOneValue
        /// </summary>
        /// <param name="IniFileName"></param>
        /// <param name="IniSection"></param>
        /// <param name="IniKey"></param>
        /// <returns></returns>
        public static string IniReadOneValue
        (
            String IniFileName,
            string IniSection,
            string IniKey
        )
        {
            IniFileMgr IniFile = new IniFileMgr(IniFileName);
            return IniFile.IniReadValue(IniSection, IniKey);
        }

        /// <summary>
        /// static string[] IniReadSections
        /// </summary>
        /// <param name="IniFileName"></param>
        /// <returns></returns>
        public static string[] IniReadSections(String IniFileName)
        {
            // The names come back NUL-separated in a 2048-byte buffer, and longer lists are cut
            // off. The imports bind to the ANSI entry points, hence Encoding.Default.
            byte[] sectionNames = new byte[2048];
            GetPrivateProfileSectionNames(sectionNames, sectionNames.Length, IniFileName);
            string strIniList = System.Text.Encoding.Default.GetString(sectionNames);
            // The zeroed rest of the buffer makes the result end in many empty strings. For
            // example, "A\0B\0\0..." gives "A", "B", "", "", and so on, and callers must skip the
            // empty ones.
            return strIniList.Split('\0');
        }

        /// <summary>
        /// static void IniWriteSection
        /// </summary>
        /// <param name="IniFileName"></param>
        /// <param name="IniSection"></param>
        /// <param name="SectionEntries"></param>
        public static void IniWriteSection
        (
            String IniFileName,
            string IniSection,
            string[] SectionEntries
        )
        {
            // The entries go as one block of NUL-ended strings with one more NUL at its end, in
            // the ANSI encoding like the names above. Null deletes the section.
            WritePrivateProfileSection(IniSection, SectionEntries == null ? null :
                System.Text.Encoding.Default.GetBytes(String.Join("\0", SectionEntries) + "\0\0"), IniFileName);
        }
        #endregion //static Interface
    }
}
