/*
 * Main window that initialises and ends the Ediabas session and runs jobs through the static
 * helpers in TestCs.Test. Init loops over the interface dialog until initialisation succeeds or is
 * cancelled, then shows config values. Run opens a FormRunning progress window, registers it with
 * the static callback, and runs the job on the UI thread. It then shows either the error text or
 * the result summary. The results box is recoloured to mark info, error and result output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestCsWin
{
    public class FormMain : System.Windows.Forms.Form
    {
        private Button ButtonEnd;
        private Button ButtonInit;
        private GroupBox GroupJob;
        private TextBox TextEcu;
        private Label LabelEcu;
        private TextBox TextJob;
        private Label LabelJob;
        private Label LabelParam;
        private TextBox TextResults;
        private Button ButtonRun;
        private TextBox TextParam;

        private System.ComponentModel.Container components = null;

        public FormMain()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.ButtonEnd = new System.Windows.Forms.Button();
            this.ButtonInit = new System.Windows.Forms.Button();
            this.GroupJob = new System.Windows.Forms.GroupBox();
            this.ButtonRun = new System.Windows.Forms.Button();
            this.TextParam = new System.Windows.Forms.TextBox();
            this.LabelParam = new System.Windows.Forms.Label();
            this.TextJob = new System.Windows.Forms.TextBox();
            this.LabelJob = new System.Windows.Forms.Label();
            this.TextEcu = new System.Windows.Forms.TextBox();
            this.LabelEcu = new System.Windows.Forms.Label();
            this.TextResults = new System.Windows.Forms.TextBox();
            this.GroupJob.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonEnd
            // 
            this.ButtonEnd.Location = new System.Drawing.Point(104, 16);
            this.ButtonEnd.Name = "ButtonEnd";
            this.ButtonEnd.Size = new System.Drawing.Size(88, 32);
            this.ButtonEnd.TabIndex = 1;
            this.ButtonEnd.Text = "End";
            this.ButtonEnd.Click += new System.EventHandler(this.ButtonEnd_Click);
            // 
            // ButtonInit
            // 
            this.ButtonInit.Location = new System.Drawing.Point(8, 16);
            this.ButtonInit.Name = "ButtonInit";
            this.ButtonInit.Size = new System.Drawing.Size(88, 32);
            this.ButtonInit.TabIndex = 0;
            this.ButtonInit.Text = "Init";
            this.ButtonInit.Click += new System.EventHandler(this.ButtonInit_Click);
            // 
            // GroupJob
            // 
            this.GroupJob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupJob.Controls.Add(this.ButtonRun);
            this.GroupJob.Controls.Add(this.TextParam);
            this.GroupJob.Controls.Add(this.LabelParam);
            this.GroupJob.Controls.Add(this.TextJob);
            this.GroupJob.Controls.Add(this.LabelJob);
            this.GroupJob.Controls.Add(this.TextEcu);
            this.GroupJob.Controls.Add(this.LabelEcu);
            this.GroupJob.Location = new System.Drawing.Point(8, 64);
            this.GroupJob.Name = "GroupJob";
            this.GroupJob.Size = new System.Drawing.Size(712, 176);
            this.GroupJob.TabIndex = 2;
            this.GroupJob.TabStop = false;
            this.GroupJob.Text = "Job";
            // 
            // ButtonRun
            // 
            this.ButtonRun.Location = new System.Drawing.Point(96, 128);
            this.ButtonRun.Name = "ButtonRun";
            this.ButtonRun.Size = new System.Drawing.Size(88, 32);
            this.ButtonRun.TabIndex = 3;
            this.ButtonRun.Text = "Run";
            this.ButtonRun.Click += new System.EventHandler(this.ButtonRun_Click);
            // 
            // TextParam
            // 
            this.TextParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextParam.Location = new System.Drawing.Point(96, 96);
            this.TextParam.Name = "TextParam";
            this.TextParam.Size = new System.Drawing.Size(600, 22);
            this.TextParam.TabIndex = 2;
            // 
            // LabelParam
            // 
            this.LabelParam.Location = new System.Drawing.Point(16, 96);
            this.LabelParam.Name = "LabelParam";
            this.LabelParam.Size = new System.Drawing.Size(80, 24);
            this.LabelParam.TabIndex = 11;
            this.LabelParam.Text = "Parameter:";
            // 
            // TextJob
            // 
            this.TextJob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextJob.Location = new System.Drawing.Point(96, 64);
            this.TextJob.Name = "TextJob";
            this.TextJob.Size = new System.Drawing.Size(600, 22);
            this.TextJob.TabIndex = 1;
            // 
            // LabelJob
            // 
            this.LabelJob.Location = new System.Drawing.Point(16, 64);
            this.LabelJob.Name = "LabelJob";
            this.LabelJob.Size = new System.Drawing.Size(72, 24);
            this.LabelJob.TabIndex = 9;
            this.LabelJob.Text = "Job Name:";
            // 
            // TextEcu
            // 
            this.TextEcu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextEcu.Location = new System.Drawing.Point(96, 32);
            this.TextEcu.Name = "TextEcu";
            this.TextEcu.Size = new System.Drawing.Size(600, 22);
            this.TextEcu.TabIndex = 0;
            // 
            // LabelEcu
            // 
            this.LabelEcu.Location = new System.Drawing.Point(16, 32);
            this.LabelEcu.Name = "LabelEcu";
            this.LabelEcu.Size = new System.Drawing.Size(40, 24);
            this.LabelEcu.TabIndex = 7;
            this.LabelEcu.Text = "ECU:";
            // 
            // TextResults
            // 
            this.TextResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TextResults.Location = new System.Drawing.Point(8, 256);
            this.TextResults.Multiline = true;
            this.TextResults.Name = "TextResults";
            this.TextResults.ReadOnly = true;
            this.TextResults.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextResults.Size = new System.Drawing.Size(712, 290);
            this.TextResults.TabIndex = 2;
            this.TextResults.TabStop = false;
            // 
            // FormMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(728, 558);
            this.Controls.Add(this.TextResults);
            this.Controls.Add(this.GroupJob);
            this.Controls.Add(this.ButtonEnd);
            this.Controls.Add(this.ButtonInit);
            this.Name = "FormMain";
            this.Text = "TestCsNET32 for .NET2.0";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.GroupJob.ResumeLayout(false);
            this.GroupJob.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Windows Forms needs the single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new TestCsWin.FormMain());
        }

        private void setOutputInfo(string msg)
        {
            this.TextResults.Text = msg;
            this.TextResults.ForeColor = Color.Black;
            this.TextResults.BackColor = Color.White;
        }

        private void setOutputError()
        {
            setOutputError(TestCs.Test.doError());
        }

        private void setOutputError(string msg)
        {
            this.TextResults.Text = msg;
            this.TextResults.ForeColor = Color.White;
            this.TextResults.BackColor = Color.Red;
        }

        private void setOutputResult(string msg)
        {
            this.TextResults.Text = msg;
            this.TextResults.ForeColor = Color.White;
            this.TextResults.BackColor = Color.DarkGreen;
        }

        //-------------------------------------------------------------
        public static TestCs.Test.updateProgressCallback onUpdateProgressCallback = new TestCs.Test.updateProgressCallback(updateProgressCallback);

        /// <summary>
        /// The form handed in must be a FormRunning, or the cast throws; its answer becomes the
        /// continue-or-break decision in doJob.
        /// </summary>
        public static bool updateProgressCallback(System.Windows.Forms.Form form, int progressPercents, string progressInfo)
        {
            return ((FormRunning)form).updateProgress(progressPercents, progressInfo);
        }

        //-------------------------------------------------------------
        private void ButtonInit_Click(object sender, System.EventArgs e)
        {
            FormInterface dlg;
            DialogResult dr;

            // Each pass shows a fresh dialog. A failed init shows the error and asks again, and
            // only a non-OK dialog result leaves without initialising.
            for (;;)
            {
                dlg = new FormInterface();
                dr = dlg.ShowDialog();
                dlg.Dispose();
                if (dr != DialogResult.OK) return;

                // The dialog's strings are plain fields, so they remain readable after Dispose.
                if (TestCs.Test.doInit(dlg.dlgInterface, dlg.dlgUnit, dlg.dlgApp)) break;

                setOutputError();
            }

            string msg;
            msg = "EDIABAS Version ";
            msg += TestCs.Test.doConfigGet("EdiabasVersion");

            msg += "\r\n\r\n\tEDIABAS.INI:\t";
            msg += TestCs.Test.doConfigGet("EdiabasIniPath").ToUpper();

            msg += "\r\n\r\n";
            msg += "\tInterface:\t\t";
            msg += TestCs.Test.doConfigGet("Interface");

            msg += "\r\n";
            msg += "\tECU path:\t\t";
            msg += TestCs.Test.doConfigGet("EcuPath").ToUpper();

            string simu = TestCs.Test.doConfigGet("Simulation");
            // Any value other than "0", including the empty string from a failed lookup, reports
            // simulation as on.
            if (simu != "0") msg += "\r\n==>\tSimulation:\tON";

            this.setOutputInfo(msg);
        }

        private void ButtonEnd_Click(object sender, System.EventArgs e)
        {
            TestCs.Test.doEnd();
            this.setOutputInfo("");
        }

        private void ButtonRun_Click(object sender, System.EventArgs e)
        {
            string msg;
            msg = "\"" + this.TextEcu.Text + "\", \"" + this.TextJob.Text + "\", \"" + this.TextParam.Text + "\"";
            this.setOutputInfo("Job " + msg + " . . .");
            // Repaints now, because the job below blocks the UI thread until it finishes.
            this.Update();

            FormRunning dlg;
            dlg = new FormRunning(this.TextEcu.Text, this.TextJob.Text, this.TextParam.Text);
            dlg.Owner = this;
            // Shown modeless so control comes back here to run the job; the progress callback
            // keeps its window responsive.
            dlg.Show();

            TestCs.Test.enableProgressCallback(onUpdateProgressCallback, dlg);

            bool error;
            error = !TestCs.Test.doJob(this.TextEcu.Text, this.TextJob.Text, this.TextParam.Text);

            dlg.Dispose();
            dlg = null;

            // Cleared so no later job calls back into the disposed window.
            TestCs.Test.disableProgressCallback();

            if (error)
            {
                this.setOutputError();
                return;
            }

            this.setOutputResult(TestCs.Test.doResults());
        }

        private void FormMain_Load(object sender, System.EventArgs e)
        {
            string version;
            // On a mismatch the message is shown, but loading continues and the returned version
            // is still appended to the title.
            if (!Ediabas.API.apiCheckVersion(1792, out version))
            {
                MessageBox.Show("Incompatible version!", this.Text);
            }

            this.Text += " (";
            this.Text += version;
            this.Text += ")";
        }
    }
}
