/*
 * Drives the TestCs main window through its private fields, each test on a freshly shown form.
 * Init clicks the init button and answers the interface dialog. Run fills the ECU, job and
 * parameter boxes, clicks run and answers any dialogs given. Both wrap the click in a Modal and
 * require every queued answer to be used. The result is read from the output box's text and back
 * colour: white for configuration, dark green for a finished job, red for errors. Tests run one at
 * a time because the assembly disables test parallelization.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TestCsWin.Tests
{
    public class FormMainTests : IDisposable
    {
        private readonly FormMain form = new FormMain();

        public FormMainTests()
        {
            // xUnit builds a new instance for each test, so every test gets its own shown form and
            // its own Dispose.
            this.form.Show();
        }

        public void Dispose()
        {
            TestCs.Test.doEnd();
            this.form.Dispose();
        }

        private TextBox Output
        {
            get { return Modal.Field<TextBox>(this.form, "TextResults"); }
        }

        private static void Click(object owner, string button)
        {
            Modal.Field<Button>(owner, button).PerformClick();
        }

        /// <summary>Answers the interface dialog: the default interface, or the one given.</summary>
        private static Func<Form, bool> Interface(string name)
        {
            // With null, the dialog keeps its default settings and only OK is clicked. With a
            // name, the default box is unchecked and the interface, unit and app boxes are filled
            // before OK.
            return Modal.On<FormInterface>(dialog =>
            {
                if (name != null)
                {
                    Modal.Field<CheckBox>(dialog, "CheckDefault").Checked = false;
                    Modal.Field<TextBox>(dialog, "TextInterface").Text = name;
                    Modal.Field<TextBox>(dialog, "TextUnit").Text = "1";
                    Modal.Field<TextBox>(dialog, "TextApp").Text = "Test";
                }
                Click(dialog, "ButtonOK");
            });
        }

        private void Init(Func<Form, bool> answer)
        {
            using (Modal modal = new Modal(answer))
            {
                Click(this.form, "ButtonInit");
                // A dialog that never opened leaves its answer queued, so Pending stays at one and
                // the test fails.
                Assert.Equal(0, modal.Pending);
            }
        }

        /// <summary>
        /// The extra answers cover dialogs the run opens. Any modal form without an answer is
        /// cancelled by Modal after five seconds and listed in Unanswered.
        /// </summary>
        private void Run(string ecu, string job, string param, params Func<Form, bool>[] answers)
        {
            Modal.Field<TextBox>(this.form, "TextEcu").Text = ecu;
            Modal.Field<TextBox>(this.form, "TextJob").Text = job;
            Modal.Field<TextBox>(this.form, "TextParam").Text = param;
            using (Modal modal = new Modal(answers))
            {
                Click(this.form, "ButtonRun");
                Assert.Equal(0, modal.Pending);
            }
        }

        [Fact]
        public void StartShowsTheVersionInTheTitle()
        {
            // The Modal has no answers, so any modal form opened during startup would be closed
            // after five seconds and recorded in Unanswered. DoEvents lets the shown form process
            // its pending messages first.
            using (Modal modal = new Modal())
            {
                FormMain started = new FormMain();
                started.Show();
                Application.DoEvents();
                Assert.Equal("TestCsNET32 for .NET2.0 (7.0.0)", started.Text);
                Assert.Empty(modal.Unanswered);
                started.Dispose();
            }
        }

        [Fact]
        public void InitWithTheDefaultInterfaceShowsTheConfiguration()
        {
            Init(Interface(null));

            // The expected path is EDIABAS.INI in the Ediabas assembly's directory, compared
            // upper-cased.
            string ini = Path.Combine(Path.GetDirectoryName(typeof(Ediabas.API).Assembly.Location), "EDIABAS.INI");
            Assert.Equal(Color.White, this.Output.BackColor);
            Assert.Equal("EDIABAS Version 7.0.0\r\n\r\n\tEDIABAS.INI:\t" + ini.ToUpper() +
                         "\r\n\r\n\tInterface:\t\tSIMULATION\r\n\tECU path:\t\tECU\r\n==>\tSimulation:\tON", this.Output.Text);
        }

        [Fact]
        public void InitWithATypedInterfaceSucceeds()
        {
            Init(Interface("simulation"));

            Assert.Equal(Color.White, this.Output.BackColor);
            Assert.StartsWith("EDIABAS Version 7.0.0", this.Output.Text);
        }

        [Fact]
        public void UnknownInterfaceShowsItsErrorAndOffersTheDialogAgain()
        {
            string shownAgainOver = null;
            Color colour = Color.Empty;

            // the dialog offered again after the error is cancelled
            using (Modal modal = new Modal(Interface("NOPE"), Modal.On<FormInterface>(dialog =>
            {
                // Read while the second dialog is open, which proves the error text and red colour
                // are already shown before that dialog is cancelled.
                shownAgainOver = this.Output.Text;
                colour = this.Output.BackColor;
                Click(dialog, "ButtonCancel");
            })))
            {
                Click(this.form, "ButtonInit");
                Assert.Equal(0, modal.Pending);
            }

            Assert.Contains("NOPE", shownAgainOver);
            Assert.Equal(Color.Red, colour);
            // Cancelling the repeated dialog leaves the red error state in place.
            Assert.Equal(Color.Red, this.Output.BackColor);
        }

        [Fact]
        public void RunShowsProgressThenTheResults()
        {
            Init(Interface(null));
            List<string> progress = new List<string>();
            // Forms timers tick only while messages are pumped, so this samples the LabelInfo of
            // any open FormRunning every 100 ms while the run keeps the message loop busy.
            Timer watch = new Timer();
            watch.Interval = 100;
            watch.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is FormRunning) progress.Add(Modal.Field<Label>(open, "LabelInfo").Text);
                }
            };
            watch.Start();
            Run("MOTOR", "IDENT", "a;b");
            watch.Dispose();

            // At least one sample must be an intermediate percentage for IDENT, not only the final
            // 100%.
            Assert.Contains(progress, text => text.EndsWith("%: IDENT") && !text.StartsWith("100%"));
            Assert.Equal(Color.DarkGreen, this.Output.BackColor);
            // Set 0 names the ECU and job. Set 1 holds the status and the parameters split at ';',
            // so "a;b" gives PARAM_1 a, PARAM_2 b and 3 bytes, the length of "a;b".
            Assert.Equal("[0]\r\nRESULT [1]: OBJECT = MOTOR\r\nRESULT [2]: JOB = IDENT\r\n\r\n" +
                         "[1]\r\nRESULT [1]: JOB_STATUS = OKAY\r\nRESULT [2]: PARAM_1 = a\r\nRESULT [3]: PARAM_2 = b\r\n" +
                         "RESULT [4]: PARAM_BYTES = 3 bytes\r\n", this.Output.Text);
        }

        [Fact]
        public void AbortEndsTheJobWithAnError()
        {
            Init(Interface(null));

            // The running dialog is answered by clicking its abort button, and Pending at zero
            // shows that dialog did open.
            Run("MOTOR", "IDENT", "", Modal.On<FormRunning>(running => Click(running, "ButtonAbort")));

            Assert.Equal(Color.Red, this.Output.BackColor);
            Assert.Contains("aborted", this.Output.Text);
        }

        [Fact]
        public void EndClearsTheOutputAndARunAfterItFails()
        {
            Init(Interface(null));

            // The end button opens no dialog, so it is clicked directly without a Modal.
            Click(this.form, "ButtonEnd");
            Assert.Equal("", this.Output.Text);
            Assert.Equal(Color.White, this.Output.BackColor);

            // With no new init after end, the run is expected to fail and show red error text.
            Run("MOTOR", "IDENT", "");
            Assert.Equal(Color.Red, this.Output.BackColor);
            Assert.NotEqual("", this.Output.Text);
        }

        [Fact]
        public void RunWithoutEcuShowsAnError()
        {
            Init(Interface(null));

            // An empty ECU name must be rejected with red output.
            Run("", "IDENT", "");

            Assert.Equal(Color.Red, this.Output.BackColor);
            Assert.NotEqual("", this.Output.Text);
        }
    }
}
