/*
 * Shows the main window: a text box holding the path to a Can32.ini file, a browse button, and a
 * panel filled with a Can32IniView that does the editing. The path is kept per user in the
 * registry value Can32IniManager reads on every call, so when the text changes to a file named
 * Can32.ini the form saves the path first and only then asks the view to load. Any other name
 * disables the view's controls.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;

namespace Can32IniEditor
{
    internal class MainForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelView;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItemInfo;
        private System.Windows.Forms.TextBox textBoxIniFile;
        private System.Windows.Forms.Label labelIniFile;
        private System.Windows.Forms.Panel panelIniFile;
        private System.Windows.Forms.Button buttonSelectFile;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemHelp;
        private System.Windows.Forms.MenuItem menuItemFile;
        #region Member

        private Can32IniView can32IniView = new Can32IniView();

        #endregion
        
        #region Constructor
        
        public MainForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            
            // init controls
            panelView.Controls.Add(can32IniView);
            // The view starts disabled below; LoadConfig then fills the text box, which raises
            // TextChanged and loads the file when the stored path names Can32.ini.
            can32IniView.Dock = DockStyle.Fill;
            
            // set default control state
            can32IniView.SetControlState(false);
            
            // load configuration
            LoadConfig();
            
            // embedded icon
            this.Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("app.ico"));
        }
        
        #endregion
        
        #region InitializeComponent
        
        private void InitializeComponent()
        {
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.buttonSelectFile = new System.Windows.Forms.Button();
            this.panelIniFile = new System.Windows.Forms.Panel();
            this.labelIniFile = new System.Windows.Forms.Label();
            this.textBoxIniFile = new System.Windows.Forms.TextBox();
            this.menuItemInfo = new System.Windows.Forms.MenuItem();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.panelView = new System.Windows.Forms.Panel();
            this.panelIniFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuItemFile
            // 
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemExit});
            this.menuItemFile.Text = "&Datei";
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Index = 1;
            this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemInfo});
            this.menuItemHelp.Text = "&Hilfe";
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 0;
            this.menuItemExit.Text = "&Beenden";
            this.menuItemExit.Click += new System.EventHandler(this.MenuItemExitClick);
            // 
            // buttonSelectFile
            // 
            this.buttonSelectFile.Location = new System.Drawing.Point(648, 8);
            this.buttonSelectFile.Name = "buttonSelectFile";
            this.buttonSelectFile.Size = new System.Drawing.Size(32, 21);
            this.buttonSelectFile.TabIndex = 2;
            this.buttonSelectFile.Text = "...";
            this.buttonSelectFile.Click += new System.EventHandler(this.ButtonSelectFileClick);
            // 
            // panelIniFile
            // 
            this.panelIniFile.Controls.Add(this.buttonSelectFile);
            this.panelIniFile.Controls.Add(this.labelIniFile);
            this.panelIniFile.Controls.Add(this.textBoxIniFile);
            this.panelIniFile.Location = new System.Drawing.Point(0, 0);
            this.panelIniFile.Name = "panelIniFile";
            this.panelIniFile.Size = new System.Drawing.Size(688, 40);
            this.panelIniFile.TabIndex = 1;
            // 
            // labelIniFile
            // 
            this.labelIniFile.Location = new System.Drawing.Point(8, 8);
            this.labelIniFile.Name = "labelIniFile";
            this.labelIniFile.Size = new System.Drawing.Size(144, 23);
            this.labelIniFile.TabIndex = 1;
            this.labelIniFile.Text = "Pfad zur Can32.ini Datei";
            // 
            // textBoxIniFile
            // 
            this.textBoxIniFile.Location = new System.Drawing.Point(152, 8);
            this.textBoxIniFile.Name = "textBoxIniFile";
            this.textBoxIniFile.Size = new System.Drawing.Size(480, 20);
            this.textBoxIniFile.TabIndex = 0;
            this.textBoxIniFile.Text = "";
            this.textBoxIniFile.TextChanged += new System.EventHandler(this.TextBoxIniFileTextChanged);
            // 
            // menuItemInfo
            // 
            this.menuItemInfo.Index = 0;
            this.menuItemInfo.Text = "&Info...";
            this.menuItemInfo.Click += new System.EventHandler(this.MenuItemInfoClick);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemFile,
            this.menuItemHelp});
            // 
            // panelView
            // 
            this.panelView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelView.Location = new System.Drawing.Point(0, 35);
            this.panelView.Name = "panelView";
            this.panelView.Size = new System.Drawing.Size(692, 520);
            this.panelView.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(692, 555);
            this.Controls.Add(this.panelIniFile);
            this.Controls.Add(this.panelView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "Can32Ini Editor";
            this.panelIniFile.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        #endregion
        
        #region functions

        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(new MainForm());
        }

        void MenuItemExitClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void MenuItemInfoClick(object sender, EventArgs e)
        {
            AboutDialog aboutDialog = new AboutDialog();
            aboutDialog.ShowDialog();
        }
        
        /// <summary>
        /// Setting Text fires TextBoxIniFileTextChanged only when the stored path differs from the
        /// empty initial text, so an empty registry value leaves the view disabled.
        /// </summary>
        private void LoadConfig()
        {
            // check for first use
            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\IXVIVAN\\Can32IniEditor");
            if (registryKey == null)
            {
                registryKey = Registry.CurrentUser.CreateSubKey("Software\\IXVIVAN\\Can32IniEditor");
            }
            using (registryKey)
            {
                textBoxIniFile.Text = registryKey.GetValue("can32inifile", "").ToString();
            }
        }
        
        private void SaveConfig()
        {
            // Relies on the key already existing, which LoadConfig ensures when the constructor
            // runs.
            using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\IXVIVAN\\Can32IniEditor", true))
            {
                registryKey.SetValue("can32inifile", textBoxIniFile.Text);
            }
        }

        void ButtonSelectFileClick(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Filter = Can32IniEditorDefines.CAN32INI_FILE_FILTER;
            
            DialogResult dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                textBoxIniFile.Text = openFileDialog.FileName;
            }
        }

        void TextBoxIniFileTextChanged(object sender, EventArgs e)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(textBoxIniFile.Text);
                // The comparison is exact and case-sensitive, so a path ending in can32.ini fails
                // it and disables the view.
                if (fileInfo.Name != "Can32.ini")
                {
                    can32IniView.SetControlState(false);
                    return;
                }
                // Saving must come before loading, since Can32IniManager takes the path from the
                // registry and would otherwise read the previous file.
                SaveConfig();
                can32IniView.LoadCan32Ini();
            }
            catch (Exception exception)
            {
                // FileInfo throws on an empty or malformed path; the text is still saved, so the
                // registry mirrors what was typed, and the view is disabled.
                Console.WriteLine(exception.Message);
                
                SaveConfig();
                can32IniView.SetControlState(false);
            }
        }
        
        #endregion
    }
}
