/*
 * Modal dialog that collects the interface, unit and application strings for initialisation. While
 * the default box is checked, the input group stays disabled and OK leaves all three public
 * strings empty. Unchecking enables the fields, and OK then copies their text. The caller reads
 * the strings after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestCsWin
{
    public class FormInterface : System.Windows.Forms.Form
    {
        private GroupBox GroupInitialization;
        private Label LabelInterface;
        private Label LabelUnit;
        private Label LabelApp;
        private TextBox TextInterface;
        private TextBox TextUnit;
        private TextBox TextApp;
        private Button ButtonOK;
        private Button ButtonCancel;
        private CheckBox CheckDefault;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// These stay empty unless OK is pressed with the default box unchecked.
        /// </summary>
        public string dlgInterface;
        public string dlgUnit;
        public string dlgApp;

        public FormInterface()
        {
            InitializeComponent();
            this.dlgInterface = "";
            this.dlgUnit = "";
            this.dlgApp = "";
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
            this.GroupInitialization = new System.Windows.Forms.GroupBox();
            this.TextApp = new System.Windows.Forms.TextBox();
            this.TextUnit = new System.Windows.Forms.TextBox();
            this.TextInterface = new System.Windows.Forms.TextBox();
            this.LabelApp = new System.Windows.Forms.Label();
            this.LabelUnit = new System.Windows.Forms.Label();
            this.LabelInterface = new System.Windows.Forms.Label();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.CheckDefault = new System.Windows.Forms.CheckBox();
            this.GroupInitialization.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupInitialization
            // 
            this.GroupInitialization.Controls.Add(this.TextApp);
            this.GroupInitialization.Controls.Add(this.TextUnit);
            this.GroupInitialization.Controls.Add(this.TextInterface);
            this.GroupInitialization.Controls.Add(this.LabelApp);
            this.GroupInitialization.Controls.Add(this.LabelUnit);
            this.GroupInitialization.Controls.Add(this.LabelInterface);
            this.GroupInitialization.Enabled = false;
            this.GroupInitialization.Location = new System.Drawing.Point(8, 48);
            this.GroupInitialization.Name = "GroupInitialization";
            this.GroupInitialization.Size = new System.Drawing.Size(280, 128);
            this.GroupInitialization.TabIndex = 1;
            this.GroupInitialization.TabStop = false;
            this.GroupInitialization.Text = "Initialization";
            // 
            // TextApp
            // 
            this.TextApp.Enabled = false;
            this.TextApp.Location = new System.Drawing.Point(96, 88);
            this.TextApp.Name = "TextApp";
            this.TextApp.Size = new System.Drawing.Size(168, 22);
            this.TextApp.TabIndex = 6;
            // 
            // TextUnit
            // 
            this.TextUnit.Enabled = false;
            this.TextUnit.Location = new System.Drawing.Point(96, 56);
            this.TextUnit.Name = "TextUnit";
            this.TextUnit.Size = new System.Drawing.Size(168, 22);
            this.TextUnit.TabIndex = 5;
            // 
            // TextInterface
            // 
            this.TextInterface.Enabled = false;
            this.TextInterface.Location = new System.Drawing.Point(96, 24);
            this.TextInterface.Name = "TextInterface";
            this.TextInterface.Size = new System.Drawing.Size(168, 22);
            this.TextInterface.TabIndex = 4;
            // 
            // LabelApp
            // 
            this.LabelApp.Enabled = false;
            this.LabelApp.Location = new System.Drawing.Point(16, 88);
            this.LabelApp.Name = "LabelApp";
            this.LabelApp.Size = new System.Drawing.Size(80, 16);
            this.LabelApp.TabIndex = 3;
            this.LabelApp.Text = "Application:";
            // 
            // LabelUnit
            // 
            this.LabelUnit.Enabled = false;
            this.LabelUnit.Location = new System.Drawing.Point(16, 56);
            this.LabelUnit.Name = "LabelUnit";
            this.LabelUnit.Size = new System.Drawing.Size(80, 16);
            this.LabelUnit.TabIndex = 2;
            this.LabelUnit.Text = "Unit:";
            // 
            // LabelInterface
            // 
            this.LabelInterface.Enabled = false;
            this.LabelInterface.Location = new System.Drawing.Point(16, 24);
            this.LabelInterface.Name = "LabelInterface";
            this.LabelInterface.Size = new System.Drawing.Size(80, 16);
            this.LabelInterface.TabIndex = 1;
            this.LabelInterface.Text = "Interface:";
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(8, 200);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(96, 32);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(112, 200);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(96, 32);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "Cancel";
            // 
            // CheckDefault
            // 
            this.CheckDefault.Checked = true;
            this.CheckDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckDefault.Location = new System.Drawing.Point(8, 16);
            this.CheckDefault.Name = "CheckDefault";
            this.CheckDefault.Size = new System.Drawing.Size(280, 26);
            this.CheckDefault.TabIndex = 6;
            this.CheckDefault.Text = "Use default interface";
            this.CheckDefault.CheckedChanged += new System.EventHandler(this.CheckDefault_CheckedChanged);
            // 
            // FormInterface
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(298, 249);
            this.ControlBox = false;
            this.Controls.Add(this.CheckDefault);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.GroupInitialization);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInterface";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interface...";
            this.GroupInitialization.ResumeLayout(false);
            this.GroupInitialization.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void CheckDefault_CheckedChanged(object sender, System.EventArgs e)
        {
            // Every control is toggled, since the designer disables the labels and text boxes one
            // by one as well as the group.
            this.GroupInitialization.Enabled = !this.CheckDefault.Checked;
            this.LabelInterface.Enabled = !this.CheckDefault.Checked;
            this.TextInterface.Enabled = !this.CheckDefault.Checked;
            this.LabelUnit.Enabled = !this.CheckDefault.Checked;
            this.TextUnit.Enabled = !this.CheckDefault.Checked;
            this.LabelApp.Enabled = !this.CheckDefault.Checked;
            this.TextApp.Enabled = !this.CheckDefault.Checked;
        }

        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            if (!this.CheckDefault.Checked)
            {
                this.dlgInterface = this.TextInterface.Text;
                this.dlgUnit = this.TextUnit.Text;
                this.dlgApp = this.TextApp.Text;
            }

            // Setting DialogResult closes the modal dialog; Cancel gets its result from the
            // button's own property.
            this.DialogResult = DialogResult.OK;
        }
    }
}
