/*
 * Drives the editor through its real forms. Each test opens the fixture Can32.ini from EditorTest
 * in a MainForm, changes controls found by field name, and then reads the file back with
 * EditorTest's own parser, so the checks don't go through the editor's reading code. The tests
 * read the file right after setting a control, so every edit must reach the file at once, with no
 * save step. Windows and message boxes the editor opens are answered by Modal handlers listed in
 * the order they are expected. Pending and Messages show afterwards which handlers were used and
 * what the messages said.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Can32IniEditor.Tests
{
    public class Can32IniViewTests : EditorTest
    {
        #region choose and load

        [Fact]
        public void TypedPathIsStoredAndLoadedAgainAtTheNextStart()
        {
            // Open types the path into textBoxIniFile. A valid file must be stored in the registry
            // at once and must make the unit group box usable.
            Can32IniView view = Open();

            Assert.Equal(this.IniPath, StoredPath());
            Assert.True(Get<GroupBox>(view, "groupBoxUnit").Enabled);

            // A second MainForm stands for the next start. It must take the stored path and load
            // the file, so the fixture's TesterCount of 2 appears without any typing.
            MainForm next = Start();
            Assert.Equal(this.IniPath, Get<TextBox>(next, "textBoxIniFile").Text);
            Assert.Equal("2", Get<TextBox>(Get<Can32IniView>(next, "can32IniView"), "textBoxTesterCount").Text);
        }

        [Fact]
        public void PathPickedWithTheFileDialogIsLoaded()
        {
            MainForm form = Start();
            string filter = null;

            // The handler gets the modal window's form and returns false when that form's owner
            // field holds no FileDialog. Otherwise it records the filter, types the fixture path
            // and presses the open button.
            using (Modal modal = new Modal(dialogForm =>
            {
                FileDialog dialog = Modal.Field(dialogForm, "owner") as FileDialog;
                if (dialog == null) return false;
                filter = dialog.Filter;
                Get<ComboBox>(dialog, "fileNameComboBox").Text = this.IniPath;
                Get<Button>(dialog, "openSaveButton").PerformClick();
                return true;
            }))
            {
                Get<Button>(form, "buttonSelectFile").PerformClick();
                // No handler may be left pending, which means the file dialog was shown and
                // answered.
                Assert.Equal(0, modal.Pending);
            }

            // The filter is compared literally: it offers files named Can32.ini or all files.
            Assert.Equal("Can32.Ini (Can32.ini)|Can32.ini|Alle Dateien (*.*)|*.*", filter);
            Assert.Equal(this.IniPath, Get<TextBox>(form, "textBoxIniFile").Text);
            Assert.Equal(this.IniPath, StoredPath());
        }

        [Fact]
        public void WrongFilesAreRefusedOrWarnedAbout()
        {
            MainForm form = Start();
            TextBox path = Get<TextBox>(form, "textBoxIniFile");
            Can32IniView view = Get<Can32IniView>(form, "can32IniView");

            // another name than exactly Can32.ini
            string other = Path.Combine(this.Folder, "can32.ini");
            // Only the letter case of the name differs from the fixture, and the content is the
            // same valid text. Even so, the EDIABAS group must stay disabled and the registry must
            // keep the empty path set by EditorTest.
            File.WriteAllText(other, CAN32INI);
            path.Text = other;
            Assert.False(Get<GroupBox>(view, "groupBoxEDIABAS").Enabled);
            Assert.Equal("", StoredPath());

            // Three OK answers cover three expected messages: one for the missing file, and two
            // for the file without sections, one per missing kind.
            using (Modal modal = new Modal(Modal.Message(DialogResult.OK), Modal.Message(DialogResult.OK), Modal.Message(DialogResult.OK)))
            {

                // a missing Can32.ini
                path.Text = Path.Combine(Path.Combine(this.Folder, "missing"), "Can32.ini");
                Assert.False(Get<GroupBox>(view, "groupBoxEDIABAS").Enabled);

                // a Can32.ini without Ediabas_ and Tester_ sections
                File.WriteAllText(this.IniPath, "[General]\r\nTesterCount=0\r\nLogging=0\r\n");
                // The box held the missing path just before, so this is a real change of text. The
                // file now has TesterCount=0 and neither Ediabas_ nor Tester_ sections, which must
                // give two messages in a row.
                path.Text = this.IniPath;

                Assert.Equal(3, modal.Messages.Count);
                Assert.Contains("konnte nicht gefunden werden", modal.Messages[0]);
                Assert.Contains("kein \"Ediabas\" Eintrag", modal.Messages[1]);
                Assert.Contains("kein \"Unit\" Eintrag", modal.Messages[2]);
            }
        }

        [Fact]
        public void LoadShowsGeneralSectionsAndUnitsAndMakesTheFileWritable()
        {
            // The fixture is made read-only first, and loading must clear that flag.
            File.SetAttributes(this.IniPath, FileAttributes.ReadOnly);
            Can32IniView view = Open();

            Assert.Equal(0, (int)(File.GetAttributes(this.IniPath) & FileAttributes.ReadOnly));
            Assert.Equal("2", Get<TextBox>(view, "textBoxTesterCount").Text);
            // Logging=1 is shown as Aktiviert. The other 0/1 combo boxes below show their values
            // as Deakiviert/Aktiviert in the same way.
            Assert.Equal("Aktiviert", Get<ComboBox>(view, "comboBoxLogging").Text);

            ComboBox ediabas = Get<ComboBox>(view, "comboBoxEDIABAS");
            Assert.Equal(new List<string> { "Ediabas_1", "Ediabas_2" }, Items(ediabas));
            Assert.Equal("Ediabas_1", ediabas.Text);
            Assert.Equal("4096", Get<TextBox>(view, "textBoxCAN_RxQueue").Text);
            // Ediabas_1's BTR pair 0x49/0x14 must show as the 100kB preset. Ediabas_2's pair
            // 0x07/0x1C, checked below, must show <Benutzerdefiniert>.
            Assert.Equal("100kB", Get<ComboBox>(view, "comboBoxBaudrate").Text);
            Choose(ediabas, "Ediabas_2");
            Assert.Equal("2048", Get<TextBox>(view, "textBoxCAN_RxQueue").Text);
            Assert.Equal("Aktiviert", Get<ComboBox>(view, "comboBoxCAN_ExtIDs").Text);
            Assert.Equal("0x07", Get<TextBox>(view, "textBoxCAN_BTR0").Text);
            Assert.Equal("0x1C", Get<TextBox>(view, "textBoxCAN_BTR1").Text);
            Assert.Equal("<Benutzerdefiniert>", Get<ComboBox>(view, "comboBoxBaudrate").Text);

            ComboBox units = Get<ComboBox>(view, "comboBoxUnits");
            // Units are listed by name, not by section number: Tester_0 appears as _ and Tester_1
            // as A.
            Assert.Equal(new List<string> { "_", "A" }, Items(units));
            Choose(units, "A");
            // Tester_1 holds EDB_Channel=2, which must be shown as the section name Ediabas_2.
            // Every field checked after it holds Tester_1's value, and each of those differs from
            // Tester_0's in the fixture.
            Assert.Equal("Ediabas_2", Get<ComboBox>(view, "comboBoxEDB_Channel").Text);
            Assert.Equal("Aktiviert", Get<ComboBox>(view, "comboBoxCL_Speed").Text);
            Assert.Equal("Deakiviert", Get<ComboBox>(view, "comboBoxOSEK_AddressMode").Text);
            Assert.Equal("0x21", Get<TextBox>(view, "textBoxOSEK_TargetAddress").Text);
            Assert.Equal("0x700", Get<TextBox>(view, "textBoxOSEK_BaseAddress").Text);
            Assert.Equal("Deakiviert", Get<ComboBox>(view, "comboBoxOSEK_ZeroPadding").Text);
            Assert.Equal("0x0F", Get<TextBox>(view, "textBoxOSEK_RxMask").Text);
            Assert.Equal("700", Get<TextBox>(view, "textBoxOSEK_TimeoutCF").Text);
            Assert.Equal("Aktiviert", Get<ComboBox>(view, "comboBoxOSEK_UseAllFC").Text);
            Assert.Equal("4", Get<TextBox>(view, "textBoxOSEK_MaxWF").Text);
            Assert.Equal("3", Get<TextBox>(view, "textBoxDIAG_MaxRP").Text);
        }

        [Fact]
        public void LoggingChoiceIsWrittenToGeneral()
        {
            Can32IniView view = Open();
            ComboBox logging = Get<ComboBox>(view, "comboBoxLogging");

            // Each choice must be written to [General] at once: Deakiviert gives 0 and Aktiviert
            // gives 1.
            Choose(logging, "Deakiviert");
            Assert.Equal("0", Value("General", "Logging"));
            Choose(logging, "Aktiviert");
            Assert.Equal("1", Value("General", "Logging"));
        }

        #endregion

        #region Ediabas_N sections

        [Fact]
        public void EditedEdiabasValuesAndBaudratePresetsReachTheFile()
        {
            Can32IniView view = Open();
            TextBox btr0 = Get<TextBox>(view, "textBoxCAN_BTR0");
            TextBox btr1 = Get<TextBox>(view, "textBoxCAN_BTR1");
            ComboBox baudrate = Get<ComboBox>(view, "comboBoxBaudrate");

            // Ediabas_1 is selected after loading, so these three edits go to its section.
            Get<TextBox>(view, "textBoxCAN_RxQueue").Text = "1024";
            Choose(Get<ComboBox>(view, "comboBoxCAN_ExtIDs"), "Aktiviert");
            // The 250kB preset must write its pair 0x43/0x14 and disable both BTR boxes.
            Choose(baudrate, "250kB");
            Assert.Equal("1024", Value("Ediabas_1", "CAN_RxQueue"));
            Assert.Equal("1", Value("Ediabas_1", "CAN_ExtIDs"));
            Assert.Equal("0x43", Value("Ediabas_1", "CAN_BTR0"));
            Assert.Equal("0x14", Value("Ediabas_1", "CAN_BTR1"));
            Assert.False(btr0.Enabled);
            Assert.False(btr1.Enabled);

            // Only <Benutzerdefiniert> enables the BTR boxes again, and values typed into them
            // then go straight to the file.
            Choose(baudrate, "<Benutzerdefiniert>");
            Assert.True(btr0.Enabled);
            Assert.True(btr1.Enabled);
            btr0.Text = "0x07";
            btr1.Text = "0x1C";
            Assert.Equal("0x07", Value("Ediabas_1", "CAN_BTR0"));
            Assert.Equal("0x1C", Value("Ediabas_1", "CAN_BTR1"));
            // Ediabas_2 must keep its 2048, so edits touch only the selected section.
            Assert.Equal("2048", Value("Ediabas_2", "CAN_RxQueue"));
        }

        [Fact]
        public void InvalidTextShowsTheErrorIconAndLeavesTheFileAsItWas()
        {
            Can32IniView view = Open();
            // The custom baud rate enables the BTR boxes, so they get the invalid text below in
            // the state a user would meet them.
            Choose(Get<ComboBox>(view, "comboBoxBaudrate"), "<Benutzerdefiniert>");
            string before = File.ReadAllText(this.IniPath);

            // Each row names a text box, its error provider, and a text unlike the fixture's valid
            // forms such as 4096, 0x49 and 0x600. The texts are: a letter inside a number, one hex
            // digit, three hex digits, no 0x prefix, a non-hex digit, and a minus sign.
            string[,] inputs =
            {
                { "textBoxCAN_RxQueue", "errorProviderCAN_RxQueue", "12a" },
                { "textBoxCAN_BTR0", "errorProviderCAN_BTR0", "0x5" },
                { "textBoxCAN_BTR1", "errorProviderCAN_BTR1", "0x123" },
                { "textBoxOSEK_TargetAddress", "errorProviderOSEK_TargetAddress", "20" },
                { "textBoxOSEK_BaseAddress", "errorProviderOSEK_BaseAddress", "0xG00" },
                { "textBoxOSEK_TimeoutACK", "errorProviderOSEK_TimeoutACK", "-1" },
            };
            for (int i = 0; i < inputs.GetLength(0); i++)
            {
                TextBox textBox = Get<TextBox>(view, inputs[i, 0]);
                textBox.Text = inputs[i, 2];
                // A non-empty error text means the error icon is shown beside that box.
                Assert.NotEqual("", Get<ErrorProvider>(view, inputs[i, 1]).GetError(textBox));
            }

            // The whole file is compared, not single keys, so no invalid text may reach any part
            // of it.
            Assert.Equal(before, File.ReadAllText(this.IniPath));
        }

        [Fact]
        public void AddedEdiabasSectionIsSelectedListedAndWritten()
        {
            Can32IniView view = Open();
            string proposed = null;
            List<string> offered = null;
            bool okForZero = true;
            bool okForText = true;

            // There are two handlers, one per click. The first explores the new-section dialog,
            // then accepts port 5 with defaults. The second accepts port 6 as a copy of Ediabas_2.
            using (Modal modal = new Modal(Modal.On<DialogNewEDIABASSection>(dialog =>
            {
                TextBox port = Get<TextBox>(dialog, "textBoxCANPort");
                Button ok = Get<Button>(dialog, "buttonOK");
                // The proposal is read before any change. With Ediabas_1 and Ediabas_2 present, it
                // must be 3.
                proposed = port.Text;
                offered = Items(Get<ComboBox>(dialog, "comboBoxEDIABAS"));
                // Both 0 and x must disable OK, and 5 is a valid port again before the click.
                port.Text = "0";
                okForZero = ok.Enabled;
                port.Text = "x";
                okForText = ok.Enabled;
                port.Text = "5";
                Choose(Get<ComboBox>(dialog, "comboBoxEDIABAS"), "<Vorgabe>");
                ok.PerformClick();
            }), Modal.On<DialogNewEDIABASSection>(dialog =>
            {
                Get<TextBox>(dialog, "textBoxCANPort").Text = "6";
                Choose(Get<ComboBox>(dialog, "comboBoxEDIABAS"), "Ediabas_2");
                Get<Button>(dialog, "buttonOK").PerformClick();
            })))
            {
                Get<Button>(view, "buttonAddEDIABAS").PerformClick();
                // The new section must be selected in the main list as soon as the dialog closes.
                Assert.Equal("Ediabas_5", Get<ComboBox>(view, "comboBoxEDIABAS").Text);
                Get<Button>(view, "buttonAddEDIABAS").PerformClick();
                Assert.Equal(0, modal.Pending);
            }

            Assert.Equal("3", proposed);
            // The copy source list offers <Keine>, <Vorgabe> and the existing sections, without
            // the one being added.
            Assert.Equal(new List<string> { "<Keine>", "<Vorgabe>", "Ediabas_1", "Ediabas_2" }, offered);
            Assert.False(okForZero);
            Assert.False(okForText);
            Assert.Equal("Ediabas_6", Get<ComboBox>(view, "comboBoxEDIABAS").Text);
            Assert.Contains("Ediabas_5", Items(Get<ComboBox>(view, "comboBoxEDB_Channel")));
            // <Vorgabe> must yield 4096, 0, 0x49 and 0x14. Ediabas_6 must carry Ediabas_2's four
            // values 2048, 1, 0x07 and 0x1C.
            Assert.Equal("4096", Value("Ediabas_5", "CAN_RxQueue"));
            Assert.Equal("0", Value("Ediabas_5", "CAN_ExtIDs"));
            Assert.Equal("0x49", Value("Ediabas_5", "CAN_BTR0"));
            Assert.Equal("0x14", Value("Ediabas_5", "CAN_BTR1"));
            Assert.Equal("2048", Value("Ediabas_6", "CAN_RxQueue"));
            Assert.Equal("1", Value("Ediabas_6", "CAN_ExtIDs"));
            Assert.Equal("0x07", Value("Ediabas_6", "CAN_BTR0"));
            Assert.Equal("0x1C", Value("Ediabas_6", "CAN_BTR1"));
        }

        [Fact]
        public void UsedPortIsRefused()
        {
            Can32IniView view = Open();
            string before = File.ReadAllText(this.IniPath);

            using (Modal modal = new Modal(Modal.On<DialogNewEDIABASSection>(dialog =>
            {
                // Port 2 is already used by Ediabas_2, so OK must lead to a message instead of a
                // new section.
                Get<TextBox>(dialog, "textBoxCANPort").Text = "2";
                Get<Button>(dialog, "buttonOK").PerformClick();
            }), Modal.Message(DialogResult.OK)))
            {
                Get<Button>(view, "buttonAddEDIABAS").PerformClick();

                // Assert.Single also proves that exactly one message came.
                Assert.Contains("exisitiert bereits", Assert.Single(modal.Messages));
            }

            // Both the section list and the file text must be unchanged.
            Assert.Equal(new List<string> { "Ediabas_1", "Ediabas_2" }, Items(Get<ComboBox>(view, "comboBoxEDIABAS")));
            Assert.Equal(before, File.ReadAllText(this.IniPath));
        }

        [Fact]
        public void RemovedEdiabasSectionLeavesFileAndListsAndTheLastIsAskedFor()
        {
            Can32IniView view = Open();
            ComboBox ediabas = Get<ComboBox>(view, "comboBoxEDIABAS");
            Button remove = Get<Button>(view, "buttonRemoveEDIABAS");

            Choose(ediabas, "Ediabas_2");
            // With two sections present, this click must remove Ediabas_2 from the file, from the
            // section list and from the units' EDB_Channel choices.
            remove.PerformClick();
            Assert.DoesNotContain("Ediabas_2", Sections());
            Assert.Equal(new List<string> { "Ediabas_1" }, Items(ediabas));
            Assert.Equal(new List<string> { "Ediabas_1" }, Items(Get<ComboBox>(view, "comboBoxEDB_Channel")));

            // Removing the last section needs a Yes. The first click gets No and keeps Ediabas_1,
            // the second gets Yes and removes it, and an OK then answers the message that no
            // Ediabas entry is left.
            using (Modal modal = new Modal(Modal.Message(DialogResult.No), Modal.Message(DialogResult.Yes), Modal.Message(DialogResult.OK)))
            {
                remove.PerformClick();
                Assert.Contains("Ediabas_1", Sections());
                remove.PerformClick();

                Assert.Contains("wirklich löschen", modal.Messages[0]);
                Assert.Contains("wirklich löschen", modal.Messages[1]);
                Assert.Contains("kein \"Ediabas\" Eintrag", modal.Messages[2]);
            }
            Assert.DoesNotContain("Ediabas_1", Sections());
            Assert.Empty(Items(ediabas));
        }

        [Fact]
        public void WrittenSectionTakesTheGivenEntries()
        {
            // IniWriteSection replaces the whole body of the section. Keys not given, such as
            // CAN_ExtIDs, are gone, other sections keep their values, and the section keeps its
            // place in the file order.
            IniFileMgr.IniWriteSection(this.IniPath, "Ediabas_2", new string[] { "CAN_RxQueue=512", "CAN_BTR0=0x41" });

            Assert.Equal("512", Value("Ediabas_2", "CAN_RxQueue"));
            Assert.Equal("0x41", Value("Ediabas_2", "CAN_BTR0"));
            Assert.Null(Value("Ediabas_2", "CAN_ExtIDs"));
            Assert.Equal("4096", Value("Ediabas_1", "CAN_RxQueue"));
            Assert.Equal(new List<string> { "General", "Ediabas_1", "Ediabas_2", "Tester_0", "Tester_1" }, Sections());
        }

        #endregion

        #region Tester_N sections

        [Fact]
        public void EditedUnitValuesReachTheFile()
        {
            Can32IniView view = Open();
            // _ is Tester_0, so every edit below is expected in [Tester_0].
            Choose(Get<ComboBox>(view, "comboBoxUnits"), "_");

            Choose(Get<ComboBox>(view, "comboBoxEDB_Channel"), "Ediabas_2");
            Choose(Get<ComboBox>(view, "comboBoxCL_Speed"), "Aktiviert");
            Choose(Get<ComboBox>(view, "comboBoxOSEK_UseFC"), "Deakiviert");
            Get<TextBox>(view, "textBoxOSEK_ECU").Text = "0xF3";
            Get<TextBox>(view, "textBoxOSEK_RxID").Text = "0x6F1";
            Get<TextBox>(view, "textBoxDIAG_Timeout").Text = "1200";

            // Choosing Ediabas_2 writes its number, 2, not its name. The last check shows that
            // Tester_1's values stay as they were.
            Assert.Equal("2", Value("Tester_0", "EDB_Channel"));
            Assert.Equal("1", Value("Tester_0", "CL_Speed"));
            Assert.Equal("0", Value("Tester_0", "OSEK_UseFC"));
            Assert.Equal("0xF3", Value("Tester_0", "OSEK_ECU"));
            Assert.Equal("0x6F1", Value("Tester_0", "OSEK_RxID"));
            Assert.Equal("1200", Value("Tester_0", "DIAG_Timeout"));
            Assert.Equal("0x21", Value("Tester_1", "OSEK_TargetAddress"));
        }

        [Fact]
        public void AddedUnitOffersOnlyFreeUnitsAndReachesTheFile()
        {
            Can32IniView view = Open();
            List<string> free = null;
            List<string> offered = null;

            using (Modal modal = new Modal(Modal.On<DialogNewTesterSection>(dialog =>
            {
                ComboBox unit = Get<ComboBox>(dialog, "comboBoxUnit");
                free = Items(unit);
                offered = Items(Get<ComboBox>(dialog, "comboBoxTakeSetting"));
                Choose(unit, "C");
                Choose(Get<ComboBox>(dialog, "comboBoxTakeSetting"), "<Vorgabe>");
                Get<Button>(dialog, "buttonOK").PerformClick();
            })))
            {
                Get<Button>(view, "buttonAddUnit").PerformClick();
                Assert.Equal(0, modal.Pending);
            }

            // _ and A are used by Tester_0 and Tester_1 and must be left out, with 35 names
            // remaining.
            Assert.DoesNotContain("_", free);
            Assert.DoesNotContain("A", free);
            Assert.Equal(35, free.Count);
            Assert.Equal(new List<string> { "<Keine>", "<Vorgabe>", "_", "A" }, offered);
            // Unit C becomes section Tester_3, while TesterCount goes from 2 to 3. So the count
            // follows how many units exist, not the highest section number.
            Assert.Equal("C", Get<ComboBox>(view, "comboBoxUnits").Text);
            Assert.Equal("3", Value("General", "TesterCount"));
            // <Vorgabe> must give EDB_Channel 1, target 0x20, base 0x600 and timeout 800, which
            // are the values Tester_0 has in the fixture.
            Assert.Equal("1", Value("Tester_3", "EDB_Channel"));
            Assert.Equal("0x20", Value("Tester_3", "OSEK_TargetAddress"));
            Assert.Equal("0x600", Value("Tester_3", "OSEK_BaseAddress"));
            Assert.Equal("800", Value("Tester_3", "DIAG_Timeout"));
        }

        [Fact]
        public void RemovedUnitLeavesTheFileAndTheLastIsAskedFor()
        {
            Can32IniView view = Open();
            ComboBox units = Get<ComboBox>(view, "comboBoxUnits");
            Button remove = Get<Button>(view, "buttonRemoveUnit");

            Choose(units, "A");
            // Removing A must delete Tester_1 and lower TesterCount from 2 to 1.
            remove.PerformClick();
            Assert.DoesNotContain("Tester_1", Sections());
            Assert.Equal("1", Value("General", "TesterCount"));

            // As with Ediabas sections, the last unit goes only on Yes. The third answer
            // acknowledges the message that no unit entry is left, and TesterCount must then drop
            // to 0.
            using (Modal modal = new Modal(Modal.Message(DialogResult.No), Modal.Message(DialogResult.Yes), Modal.Message(DialogResult.OK)))
            {
                remove.PerformClick();
                Assert.Contains("Tester_0", Sections());
                remove.PerformClick();

                Assert.Contains("wirklich löschen", modal.Messages[0]);
                Assert.Contains("kein \"Unit\" Eintrag", modal.Messages[2]);
            }
            Assert.DoesNotContain("Tester_0", Sections());
            Assert.Equal("0", Value("General", "TesterCount"));
        }

        #endregion
    }
}
