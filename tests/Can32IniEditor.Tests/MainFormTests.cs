/*
 * Checks the editor's main window through its private controls: title, icon, menus and start
 * state, then the info dialog, which a Modal answers from its timer, and finally that the exit
 * menu item ends a running message loop. The first test expects a second window, started after
 * StorePath, to show that path and to enable the EDIABAS group box that the first window left
 * disabled.
 */
using System.Windows.Forms;
using Xunit;

namespace Can32IniEditor.Tests
{
    public class MainFormTests : EditorTest
    {
        [Fact]
        public void StartOpensTheWindowWithTheStoredPath()
        {
            MainForm first = Start();

            Assert.Equal("Can32Ini Editor", first.Text);
            Assert.Equal(16, first.Icon.Width);
            Assert.Equal("&Datei", first.Menu.MenuItems[0].Text);
            Assert.Equal("&Hilfe", first.Menu.MenuItems[1].Text);
            // With no stored path, the path box starts empty and the EDIABAS group box inside the
            // view stays disabled.
            Assert.Equal("", Get<TextBox>(first, "textBoxIniFile").Text);
            Assert.False(Get<GroupBox>(Get<Can32IniView>(first, "can32IniView"), "groupBoxEDIABAS").Enabled);

            StorePath(this.IniPath);
            MainForm second = Start();

            Assert.Equal(this.IniPath, Get<TextBox>(second, "textBoxIniFile").Text);
            Assert.True(Get<GroupBox>(Get<Can32IniView>(second, "can32IniView"), "groupBoxEDIABAS").Enabled);
        }

        [Fact]
        public void InfoShowsNameAndVersionAndOkClosesIt()
        {
            MainForm form = Start();
            string name = null;
            string version = null;
            AboutDialog shown = null;

            // The answer runs from the Modal's timer while the about dialog is open. It keeps the
            // first Label as name and any later Label as version, then clicks OK to close the
            // dialog.
            using (Modal modal = new Modal(Modal.On<AboutDialog>(dialog =>
            {
                shown = dialog;
                foreach (Control control in dialog.Controls)
                {
                    if (control is Label && name == null) name = control.Text;
                    else if (control is Label) version = control.Text;
                    else if (control is Button && control.Text == "OK") ((Button)control).PerformClick();
                }
            })))
            {
                Get<MenuItem>(form, "menuItemInfo").PerformClick();
                // Pending at zero shows the about dialog really opened and was taken, and an empty
                // Unanswered shows no other modal form had to be closed after five seconds.
                Assert.Equal(0, modal.Pending);
                Assert.Empty(modal.Unanswered);
            }

            Assert.Equal(DialogResult.OK, shown.DialogResult);
            Assert.False(shown.Visible);
            // Which label holds which text depends on control order, so each expected text is
            // looked for among both.
            Assert.Contains("Version " + typeof(MainForm).Assembly.GetName().Version, new[] { name, version });
            Assert.Contains("Can32Ini Editor", new[] { name, version });
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            // The form runs in its own message loop. The exit timer clicks the exit item after 200
            // ms, and the 10 s watchdog disposes the form if it is still open, so a broken exit
            // item cannot hang the test but fails it through timedOut.
            MainForm form = new MainForm();
            bool timedOut = false;
            Timer exit = new Timer();
            exit.Interval = 200;
            exit.Tick += delegate
            {
                exit.Stop();
                Get<MenuItem>(form, "menuItemExit").PerformClick();
            };
            Timer watchdog = new Timer();
            watchdog.Interval = 10000;
            watchdog.Tick += delegate
            {
                watchdog.Stop();
                timedOut = true;
                form.Dispose();
            };
            exit.Start();
            watchdog.Start();

            Application.Run(form);
            // Stopped once Application.Run returns, so a late tick cannot set timedOut for a form
            // that already closed.
            watchdog.Stop();

            Assert.False(timedOut);
            Assert.True(form.IsDisposed);
        }
    }
}
