/*
 * Base class for the editor's UI tests. xUnit makes a new instance for each test, so the
 * constructor runs before every test and Dispose after it. Each test therefore gets a fresh
 * Can32.ini in a folder of its own and an empty stored path. Start and Open create MainForm
 * windows and keep them for disposal, while Get and Choose reach controls by field name through
 * Modal.Field. Sections and Value read the file with their own small parser, apart from
 * IniFileMgr.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Can32IniEditor.Tests
{
    /// <summary>
    /// Writes a Can32.ini into a temporary folder and keeps the path stored in the registry,
    /// which the test may change, as it was.
    /// </summary>
    public abstract class EditorTest : IDisposable
    {
        /// <summary>
        /// The editor keeps the last Can32.ini path here, in the value can32inifile. The tests read
        /// and write that value directly.
        /// </summary>
        private const string REGISTRY_KEY = "Software\\IXVIVAN\\Can32IniEditor";

        /// <summary>
        /// The fixture has two Ediabas and two Tester sections. Every value in Tester_1 differs
        /// from Tester_0's, and every value in Ediabas_2 from Ediabas_1's, so an assertion shows
        /// which section a control displays.
        /// </summary>
        protected const string CAN32INI =
            "[General]\r\nTesterCount=2\r\nLogging=1\r\n\r\n" +
            "[Ediabas_1]\r\nCAN_RxQueue=4096\r\nCAN_ExtIDs=0\r\nCAN_BTR0=0x49\r\nCAN_BTR1=0x14\r\n\r\n" +
            "[Ediabas_2]\r\nCAN_RxQueue=2048\r\nCAN_ExtIDs=1\r\nCAN_BTR0=0x07\r\nCAN_BTR1=0x1C\r\n\r\n" +
            "[Tester_0]\r\nEDB_Channel=1\r\nCL_Speed=0\r\nOSEK_AddressMode=1\r\nOSEK_TargetAddress=0x20\r\nOSEK_ECU=0xF1\r\n" +
            "OSEK_BaseAddress=0x600\r\nOSEK_RxID=0x100\r\nOSEK_TxID=0x101\r\nOSEK_BS=0\r\nOSEK_STmin=0\r\nOSEK_ZeroPadding=1\r\n" +
            "OSEK_PaddingValue=0xFF\r\nOSEK_RxMask=0xFF\r\nOSEK_TimeoutACK=1000\r\nOSEK_TimeoutFC=1000\r\nOSEK_TimeoutCF=1000\r\n" +
            "OSEK_UseFC=1\r\nOSEK_UseAllFC=0\r\nOSEK_UseSTminFromFC=1\r\nOSEK_FixedSTmin=0\r\nOSEK_MaxWF=10\r\n" +
            "DIAG_Timeout=800\r\nDIAG_TimeoutEx=5000\r\nDIAG_MaxRP=2\r\n\r\n" +
            "[Tester_1]\r\nEDB_Channel=2\r\nCL_Speed=1\r\nOSEK_AddressMode=0\r\nOSEK_TargetAddress=0x21\r\nOSEK_ECU=0xF2\r\n" +
            "OSEK_BaseAddress=0x700\r\nOSEK_RxID=0x200\r\nOSEK_TxID=0x201\r\nOSEK_BS=8\r\nOSEK_STmin=5\r\nOSEK_ZeroPadding=0\r\n" +
            "OSEK_PaddingValue=0x00\r\nOSEK_RxMask=0x0F\r\nOSEK_TimeoutACK=500\r\nOSEK_TimeoutFC=600\r\nOSEK_TimeoutCF=700\r\n" +
            "OSEK_UseFC=0\r\nOSEK_UseAllFC=1\r\nOSEK_UseSTminFromFC=0\r\nOSEK_FixedSTmin=3\r\nOSEK_MaxWF=4\r\n" +
            "DIAG_Timeout=900\r\nDIAG_TimeoutEx=6000\r\nDIAG_MaxRP=3\r\n";

        protected readonly string Folder;
        protected readonly string IniPath;
        /// <summary>
        /// Holds the user's value from before the test, or null if there was none, for Dispose to
        /// put back.
        /// </summary>
        private readonly object storedPath;
        private readonly List<Form> forms = new List<Form>();

        protected EditorTest()
        {
            // A new GUID for each instance keeps each test's files apart from every other test's.
            this.Folder = Path.Combine(Path.GetTempPath(), "Can32IniEditorTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Folder);
            this.IniPath = Path.Combine(this.Folder, "Can32.ini");
            File.WriteAllText(this.IniPath, CAN32INI);
            this.storedPath = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY).GetValue("can32inifile");
            // Tests start from an empty stored path, which WrongFilesAreRefusedOrWarnedAbout
            // expects to stay empty.
            StorePath("");
        }

        public void Dispose()
        {
            foreach (Form form in this.forms) form.Dispose();
            RegistryKey key = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY);
            // DeleteValue with false does not throw when the value is already absent.
            if (this.storedPath == null) key.DeleteValue("can32inifile", false);
            else key.SetValue("can32inifile", this.storedPath);
            // A read-only file, as one test sets, makes the recursive Directory.Delete throw, so
            // every file is made normal first.
            foreach (string file in Directory.GetFiles(this.Folder)) File.SetAttributes(file, FileAttributes.Normal);
            Directory.Delete(this.Folder, true);
        }

        protected static void StorePath(string path)
        {
            Registry.CurrentUser.CreateSubKey(REGISTRY_KEY).SetValue("can32inifile", path);
        }

        protected static string StoredPath()
        {
            // The constructor created the key, so OpenSubKey finds it, and a missing value reads
            // as an empty string.
            return (string)Registry.CurrentUser.OpenSubKey(REGISTRY_KEY).GetValue("can32inifile", "");
        }

        /// <summary>Starts the main window as Main does, and shows it.</summary>
        internal MainForm Start()
        {
            MainForm form = new MainForm();
            this.forms.Add(form);
            form.Show();
            return form;
        }

        /// <summary>Starts the main window and chooses the test's Can32.ini in the path box.</summary>
        protected Can32IniView Open()
        {
            MainForm form = Start();
            Modal.Field<TextBox>(form, "textBoxIniFile").Text = this.IniPath;
            return Modal.Field<Can32IniView>(form, "can32IniView");
        }

        protected static T Get<T>(object owner, string name)
        {
            return Modal.Field<T>(owner, name);
        }

        protected static void Choose(ComboBox comboBox, string item)
        {
            // A missing item throws here, because setting SelectedIndex to -1 would only clear the
            // selection and let the test go on.
            int index = comboBox.FindStringExact(item);
            if (index < 0) throw new ArgumentException(item + " is not in " + comboBox.Name);
            comboBox.SelectedIndex = index;
        }

        protected static List<string> Items(ComboBox comboBox)
        {
            List<string> items = new List<string>();
            foreach (object item in comboBox.Items) items.Add(item.ToString());
            return items;
        }

        /// <summary>The sections of the test's Can32.ini in file order, read without the editor.</summary>
        protected List<string> Sections()
        {
            List<string> sections = new List<string>();
            foreach (string line in File.ReadAllLines(this.IniPath))
            {
                // Only lines starting with [ in the first column count, and brackets and spaces
                // are trimmed from both ends.
                if (line.StartsWith("[")) sections.Add(line.Trim('[', ']', ' '));
            }
            return sections;
        }

        /// <summary>A value of the test's Can32.ini, read without the editor; null when absent.</summary>
        protected string Value(string section, string key)
        {
            string current = null;
            foreach (string line in File.ReadAllLines(this.IniPath))
            {
                if (line.StartsWith("[")) current = line.Trim('[', ']', ' ');
                else if (current == section && line.StartsWith(key + "=")) return line.Substring(key.Length + 1);
            }
            return null;
        }
    }
}
