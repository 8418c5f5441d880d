/*
 * Dialog that asks for the port number of a new EDIABAS section and for an existing section to
 * copy settings from. The caller adds existing sections with AddEDIABAS, sets CANPort, shows the
 * form, and afterwards reads CANPort and GetEDIABASTakeSettingsSelection. Each edit of the port
 * box reparses it, and OK is enabled only while the text is a whole number above 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Can32IniEditor
{
	/// <summary>
	/// Summary description for DialogNewEDIABASSection.
	/// </summary>
	public class DialogNewEDIABASSection : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label labelTakeSettings;
        private System.Windows.Forms.TextBox textBoxCANPort;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ComboBox comboBoxEDIABAS;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.ErrorProvider errorProvider;
        // define CAN32 port
        private int canPort;

		public DialogNewEDIABASSection()
		{
            InitializeComponent();
            // init members
            this.canPort = Can32IniEditorDefines.DEFAULT_CAN_PORT;

            // setup error provider            
            this.errorProvider.SetIconAlignment(this.textBoxCANPort, ErrorIconAlignment.MiddleRight);
            this.errorProvider.SetIconPadding(this.textBoxCANPort, 2);

            // add included settings selection items like "<None>" and "<Default>"
            this.comboBoxEDIABAS.Items.Add(Can32IniEditorDefines.TAKE_SETTINGS_NONE);
            this.comboBoxEDIABAS.Items.Add(Can32IniEditorDefines.TAKE_SETTINGS_DEFAULT);
            // Index 0 is "<Keine>", so that is the result if the user picks nothing else.
            this.comboBoxEDIABAS.SelectedIndex = 0;
		}

        private void InitializeComponent()
        {
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.labelNumber = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxEDIABAS = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxCANPort = new System.Windows.Forms.TextBox();
            this.labelTakeSettings = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // labelNumber
            // 
            this.labelNumber.Location = new System.Drawing.Point(8, 8);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(112, 23);
            this.labelNumber.TabIndex = 6;
            this.labelNumber.Text = "Eintrag Nummer";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(160, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Abbrechen";
            // 
            // comboBoxEDIABAS
            // 
            this.comboBoxEDIABAS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEDIABAS.Location = new System.Drawing.Point(144, 40);
            this.comboBoxEDIABAS.Name = "comboBoxEDIABAS";
            this.comboBoxEDIABAS.Size = new System.Drawing.Size(88, 21);
            this.comboBoxEDIABAS.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(80, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            // 
            // textBoxCANPort
            // 
            this.textBoxCANPort.Location = new System.Drawing.Point(144, 8);
            this.textBoxCANPort.Name = "textBoxCANPort";
            this.textBoxCANPort.Size = new System.Drawing.Size(88, 20);
            this.textBoxCANPort.TabIndex = 7;
            this.textBoxCANPort.Text = "";
            this.textBoxCANPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCANPort.TextChanged += new System.EventHandler(this.TextBoxCANPortTextChanged);
            // 
            // labelTakeSettings
            // 
            this.labelTakeSettings.Location = new System.Drawing.Point(8, 40);
            this.labelTakeSettings.Name = "labelTakeSettings";
            this.labelTakeSettings.Size = new System.Drawing.Size(152, 23);
            this.labelTakeSettings.TabIndex = 8;
            this.labelTakeSettings.Text = "Einstellungen übernehmen";
            // 
            // DialogNewEDIABASSection
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(242, 103);
            this.Controls.Add(this.comboBoxEDIABAS);
            this.Controls.Add(this.labelTakeSettings);
            this.Controls.Add(this.textBoxCANPort);
            this.Controls.Add(this.labelNumber);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DialogNewEDIABASSection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Neuer EDIABAS Eintrag";
            this.ResumeLayout(false);

        }
        public int CANPort
        {
            set{
                this.canPort = value;
                // Writing the text raises TextChanged, which reparses it and enables OK. Since OK
                // starts disabled, the dialog can only be cancelled until this is set or a valid
                // number is typed.
                this.textBoxCANPort.Text = this.canPort.ToString();
            }

            get{
                return this.canPort;
            }
        }

        // add existing edabas ports to take settings box
        public void AddEDIABAS(string ediabas_x_section)
        {
            // Caller items go after "<Keine>" and "<Vorgabe>", starting at index 2.
            this.comboBoxEDIABAS.Items.Add(ediabas_x_section);
        }

        // get ediabas port take settings box selection
        public string GetEDIABASTakeSettingsSelection()
        {
            if(this.comboBoxEDIABAS.SelectedIndex != -1)
                return this.comboBoxEDIABAS.SelectedItem.ToString();

            return "";
        }

        // triggered when "TextBoxCANPort" text changed
        private void TextBoxCANPortTextChanged(object sender, System.EventArgs e)
        {
            try {
                // int.Parse throws on empty text, non-digits or values outside the int range, such
                // as "", "abc" or "99999999999"; the catch below handles all of these.
                this.canPort = int.Parse(this.textBoxCANPort.Text);

                // if CANPort > 0 valid CAN port
                if(this.canPort > 0) { 
                    this.errorProvider.SetError(this.textBoxCANPort,"");
                    this.buttonOK.Enabled = true;
                }
                else {
                    this.errorProvider.SetError(this.textBoxCANPort,Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_VALUE);
                    this.buttonOK.Enabled = false;
                }
            }          
            catch (Exception except) {
               Console.WriteLine(except.Message);
               // -1 marks unusable input, so CANPort does not keep the last valid number after the
               // text becomes invalid.
               this.canPort = -1;
               this.errorProvider.SetError(this.textBoxCANPort,Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_VALUE);
               this.buttonOK.Enabled = false;
            }
        }
	}
}
