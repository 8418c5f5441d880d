/*
 * Dialog that picks a free unit for a new tester section and an existing unit to copy settings
 * from. The unit list starts with every UNITS entry. The caller removes each unit already in use
 * with RemoveFreeUnit, offers existing units as sources with AddUnit, and after the dialog closes
 * reads GetNewUnit and GetUnitTakeSettingsSelection.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Can32IniEditor
{
	/// <summary>
	/// Summary description for DialogNewTesterSection.
	/// </summary>
	public class DialogNewTesterSection : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboBoxTakeSetting;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ComboBox comboBoxUnit;
        private System.Windows.Forms.Label labelTakeSetting;

		public DialogNewTesterSection()
		{
            InitializeComponent(); 

            // add all available units to unit box and select first unit
            this.comboBoxUnit.Items.AddRange(Can32IniEditorDefines.UNITS);
            // Selects "_", the first of the 37 UNITS entries. Unlike the EDIABAS dialog, OK is
            // enabled from the start.
            this.comboBoxUnit.SelectedIndex = 0;

            // add included settings selection items like "<None>" and "<Default>"
            this.comboBoxTakeSetting.Items.Add(Can32IniEditorDefines.TAKE_SETTINGS_NONE);
		    this.comboBoxTakeSetting.Items.Add(Can32IniEditorDefines.TAKE_SETTINGS_DEFAULT);
            this.comboBoxTakeSetting.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.labelTakeSetting = new System.Windows.Forms.Label();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.comboBoxTakeSetting = new System.Windows.Forms.ComboBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTakeSetting
            // 
            this.labelTakeSetting.Location = new System.Drawing.Point(8, 40);
            this.labelTakeSetting.Name = "labelTakeSetting";
            this.labelTakeSetting.Size = new System.Drawing.Size(144, 23);
            this.labelTakeSetting.TabIndex = 1;
            this.labelTakeSetting.Text = "Einstellungen übernehmen";
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit.Location = new System.Drawing.Point(144, 8);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(88, 21);
            this.comboBoxUnit.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(80, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            // 
            // comboBoxTakeSetting
            // 
            this.comboBoxTakeSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTakeSetting.Location = new System.Drawing.Point(144, 40);
            this.comboBoxTakeSetting.Name = "comboBoxTakeSetting";
            this.comboBoxTakeSetting.Size = new System.Drawing.Size(88, 21);
            this.comboBoxTakeSetting.TabIndex = 3;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(160, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Abbrechen";
            // 
            // labelUnit
            // 
            this.labelUnit.Location = new System.Drawing.Point(8, 8);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(144, 23);
            this.labelUnit.TabIndex = 0;
            this.labelUnit.Text = "Unit";
            // 
            // DialogNewTesterSection
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(242, 103);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.comboBoxTakeSetting);
            this.Controls.Add(this.comboBoxUnit);
            this.Controls.Add(this.labelTakeSetting);
            this.Controls.Add(this.labelUnit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogNewTesterSection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Neuer Tester Eintrag";
            this.ResumeLayout(false);

        }

        // add a unit to unit take settings box
        public void AddUnit(string unit)
        {
            this.comboBoxTakeSetting.Items.Add(unit);
        }

        // get unit take settings selection item
        public string GetUnitTakeSettingsSelection()
        {
            if(this.comboBoxTakeSetting.SelectedIndex != -1)
                return this.comboBoxTakeSetting.SelectedItem.ToString();

            return "";
        }

        // remove a used unit from unit box
        public void RemoveFreeUnit(string unit)
        {
            if(this.comboBoxUnit.Items.Count>0)
                this.comboBoxUnit.Items.Remove(unit);

            // After each removal the selection goes back to the first remaining unit. Once the
            // list is empty, OK is disabled and GetNewUnit returns "" because nothing can be
            // selected.
            if(this.comboBoxUnit.Items.Count>0)
                this.comboBoxUnit.SelectedIndex = 0;
            else
                this.buttonOK.Enabled = false;
        }

        // get new unit to add to CAN32.ini file
        public string GetNewUnit()
        {
            if (this.comboBoxUnit.SelectedIndex != -1)
                return this.comboBoxUnit.SelectedItem.ToString();

            return "";
        }
	}
}
