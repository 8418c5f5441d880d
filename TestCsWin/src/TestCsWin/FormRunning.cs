/*
 * Modeless window shown while a job runs. doJob's callback feeds it progress through
 * updateProgress, and the Abort button sets a flag that updateProgress reports back so the job is
 * broken.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestCsWin
{
    public class FormRunning : System.Windows.Forms.Form
    {
        private Label LabelJobTitle;
        private Label LabelJob;
        private Button ButtonAbort;
        private Label LabelProgress;
        private GroupBox GroupProgress;
        private Label LabelInfo;

        private System.ComponentModel.Container components = null;

        string m_ecu;
        string m_job;
        string m_param;
        /// <summary>
        /// Set by Abort and reset only in the Load handler.
        /// </summary>
        bool m_doAbort;

        public FormRunning(string ecu, string job, string param)
        {
            InitializeComponent();

            m_ecu = ecu;
            m_job = job;
            m_param = param;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public bool updateProgress(int percents, string info)
        {
            // Enables the progress group once a percentage of 0 or more, or non-empty info,
            // arrives.
            if ((percents >= 0) || ((info != "") && (GroupProgress.Enabled == false))) GroupProgress.Enabled = true;

            this.LabelInfo.Text = "";
            // For 42 and "reading" the label shows "42%: reading"; a negative percentage shows
            // only the info.
            if (percents >= 0) this.LabelInfo.Text = string.Format("{0}%: ", percents);
            this.LabelInfo.Text += info;
            // Pumps pending messages so the Abort click can run while the job blocks the UI
            // thread.
            Application.DoEvents();

            return !m_doAbort;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.LabelJobTitle = new System.Windows.Forms.Label();
            this.LabelJob = new System.Windows.Forms.Label();
            this.LabelProgress = new System.Windows.Forms.Label();
            this.ButtonAbort = new System.Windows.Forms.Button();
            this.GroupProgress = new System.Windows.Forms.GroupBox();
            this.LabelInfo = new System.Windows.Forms.Label();
            this.GroupProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelJobTitle
            // 
            this.LabelJobTitle.Location = new System.Drawing.Point(16, 16);
            this.LabelJobTitle.Name = "LabelJobTitle";
            this.LabelJobTitle.Size = new System.Drawing.Size(48, 16);
            this.LabelJobTitle.TabIndex = 0;
            this.LabelJobTitle.Text = "Job:";
            // 
            // LabelJob
            // 
            this.LabelJob.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LabelJob.Location = new System.Drawing.Point(16, 40);
            this.LabelJob.Name = "LabelJob";
            this.LabelJob.Size = new System.Drawing.Size(424, 24);
            this.LabelJob.TabIndex = 1;
            this.LabelJob.Text = "?";
            // 
            // LabelProgress
            // 
            this.LabelProgress.Location = new System.Drawing.Point(24, 32);
            this.LabelProgress.Name = "LabelProgress";
            this.LabelProgress.Size = new System.Drawing.Size(384, 24);
            this.LabelProgress.TabIndex = 1;
            this.LabelProgress.Text = "???????????????";
            // 
            // ButtonAbort
            // 
            this.ButtonAbort.Location = new System.Drawing.Point(176, 152);
            this.ButtonAbort.Name = "ButtonAbort";
            this.ButtonAbort.Size = new System.Drawing.Size(96, 32);
            this.ButtonAbort.TabIndex = 3;
            this.ButtonAbort.Text = "Abort";
            this.ButtonAbort.Click += new System.EventHandler(this.ButtonAbort_Click);
            // 
            // GroupProgress
            // 
            this.GroupProgress.Controls.Add(this.LabelInfo);
            this.GroupProgress.Location = new System.Drawing.Point(8, 72);
            this.GroupProgress.Name = "GroupProgress";
            this.GroupProgress.Size = new System.Drawing.Size(432, 64);
            this.GroupProgress.TabIndex = 4;
            this.GroupProgress.TabStop = false;
            this.GroupProgress.Text = "Progress";
            // 
            // LabelInfo
            // 
            this.LabelInfo.Location = new System.Drawing.Point(24, 32);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Size = new System.Drawing.Size(384, 16);
            this.LabelInfo.TabIndex = 0;
            this.LabelInfo.Text = "?";
            // 
            // FormRunning
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(450, 200);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonAbort);
            this.Controls.Add(this.GroupProgress);
            this.Controls.Add(this.LabelJob);
            this.Controls.Add(this.LabelJobTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRunning";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Running...";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormRunning_Load);
            this.GroupProgress.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void FormRunning_Load(object sender, System.EventArgs e)
        {
            m_doAbort = false;
            LabelProgress.Text = "";
            LabelJob.Text = m_ecu + ", " + m_job + ", " + m_param;
        }

        private void ButtonAbort_Click(object sender, System.EventArgs e)
        {
            m_doAbort = true;
        }
    }
}
