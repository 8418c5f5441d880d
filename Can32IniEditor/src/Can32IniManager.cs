/*
 * Wraps the Can32.ini file as a set of static accessors: a few file-level operations (existence
 * check, clearing read-only, deleting a section, listing sections) and one read/write pair per
 * setting, each working on a fixed key in the general section or in a section named by the caller.
 * The class keeps no state: every call looks up the file path again in the current user's registry
 * value that MainForm saves, then hands path, section and key to IniFileMgr, which calls the
 * Windows profile-string functions. A path change saved by MainForm therefore applies from the
 * very next call without any reload here. Values pass through as raw strings in both directions.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace Can32IniEditor
{
    internal class Can32IniManager
    {
        #region static Manager
        
        /// <summary>
        /// Reads the stored ini path from the current user's registry key, the same value
        /// MainForm.SaveConfig writes; creating the key here also means SaveConfig's write-mode
        /// open finds it.
        /// </summary>
        private static string LoadConfig()
        {
            // check for first use
            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\IXVIVAN\\Can32IniEditor");
            // OpenSubKey yields null when the key is absent; on that first run CreateSubKey makes
            // it, and each later call finds it already there.
            if (registryKey == null)
            {
                registryKey = Registry.CurrentUser.CreateSubKey("Software\\IXVIVAN\\Can32IniEditor");
            }
            // The using block disposes whichever key object was obtained, whether it was opened or
            // newly created.
            using (registryKey)
            {
                // The empty default means a never-written value yields an empty path rather than
                // null; CheckFileExists then reports false for it.
                return registryKey.GetValue("can32inifile", "").ToString();
            }
        }
        
        /// <summary>
        /// Every accessor goes through here, so each read or write costs a registry lookup, and
        /// there is no cached path that could go stale after MainForm saves a new one.
        /// </summary>
        private static string Can32IniFile()
        {
            return LoadConfig();
        }

        /// <summary>
        /// IniFileMgr passes an empty default and a 255-character buffer, so a missing file,
        /// section or key all give an empty string, and longer values come back cut short.
        /// </summary>
        private static string ReadKey(string section, string key)
        {
            return IniFileMgr.IniReadOneValue(Can32IniFile(), section, key);
        }

        /// <summary>
        /// WritePrivateProfileString replaces an existing value and adds the section and key when
        /// absent; its return value is discarded, so callers get no signal when a write fails.
        /// </summary>
        private static void WriteKey(string section, string key, string value)
        {
            IniFileMgr.IniWriteOneValue(Can32IniFile(), section, key, value);
        }

        // file operation

        public static bool CheckFileExists()
        {
            // File.Exists returns false instead of throwing for an empty or malformed path, so
            // this can run before any other check.
            if (File.Exists(Can32IniFile()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the ReadOnly bit is cleared, so later writes can reach the file; all other
        /// attributes are kept.
        /// </summary>
        public static void CheckReadOnly()
        {
            try {
                // GetAttributes throws for a missing file or an empty path; the catch below prints
                // the message and swallows it, so callers cannot tell whether the bit was cleared.
                FileAttributes fileAttributes = File.GetAttributes(Can32IniFile());
                if ((fileAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // ANDing with the complement drops just that bit, e.g. ReadOnly|Archive
                    // becomes Archive; the attributes and the registry path are both fetched again
                    // here instead of reusing the values above.
                    File.SetAttributes(Can32IniFile(), File.GetAttributes(Can32IniFile()) & ~FileAttributes.ReadOnly);
                }
            }
            catch  (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        // delete operation

        public static void DeleteSection(string section)
        {
            // With null entries IniWriteSection removes the section header together with every key
            // beneath it, in whichever file the registry currently points to.
            IniFileMgr.IniWriteSection(Can32IniFile(), section, null);
        }

        // section management

        public static string[] GetIniSections()
        {
            // Names come from a 2048-byte buffer decoded in the ANSI code page and split on NUL,
            // so the names are followed by many empty strings from the unused tail, a missing file
            // gives only empty strings, and names past the buffer end are lost; callers need to
            // skip empty entries.
            return IniFileMgr.IniReadSections(Can32IniFile());
        }
        
        // general section

        public static string ReadTesterCount()
        {
            // The general pair uses a fixed section; every accessor below instead takes the
            // section from the caller, so one key name can be read in any section of the file.
            return ReadKey(Can32IniEditorDefines.CAN32INI_SECTION_GENERAL, Can32IniEditorDefines.CAN32INI_KEY_TESTERCOUNT);
        }

        public static void WriteTesterCount(string value)
        {
            WriteKey(Can32IniEditorDefines.CAN32INI_SECTION_GENERAL, Can32IniEditorDefines.CAN32INI_KEY_TESTERCOUNT, value);
        }

        public static string ReadLogging()
        {
            return ReadKey(Can32IniEditorDefines.CAN32INI_SECTION_GENERAL, Can32IniEditorDefines.CAN32INI_KEY_LOGGING);
        }

        public static void WriteLogging(string value)
        {
            WriteKey(Can32IniEditorDefines.CAN32INI_SECTION_GENERAL, Can32IniEditorDefines.CAN32INI_KEY_LOGGING, value);
        }
        
        // common keys

        public static string ReadCAN_RxQueue(string section)
        {
            // An empty result means either that the key is absent or that it is set to an empty
            // value; the two cannot be told apart here.
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_CAN_RXQUEUE);
        }
        
        public static void WriteCAN_RxQueue(string section, string value)
        {
            // The value is written verbatim with no format or range check, so any text, numeric or
            // not, ends up in the file.
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_CAN_RXQUEUE, value);
        }
        
        public static string ReadCAN_ExtIDs(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_CAN_EXT_IDS);
        }
        
        public static void WriteCAN_ExtIDs(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_CAN_EXT_IDS, value);
        }
        
        public static string ReadCAN_BTR0(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_CAN_BTR0);
        }
        
        public static void WriteCAN_BTR0(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_CAN_BTR0, value);
        }
        
        public static string ReadCAN_BTR1(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_CAN_BTR1);
        }
        
        public static void WriteCAN_BTR1(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_CAN_BTR1, value);
        }
        
        public static string ReadEDB_Channel(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_EDB_CHANNEL);
        }
        
        public static void WriteEDB_Channel(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_EDB_CHANNEL, value);
        }
        
        public static string ReadCL_Speed(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_CL_SPEED);
        }
        
        public static void WriteCL_Speed(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_CL_SPEED, value);
        }

        // OSEK keys
        
        public static string ReadOSEK_AddressMode(string section)
        {
            // OSEK keys follow the same pattern; writing one into a section not yet present
            // creates that section.
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_ADDRESSMODE);
        }
        
        public static void WriteOSEK_AddressMode(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_ADDRESSMODE, value);
        }
        
        public static string ReadOSEK_TargetAddress(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_TARGETADDRESS);
        }
        
        public static void WriteOSEK_TargetAddress(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_TARGETADDRESS, value);
        }
        
        public static string ReadOSEK_ECU(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_ECU);
        }
        
        public static void WriteOSEK_ECU(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_ECU, value);
        }

        public static string ReadOSEK_BaseAddress(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_BASEADDRESS);
        }
        
        public static void WriteOSEK_BaseAddress(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_BASEADDRESS, value);
        }
        
        public static string ReadOSEK_RxID(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_RXID);
        }
        
        public static void WriteOSEK_RxID(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_RXID, value);
        }
        
        public static string ReadOSEK_TxID(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_TXID);
        }
        
        public static void WriteOSEK_TxID(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_TXID, value);
        }
        
        public static string ReadOSEK_BS(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_BS);
        }
        
        public static void WriteOSEK_BS(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_BS, value);
        }
        
        public static string ReadOSEK_STmin(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_STMIN);
        }
        
        public static void WriteOSEK_STmin(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_STMIN, value);
        }

        public static string ReadOSEK_ZeroPadding(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_ZEROPADDING);
        }
        
        public static void WriteOSEK_ZeroPadding(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_ZEROPADDING, value);
        }

        public static string ReadOSEK_PaddingValue(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_PADDINGVALUE);
        }
        
        public static void WriteOSEK_PaddingValue(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_PADDINGVALUE, value);
        }
        
        public static string ReadOSEK_RxMask(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_RXMASK);
        }
        
        public static void WriteOSEK_RxMask(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_RXMASK, value);
        }
        
        public static string ReadOSEK_TimeoutACK(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_TIMEOUTACK);
        }
        
        public static void WriteOSEK_TimeoutACK(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_TIMEOUTACK, value);
        }
        
        public static string ReadOSEK_TimeoutFC(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_TIMEOUTFC);
        }
        
        public static void WriteOSEK_TimeoutFC(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_TIMEOUTFC, value);
        }
        
        public static string ReadOSEK_TimeoutCF(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_TIMEOUTCF);
        }
        
        public static void WriteOSEK_TimeoutCF(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_TIMEOUTCF, value);
        }
        
        public static string ReadOSEK_UseFC(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_USEFC);
        }
        
        public static void WriteOSEK_UseFC(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_USEFC, value);
        }
        
        public static string ReadOSEK_UseAllFC(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_USEALLFC);
        }
        
        public static void WriteOSEK_UseAllFC(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_USEALLFC, value);
        }
        
        public static string ReadOSEK_UseSTminFromFC(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_USESTMINFROMFC);
        }
        
        public static void WriteOSEK_UseSTminFromFC(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_USESTMINFROMFC, value);
        }
        
        public static string ReadOSEK_FixedSTmin(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_FIXEDSTMIN);
        }
        
        public static void WriteOSEK_FixedSTmin(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_FIXEDSTMIN, value);
        }
        
        public static string ReadOSEK_MaxWF(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_MAXWF);
        }
        
        public static void WriteOSEK_MaxWF(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_OSEK_MAXWF, value);
        }

        // DIAG keys
        
        public static string ReadDIAG_Timeout(string section)
        {
            // DIAG keys are read and written the same way, each call again resolving the file path
            // from the registry.
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_DIAG_TIMEOUT);
        }
        
        public static void WriteDIAG_Timeout(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_DIAG_TIMEOUT, value);
        }
        
        public static string ReadDIAG_TimeoutEx(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_DIAG_TIMEOUTEX);
        }
        
        public static void WriteDIAG_TimeoutEx(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_DIAG_TIMEOUTEX, value);
        }
        
        public static string ReadDIAG_MaxRP(string section)
        {
            return ReadKey(section, Can32IniEditorDefines.CAN32INI_KEY_DIAG_MAXRP);
        }
        
        public static void WriteDIAG_MaxRP(string section, string value)
        {
            WriteKey(section, Can32IniEditorDefines.CAN32INI_KEY_DIAG_MAXRP, value);
        }
        #endregion
    }
}
