/*
 * Edits CAN32 ini settings in a Windows Forms control: general values, EDIABAS_X sections with
 * queue, extended-ID flag and two bit-timing bytes, and tester sections picked by unit character.
 * LoadCan32Ini reads the sections through Can32IniManager into data objects in two hashtables
 * keyed by section name, then selects the first entry of each list, filling the edit controls.
 * Each edit handler finds the selected section, validates the text, updates the cached object and
 * calls a Can32IniManager write at once. Filling controls from code raises the same events, so the
 * order of deselecting, clearing and reselecting decides what gets written.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text.RegularExpressions;
 
namespace Can32IniEditor
{
    /// <summary>
    /// State lives in the four hashtables plus the current selections of comboBoxEDIABAS and
    /// comboBoxUnits, which every field handler uses to find the section it edits. Until
    /// LoadCan32Ini has filled the lists, both combos have no selection and every field handler
    /// returns without doing anything.
    /// </summary>
    public class Can32IniView : UserControl
    {
        #region private class

        /// <summary>
        /// Cached values of one EDIABAS_X section, stored in ediabasSectionData under the same name
        /// it holds. The port is never read as its own value: it is cut out of the section name, so
        /// renaming through IniSection also changes CANPort.
        /// </summary>
        private class EDIABAS_X_Data
        {
            #region private members

            /// <summary>
            /// Full section name and the source of canPort; Init and the IniSection setter
            /// recompute canPort from it, while the copy constructor copies both fields as they
            /// are.
            /// </summary>
            private string inisection;
            private string canrxqueue;
            private bool   canextids;
            private string canbtr0;
            private string canbtr1;

            // user defined
            private string canPort;

            #endregion

            #region constructors

            /// <summary>
            /// Starts with an empty queue, empty BTR strings and a false extended-ID flag; callers
            /// such as ReadEDIABAS_X_Section and CreateDefaultEDIABAS_X_Data assign the real values
            /// through the properties afterwards. The name must be at least
            /// CAN32_INI_SECTION_CAN_X_PORT_START_INDEX characters long, or the Substring call in
            /// Init throws.
            /// </summary>
            public EDIABAS_X_Data(string IniSection)
            {
                Init(IniSection, "", false, "", "");
            }

            /// <summary>
            /// Field-by-field copy used when a new section takes its settings from an existing one.
            /// Strings are immutable, so later edits to either object never show through in the
            /// other; the caller then renames the copy through IniSection.
            /// </summary>
            public EDIABAS_X_Data(EDIABAS_X_Data ediabas_x_data)
            {
                inisection = ediabas_x_data.inisection;
                canrxqueue = ediabas_x_data.canrxqueue;
                canextids  = ediabas_x_data.canextids;
                canbtr0 = ediabas_x_data.canbtr0;
                canbtr1 = ediabas_x_data.canbtr1;

                // Copied rather than recomputed, so the copy reports the source's port until
                // IniSection is assigned a new name.
                canPort = ediabas_x_data.canPort;
            }

            #endregion

            /// <summary>
            /// Sets every stored value and then derives canPort; together with the IniSection
            /// setter it is the only place that computes canPort from the name.
            /// </summary>
            private void Init(string IniSection, 
                              string CAN_RxQueue, 
                              bool   CAN_ExtIDs, 
                              string CAN_BTR0, 
                              string CAN_BTR1)
            {
                #region init members

                inisection = IniSection;
                canrxqueue = CAN_RxQueue;
                canextids  = CAN_ExtIDs;
                canbtr0 = CAN_BTR0;
                canbtr1 = CAN_BTR1;

                #endregion

                #region init user-defined members

                // Takes everything from the fixed start index to the end, so ports of any digit
                // count survive. Traced with an index of 5 and a 7-character name ending in 12:
                // length 7 minus 5 gives a 2-character substring, "12".
                canPort = inisection.Substring(Can32IniEditorDefines.CAN32_INI_SECTION_CAN_X_PORT_START_INDEX,
                                               inisection.Length - Can32IniEditorDefines.CAN32_INI_SECTION_CAN_X_PORT_START_INDEX);

                #endregion
            }

            #region properties

            /// <summary>
            /// Reading gives the key used in ediabasSectionData and the item text in
            /// comboBoxEDIABAS; assigning is how a copied object is moved to its new section name.
            /// </summary>
            public string IniSection
            {
                get 
                {
                    return inisection;
                }
                set
                {
                    // Stored before the port is recomputed, because the Substring below reads the
                    // new name from this field.
                    inisection = value;
                    
                    // user defined
                    canPort = inisection.Substring(Can32IniEditorDefines.CAN32_INI_SECTION_CAN_X_PORT_START_INDEX,
                                                   inisection.Length - Can32IniEditorDefines.CAN32_INI_SECTION_CAN_X_PORT_START_INDEX);
                }
            }

            // user defined member
            public int CANPort
            {
                // Parsed on every read from the text cut out of the name. Text that int.Parse
                // rejects, such as an empty tail, letters or a number too large for int, makes the
                // getter print the exception message to the console and return -1. Every such
                // section therefore reports -1, so they compare equal to each other, while the
                // free-port search starting at 1 never matches them.
                get
                {
                    int port = -1;
                    try
                    {
                        port = int.Parse(canPort);
                    }
                    catch (Exception exp)
                    {
                        Console.WriteLine(exp.Message);
                    }
                    return port;
                }
            }

            public string CAN_RxQueue
            {
                get 
                {
                    return canrxqueue;
                }
                set
                {
                    canrxqueue = value;
                }
            }
            public bool CAN_ExtIDs
            {
                get 
                {
                    return canextids;
                }
                set
                {
                    canextids = value;
                }
            }
            public string CAN_BTR0
            {
                get 
                {
                    return canbtr0;
                }
                set
                {
                    canbtr0 = value;
                }
            }
            public string CAN_BTR1
            {
                get 
                {
                    return canbtr1;
                }
                set
                {
                    canbtr1 = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Cached values of one tester section, stored in testerSectionData under its section name,
        /// such as Tester_3 for unit C. Nothing is derived from the name here. The six flags hold
        /// the result of an exact INI_TRUE comparison; every other value is kept as the raw string
        /// shown in its text box.
        /// </summary>
        private class Tester_X_Data
        {
            #region private members

            private string inisection;  
            private string edbchannel;  
            private bool   clspeed;  
            private bool   osekaddressmode;  
            private string osektargetaddress;  
            private string osekecu;  
            private string osekbaseaddress; 
            private string osekrxid; 
            private string osektxid;  
            private string osekbs;  
            private string osekstmin;  
            private bool   osekzeropadding; 
            private string osekpaddingvalue;  
            private string osekrxmask;  
            private string osektimeoutack; 
            private string osektimeoutfc;  
            private string osektimeoutcf;  
            private bool   osekusefc; 
            private bool   osekuseallfc; 
            private bool   osekusestminfromfc; 
            private string osekfixedstmin;  
            private string osekmaxwf; 
            private string diagtimeout;  
            private string diagtimeoutex;  
            private string diagmaxrp;  
            
            #endregion

            #region constructors

            /// <summary>
            /// Starts with empty strings and false flags; CreateDefaultTester_X_Data or
            /// ReadTESTER_X_Section then assigns each property, so a property they leave out stays
            /// empty.
            /// </summary>
            public Tester_X_Data(string IniSection)
            {
                inisection = IniSection;  
                edbchannel = "";  
                clspeed = false;  
                osekaddressmode = false;  
                osektargetaddress = "";  
                osekecu = "";  
                osekbaseaddress = ""; 
                osekrxid = ""; 
                osektxid = "";  
                osekbs = "";  
                osekstmin = "";  
                osekzeropadding = false; 
                osekpaddingvalue = "";  
                osekrxmask = "";  
                osektimeoutack = ""; 
                osektimeoutfc = "";  
                osektimeoutcf = "";  
                osekusefc = false; 
                osekuseallfc = false; 
                osekusestminfromfc = false; 
                osekfixedstmin = "";  
                osekmaxwf = ""; 
                diagtimeout = "";  
                diagtimeoutex = "";  
                diagmaxrp = ""; 
            }

            /// <summary>
            /// Copies all twenty-five fields one by one; a field added to the class must also be
            /// added here, or a unit created from copied settings gets null or false for it.
            /// </summary>
            public Tester_X_Data(Tester_X_Data tester_x_data)
            {
                inisection = tester_x_data.inisection;  
                edbchannel = tester_x_data.edbchannel;  
                clspeed = tester_x_data.clspeed;  
                osekaddressmode = tester_x_data.osekaddressmode;  
                osektargetaddress = tester_x_data.osektargetaddress;  
                osekecu = tester_x_data.osekecu;  
                osekbaseaddress = tester_x_data.osekbaseaddress; 
                osekrxid = tester_x_data.osekrxid; 
                osektxid = tester_x_data.osektxid;  
                osekbs = tester_x_data.osekbs;  
                osekstmin = tester_x_data.osekstmin;  
                osekzeropadding = tester_x_data.osekzeropadding; 
                osekpaddingvalue = tester_x_data.osekpaddingvalue;  
                osekrxmask = tester_x_data.osekrxmask;  
                osektimeoutack = tester_x_data.osektimeoutack; 
                osektimeoutfc = tester_x_data.osektimeoutfc;  
                osektimeoutcf = tester_x_data.osektimeoutcf;  
                osekusefc = tester_x_data.osekusefc; 
                osekuseallfc = tester_x_data.osekuseallfc; 
                osekusestminfromfc = tester_x_data.osekusestminfromfc; 
                osekfixedstmin = tester_x_data.osekfixedstmin;  
                osekmaxwf = tester_x_data.osekmaxwf; 
                diagtimeout = tester_x_data.diagtimeout;  
                diagtimeoutex = tester_x_data.diagtimeoutex;  
                diagmaxrp = tester_x_data.diagmaxrp; 
            }
            #endregion

            #region properties

            /// <summary>
            /// The name written to and deleted from the file for this unit; ButtonAddUnitClick
            /// reassigns it on a copied object before storing that object under the new key.
            /// </summary>
            public string IniSection
            {
                get 
                {
                    return inisection;
                }
                set
                {
                    inisection = value;
                }
            }
            public string EDB_Channel
            {
                get 
                {
                    return edbchannel;
                }
                set
                {
                    edbchannel = value;
                }
            }
            public bool CL_Speed
            {
                get 
                {
                    return clspeed;
                }
                set
                {
                    clspeed = value;
                }
            }
            public bool OSEK_AddressMode
            {
                get 
                {
                    return osekaddressmode;
                }
                set
                {
                    osekaddressmode = value;
                }
            }
            public string OSEK_TargetAddress
            {
                get 
                {
                    return osektargetaddress;
                }
                set
                {
                    osektargetaddress = value;
                }
            }
            public string OSEK_ECU
            {
                get 
                {
                    return osekecu;
                }
                set
                {
                    osekecu = value;
                }
            }
            public string OSEK_BaseAddress
            {
                get 
                {
                    return osekbaseaddress;
                }
                set
                {
                    osekbaseaddress = value;
                }
            }
            public string OSEK_RxID
            {
                get 
                {
                    return osekrxid;
                }
                set
                {
                    osekrxid = value;
                }
            }
            public string OSEK_TxID
            {
                get 
                {
                    return osektxid;
                }
                set
                {
                    osektxid = value;
                }
            }
            public string OSEK_BS
            {
                get 
                {
                    return osekbs;
                }
                set
                {
                    osekbs = value;
                }
            }
            public string OSEK_STmin
            {
                get 
                {
                    return osekstmin;
                }
                set
                {
                    osekstmin = value;
                }
            }
            public bool OSEK_ZeroPadding
            {
                get 
                {
                    return osekzeropadding;
                }
                set
                {
                    osekzeropadding = value;
                }
            }
            public string OSEK_PaddingValue
            {
                get 
                {
                    return osekpaddingvalue;
                }
                set
                {
                    osekpaddingvalue = value;
                }
            }
            public string OSEK_RxMask
            {
                get 
                {
                    return osekrxmask;
                }
                set
                {
                    osekrxmask = value;
                }
            }
            public string OSEK_TimeoutACK
            {
                get 
                {
                    return osektimeoutack;
                }
                set
                {
                    osektimeoutack = value;
                }
            }
            public string OSEK_TimeoutFC
            {
                get 
                {
                    return osektimeoutfc;
                }
                set
                {
                    osektimeoutfc = value;
                }
            }
            public string OSEK_TimeoutCF
            {
                get 
                {
                    return osektimeoutcf;
                }
                set
                {
                    osektimeoutcf = value;
                }
            }
            public bool OSEK_UseFC
            {
                get 
                {
                    return osekusefc;
                }
                set
                {
                    osekusefc = value;
                }
            }
            public bool OSEK_UseAllFC
            {
                get 
                {
                    return osekuseallfc;
                }
                set
                {
                    osekuseallfc = value;
                }
            }
            public bool OSEK_UseSTminFromFC
            {
                get 
                {
                    return osekusestminfromfc;
                }
                set
                {
                    osekusestminfromfc = value;
                }
            }
            public string OSEK_FixedSTmin
            {
                get 
                {
                    return osekfixedstmin;
                }
                set
                {
                    osekfixedstmin = value;
                }
            }
            public string OSEK_MaxWF
            {
                get 
                {
                    return osekmaxwf;
                }
                set
                {
                    osekmaxwf = value;
                }
            }
            public string DIAG_Timeout
            {
                get 
                {
                    return diagtimeout;
                }
                set
                {
                    diagtimeout = value;
                }
            }
            public string DIAG_TimeoutEx
            {
                get 
                {
                    return diagtimeoutex;
                }
                set
                {
                    diagtimeoutex = value;
                }
            }
            public string DIAG_MaxRP
            {
                get 
                {
                    return diagmaxrp;
                }
                set
                {
                    diagmaxrp = value;
                }
            }
            #endregion
        }
        #endregion

        #region controls

        /// <summary>
        /// Tester count and logging selector; this block has no section selector, so its handlers
        /// write without any guard on a selection.
        /// </summary>
        private GroupBox groupBoxGeneral;
        private Label labelTesterCount;
        /// <summary>
        /// Read-only for the user; code sets it from the file on load and from the unit count after
        /// adds and removes, and each change reaches the file through
        /// TextBoxTesterCountTextChanged.
        /// </summary>
        private TextBox textBoxTesterCount;
        private Label labelLogging;
        private ComboBox comboBoxLogging;

        private GroupBox groupBoxEDIABAS;
        private Label labelSectionCAN;
        /// <summary>
        /// Lists EDIABAS_X section names exactly as they are keyed in ediabasSectionData; its
        /// selection decides which section every CAN field handler writes to.
        /// </summary>
        private ComboBox comboBoxEDIABAS;
        private Button buttonAddEDIABAS;
        private Button buttonRemoveEDIABAS;
        private Label labelCAN_RxQueue;
        private TextBox textBoxCAN_RxQueue;
        private Label labelCAN_ExtIDs;
        private ComboBox comboBoxCAN_ExtIDs;
        private Label labelCAN_BTR0;
        private TextBox textBoxCAN_BTR0;
        private Label labelCAN_BTR1;
        private TextBox textBoxCAN_BTR1;
        private Label labelBaudrate;
        /// <summary>
        /// Preset selector for the two bit-timing bytes; its item strings are matched against the
        /// BAUDRATE_ constants by ParseBaudrate and by its own handler.
        /// </summary>
        private ComboBox comboBoxBaudrate;

        private GroupBox groupBoxUnit;
        private Label labelSectionTester;
        /// <summary>
        /// Shows unit characters, not section names; every tester handler converts the selected
        /// character through unitTesterMapping before touching testerSectionData or the file.
        /// </summary>
        private ComboBox comboBoxUnits;
        private Button buttonAddUnit;
        private Button buttonRemoveUnit;
        private Label labelEDB_Channel;
        /// <summary>
        /// Lists the same section names as comboBoxEDIABAS, rebuilt by UpdateEDB_ChannelComboBox;
        /// choosing one stores that section's port number, not its name, as the unit's EDB_Channel.
        /// </summary>
        private ComboBox comboBoxEDB_Channel;
        private Label labelCL_Speed;
        private ComboBox comboBoxCL_Speed;
        private Label labelOSEK_AddressMode;
        private ComboBox comboBoxOSEK_AddressMode;
        private Label labelOSEK_TargetAddress;
        private TextBox textBoxOSEK_TargetAddress;
        private Label labelOSEK_ECU;
        private TextBox textBoxOSEK_ECU;
        private Label labelOSEK_BaseAddress;
        private TextBox textBoxOSEK_BaseAddress;
        private Label labelOSEK_RxID;
        private TextBox textBoxOSEK_RxID;
        private Label labelOSEK_TxID;
        private TextBox textBoxOSEK_TxID;
        private Label labelOSEK_BS;
        private TextBox textBoxOSEK_BS;
        private Label labelOSEK_STmin;
        private TextBox textBoxOSEK_STmin;
        private Label labelOSEK_ZeroPadding;
        private ComboBox comboBoxOSEK_ZeroPadding;
        private Label labelOSEK_PaddingValue;
        private TextBox textBoxOSEK_PaddingValue;
        private Label labelOSEK_RxMask;
        private TextBox textBoxOSEK_RxMask;
        private Label labelOSEK_TimeoutACK;
        private TextBox textBoxOSEK_TimeoutACK;
        private Label labelOSEK_TimeoutFC;
        private TextBox textBoxOSEK_TimeoutFC;
        private Label labelOSEK_TimeoutCF;
        private TextBox textBoxOSEK_TimeoutCF;
        private Label labelOSEK_UseFC;
        private ComboBox comboBoxOSEK_UseFC;
        private Label labelOSEK_UseAllFC;
        private ComboBox comboBoxOSEK_UseAllFC;
        private Label labelOSEK_UseSTminFromFC;
        private ComboBox comboBoxOSEK_UseSTminFromFC;
        private Label labelOSEK_FixedSTmin;
        private TextBox textBoxOSEK_FixedSTmin;
        private Label labelOSEK_MaxWF;
        private TextBox textBoxOSEK_MaxWF;
        private Label labelDIAG_Timeout;
        private TextBox textBoxDIAG_Timeout;
        private Label labelDIAG_TimeoutEx;
        private TextBox textBoxDIAG_TimeoutEx;
        private Label labelDIAG_MaxRP;
        private TextBox textBoxDIAG_MaxRP;

        /// <summary>
        /// One ErrorProvider per validated text box, so each box's icon is set and cleared on its
        /// own by that box's TextChanged handler.
        /// </summary>
        private ErrorProvider errorProviderCAN_RxQueue;
        private ErrorProvider errorProviderCAN_BTR0;
        private ErrorProvider errorProviderCAN_BTR1;
        private ErrorProvider errorProviderOSEK_TargetAddress;
        private ErrorProvider errorProviderOSEK_ECU;
        private ErrorProvider errorProviderOSEK_BaseAddress;
        private ErrorProvider errorProviderOSEK_RxID;
        private ErrorProvider errorProviderOSEK_TxID;
        private ErrorProvider errorProviderOSEK_BS;
        private ErrorProvider errorProviderOSEK_STmin;
        private ErrorProvider errorProviderOSEK_PaddingValue;
        private ErrorProvider errorProviderOSEK_RxMask;
        private ErrorProvider errorProviderOSEK_TimeoutACK;
        private ErrorProvider errorProviderOSEK_TimeoutFC;
        private ErrorProvider errorProviderOSEK_TimeoutCF;
        private ErrorProvider errorProviderOSEK_FixedSTmin;
        private ErrorProvider errorProviderOSEK_MaxWF;
        private ErrorProvider errorProviderDIAG_Timeout;
        private ErrorProvider errorProviderDIAG_TimeoutEx;
        private ErrorProvider errorProviderDIAG_MaxRP;

        #endregion

        #region member

        /// <summary>
        /// Section name to EDIABAS_X_Data; entries are added by loading, adding or copying and
        /// removed only by ButtonRemoveEDIABASClick.
        /// </summary>
        private System.Collections.Hashtable ediabasSectionData = new System.Collections.Hashtable();
        /// <summary>
        /// Tester section name, such as Tester_0, to Tester_X_Data; keys come from
        /// unitTesterMapping, so a tester section missing from that table is never loaded.
        /// </summary>
        private System.Collections.Hashtable testerSectionData = new System.Collections.Hashtable();

        /// <summary>
        /// Unit character to tester section name, filled once by InitMappingHashtables and not
        /// changed afterwards.
        /// </summary>
        private System.Collections.Hashtable unitTesterMapping = new System.Collections.Hashtable();
        /// <summary>
        /// Inverse of unitTesterMapping; on load it decides which tester sections are listed and
        /// under which character.
        /// </summary>
        private System.Collections.Hashtable testerUnitMapping = new System.Collections.Hashtable();

        #endregion

        #region constructors

        /// <summary>
        /// Order matters: InitializeComponent creates the controls every later step uses, and
        /// InitControls adds the combo items that later selections find through FindStringExact,
        /// which returns -1 for a string that is not listed.
        /// </summary>
        public Can32IniView()
        {
            // design-time generated methods
            InitializeComponent();

            // Filled before any list has entries, so the unit lookups in the handlers never meet
            // an empty table.
            InitMappingHashtables();

            // Nothing is written during this call: adding items to a combo does not select one,
            // and both section lists are still empty.
            InitControls();

            // set alignment of errorprovider symbol
            errorProviderCAN_RxQueue.SetIconAlignment(textBoxCAN_RxQueue, ErrorIconAlignment.MiddleLeft);
            // MiddleLeft replaces the default MiddleRight placement, here and for each validated
            // box below.
            errorProviderCAN_BTR0.SetIconAlignment(textBoxCAN_BTR0, ErrorIconAlignment.MiddleLeft);
            errorProviderCAN_BTR1.SetIconAlignment(textBoxCAN_BTR1, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_TargetAddress.SetIconAlignment(textBoxOSEK_TargetAddress, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_ECU.SetIconAlignment(textBoxOSEK_ECU, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_BaseAddress.SetIconAlignment(textBoxOSEK_BaseAddress, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_RxID.SetIconAlignment(textBoxOSEK_RxID, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_TxID.SetIconAlignment(textBoxOSEK_TxID, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_BS.SetIconAlignment(textBoxOSEK_BS, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_STmin.SetIconAlignment(textBoxOSEK_STmin, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_PaddingValue.SetIconAlignment(textBoxOSEK_PaddingValue, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_RxMask.SetIconAlignment(textBoxOSEK_RxMask, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_TimeoutACK.SetIconAlignment(textBoxOSEK_TimeoutACK, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_TimeoutFC.SetIconAlignment(textBoxOSEK_TimeoutFC, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_TimeoutCF.SetIconAlignment(textBoxOSEK_TimeoutCF, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_FixedSTmin.SetIconAlignment(textBoxOSEK_FixedSTmin, ErrorIconAlignment.MiddleLeft);
            errorProviderOSEK_MaxWF.SetIconAlignment(textBoxOSEK_MaxWF, ErrorIconAlignment.MiddleLeft);
            errorProviderDIAG_Timeout.SetIconAlignment(textBoxDIAG_Timeout, ErrorIconAlignment.MiddleLeft);
            errorProviderDIAG_TimeoutEx.SetIconAlignment(textBoxDIAG_TimeoutEx, ErrorIconAlignment.MiddleLeft);
            errorProviderDIAG_MaxRP.SetIconAlignment(textBoxDIAG_MaxRP, ErrorIconAlignment.MiddleLeft);
        }
        #endregion

        #region designer layout

        /// <summary>
        /// Creates and places every control, wires each TextChanged, SelectedIndexChanged and Click
        /// event to its handler, and attaches all error providers to this control, with layout
        /// suspended on the three group boxes and the view until the end. All combos are drop-down
        /// lists, so the user can only pick items InitControls adds. comboBoxEDIABAS, comboBoxUnits
        /// and comboBoxEDB_Channel are sorted, so a name ending in 10 comes before one ending in 2,
        /// and index 0 chosen after loading is the first name in string order.
        /// </summary>
        private void InitializeComponent()
        {
            groupBoxGeneral = new GroupBox();
            labelTesterCount = new Label();
            textBoxTesterCount = new TextBox();
            labelLogging = new Label();
            comboBoxLogging = new ComboBox();

            groupBoxEDIABAS = new GroupBox();
            labelSectionCAN = new Label();
            comboBoxEDIABAS = new ComboBox();
            buttonAddEDIABAS = new Button();
            buttonRemoveEDIABAS = new Button();
            labelCAN_RxQueue = new Label();
            textBoxCAN_RxQueue = new TextBox();
            labelCAN_ExtIDs = new Label();
            comboBoxCAN_ExtIDs = new ComboBox();
            labelCAN_BTR0 = new Label();
            textBoxCAN_BTR0 = new TextBox();
            labelCAN_BTR1 = new Label();
            textBoxCAN_BTR1 = new TextBox();
            labelBaudrate = new Label();
            comboBoxBaudrate = new ComboBox();

            groupBoxUnit = new GroupBox();
            labelSectionTester = new Label();
            comboBoxUnits = new ComboBox();
            buttonAddUnit = new Button();
            buttonRemoveUnit = new Button();
            labelEDB_Channel = new Label();
            comboBoxEDB_Channel = new ComboBox();
            labelCL_Speed = new Label();
            comboBoxCL_Speed = new ComboBox();
            labelOSEK_AddressMode = new Label();
            comboBoxOSEK_AddressMode = new ComboBox();
            labelOSEK_TargetAddress = new Label();
            textBoxOSEK_TargetAddress = new TextBox();
            labelOSEK_ECU = new Label();
            textBoxOSEK_ECU = new TextBox();
            labelOSEK_BaseAddress = new Label();
            textBoxOSEK_BaseAddress = new TextBox();
            labelOSEK_RxID = new Label();
            textBoxOSEK_RxID = new TextBox();
            labelOSEK_TxID = new Label();
            textBoxOSEK_TxID = new TextBox();
            labelOSEK_BS = new Label();
            textBoxOSEK_BS = new TextBox();
            labelOSEK_STmin = new Label();
            textBoxOSEK_STmin = new TextBox();
            labelOSEK_ZeroPadding = new Label();
            comboBoxOSEK_ZeroPadding = new ComboBox();
            labelOSEK_PaddingValue = new Label();
            textBoxOSEK_PaddingValue = new TextBox();
            labelOSEK_RxMask = new Label();
            textBoxOSEK_RxMask = new TextBox();
            labelOSEK_TimeoutACK = new Label();
            textBoxOSEK_TimeoutACK = new TextBox();
            labelOSEK_TimeoutFC = new Label();
            textBoxOSEK_TimeoutFC = new TextBox();
            labelOSEK_TimeoutCF = new Label();
            textBoxOSEK_TimeoutCF = new TextBox();
            labelOSEK_UseFC = new Label();
            comboBoxOSEK_UseFC = new ComboBox();
            labelOSEK_UseAllFC = new Label();
            comboBoxOSEK_UseAllFC = new ComboBox();
            labelOSEK_UseSTminFromFC = new Label();
            comboBoxOSEK_UseSTminFromFC = new ComboBox();
            labelOSEK_FixedSTmin = new Label();
            textBoxOSEK_FixedSTmin = new TextBox();
            labelOSEK_MaxWF = new Label();
            textBoxOSEK_MaxWF = new TextBox();
            labelDIAG_Timeout = new Label();
            textBoxDIAG_Timeout = new TextBox();
            labelDIAG_TimeoutEx = new Label();
            textBoxDIAG_TimeoutEx = new TextBox();
            labelDIAG_MaxRP = new Label();
            textBoxDIAG_MaxRP = new TextBox();

            errorProviderCAN_RxQueue = new ErrorProvider();
            errorProviderCAN_BTR0 = new ErrorProvider();
            errorProviderCAN_BTR1 = new ErrorProvider();
            errorProviderOSEK_TargetAddress = new ErrorProvider();
            errorProviderOSEK_ECU = new ErrorProvider();
            errorProviderOSEK_BaseAddress = new ErrorProvider();
            errorProviderOSEK_RxID = new ErrorProvider();
            errorProviderOSEK_TxID = new ErrorProvider();
            errorProviderOSEK_BS = new ErrorProvider();
            errorProviderOSEK_STmin = new ErrorProvider();
            errorProviderOSEK_PaddingValue = new ErrorProvider();
            errorProviderOSEK_RxMask = new ErrorProvider();
            errorProviderOSEK_TimeoutACK = new ErrorProvider();
            errorProviderOSEK_TimeoutFC = new ErrorProvider();
            errorProviderOSEK_TimeoutCF = new ErrorProvider();
            errorProviderOSEK_FixedSTmin = new ErrorProvider();
            errorProviderOSEK_MaxWF = new ErrorProvider();
            errorProviderDIAG_Timeout = new ErrorProvider();
            errorProviderDIAG_TimeoutEx = new ErrorProvider();
            errorProviderDIAG_MaxRP = new ErrorProvider();

            groupBoxUnit.SuspendLayout();
            groupBoxEDIABAS.SuspendLayout();
            groupBoxGeneral.SuspendLayout();
            SuspendLayout();

            #region general settings

            // groupBoxGeneral
            groupBoxGeneral.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxGeneral.Controls.Add(labelLogging);
            groupBoxGeneral.Controls.Add(comboBoxLogging);
            groupBoxGeneral.Controls.Add(textBoxTesterCount);
            groupBoxGeneral.Controls.Add(labelTesterCount);
            groupBoxGeneral.FlatStyle = FlatStyle.System;
            groupBoxGeneral.Location = new System.Drawing.Point(8, 8);
            groupBoxGeneral.Name = "groupBoxGeneral";
            groupBoxGeneral.Size = new System.Drawing.Size(672, 56);
            groupBoxGeneral.TabIndex = 0;
            groupBoxGeneral.TabStop = false;
            groupBoxGeneral.Text = "Allgemeine Einstellungen";

            // labelTesterCount
            labelTesterCount.FlatStyle = FlatStyle.System;
            labelTesterCount.Location = new System.Drawing.Point(8, 24);
            labelTesterCount.Name = "labelTesterCount";
            labelTesterCount.Size = new System.Drawing.Size(80, 24);
            labelTesterCount.TabIndex = 0;
            labelTesterCount.Text = "TesterCount";

            // textBoxTesterCount
            textBoxTesterCount.BorderStyle = BorderStyle.FixedSingle;
            textBoxTesterCount.Location = new System.Drawing.Point(128, 24);
            textBoxTesterCount.Name = "textBoxTesterCount";
            textBoxTesterCount.ReadOnly = true;
            textBoxTesterCount.Size = new System.Drawing.Size(88, 20);
            textBoxTesterCount.TabIndex = 1;
            textBoxTesterCount.Text = "";
            textBoxTesterCount.TextAlign = HorizontalAlignment.Right;
            textBoxTesterCount.TextChanged += new EventHandler(TextBoxTesterCountTextChanged);

            // labelLogging
            labelLogging.FlatStyle = FlatStyle.System;
            labelLogging.Location = new System.Drawing.Point(224, 24);
            labelLogging.Name = "labelLogging";
            labelLogging.Size = new System.Drawing.Size(120, 23);
            labelLogging.TabIndex = 3;
            labelLogging.Text = "Logging";

            // comboBoxLogging
            comboBoxLogging.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxLogging.Location = new System.Drawing.Point(352, 24);
            comboBoxLogging.Name = "comboBoxLogging";
            comboBoxLogging.Size = new System.Drawing.Size(88, 21);
            comboBoxLogging.TabIndex = 2;
            comboBoxLogging.SelectedIndexChanged += new EventHandler(ComboBoxLoggingSelectedIndexChanged);

            #endregion

            #region ediabas sections

            // groupBoxEDIABAS
            groupBoxEDIABAS.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxEDIABAS.Controls.Add(comboBoxBaudrate);
            groupBoxEDIABAS.Controls.Add(labelBaudrate);
            groupBoxEDIABAS.Controls.Add(labelCAN_ExtIDs);
            groupBoxEDIABAS.Controls.Add(comboBoxCAN_ExtIDs);
            groupBoxEDIABAS.Controls.Add(buttonRemoveEDIABAS);
            groupBoxEDIABAS.Controls.Add(buttonAddEDIABAS);
            groupBoxEDIABAS.Controls.Add(labelSectionCAN);
            groupBoxEDIABAS.Controls.Add(textBoxCAN_BTR1);
            groupBoxEDIABAS.Controls.Add(labelCAN_BTR1);
            groupBoxEDIABAS.Controls.Add(textBoxCAN_BTR0);
            groupBoxEDIABAS.Controls.Add(labelCAN_BTR0);
            groupBoxEDIABAS.Controls.Add(textBoxCAN_RxQueue);
            groupBoxEDIABAS.Controls.Add(labelCAN_RxQueue);
            groupBoxEDIABAS.Controls.Add(comboBoxEDIABAS);
            groupBoxEDIABAS.FlatStyle = FlatStyle.System;
            groupBoxEDIABAS.Location = new System.Drawing.Point(8, 72);
            groupBoxEDIABAS.Name = "groupBoxEDIABAS";
            groupBoxEDIABAS.Size = new System.Drawing.Size(672, 120);
            groupBoxEDIABAS.TabIndex = 1;
            groupBoxEDIABAS.TabStop = false;
            groupBoxEDIABAS.Text = "Ediabas -> CAN Port  Einträge";

            // labelSectionCAN
            labelSectionCAN.FlatStyle = FlatStyle.System;
            labelSectionCAN.Location = new System.Drawing.Point(8, 24);
            labelSectionCAN.Name = "labelSectionCAN";
            labelSectionCAN.Size = new System.Drawing.Size(64, 23);
            labelSectionCAN.TabIndex = 8;
            labelSectionCAN.Text = "Ediabas";

            // comboBoxEDIABAS
            comboBoxEDIABAS.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEDIABAS.Location = new System.Drawing.Point(72, 24);
            comboBoxEDIABAS.Name = "comboBoxEDIABAS";
            comboBoxEDIABAS.Size = new System.Drawing.Size(88, 21);
            comboBoxEDIABAS.Sorted = true;
            comboBoxEDIABAS.TabIndex = 0;
            comboBoxEDIABAS.SelectedIndexChanged += new EventHandler(ComboBoxEDIABASSelectedIndexChanged);

            // buttonAddEDIABAS
            buttonAddEDIABAS.FlatStyle = FlatStyle.System;
            buttonAddEDIABAS.Location = new System.Drawing.Point(192, 24);
            buttonAddEDIABAS.Name = "buttonAddEDIABAS";
            buttonAddEDIABAS.TabIndex = 9;
            buttonAddEDIABAS.Text = "Hinzufügen";
            buttonAddEDIABAS.Click += new EventHandler(ButtonAddEDIABASClick);

            // buttonRemoveEDIABAS
            buttonRemoveEDIABAS.FlatStyle = FlatStyle.System;
            buttonRemoveEDIABAS.Location = new System.Drawing.Point(272, 24);
            buttonRemoveEDIABAS.Name = "buttonRemoveEDIABAS";
            buttonRemoveEDIABAS.TabIndex = 10;
            buttonRemoveEDIABAS.Text = "Entfernen";
            buttonRemoveEDIABAS.Click += new EventHandler(ButtonRemoveEDIABASClick);

            // labelCAN_RxQueue
            labelCAN_RxQueue.FlatStyle = FlatStyle.System;
            labelCAN_RxQueue.Location = new System.Drawing.Point(8, 56);
            labelCAN_RxQueue.Name = "labelCAN_RxQueue";
            labelCAN_RxQueue.TabIndex = 1;
            labelCAN_RxQueue.Text = "CAN_RxQueue";

            // textBoxCAN_RxQueue
            textBoxCAN_RxQueue.Location = new System.Drawing.Point(128, 56);
            textBoxCAN_RxQueue.Name = "textBoxCAN_RxQueue";
            textBoxCAN_RxQueue.Size = new System.Drawing.Size(88, 20);
            textBoxCAN_RxQueue.TabIndex = 2;
            textBoxCAN_RxQueue.Text = "";
            textBoxCAN_RxQueue.TextAlign = HorizontalAlignment.Right;
            textBoxCAN_RxQueue.TextChanged += new EventHandler(TextBoxCAN_RxQueueTextChanged);

            // labelCAN_ExtIDs
            labelCAN_ExtIDs.FlatStyle = FlatStyle.System;
            labelCAN_ExtIDs.Location = new System.Drawing.Point(224, 56);
            labelCAN_ExtIDs.Name = "labelCAN_ExtIDs";
            labelCAN_ExtIDs.Size = new System.Drawing.Size(72, 23);
            labelCAN_ExtIDs.TabIndex = 12;
            labelCAN_ExtIDs.Text = "CAN_ExtIDs";

            // comboBoxCAN_ExtIDs
            comboBoxCAN_ExtIDs.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCAN_ExtIDs.Location = new System.Drawing.Point(352, 56);
            comboBoxCAN_ExtIDs.Name = "comboBoxCAN_ExtIDs";
            comboBoxCAN_ExtIDs.Size = new System.Drawing.Size(88, 21);
            comboBoxCAN_ExtIDs.TabIndex = 11;
            comboBoxCAN_ExtIDs.SelectedIndexChanged += new EventHandler(ComboBoxCAN_ExtIDsSelectedIndexChanged);

            // labelCAN_BTR0
            labelCAN_BTR0.FlatStyle = FlatStyle.System;
            labelCAN_BTR0.Location = new System.Drawing.Point(8, 88);
            labelCAN_BTR0.Name = "labelCAN_BTR0";
            labelCAN_BTR0.Size = new System.Drawing.Size(64, 23);
            labelCAN_BTR0.TabIndex = 4;
            labelCAN_BTR0.Text = "CAN_BTR0";

            // textBoxCAN_BTR0
            textBoxCAN_BTR0.Location = new System.Drawing.Point(128, 88);
            textBoxCAN_BTR0.Name = "textBoxCAN_BTR0";
            textBoxCAN_BTR0.Size = new System.Drawing.Size(88, 20);
            textBoxCAN_BTR0.TabIndex = 5;
            textBoxCAN_BTR0.Text = "";
            textBoxCAN_BTR0.TextAlign = HorizontalAlignment.Right;
            textBoxCAN_BTR0.TextChanged += new EventHandler(TextBoxCAN_BTR0TextChanged);

            // labelCAN_BTR1
            labelCAN_BTR1.FlatStyle = FlatStyle.System;
            labelCAN_BTR1.Location = new System.Drawing.Point(224, 88);
            labelCAN_BTR1.Name = "labelCAN_BTR1";
            labelCAN_BTR1.Size = new System.Drawing.Size(64, 23);
            labelCAN_BTR1.TabIndex = 6;
            labelCAN_BTR1.Text = "CAN_BTR1";

            // textBoxCAN_BTR1
            textBoxCAN_BTR1.Location = new System.Drawing.Point(352, 88);
            textBoxCAN_BTR1.Name = "textBoxCAN_BTR1";
            textBoxCAN_BTR1.Size = new System.Drawing.Size(88, 20);
            textBoxCAN_BTR1.TabIndex = 7;
            textBoxCAN_BTR1.Text = "";
            textBoxCAN_BTR1.TextAlign = HorizontalAlignment.Right;
            textBoxCAN_BTR1.TextChanged += new EventHandler(TextBoxCAN_BTR1TextChanged);

            // labelBaudrate
            labelBaudrate.FlatStyle = FlatStyle.System;
            labelBaudrate.Location = new System.Drawing.Point(448, 88);
            labelBaudrate.Name = "labelBaudrate";
            labelBaudrate.TabIndex = 13;
            labelBaudrate.Text = "Baudrate";

            // comboBoxBaudrate
            comboBoxBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxBaudrate.Location = new System.Drawing.Point(552, 88);
            comboBoxBaudrate.Name = "comboBoxBaudrate";
            comboBoxBaudrate.Size = new System.Drawing.Size(112, 21);
            comboBoxBaudrate.TabIndex = 14;
            comboBoxBaudrate.SelectedIndexChanged += new EventHandler(ComboBoxBaudrateSelectedIndexChanged);

            #endregion

            #region unit sections

            // groupBoxUnit
            groupBoxUnit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxUnit.Controls.Add(comboBoxEDB_Channel);
            groupBoxUnit.Controls.Add(comboBoxOSEK_AddressMode);
            groupBoxUnit.Controls.Add(comboBoxCL_Speed);
            groupBoxUnit.Controls.Add(textBoxDIAG_MaxRP);
            groupBoxUnit.Controls.Add(labelDIAG_MaxRP);
            groupBoxUnit.Controls.Add(textBoxDIAG_TimeoutEx);
            groupBoxUnit.Controls.Add(labelDIAG_TimeoutEx);
            groupBoxUnit.Controls.Add(textBoxDIAG_Timeout);
            groupBoxUnit.Controls.Add(labelDIAG_Timeout);
            groupBoxUnit.Controls.Add(textBoxOSEK_MaxWF);
            groupBoxUnit.Controls.Add(textBoxOSEK_FixedSTmin);
            groupBoxUnit.Controls.Add(labelOSEK_MaxWF);
            groupBoxUnit.Controls.Add(labelOSEK_FixedSTmin);
            groupBoxUnit.Controls.Add(comboBoxOSEK_UseSTminFromFC);
            groupBoxUnit.Controls.Add(labelOSEK_UseSTminFromFC);
            groupBoxUnit.Controls.Add(comboBoxOSEK_UseAllFC);
            groupBoxUnit.Controls.Add(labelOSEK_UseAllFC);
            groupBoxUnit.Controls.Add(comboBoxOSEK_UseFC);
            groupBoxUnit.Controls.Add(textBoxOSEK_TimeoutCF);
            groupBoxUnit.Controls.Add(labelOSEK_TimeoutCF);
            groupBoxUnit.Controls.Add(textBoxOSEK_TimeoutFC);
            groupBoxUnit.Controls.Add(labelOSEK_TimeoutFC);
            groupBoxUnit.Controls.Add(textBoxOSEK_TimeoutACK);
            groupBoxUnit.Controls.Add(labelOSEK_TimeoutACK);
            groupBoxUnit.Controls.Add(textBoxOSEK_RxMask);
            groupBoxUnit.Controls.Add(labelOSEK_RxMask);
            groupBoxUnit.Controls.Add(comboBoxOSEK_ZeroPadding);
            groupBoxUnit.Controls.Add(labelOSEK_ZeroPadding);
            groupBoxUnit.Controls.Add(buttonRemoveUnit);
            groupBoxUnit.Controls.Add(buttonAddUnit);
            groupBoxUnit.Controls.Add(textBoxOSEK_PaddingValue);
            groupBoxUnit.Controls.Add(labelOSEK_PaddingValue);
            groupBoxUnit.Controls.Add(textBoxOSEK_STmin);
            groupBoxUnit.Controls.Add(labelOSEK_STmin);
            groupBoxUnit.Controls.Add(labelOSEK_UseFC);
            groupBoxUnit.Controls.Add(textBoxOSEK_BS);
            groupBoxUnit.Controls.Add(labelOSEK_BS);
            groupBoxUnit.Controls.Add(textBoxOSEK_TxID);
            groupBoxUnit.Controls.Add(labelOSEK_TxID);
            groupBoxUnit.Controls.Add(textBoxOSEK_RxID);
            groupBoxUnit.Controls.Add(labelOSEK_RxID);
            groupBoxUnit.Controls.Add(textBoxOSEK_BaseAddress);
            groupBoxUnit.Controls.Add(labelOSEK_BaseAddress);
            groupBoxUnit.Controls.Add(textBoxOSEK_ECU);
            groupBoxUnit.Controls.Add(labelOSEK_ECU);
            groupBoxUnit.Controls.Add(textBoxOSEK_TargetAddress);
            groupBoxUnit.Controls.Add(labelOSEK_TargetAddress);
            groupBoxUnit.Controls.Add(labelOSEK_AddressMode);
            groupBoxUnit.Controls.Add(labelCL_Speed);
            groupBoxUnit.Controls.Add(labelEDB_Channel);
            groupBoxUnit.Controls.Add(labelSectionTester);
            groupBoxUnit.Controls.Add(comboBoxUnits);
            groupBoxUnit.FlatStyle = FlatStyle.System;
            groupBoxUnit.Location = new System.Drawing.Point(8, 200);
            groupBoxUnit.Name = "groupBoxUnit";
            groupBoxUnit.Size = new System.Drawing.Size(672, 312);
            groupBoxUnit.TabIndex = 2;
            groupBoxUnit.TabStop = false;
            groupBoxUnit.Text = "Unit Einträge";

            // labelSectionTester
            labelSectionTester.FlatStyle = FlatStyle.System;
            labelSectionTester.Location = new System.Drawing.Point(8, 24);
            labelSectionTester.Name = "labelSectionTester";
            labelSectionTester.Size = new System.Drawing.Size(40, 23);
            labelSectionTester.TabIndex = 1;
            labelSectionTester.Text = "Unit";

            // comboBoxUnits
            comboBoxUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxUnits.Location = new System.Drawing.Point(72, 24);
            comboBoxUnits.Name = "comboBoxUnits";
            comboBoxUnits.Size = new System.Drawing.Size(88, 21);
            comboBoxUnits.Sorted = true;
            comboBoxUnits.TabIndex = 0;
            comboBoxUnits.SelectedIndexChanged += new EventHandler(ComboBoxUnitsSelectedIndexChanged);

            // buttonAddUnit
            buttonAddUnit.FlatStyle = FlatStyle.System;
            buttonAddUnit.Location = new System.Drawing.Point(192, 24);
            buttonAddUnit.Name = "buttonAddUnit";
            buttonAddUnit.TabIndex = 27;
            buttonAddUnit.Text = "Hinzufügen";
            buttonAddUnit.Click += new EventHandler(ButtonAddUnitClick);

            // buttonRemoveUnit
            buttonRemoveUnit.FlatStyle = FlatStyle.System;
            buttonRemoveUnit.Location = new System.Drawing.Point(272, 24);
            buttonRemoveUnit.Name = "buttonRemoveUnit";
            buttonRemoveUnit.TabIndex = 28;
            buttonRemoveUnit.Text = "Entfernen";
            buttonRemoveUnit.Click += new EventHandler(ButtonRemoveUnitClick);

            // labelEDB_Channel
            labelEDB_Channel.FlatStyle = FlatStyle.System;
            labelEDB_Channel.Location = new System.Drawing.Point(8, 56);
            labelEDB_Channel.Name = "labelEDB_Channel";
            labelEDB_Channel.Size = new System.Drawing.Size(120, 23);
            labelEDB_Channel.TabIndex = 2;
            labelEDB_Channel.Text = "EDB_Channel";

            // comboBoxEDB_Channel
            comboBoxEDB_Channel.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEDB_Channel.Location = new System.Drawing.Point(128, 56);
            comboBoxEDB_Channel.Name = "comboBoxEDB_Channel";
            comboBoxEDB_Channel.Size = new System.Drawing.Size(88, 21);
            comboBoxEDB_Channel.Sorted = true;
            comboBoxEDB_Channel.TabIndex = 57;
            comboBoxEDB_Channel.SelectedIndexChanged += new EventHandler(ComboBoxEDB_ChannelSelectedIndexChanged);

            // labelCL_Speed
            labelCL_Speed.FlatStyle = FlatStyle.System;
            labelCL_Speed.Location = new System.Drawing.Point(8, 88);
            labelCL_Speed.Name = "labelCL_Speed";
            labelCL_Speed.Size = new System.Drawing.Size(120, 23);
            labelCL_Speed.TabIndex = 4;
            labelCL_Speed.Text = "CL_Speed";

            // comboBoxCL_Speed
            comboBoxCL_Speed.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCL_Speed.Location = new System.Drawing.Point(128, 88);
            comboBoxCL_Speed.Name = "comboBoxCL_Speed";
            comboBoxCL_Speed.Size = new System.Drawing.Size(88, 21);
            comboBoxCL_Speed.TabIndex = 55;
            comboBoxCL_Speed.SelectedIndexChanged += new EventHandler(ComboBoxCL_SpeedSelectedIndexChanged);

            // labelOSEK_AddressMode
            labelOSEK_AddressMode.FlatStyle = FlatStyle.System;
            labelOSEK_AddressMode.Location = new System.Drawing.Point(8, 120);
            labelOSEK_AddressMode.Name = "labelOSEK_AddressMode";
            labelOSEK_AddressMode.Size = new System.Drawing.Size(120, 23);
            labelOSEK_AddressMode.TabIndex = 6;
            labelOSEK_AddressMode.Text = "OSEK_AddressMode";

            // comboBoxOSEK_AddressMode
            comboBoxOSEK_AddressMode.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxOSEK_AddressMode.Location = new System.Drawing.Point(128, 120);
            comboBoxOSEK_AddressMode.Name = "comboBoxOSEK_AddressMode";
            comboBoxOSEK_AddressMode.Size = new System.Drawing.Size(88, 21);
            comboBoxOSEK_AddressMode.TabIndex = 56;
            comboBoxOSEK_AddressMode.SelectedIndexChanged += new EventHandler(ComboBoxOSEK_AddressModeSelectedIndexChanged);

            // labelOSEK_TargetAddress
            labelOSEK_TargetAddress.FlatStyle = FlatStyle.System;
            labelOSEK_TargetAddress.Location = new System.Drawing.Point(8, 152);
            labelOSEK_TargetAddress.Name = "labelOSEK_TargetAddress";
            labelOSEK_TargetAddress.Size = new System.Drawing.Size(120, 23);
            labelOSEK_TargetAddress.TabIndex = 8;
            labelOSEK_TargetAddress.Text = "OSEK_TargetAddress";

            // textBoxOSEK_TargetAddress
            textBoxOSEK_TargetAddress.Location = new System.Drawing.Point(128, 152);
            textBoxOSEK_TargetAddress.Name = "textBoxOSEK_TargetAddress";
            textBoxOSEK_TargetAddress.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_TargetAddress.TabIndex = 9;
            textBoxOSEK_TargetAddress.Text = "";
            textBoxOSEK_TargetAddress.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_TargetAddress.TextChanged += new EventHandler(TextBoxOSEK_TargetAddressTextChanged);

            // labelOSEK_ECU
            labelOSEK_ECU.FlatStyle = FlatStyle.System;
            labelOSEK_ECU.Location = new System.Drawing.Point(8, 184);
            labelOSEK_ECU.Name = "labelOSEK_ECU";
            labelOSEK_ECU.Size = new System.Drawing.Size(120, 23);
            labelOSEK_ECU.TabIndex = 10;
            labelOSEK_ECU.Text = "OSEK_ECU";

            // textBoxOSEK_ECU
            textBoxOSEK_ECU.Location = new System.Drawing.Point(128, 184);
            textBoxOSEK_ECU.Name = "textBoxOSEK_ECU";
            textBoxOSEK_ECU.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_ECU.TabIndex = 11;
            textBoxOSEK_ECU.Text = "";
            textBoxOSEK_ECU.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_ECU.TextChanged += new EventHandler(TextBoxOSEK_ECUTextChanged);

            // labelOSEK_BaseAddress
            labelOSEK_BaseAddress.FlatStyle = FlatStyle.System;
            labelOSEK_BaseAddress.Location = new System.Drawing.Point(8, 216);
            labelOSEK_BaseAddress.Name = "labelOSEK_BaseAddress";
            labelOSEK_BaseAddress.Size = new System.Drawing.Size(120, 23);
            labelOSEK_BaseAddress.TabIndex = 12;
            labelOSEK_BaseAddress.Text = "OSEK_BaseAddress";

            // textBoxOSEK_BaseAddress
            textBoxOSEK_BaseAddress.Location = new System.Drawing.Point(128, 216);
            textBoxOSEK_BaseAddress.Name = "textBoxOSEK_BaseAddress";
            textBoxOSEK_BaseAddress.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_BaseAddress.TabIndex = 13;
            textBoxOSEK_BaseAddress.Text = "";
            textBoxOSEK_BaseAddress.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_BaseAddress.TextChanged += new EventHandler(TextBoxOSEK_BaseAddressTextChanged);

            // labelOSEK_RxID
            labelOSEK_RxID.FlatStyle = FlatStyle.System;
            labelOSEK_RxID.Location = new System.Drawing.Point(8, 248);
            labelOSEK_RxID.Name = "labelOSEK_RxID";
            labelOSEK_RxID.Size = new System.Drawing.Size(120, 23);
            labelOSEK_RxID.TabIndex = 14;
            labelOSEK_RxID.Text = "OSEK_RxID";

            // textBoxOSEK_RxID
            textBoxOSEK_RxID.Location = new System.Drawing.Point(128, 248);
            textBoxOSEK_RxID.Name = "textBoxOSEK_RxID";
            textBoxOSEK_RxID.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_RxID.TabIndex = 15;
            textBoxOSEK_RxID.Text = "";
            textBoxOSEK_RxID.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_RxID.TextChanged += new EventHandler(TextBoxOSEK_RxIDTextChanged);

            // labelOSEK_TxID
            labelOSEK_TxID.FlatStyle = FlatStyle.System;
            labelOSEK_TxID.Location = new System.Drawing.Point(8, 280);
            labelOSEK_TxID.Name = "labelOSEK_TxID";
            labelOSEK_TxID.Size = new System.Drawing.Size(120, 23);
            labelOSEK_TxID.TabIndex = 16;
            labelOSEK_TxID.Text = "OSEK_TxID";

            // textBoxOSEK_TxID
            textBoxOSEK_TxID.Location = new System.Drawing.Point(128, 280);
            textBoxOSEK_TxID.Name = "textBoxOSEK_TxID";
            textBoxOSEK_TxID.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_TxID.TabIndex = 17;
            textBoxOSEK_TxID.Text = "";
            textBoxOSEK_TxID.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_TxID.TextChanged += new EventHandler(TextBoxOSEK_TxIDTextChanged);

            // labelOSEK_BS
            labelOSEK_BS.FlatStyle = FlatStyle.System;
            labelOSEK_BS.Location = new System.Drawing.Point(224, 56);
            labelOSEK_BS.Name = "labelOSEK_BS";
            labelOSEK_BS.Size = new System.Drawing.Size(120, 23);
            labelOSEK_BS.TabIndex = 18;
            labelOSEK_BS.Text = "OSEK_BS";

            // textBoxOSEK_BS
            textBoxOSEK_BS.Location = new System.Drawing.Point(352, 56);
            textBoxOSEK_BS.Name = "textBoxOSEK_BS";
            textBoxOSEK_BS.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_BS.TabIndex = 19;
            textBoxOSEK_BS.Text = "";
            textBoxOSEK_BS.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_BS.TextChanged += new EventHandler(TextBoxOSEK_BSTextChanged);

            // labelOSEK_STmin
            labelOSEK_STmin.FlatStyle = FlatStyle.System;
            labelOSEK_STmin.Location = new System.Drawing.Point(224, 88);
            labelOSEK_STmin.Name = "labelOSEK_STmin";
            labelOSEK_STmin.Size = new System.Drawing.Size(120, 23);
            labelOSEK_STmin.TabIndex = 22;
            labelOSEK_STmin.Text = "OSEK_STmin";

            // textBoxOSEK_STmin
            textBoxOSEK_STmin.Location = new System.Drawing.Point(352, 88);
            textBoxOSEK_STmin.Name = "textBoxOSEK_STmin";
            textBoxOSEK_STmin.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_STmin.TabIndex = 23;
            textBoxOSEK_STmin.Text = "";
            textBoxOSEK_STmin.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_STmin.TextChanged += new EventHandler(TextBoxOSEK_STminTextChanged);

            // labelOSEK_ZeroPadding
            labelOSEK_ZeroPadding.FlatStyle = FlatStyle.System;
            labelOSEK_ZeroPadding.Location = new System.Drawing.Point(224, 120);
            labelOSEK_ZeroPadding.Name = "labelOSEK_ZeroPadding";
            labelOSEK_ZeroPadding.Size = new System.Drawing.Size(120, 23);
            labelOSEK_ZeroPadding.TabIndex = 29;
            labelOSEK_ZeroPadding.Text = "OSEK_ZeroPadding";

            // comboBoxOSEK_ZeroPadding
            comboBoxOSEK_ZeroPadding.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxOSEK_ZeroPadding.Location = new System.Drawing.Point(352, 120);
            comboBoxOSEK_ZeroPadding.Name = "comboBoxOSEK_ZeroPadding";
            comboBoxOSEK_ZeroPadding.Size = new System.Drawing.Size(88, 21);
            comboBoxOSEK_ZeroPadding.TabIndex = 30;
            comboBoxOSEK_ZeroPadding.SelectedIndexChanged += new EventHandler(ComboBoxOSEK_ZeroPaddingSelectedIndexChanged);

            // labelOSEK_PaddingValue
            labelOSEK_PaddingValue.FlatStyle = FlatStyle.System;
            labelOSEK_PaddingValue.Location = new System.Drawing.Point(224, 152);
            labelOSEK_PaddingValue.Name = "labelOSEK_PaddingValue";
            labelOSEK_PaddingValue.Size = new System.Drawing.Size(120, 23);
            labelOSEK_PaddingValue.TabIndex = 25;
            labelOSEK_PaddingValue.Text = "OSEK_PaddingValue";

            // textBoxOSEK_PaddingValue
            textBoxOSEK_PaddingValue.Location = new System.Drawing.Point(352, 152);
            textBoxOSEK_PaddingValue.Name = "textBoxOSEK_PaddingValue";
            textBoxOSEK_PaddingValue.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_PaddingValue.TabIndex = 26;
            textBoxOSEK_PaddingValue.Text = "";
            textBoxOSEK_PaddingValue.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_PaddingValue.TextChanged += new EventHandler(TextBoxOSEK_PaddingValueTextChanged);

            // labelOSEK_RxMask
            labelOSEK_RxMask.FlatStyle = FlatStyle.System;
            labelOSEK_RxMask.Location = new System.Drawing.Point(224, 184);
            labelOSEK_RxMask.Name = "labelOSEK_RxMask";
            labelOSEK_RxMask.Size = new System.Drawing.Size(120, 23);
            labelOSEK_RxMask.TabIndex = 31;
            labelOSEK_RxMask.Text = "OSEK_RxMask";

            // textBoxOSEK_RxMask
            textBoxOSEK_RxMask.Location = new System.Drawing.Point(352, 184);
            textBoxOSEK_RxMask.Name = "textBoxOSEK_RxMask";
            textBoxOSEK_RxMask.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_RxMask.TabIndex = 32;
            textBoxOSEK_RxMask.Text = "";
            textBoxOSEK_RxMask.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_RxMask.TextChanged += new EventHandler(TextBoxOSEK_RxMaskTextChanged);

            // labelOSEK_TimeoutACK
            labelOSEK_TimeoutACK.FlatStyle = FlatStyle.System;
            labelOSEK_TimeoutACK.Location = new System.Drawing.Point(224, 216);
            labelOSEK_TimeoutACK.Name = "labelOSEK_TimeoutACK";
            labelOSEK_TimeoutACK.Size = new System.Drawing.Size(120, 23);
            labelOSEK_TimeoutACK.TabIndex = 33;
            labelOSEK_TimeoutACK.Text = "OSEK_TimeoutACK";

            // textBoxOSEK_TimeoutACK
            textBoxOSEK_TimeoutACK.Location = new System.Drawing.Point(352, 216);
            textBoxOSEK_TimeoutACK.Name = "textBoxOSEK_TimeoutACK";
            textBoxOSEK_TimeoutACK.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_TimeoutACK.TabIndex = 34;
            textBoxOSEK_TimeoutACK.Text = "";
            textBoxOSEK_TimeoutACK.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_TimeoutACK.TextChanged += new EventHandler(TextBoxOSEK_TimeoutACKTextChanged);

            // labelOSEK_TimeoutFC
            labelOSEK_TimeoutFC.FlatStyle = FlatStyle.System;
            labelOSEK_TimeoutFC.Location = new System.Drawing.Point(224, 248);
            labelOSEK_TimeoutFC.Name = "labelOSEK_TimeoutFC";
            labelOSEK_TimeoutFC.Size = new System.Drawing.Size(120, 23);
            labelOSEK_TimeoutFC.TabIndex = 35;
            labelOSEK_TimeoutFC.Text = "OSEK_TimeoutFC";

            // textBoxOSEK_TimeoutFC
            textBoxOSEK_TimeoutFC.Location = new System.Drawing.Point(352, 248);
            textBoxOSEK_TimeoutFC.Name = "textBoxOSEK_TimeoutFC";
            textBoxOSEK_TimeoutFC.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_TimeoutFC.TabIndex = 36;
            textBoxOSEK_TimeoutFC.Text = "";
            textBoxOSEK_TimeoutFC.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_TimeoutFC.TextChanged += new EventHandler(TextBoxOSEK_TimeoutFCTextChanged);

            // labelOSEK_TimeoutCF
            labelOSEK_TimeoutCF.FlatStyle = FlatStyle.System;
            labelOSEK_TimeoutCF.Location = new System.Drawing.Point(224, 280);
            labelOSEK_TimeoutCF.Name = "labelOSEK_TimeoutCF";
            labelOSEK_TimeoutCF.Size = new System.Drawing.Size(120, 23);
            labelOSEK_TimeoutCF.TabIndex = 37;
            labelOSEK_TimeoutCF.Text = "OSEK_TimeoutCF";

            // textBoxOSEK_TimeoutCF
            textBoxOSEK_TimeoutCF.Location = new System.Drawing.Point(352, 280);
            textBoxOSEK_TimeoutCF.Name = "textBoxOSEK_TimeoutCF";
            textBoxOSEK_TimeoutCF.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_TimeoutCF.TabIndex = 38;
            textBoxOSEK_TimeoutCF.Text = "";
            textBoxOSEK_TimeoutCF.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_TimeoutCF.TextChanged += new EventHandler(TextBoxOSEK_TimeoutCFTextChanged);

            // labelOSEK_UseFC
            labelOSEK_UseFC.FlatStyle = FlatStyle.System;
            labelOSEK_UseFC.Location = new System.Drawing.Point(448, 56);
            labelOSEK_UseFC.Name = "labelOSEK_UseFC";
            labelOSEK_UseFC.Size = new System.Drawing.Size(120, 23);
            labelOSEK_UseFC.TabIndex = 20;
            labelOSEK_UseFC.Text = "OSEK_UseFC";

            // comboBoxOSEK_UseFC
            comboBoxOSEK_UseFC.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxOSEK_UseFC.Location = new System.Drawing.Point(576, 56);
            comboBoxOSEK_UseFC.Name = "comboBoxOSEK_UseFC";
            comboBoxOSEK_UseFC.Size = new System.Drawing.Size(88, 21);
            comboBoxOSEK_UseFC.TabIndex = 39;
            comboBoxOSEK_UseFC.SelectedIndexChanged += new EventHandler(ComboBoxOSEK_UseFCSelectedIndexChanged);

            // labelOSEK_UseAllFC
            labelOSEK_UseAllFC.FlatStyle = FlatStyle.System;
            labelOSEK_UseAllFC.Location = new System.Drawing.Point(448, 88);
            labelOSEK_UseAllFC.Name = "labelOSEK_UseAllFC";
            labelOSEK_UseAllFC.Size = new System.Drawing.Size(120, 23);
            labelOSEK_UseAllFC.TabIndex = 40;
            labelOSEK_UseAllFC.Text = "OSEK_UseAllFC";

            // comboBoxOSEK_UseAllFC
            comboBoxOSEK_UseAllFC.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxOSEK_UseAllFC.Location = new System.Drawing.Point(576, 88);
            comboBoxOSEK_UseAllFC.Name = "comboBoxOSEK_UseAllFC";
            comboBoxOSEK_UseAllFC.Size = new System.Drawing.Size(88, 21);
            comboBoxOSEK_UseAllFC.TabIndex = 41;
            comboBoxOSEK_UseAllFC.SelectedIndexChanged += new EventHandler(ComboBoxOSEK_UseAllFCSelectedIndexChanged);

            // labelOSEK_UseSTminFromFC
            labelOSEK_UseSTminFromFC.FlatStyle = FlatStyle.System;
            labelOSEK_UseSTminFromFC.Location = new System.Drawing.Point(448, 120);
            labelOSEK_UseSTminFromFC.Name = "labelOSEK_UseSTminFromFC";
            labelOSEK_UseSTminFromFC.Size = new System.Drawing.Size(128, 24);
            labelOSEK_UseSTminFromFC.TabIndex = 42;
            labelOSEK_UseSTminFromFC.Text = "OSEK_UseSTminFromFC";

            // comboBoxOSEK_UseSTminFromFC
            comboBoxOSEK_UseSTminFromFC.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxOSEK_UseSTminFromFC.Location = new System.Drawing.Point(576, 120);
            comboBoxOSEK_UseSTminFromFC.Name = "comboBoxOSEK_UseSTminFromFC";
            comboBoxOSEK_UseSTminFromFC.Size = new System.Drawing.Size(88, 21);
            comboBoxOSEK_UseSTminFromFC.TabIndex = 43;
            comboBoxOSEK_UseSTminFromFC.SelectedIndexChanged += new EventHandler(ComboBoxOSEK_UseSTminFromFCSelectedIndexChanged);

            // labelOSEK_FixedSTmin
            labelOSEK_FixedSTmin.FlatStyle = FlatStyle.System;
            labelOSEK_FixedSTmin.Location = new System.Drawing.Point(448, 152);
            labelOSEK_FixedSTmin.Name = "labelOSEK_FixedSTmin";
            labelOSEK_FixedSTmin.Size = new System.Drawing.Size(120, 23);
            labelOSEK_FixedSTmin.TabIndex = 44;
            labelOSEK_FixedSTmin.Text = "OSEK_FixedSTmin";

            // textBoxOSEK_FixedSTmin
            textBoxOSEK_FixedSTmin.Location = new System.Drawing.Point(576, 152);
            textBoxOSEK_FixedSTmin.Name = "textBoxOSEK_FixedSTmin";
            textBoxOSEK_FixedSTmin.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_FixedSTmin.TabIndex = 47;
            textBoxOSEK_FixedSTmin.Text = "";
            textBoxOSEK_FixedSTmin.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_FixedSTmin.TextChanged += new EventHandler(TextBoxOSEK_FixedSTminTextChanged);

            // labelOSEK_MaxWF
            labelOSEK_MaxWF.FlatStyle = FlatStyle.System;
            labelOSEK_MaxWF.Location = new System.Drawing.Point(448, 184);
            labelOSEK_MaxWF.Name = "labelOSEK_MaxWF";
            labelOSEK_MaxWF.Size = new System.Drawing.Size(120, 23);
            labelOSEK_MaxWF.TabIndex = 46;
            labelOSEK_MaxWF.Text = "OSEK_MaxWF";

            // textBoxOSEK_MaxWF
            textBoxOSEK_MaxWF.Location = new System.Drawing.Point(576, 184);
            textBoxOSEK_MaxWF.Name = "textBoxOSEK_MaxWF";
            textBoxOSEK_MaxWF.Size = new System.Drawing.Size(88, 20);
            textBoxOSEK_MaxWF.TabIndex = 48;
            textBoxOSEK_MaxWF.Text = "";
            textBoxOSEK_MaxWF.TextAlign = HorizontalAlignment.Right;
            textBoxOSEK_MaxWF.TextChanged += new EventHandler(TextBoxOSEK_MaxWFTextChanged);

            // labelDIAG_Timeout
            labelDIAG_Timeout.FlatStyle = FlatStyle.System;
            labelDIAG_Timeout.Location = new System.Drawing.Point(448, 216);
            labelDIAG_Timeout.Name = "labelDIAG_Timeout";
            labelDIAG_Timeout.Size = new System.Drawing.Size(120, 23);
            labelDIAG_Timeout.TabIndex = 49;
            labelDIAG_Timeout.Text = "DIAG_Timeout";

            // textBoxDIAG_Timeout
            textBoxDIAG_Timeout.Location = new System.Drawing.Point(576, 216);
            textBoxDIAG_Timeout.Name = "textBoxDIAG_Timeout";
            textBoxDIAG_Timeout.Size = new System.Drawing.Size(88, 20);
            textBoxDIAG_Timeout.TabIndex = 50;
            textBoxDIAG_Timeout.Text = "";
            textBoxDIAG_Timeout.TextAlign = HorizontalAlignment.Right;
            textBoxDIAG_Timeout.TextChanged += new EventHandler(TextBoxDIAG_TimeoutTextChanged);

            // labelDIAG_TimeoutEx
            labelDIAG_TimeoutEx.FlatStyle = FlatStyle.System;
            labelDIAG_TimeoutEx.Location = new System.Drawing.Point(448, 248);
            labelDIAG_TimeoutEx.Name = "labelDIAG_TimeoutEx";
            labelDIAG_TimeoutEx.Size = new System.Drawing.Size(120, 23);
            labelDIAG_TimeoutEx.TabIndex = 51;
            labelDIAG_TimeoutEx.Text = "DIAG_TimeoutEx";

            // textBoxDIAG_TimeoutEx
            textBoxDIAG_TimeoutEx.Location = new System.Drawing.Point(576, 248);
            textBoxDIAG_TimeoutEx.Name = "textBoxDIAG_TimeoutEx";
            textBoxDIAG_TimeoutEx.Size = new System.Drawing.Size(88, 20);
            textBoxDIAG_TimeoutEx.TabIndex = 52;
            textBoxDIAG_TimeoutEx.Text = "";
            textBoxDIAG_TimeoutEx.TextAlign = HorizontalAlignment.Right;
            textBoxDIAG_TimeoutEx.TextChanged += new EventHandler(TextBoxDIAG_TimeoutExTextChanged);

            // labelDIAG_MaxRP
            labelDIAG_MaxRP.FlatStyle = FlatStyle.System;
            labelDIAG_MaxRP.Location = new System.Drawing.Point(448, 280);
            labelDIAG_MaxRP.Name = "labelDIAG_MaxRP";
            labelDIAG_MaxRP.Size = new System.Drawing.Size(120, 23);
            labelDIAG_MaxRP.TabIndex = 53;
            labelDIAG_MaxRP.Text = "DIAG_MaxRP";

            // textBoxDIAG_MaxRP
            textBoxDIAG_MaxRP.Location = new System.Drawing.Point(576, 280);
            textBoxDIAG_MaxRP.Name = "textBoxDIAG_MaxRP";
            textBoxDIAG_MaxRP.Size = new System.Drawing.Size(88, 20);
            textBoxDIAG_MaxRP.TabIndex = 54;
            textBoxDIAG_MaxRP.Text = "";
            textBoxDIAG_MaxRP.TextAlign = HorizontalAlignment.Right;
            textBoxDIAG_MaxRP.TextChanged += new EventHandler(TextBoxDIAG_MaxRPTextChanged);

            #endregion

            #region error provider

            errorProviderCAN_RxQueue.ContainerControl = this;
            errorProviderCAN_BTR0.ContainerControl = this;
            errorProviderCAN_BTR1.ContainerControl = this;
            errorProviderOSEK_TargetAddress.ContainerControl = this;
            errorProviderOSEK_ECU.ContainerControl = this;
            errorProviderOSEK_BaseAddress.ContainerControl = this;
            errorProviderOSEK_RxID.ContainerControl = this;
            errorProviderOSEK_TxID.ContainerControl = this;
            errorProviderOSEK_BS.ContainerControl = this;
            errorProviderOSEK_STmin.ContainerControl = this;
            errorProviderOSEK_PaddingValue.ContainerControl = this;
            errorProviderOSEK_RxMask.ContainerControl = this;
            errorProviderOSEK_TimeoutACK.ContainerControl = this;
            errorProviderOSEK_TimeoutFC.ContainerControl = this;
            errorProviderOSEK_TimeoutCF.ContainerControl = this;
            errorProviderOSEK_FixedSTmin.ContainerControl = this;
            errorProviderOSEK_MaxWF.ContainerControl = this;
            errorProviderDIAG_Timeout.ContainerControl = this;
            errorProviderDIAG_TimeoutEx.ContainerControl = this;
            errorProviderDIAG_MaxRP.ContainerControl = this;

            #endregion

            // Can32IniView
            Controls.Add(groupBoxUnit);
            Controls.Add(groupBoxEDIABAS);
            Controls.Add(groupBoxGeneral);
            Name = "Can32IniView";
            Size = new System.Drawing.Size(688, 520);

            groupBoxUnit.ResumeLayout(false);
            groupBoxEDIABAS.ResumeLayout(false);
            groupBoxGeneral.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region methods

        /// <summary>
        /// Fills two fixed, mutually inverse tables of 37 pairs: the underscore maps to Tester_0, A
        /// to Z map to Tester_1 to Tester_26, and the digits 0 to 9 map to Tester_27 to Tester_36.
        /// For example unit K gives Tester_11, and Tester_11 gives K back.
        /// </summary>
        private void InitMappingHashtables()
        {
            unitTesterMapping["_"] = "Tester_0";
            unitTesterMapping["A"] = "Tester_1";
            unitTesterMapping["B"] = "Tester_2";
            unitTesterMapping["C"] = "Tester_3";
            unitTesterMapping["D"] = "Tester_4";
            unitTesterMapping["E"] = "Tester_5";
            unitTesterMapping["F"] = "Tester_6";
            unitTesterMapping["G"] = "Tester_7";
            unitTesterMapping["H"] = "Tester_8";
            unitTesterMapping["I"] = "Tester_9";
            unitTesterMapping["J"] = "Tester_10";
            unitTesterMapping["K"] = "Tester_11";
            unitTesterMapping["L"] = "Tester_12";
            unitTesterMapping["M"] = "Tester_13";
            unitTesterMapping["N"] = "Tester_14";
            unitTesterMapping["O"] = "Tester_15";
            unitTesterMapping["P"] = "Tester_16";
            unitTesterMapping["Q"] = "Tester_17";
            unitTesterMapping["R"] = "Tester_18";
            unitTesterMapping["S"] = "Tester_19";
            unitTesterMapping["T"] = "Tester_20";
            unitTesterMapping["U"] = "Tester_21";
            unitTesterMapping["V"] = "Tester_22";
            unitTesterMapping["W"] = "Tester_23";
            unitTesterMapping["X"] = "Tester_24";
            unitTesterMapping["Y"] = "Tester_25";
            unitTesterMapping["Z"] = "Tester_26";
            unitTesterMapping["0"] = "Tester_27";
            unitTesterMapping["1"] = "Tester_28";
            unitTesterMapping["2"] = "Tester_29";
            unitTesterMapping["3"] = "Tester_30";
            unitTesterMapping["4"] = "Tester_31";
            unitTesterMapping["5"] = "Tester_32";
            unitTesterMapping["6"] = "Tester_33";
            unitTesterMapping["7"] = "Tester_34";
            unitTesterMapping["8"] = "Tester_35";
            unitTesterMapping["9"] = "Tester_36";

            // Must stay the exact inverse of the table above; a tester section read from the file
            // is shown only when its name is a key here.
            testerUnitMapping["Tester_0"] = "_";
            testerUnitMapping["Tester_1"] = "A";
            testerUnitMapping["Tester_2"] = "B";
            testerUnitMapping["Tester_3"] = "C";
            testerUnitMapping["Tester_4"] = "D";
            testerUnitMapping["Tester_5"] = "E";
            testerUnitMapping["Tester_6"] = "F";
            testerUnitMapping["Tester_7"] = "G";
            testerUnitMapping["Tester_8"] = "H";
            testerUnitMapping["Tester_9"] = "I";
            testerUnitMapping["Tester_10"] = "J";
            testerUnitMapping["Tester_11"] = "K";
            testerUnitMapping["Tester_12"] = "L";
            testerUnitMapping["Tester_13"] = "M";
            testerUnitMapping["Tester_14"] = "N";
            testerUnitMapping["Tester_15"] = "O";
            testerUnitMapping["Tester_16"] = "P";
            testerUnitMapping["Tester_17"] = "Q";
            testerUnitMapping["Tester_18"] = "R";
            testerUnitMapping["Tester_19"] = "S";
            testerUnitMapping["Tester_20"] = "T";
            testerUnitMapping["Tester_21"] = "U";
            testerUnitMapping["Tester_22"] = "V";
            testerUnitMapping["Tester_23"] = "W";
            testerUnitMapping["Tester_24"] = "X";
            testerUnitMapping["Tester_25"] = "Y";
            testerUnitMapping["Tester_26"] = "Z";
            testerUnitMapping["Tester_27"] = "0";
            testerUnitMapping["Tester_28"] = "1";
            testerUnitMapping["Tester_29"] = "2";
            testerUnitMapping["Tester_30"] = "3";
            testerUnitMapping["Tester_31"] = "4";
            testerUnitMapping["Tester_32"] = "5";
            testerUnitMapping["Tester_33"] = "6";
            testerUnitMapping["Tester_34"] = "7";
            testerUnitMapping["Tester_35"] = "8";
            testerUnitMapping["Tester_36"] = "9";
        }

        /// <summary>
        /// Builds a data object from the default constants without writing anything. The defaults
        /// reach the file only after the new section is selected: its cleared boxes receive these
        /// values, and each box whose text changes runs its handler, which validates and writes the
        /// value, so a default that fails its check is shown with an error icon and not written.
        /// </summary>
        private EDIABAS_X_Data CreateDefaultEDIABAS_X_Data(string iniSection)
        {
            EDIABAS_X_Data ediabas_x_data = new EDIABAS_X_Data(iniSection);

            ediabas_x_data.CAN_RxQueue = Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_RXQUEUE;
            ediabas_x_data.CAN_ExtIDs  = Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_EXTIDS;
            ediabas_x_data.CAN_BTR0 = Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR0;
            ediabas_x_data.CAN_BTR1 = Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR1;

            return ediabas_x_data;
        }
        /// <summary>
        /// Same pattern for a unit: the values are written only when the new unit is selected and
        /// its cleared controls are filled, through the same handlers that handle user edits.
        /// </summary>
        private Tester_X_Data CreateDefaultTester_X_Data(string iniSection)
        {
            Tester_X_Data tester_x_data = new Tester_X_Data(iniSection);

            tester_x_data.EDB_Channel = Can32IniEditorDefines.CAN32_INI_DEFAULT_EDB_CHANNEL;
            tester_x_data.CL_Speed = Can32IniEditorDefines.CAN32_INI_DEFAULT_CL_SPEED;
            tester_x_data.OSEK_AddressMode = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_ADDRESSMODE;
            tester_x_data.OSEK_TargetAddress = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_TARGETADDRESS;
            tester_x_data.OSEK_ECU = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_ECU;
            tester_x_data.OSEK_BaseAddress = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_BASEADDRESS;
            tester_x_data.OSEK_RxID = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_RXID;
            tester_x_data.OSEK_TxID = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_TXID;
            tester_x_data.OSEK_BS = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_BS;
            tester_x_data.OSEK_STmin = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_STMIN;
            tester_x_data.OSEK_ZeroPadding = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_ZEROPADDING;
            tester_x_data.OSEK_PaddingValue = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_PADDINGVALUE;
            tester_x_data.OSEK_RxMask = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_RXMASK;
            tester_x_data.OSEK_TimeoutACK = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_TIMEOUTACK;
            tester_x_data.OSEK_TimeoutFC = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_TIMEOUTFC;
            tester_x_data.OSEK_TimeoutCF = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_TIMEOUTCF;
            tester_x_data.OSEK_UseFC = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_USEFC;
            tester_x_data.OSEK_UseAllFC = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_USEALLFC;
            tester_x_data.OSEK_UseSTminFromFC = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_USESTMINFROMFC;
            tester_x_data.OSEK_FixedSTmin = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_FIXEDSTMIN;
            tester_x_data.OSEK_MaxWF = Can32IniEditorDefines.CAN32_INI_DEFAULT_OSEK_MAXWF;
            tester_x_data.DIAG_Timeout = Can32IniEditorDefines.CAN32_INI_DEFAULT_DIAG_TIMEOUT;
            tester_x_data.DIAG_TimeoutEx = Can32IniEditorDefines.CAN32_INI_DEFAULT_DIAG_TIMEOUTEX;
            tester_x_data.DIAG_MaxRP = Can32IniEditorDefines.CAN32_INI_DEFAULT_DIAG_MAXRP;

            return tester_x_data;
        }

        /// <summary>
        /// init controls
        /// </summary>
        private void InitControls()
        {
            #region CAN32.INI

            // [Ediabas] section ComboBox items
            comboBoxLogging.Items.Add(Can32IniEditorDefines.INI_ACTIVE);
            // Items are always found by string through FindStringExact, so their order is for
            // display; the handlers translate the shown INI_ACTIVE and INI_DEACTIVE into INI_TRUE
            // and INI_FALSE for the file.
            comboBoxLogging.Items.Add(Can32IniEditorDefines.INI_DEACTIVE);

            // [EDIABAS_X] section ComboBox items
            comboBoxCAN_ExtIDs.Items.Add(Can32IniEditorDefines.INI_ACTIVE);
            comboBoxCAN_ExtIDs.Items.Add(Can32IniEditorDefines.INI_DEACTIVE);

            // [TESTER_X] section ComboBox items
            comboBoxCL_Speed.Items.Add(Can32IniEditorDefines.INI_ACTIVE);
            comboBoxCL_Speed.Items.Add(Can32IniEditorDefines.INI_DEACTIVE);
            comboBoxOSEK_AddressMode.Items.Add(Can32IniEditorDefines.INI_ACTIVE);
            comboBoxOSEK_AddressMode.Items.Add(Can32IniEditorDefines.INI_DEACTIVE);
            comboBoxOSEK_ZeroPadding.Items.Add(Can32IniEditorDefines.INI_ACTIVE);
            comboBoxOSEK_ZeroPadding.Items.Add(Can32IniEditorDefines.INI_DEACTIVE);
            comboBoxOSEK_UseFC.Items.Add(Can32IniEditorDefines.INI_ACTIVE);
            comboBoxOSEK_UseFC.Items.Add(Can32IniEditorDefines.INI_DEACTIVE);
            comboBoxOSEK_UseAllFC.Items.Add(Can32IniEditorDefines.INI_ACTIVE);
            comboBoxOSEK_UseAllFC.Items.Add(Can32IniEditorDefines.INI_DEACTIVE);
            comboBoxOSEK_UseSTminFromFC.Items.Add(Can32IniEditorDefines.INI_ACTIVE);
            comboBoxOSEK_UseSTminFromFC.Items.Add(Can32IniEditorDefines.INI_DEACTIVE);

            // The user-defined entry is listed first; ParseBaudrate and
            // ComboBoxBaudrateSelectedIndexChanged compare items by string, so this order only
            // affects display.
            comboBoxBaudrate.Items.Add(Can32IniEditorDefines.BAUDRATE_USER);
            comboBoxBaudrate.Items.Add(Can32IniEditorDefines.BAUDRATE_100);
            comboBoxBaudrate.Items.Add(Can32IniEditorDefines.BAUDRATE_250);
            comboBoxBaudrate.Items.Add(Can32IniEditorDefines.BAUDRATE_500);

            #endregion
        }

        /// <summary>
        /// Enables or disables the three blocks as a whole, then lets the two Check methods set the
        /// inner controls from whether any sections are listed. With enable false the blocks stay
        /// unusable whatever the inner flags say, because a disabled container disables its
        /// children.
        /// </summary>
        public void SetControlState(bool enable)
        {
            textBoxTesterCount.Enabled = enable;
            groupBoxGeneral.Enabled = enable;
            comboBoxLogging.Enabled = enable;

            groupBoxEDIABAS.Enabled = enable;

            groupBoxUnit.Enabled= enable;

            // When a section list is empty these calls also blank its edit controls; that writes
            // nothing, because the empty combo has no selection for the field handlers to use.
            CheckEDIABAS_XCtrlState();
            CheckTESTER_XCtrlState();
        }

        /// <summary>
        /// load can32.ini
        /// </summary>
        public void LoadCan32Ini()
        {
            // Without the file a warning is shown and the view is disabled; the hashtables and
            // lists keep whatever an earlier load put in them.
            if (false == Can32IniManager.CheckFileExists())
            {
                MessageBox.Show(Can32IniEditorDefines.MESSAGE_WARNING_CAN32_NOT_FOUND, 
                                Can32IniEditorDefines.APPLICATION_NAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, 
                                MessageBoxDefaultButton.Button1);

                SetControlState(false);
                return;
            }
            Can32IniManager.CheckReadOnly();

            // [Ediabas] Section
            textBoxTesterCount.Text = Can32IniManager.ReadTesterCount();
            // The tester count assigned just above already went back to the file through
            // TextBoxTesterCountTextChanged whenever it changed the box.
            string logging = Can32IniManager.ReadLogging();
            // Only an exact INI_TRUE selects the active item and every other string selects the
            // inactive one; the index change fires ComboBoxLoggingSelectedIndexChanged, which
            // writes INI_TRUE or INI_FALSE, so a different spelling in the file can be replaced on
            // load.
            if (logging == Can32IniEditorDefines.INI_TRUE)
            {
                comboBoxLogging.SelectedIndex = comboBoxLogging.FindStringExact(Can32IniEditorDefines.INI_ACTIVE);
            }
            else
            {
                comboBoxLogging.SelectedIndex = comboBoxLogging.FindStringExact(Can32IniEditorDefines.INI_DEACTIVE);
            }

            // [EDIABAS_X] Sections
            string[] iniSections = Can32IniManager.GetIniSections();

            // Clearing the list also drops its selection, so the CAN handlers stay idle until a
            // section is selected again; the hashtable is not cleared, since ReadEDIABAS_X_Section
            // overwrites entries by name.
            comboBoxEDIABAS.Items.Clear();
            foreach(string section in iniSections)
            {
                // A name qualifies when it contains the EDIABAS_X name anywhere, not only at its
                // start; empty names are skipped. Each qualifying name is both listed and read, so
                // list and hashtable hold the same keys.
                if (section.Length > 0 && section.IndexOf(Can32IniEditorDefines.CAN32INI_SECTION_EDIABAS_X) != -1)
                {
                    comboBoxEDIABAS.Items.Add(section);
                    ReadEDIABAS_X_Section(section);
                }
            }

            if (comboBoxEDIABAS.Items.Count > 0)
            {
                // Selecting the first name in sorted order fires
                // ComboBoxEDIABASSelectedIndexChanged, which fills the CAN boxes; their
                // TextChanged handlers can then write the same values back to the file.
                comboBoxEDIABAS.SelectedIndex = 0;
            }

            // Sets the CAN controls from whether any section is listed; because this re-enables
            // both BTR boxes, ParseBaudrate must run afterwards to lock them again for a preset
            // rate.
            CheckEDIABAS_XCtrlState();

            // display baudrate
            ParseBaudrate(); 

            // Must come before a unit is selected: the unit selection handler finds the unit's
            // channel by looking up a section name in this list.
            UpdateEDB_ChannelComboBox();

            // [TESTER_X] Sections
            comboBoxUnits.Items.Clear();
            foreach (string section in iniSections)
            {
                if (section.Length > 0 && section.IndexOf(Can32IniEditorDefines.CAN32INI_SECTION_TESTER_X) != -1)
                {
                    // A qualifying name that is not a key in testerUnitMapping gives null and is
                    // neither listed nor read.
                    string unit = (string) testerUnitMapping[section];
                    if (null != unit)
                    {
                        comboBoxUnits.Items.Add(unit);
                        ReadTESTER_X_Section(section);
                    }
                }
            }

            if (comboBoxUnits.Items.Count > 0)
            {
                // Fires ComboBoxUnitsSelectedIndexChanged for the first unit in string order,
                // which fills every tester control.
                comboBoxUnits.SelectedIndex = 0;
            }

            CheckTESTER_XCtrlState();

            // Warns once for each empty list; the view is still enabled just after, so the user
            // can add the missing sections.
            CheckIniConsistency();
            SetControlState(true);
            // Repeated because SetControlState calls CheckEDIABAS_XCtrlState, which re-enables
            // both BTR boxes; this call locks them again when the pair matches a preset.
            ParseBaudrate(); 
        }

        /// <summary>
        /// Reads one section's four keys and stores a new object under the section name, replacing
        /// any earlier entry. It writes nothing and touches no control, so the section must be
        /// selected afterwards to be shown.
        /// </summary>
        private void ReadEDIABAS_X_Section(string ediabas_x_section)
        {
            EDIABAS_X_Data ediabas_x_data = new EDIABAS_X_Data(ediabas_x_section);

            ediabas_x_data.CAN_RxQueue = Can32IniManager.ReadCAN_RxQueue(ediabas_x_section);
            // True only when the file's string equals INI_TRUE exactly; the comparison is
            // case-sensitive, so any other string becomes false.
            ediabas_x_data.CAN_ExtIDs = Can32IniManager.ReadCAN_ExtIDs(ediabas_x_section) == Can32IniEditorDefines.INI_TRUE;
            ediabas_x_data.CAN_BTR0 = Can32IniManager.ReadCAN_BTR0(ediabas_x_section);
            ediabas_x_data.CAN_BTR1 = Can32IniManager.ReadCAN_BTR1(ediabas_x_section);
          
            // Assigning through the indexer adds a new key or replaces an existing one, so reading
            // a section twice leaves one entry.
            ediabasSectionData[ediabas_x_section] = ediabas_x_data;
        }

        /// <summary>
        /// Same pattern for a tester section: twenty-four reads, six of them turned into flags by
        /// an exact INI_TRUE comparison, with the result replacing any entry under that name.
        /// </summary>
        private void ReadTESTER_X_Section(string tester_x_section)
        {
            Tester_X_Data tester_x_data = new Tester_X_Data(tester_x_section);

            tester_x_data.EDB_Channel = Can32IniManager.ReadEDB_Channel(tester_x_section);
            tester_x_data.CL_Speed = Can32IniManager.ReadCL_Speed(tester_x_section) == Can32IniEditorDefines.INI_TRUE;
            tester_x_data.OSEK_AddressMode = Can32IniManager.ReadOSEK_AddressMode(tester_x_section) == Can32IniEditorDefines.INI_TRUE;
            tester_x_data.OSEK_TargetAddress = Can32IniManager.ReadOSEK_TargetAddress(tester_x_section);
            tester_x_data.OSEK_ECU = Can32IniManager.ReadOSEK_ECU(tester_x_section);
            tester_x_data.OSEK_BaseAddress = Can32IniManager.ReadOSEK_BaseAddress(tester_x_section);
            tester_x_data.OSEK_RxID = Can32IniManager.ReadOSEK_RxID(tester_x_section);
            tester_x_data.OSEK_TxID = Can32IniManager.ReadOSEK_TxID(tester_x_section);
            tester_x_data.OSEK_BS = Can32IniManager.ReadOSEK_BS(tester_x_section);
            tester_x_data.OSEK_STmin = Can32IniManager.ReadOSEK_STmin(tester_x_section);
            tester_x_data.OSEK_ZeroPadding = Can32IniManager.ReadOSEK_ZeroPadding(tester_x_section) == Can32IniEditorDefines.INI_TRUE;
            tester_x_data.OSEK_PaddingValue = Can32IniManager.ReadOSEK_PaddingValue(tester_x_section);
            tester_x_data.OSEK_RxMask = Can32IniManager.ReadOSEK_RxMask(tester_x_section);
            tester_x_data.OSEK_TimeoutACK = Can32IniManager.ReadOSEK_TimeoutACK(tester_x_section);
            tester_x_data.OSEK_TimeoutFC = Can32IniManager.ReadOSEK_TimeoutFC(tester_x_section);
            tester_x_data.OSEK_TimeoutCF = Can32IniManager.ReadOSEK_TimeoutCF(tester_x_section);
            tester_x_data.OSEK_UseFC = Can32IniManager.ReadOSEK_UseFC(tester_x_section) == Can32IniEditorDefines.INI_TRUE;
            tester_x_data.OSEK_UseAllFC = Can32IniManager.ReadOSEK_UseAllFC(tester_x_section) == Can32IniEditorDefines.INI_TRUE;
            tester_x_data.OSEK_UseSTminFromFC = Can32IniManager.ReadOSEK_UseSTminFromFC(tester_x_section) == Can32IniEditorDefines.INI_TRUE;
            tester_x_data.OSEK_FixedSTmin = Can32IniManager.ReadOSEK_FixedSTmin(tester_x_section);
            tester_x_data.OSEK_MaxWF = Can32IniManager.ReadOSEK_MaxWF(tester_x_section);
            tester_x_data.DIAG_Timeout = Can32IniManager.ReadDIAG_Timeout(tester_x_section);
            tester_x_data.DIAG_TimeoutEx = Can32IniManager.ReadDIAG_TimeoutEx(tester_x_section);
            tester_x_data.DIAG_MaxRP = Can32IniManager.ReadDIAG_MaxRP(tester_x_section);

            testerSectionData[tester_x_section] = tester_x_data;
        }

        #region CAN32.INI write events

        /// <summary>
        /// Every change to the read-only box, from LoadCan32Ini or UpdateTesterCount, is passed to
        /// the file without a check; this handler is how the tester count gets saved.
        /// </summary>
        private void TextBoxTesterCountTextChanged(object sender, EventArgs e)
        {
            Can32IniManager.WriteTesterCount(textBoxTesterCount.Text);
        }

        #endregion

        /// <summary>
        /// Infers the rate from the two BTR text boxes, not from cached data, so it must run after
        /// the boxes are filled. A pair equal to one preset's two constants locks both boxes and
        /// selects that preset; any other pair, including one where only one byte matches, unlocks
        /// them and selects the user entry.
        /// </summary>
        private void ParseBaudrate()
        {
            // Both bytes must equal the constants as exact strings, so the same number written
            // with different case or extra leading zeros counts as user-defined.
            if (textBoxCAN_BTR0.Text == Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR0_BAUDRATE_100 &&
                textBoxCAN_BTR1.Text == Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR1_BAUDRATE_100)
            {
                textBoxCAN_BTR0.Enabled = false;
                textBoxCAN_BTR1.Enabled = false;
                // The index change fires ComboBoxBaudrateSelectedIndexChanged, which assigns the
                // same preset strings to the boxes; since their text does not change, no BTR
                // handler runs.
                comboBoxBaudrate.SelectedIndex = comboBoxBaudrate.FindStringExact(Can32IniEditorDefines.BAUDRATE_100);
            }
            else
            if (textBoxCAN_BTR0.Text == Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR0_BAUDRATE_250 &&
                textBoxCAN_BTR1.Text == Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR1_BAUDRATE_250)
            {
                textBoxCAN_BTR0.Enabled = false;
                textBoxCAN_BTR1.Enabled = false;
                comboBoxBaudrate.SelectedIndex = comboBoxBaudrate.FindStringExact(Can32IniEditorDefines.BAUDRATE_250);
            }
            else
            if (textBoxCAN_BTR0.Text == Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR0_BAUDRATE_500 &&
                textBoxCAN_BTR1.Text == Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR1_BAUDRATE_500)
            {
                textBoxCAN_BTR0.Enabled = false;
                textBoxCAN_BTR1.Enabled = false;
                comboBoxBaudrate.SelectedIndex = comboBoxBaudrate.FindStringExact(Can32IniEditorDefines.BAUDRATE_500);
            }
            else
            {
                // Choosing the user entry here makes the rate handler only keep the boxes enabled;
                // the bytes shown stay as they are.
                textBoxCAN_BTR0.Enabled = true;
                textBoxCAN_BTR1.Enabled = true;
                comboBoxBaudrate.SelectedIndex = comboBoxBaudrate.FindStringExact(Can32IniEditorDefines.BAUDRATE_USER);
            }
        }


        #region ComboBox EDIABAS

        /// <summary>
        /// Copies the newly selected section's cached data into the CAN controls. Every assignment
        /// that changes a box runs that box's handler, which sees the same selection, validates the
        /// value and writes it to this section again; a value from the file that fails its check is
        /// shown with an error icon and left unwritten.
        /// </summary>
        private void ComboBoxEDIABASSelectedIndexChanged(object sender, EventArgs e)
        {
            // filter unselect
            if (comboBoxEDIABAS.SelectedIndex != -1)
            {
                string iniSection = comboBoxEDIABAS.SelectedItem.ToString();

                // A selected name with no cached entry leaves the controls showing what they
                // showed before.
                EDIABAS_X_Data ediabas_x_data = (EDIABAS_X_Data) ediabasSectionData[iniSection];
                if (ediabas_x_data != null)
                {
                    textBoxCAN_RxQueue.Text  = ediabas_x_data.CAN_RxQueue;
                    if (ediabas_x_data.CAN_ExtIDs)
	                {
                        comboBoxCAN_ExtIDs.SelectedIndex = comboBoxCAN_ExtIDs.FindStringExact(Can32IniEditorDefines.INI_ACTIVE);
	                }
                    else
                    {
                        comboBoxCAN_ExtIDs.SelectedIndex = comboBoxCAN_ExtIDs.FindStringExact(Can32IniEditorDefines.INI_DEACTIVE);
                    }
                    // BTR0 is assigned before BTR1, and ParseBaudrate runs only after both, so the
                    // preset check sees the complete new pair.
                    textBoxCAN_BTR0.Text  = ediabas_x_data.CAN_BTR0;
                    textBoxCAN_BTR1.Text  = ediabas_x_data.CAN_BTR1;

                    // display baudrate
                    ParseBaudrate(); 
                }
            }
        }

        //// CAN32 INI Ediabas -> CAN_RxQueue
        private void TextBoxCAN_RxQueueTextChanged(object sender, EventArgs e)
        {
            // filter unselect
            if (comboBoxEDIABAS.SelectedIndex != -1)
            {
                // The target section is taken from the current selection, so text typed while a
                // section is selected always goes to that section.
                string iniSection = comboBoxEDIABAS.SelectedItem.ToString();

                EDIABAS_X_Data ediabas_x_data = (EDIABAS_X_Data) ediabasSectionData[iniSection];
                if (ediabas_x_data != null)
                {
                    #region store data
                    // Invalid text only sets the error icon; cache and file keep the last value
                    // that passed, which is what reappears after switching to another section and
                    // back.
                    if (IsValidUnsignedIntValue(textBoxCAN_RxQueue.Text))
                    {
                        // Setting an empty message removes the icon from this box.
                        errorProviderCAN_RxQueue.SetError(textBoxCAN_RxQueue, "");
                        ediabas_x_data.CAN_RxQueue = textBoxCAN_RxQueue.Text;
                        Can32IniManager.WriteCAN_RxQueue(iniSection, textBoxCAN_RxQueue.Text);
                    }
                    else
                    {
                        errorProviderCAN_RxQueue.SetError(textBoxCAN_RxQueue, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE);
                    }
                    #endregion
                }
            }
        }

        //// CAN32 INI Ediabas -> CAN_BTR0
        private void TextBoxCAN_BTR0TextChanged(object sender, EventArgs e)
        {
            // filter unselect
            if (comboBoxEDIABAS.SelectedIndex != -1)
            {
                string iniSection = comboBoxEDIABAS.SelectedItem.ToString();

                EDIABAS_X_Data ediabas_x_data = (EDIABAS_X_Data) ediabasSectionData[iniSection];
                if (ediabas_x_data != null)
                {
                    #region store data
                    // Checked as a hex byte. Typing a pair that equals a preset does not switch
                    // the rate combo, because ParseBaudrate is not called from this handler.
                    if (IsValidHexByteValue(textBoxCAN_BTR0.Text))
                    {
                        errorProviderCAN_BTR0.SetError(textBoxCAN_BTR0, "");
                        ediabas_x_data.CAN_BTR0 = textBoxCAN_BTR0.Text;
                        Can32IniManager.WriteCAN_BTR0(iniSection, textBoxCAN_BTR0.Text);
                    }
                    else
                    {
                        errorProviderCAN_BTR0.SetError(textBoxCAN_BTR0, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_HEX_BYTE_VALUE);
                    }
                    #endregion
                }
            }
        }

        //// CAN32 INI Ediabas -> CAN_ExtIDs
        private void ComboBoxCAN_ExtIDsSelectedIndexChanged(object sender, EventArgs e)
        {
            // filter unselect
            if (comboBoxEDIABAS.SelectedIndex != -1)
            {
                string iniSection = comboBoxEDIABAS.SelectedItem.ToString();
    
                EDIABAS_X_Data ediabas_x_data = (EDIABAS_X_Data) ediabasSectionData[iniSection];
                if (ediabas_x_data != null)
                {
                    #region store data
                    // The combo holds only the two flag strings, so anything but the active entry
                    // writes INI_FALSE. SelectedItem is read without its own -1 check;
                    // ClearTextEDIABASControls resets this combo to -1 only after comboBoxEDIABAS
                    // has been deselected, so the outer guard stops that case first.
                    if (Can32IniEditorDefines.INI_ACTIVE == comboBoxCAN_ExtIDs.SelectedItem.ToString())
                    {
                        Can32IniManager.WriteCAN_ExtIDs(iniSection, Can32IniEditorDefines.INI_TRUE);
                        ediabas_x_data.CAN_ExtIDs = true;
                    }
                    else
                    {
                        Can32IniManager.WriteCAN_ExtIDs(iniSection, Can32IniEditorDefines.INI_FALSE);
                        ediabas_x_data.CAN_ExtIDs = false;
                    }
                    #endregion
                }
            }
        }

        //// CAN32 INI Ediabas -> CAN_BTR1
        private void TextBoxCAN_BTR1TextChanged(object sender, EventArgs e)
        {
            // filter unselect
            if (comboBoxEDIABAS.SelectedIndex != -1)
            {
                string iniSection = comboBoxEDIABAS.SelectedItem.ToString();

                EDIABAS_X_Data ediabas_x_data = (EDIABAS_X_Data)ediabasSectionData[iniSection];
                if (ediabas_x_data != null)
                {
                    #region store data
                    // Same rule as BTR0: hex byte check, with cache and file updated together only
                    // when it passes.
                    if (IsValidHexByteValue(textBoxCAN_BTR1.Text))
                    {
                        errorProviderCAN_BTR1.SetError(textBoxCAN_BTR1, "");
                        ediabas_x_data.CAN_BTR1 = textBoxCAN_BTR1.Text;
                        Can32IniManager.WriteCAN_BTR1(iniSection, textBoxCAN_BTR1.Text);
                    }
                    else
                    {
                        errorProviderCAN_BTR1.SetError(textBoxCAN_BTR1, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_HEX_BYTE_VALUE);
                    }
                    #endregion
                }
            }
        }
        
        #endregion

        #region ComboBox Units

        /// <summary>
        /// Copies the selected unit's cached settings into every tester control. Each flag combo is
        /// first set to -1, whose handler returns on its guard, so the next assignment is always a
        /// change and writes the value for this unit; text boxes write only when their text
        /// actually changes and the value passes its check.
        /// </summary>
        private void ComboBoxUnitsSelectedIndexChanged(object sender, EventArgs e)
        {
            // filter unselect
            if (comboBoxUnits.SelectedIndex != -1)
            {
                // The combo shows a unit character; the mapping turns it into the section key, for
                // example C into Tester_3.
                string iniSection = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[iniSection];
                if (tester_x_data != null)
                {
                    string testerChannel = tester_x_data.EDB_Channel;
                    // EDB_Channel holds a port number, so the matching section is found by
                    // comparing each section's CANPort as text; with no match the channel stays
                    // unselected. If several sections report the same port, the last one visited
                    // is kept, and a Hashtable visits its values in no defined order.
                    comboBoxEDB_Channel.SelectedIndex = -1;
                    foreach (EDIABAS_X_Data ediabas_x_data in ediabasSectionData.Values)
                    {
                        // For a unit whose EDB_Channel is "2", a section whose name yields port 2
                        // matches; "02" matches nothing, since the int's ToString gives "2" and
                        // the comparison is on strings.
                        if (ediabas_x_data.CANPort.ToString() == testerChannel)
                        {
                            // The selection fires ComboBoxEDB_ChannelSelectedIndexChanged, which
                            // writes the same port back to this unit's section.
                            comboBoxEDB_Channel.SelectedIndex = comboBoxEDB_Channel.FindStringExact(ediabas_x_data.IniSection);
                        }
                    }

                    comboBoxCL_Speed.SelectedIndex = -1;
                    if(tester_x_data.CL_Speed)
                    {
                        comboBoxCL_Speed.SelectedIndex = comboBoxCL_Speed.FindStringExact(Can32IniEditorDefines.INI_ACTIVE);
                    }
                    else
                    {
                        comboBoxCL_Speed.SelectedIndex = comboBoxCL_Speed.FindStringExact(Can32IniEditorDefines.INI_DEACTIVE);
                    }

                    comboBoxOSEK_AddressMode.SelectedIndex = -1;
                    if(tester_x_data.OSEK_AddressMode)
                    {
                        comboBoxOSEK_AddressMode.SelectedIndex = comboBoxOSEK_AddressMode.FindStringExact(Can32IniEditorDefines.INI_ACTIVE);
                    }
                    else
                    {
                        comboBoxOSEK_AddressMode.SelectedIndex = comboBoxOSEK_AddressMode.FindStringExact(Can32IniEditorDefines.INI_DEACTIVE);
                    }

                    // Text boxes are assigned without a reset, so a string equal to what is
                    // already shown raises no TextChanged and is not written.
                    textBoxOSEK_TargetAddress.Text = tester_x_data.OSEK_TargetAddress;
                    textBoxOSEK_ECU.Text = tester_x_data.OSEK_ECU;
                    textBoxOSEK_BaseAddress.Text = tester_x_data.OSEK_BaseAddress;
                    textBoxOSEK_RxID.Text = tester_x_data.OSEK_RxID;
                    textBoxOSEK_TxID.Text = tester_x_data.OSEK_TxID;
                    textBoxOSEK_BS.Text = tester_x_data.OSEK_BS;
                    textBoxOSEK_STmin.Text = tester_x_data.OSEK_STmin;

                    comboBoxOSEK_ZeroPadding.SelectedIndex = -1;
                    if(tester_x_data.OSEK_ZeroPadding)
                    {
                        comboBoxOSEK_ZeroPadding.SelectedIndex = comboBoxOSEK_ZeroPadding.FindStringExact(Can32IniEditorDefines.INI_ACTIVE);
                    }
                    else
                    {
                        comboBoxOSEK_ZeroPadding.SelectedIndex = comboBoxOSEK_ZeroPadding.FindStringExact(Can32IniEditorDefines.INI_DEACTIVE);
                    }
                    
                    textBoxOSEK_PaddingValue.Text = tester_x_data.OSEK_PaddingValue;
                    textBoxOSEK_RxMask.Text = tester_x_data.OSEK_RxMask;
                    textBoxOSEK_TimeoutACK.Text = tester_x_data.OSEK_TimeoutACK;
                    textBoxOSEK_TimeoutFC.Text = tester_x_data.OSEK_TimeoutFC;
                    textBoxOSEK_TimeoutCF.Text = tester_x_data.OSEK_TimeoutCF;

                    comboBoxOSEK_UseFC.SelectedIndex = -1;
                    if(tester_x_data.OSEK_UseFC)
                    {
                        comboBoxOSEK_UseFC.SelectedIndex = comboBoxOSEK_UseFC.FindStringExact(Can32IniEditorDefines.INI_ACTIVE);
                    }
                    else
                    {
                        comboBoxOSEK_UseFC.SelectedIndex = comboBoxOSEK_UseFC.FindStringExact(Can32IniEditorDefines.INI_DEACTIVE);
                    }

                    comboBoxOSEK_UseAllFC.SelectedIndex = -1;
                    if(tester_x_data.OSEK_UseAllFC)
                    {
                        comboBoxOSEK_UseAllFC.SelectedIndex = comboBoxOSEK_UseAllFC.FindStringExact(Can32IniEditorDefines.INI_ACTIVE);
                    }
                    else
                    {
                        comboBoxOSEK_UseAllFC.SelectedIndex = comboBoxOSEK_UseAllFC.FindStringExact(Can32IniEditorDefines.INI_DEACTIVE);
                    }

                    comboBoxOSEK_UseSTminFromFC.SelectedIndex = -1;
                    if(tester_x_data.OSEK_UseSTminFromFC)
                    {
                        comboBoxOSEK_UseSTminFromFC.SelectedIndex = comboBoxOSEK_UseSTminFromFC.FindStringExact(Can32IniEditorDefines.INI_ACTIVE);
                    }
                    else
                    {
                        comboBoxOSEK_UseSTminFromFC.SelectedIndex = comboBoxOSEK_UseSTminFromFC.FindStringExact(Can32IniEditorDefines.INI_DEACTIVE);
                    }

                    textBoxOSEK_FixedSTmin.Text = tester_x_data.OSEK_FixedSTmin;
                    textBoxOSEK_MaxWF.Text = tester_x_data.OSEK_MaxWF;
                    textBoxDIAG_Timeout.Text = tester_x_data.DIAG_Timeout;
                    textBoxDIAG_TimeoutEx.Text = tester_x_data.DIAG_TimeoutEx;
                    textBoxDIAG_MaxRP.Text = tester_x_data.DIAG_MaxRP;
                }
            }
        }

        /// <summary>
        /// Blanks every tester control. Callers make sure comboBoxUnits has no selection first, so
        /// every field handler's guard fails and the empty values are neither cached nor written.
        /// </summary>
        private void ClearTextTesterControls ()
        {
            comboBoxEDB_Channel.SelectedIndex = -1;
            comboBoxCL_Speed.SelectedIndex = -1;
            comboBoxOSEK_AddressMode.SelectedIndex = -1;
            textBoxOSEK_TargetAddress.Text = "";
            textBoxOSEK_ECU.Text = "";
            textBoxOSEK_BaseAddress.Text = "";
            textBoxOSEK_RxID.Text = "";
            textBoxOSEK_TxID.Text = "";
            textBoxOSEK_BS.Text = "";
            textBoxOSEK_STmin.Text = "";
            comboBoxOSEK_ZeroPadding.SelectedIndex = -1;
            textBoxOSEK_PaddingValue.Text = "";
            textBoxOSEK_RxMask.Text = "";
            textBoxOSEK_TimeoutACK.Text = "";
            textBoxOSEK_TimeoutFC.Text = "";
            textBoxOSEK_TimeoutCF.Text = "";
            comboBoxOSEK_UseFC.SelectedIndex = -1;
            comboBoxOSEK_UseAllFC.SelectedIndex = -1;
            comboBoxOSEK_UseSTminFromFC.SelectedIndex = -1;
            textBoxOSEK_FixedSTmin.Text = "";
            textBoxOSEK_MaxWF.Text = "";
            textBoxDIAG_Timeout.Text = "";
            textBoxDIAG_TimeoutEx.Text = "";
            textBoxDIAG_MaxRP.Text = "";
        }

        //// CAN32 INI -> Ediabas -> new EDIABAS_X
        private void ButtonAddEDIABASClick(object sender, EventArgs e)
        {
            // The dialog gets the lowest free port as its suggestion and every listed section
            // name.
            DialogNewEDIABASSection dlg = new DialogNewEDIABASSection();

            // set default CAN Port number
            // The sections come in no order, so the search repeats until no section uses the port.
            int freePort = 1;
            // Traced with ports visited in the order 3, 1, 2: the first pass moves 1 to 2, then 2
            // to 3, and marks a hit; the second pass meets 3 and moves to 4; the third pass finds
            // nothing, so 4 is suggested.
            bool portUsed = true;
            while (portUsed)
            {
                portUsed = false;
                foreach (EDIABAS_X_Data ediabas_x_data in ediabasSectionData.Values)
                {
                    if (freePort == ediabas_x_data.CANPort)
                    {
                        freePort++;
                        portUsed = true;
                    }
                }
            }
            dlg.CANPort = freePort;

            // build section list
            foreach (string section in comboBoxEDIABAS.Items)
            {
                dlg.AddEDIABAS(section);
            }

            // Only OK continues; cancelling changes nothing in memory or in the file.
            if (DialogResult.OK == dlg.ShowDialog())
            {
                // retrieve new data
                int port = dlg.CANPort;

                // check for existing section
                foreach (EDIABAS_X_Data e_section in ediabasSectionData.Values)
                {
                    // The returned port is checked again against every cached section; on a match
                    // the user is told and nothing is created.
                    if (port == e_section.CANPort)
                    {
                        MessageBox.Show(Can32IniEditorDefines.MESSAGE_WARNING_EDIABAS_X_EXISTING, 
                                        Can32IniEditorDefines.APPLICATION_NAME,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);
                        return;
                    }
                }

                // create section
                string section_name = Can32IniEditorDefines.CAN32INI_SECTION_EDIABAS_X + port.ToString();  
                // The new name is the EDIABAS_X name followed by the port digits, which CANPort
                // later cuts out from its fixed start index. The dialog's choice is
                // TAKE_SETTINGS_NONE, TAKE_SETTINGS_DEFAULT, or otherwise the name of an existing
                // section to copy.
                string takeSettingsSelection = dlg.GetEDIABASTakeSettingsSelection();
                if (Can32IniEditorDefines.TAKE_SETTINGS_NONE == takeSettingsSelection)
                {
                    // The values are read through Can32IniManager under the new name, with the
                    // same reads used on load.
                    ReadEDIABAS_X_Section(section_name);
                }
                else
                if (Can32IniEditorDefines.TAKE_SETTINGS_DEFAULT == takeSettingsSelection)
                {
                    EDIABAS_X_Data defaultEDIABAS_X_Data = CreateDefaultEDIABAS_X_Data(section_name);

                    ediabasSectionData[section_name] = defaultEDIABAS_X_Data;
                }
                else
                {
                    // copy data from selected section
                    EDIABAS_X_Data selectedEDIABAS_X_Data = (EDIABAS_X_Data) ediabasSectionData[takeSettingsSelection];
                    if (selectedEDIABAS_X_Data != null)
                    {
                        EDIABAS_X_Data newEDIABAS_X_Data = new EDIABAS_X_Data(selectedEDIABAS_X_Data);
                        // Renaming through IniSection recomputes the port from the new name, so
                        // the copy reports its own port rather than the source's.
                        newEDIABAS_X_Data.IniSection = section_name;

                        ediabasSectionData[section_name] = newEDIABAS_X_Data;
                    }
                }

                comboBoxEDIABAS.Items.Add(section_name);

                // clear text for user feedback on new entry
                comboBoxEDIABAS.SelectedIndex = -1;
                // Deselecting first makes the CAN handlers ignore the blanked boxes, so the
                // previous section keeps its values. Selecting the new name afterwards changes
                // each box from empty to the new values, and those handlers write them under the
                // new section.
                ClearTextEDIABASControls();

                // select new section
                comboBoxEDIABAS.SelectedIndex = comboBoxEDIABAS.FindStringExact(section_name);

                // Adds the new name to the channel list while keeping the selected unit's channel
                // selected by name.
                UpdateEDB_ChannelComboBox();

                // Enables the CAN controls now that a section exists; ParseBaudrate follows
                // because this re-enables the BTR boxes.
                CheckEDIABAS_XCtrlState();

                // display baudrate
                ParseBaudrate(); 
            }
        }

        /// <summary>
        /// Blanks the CAN controls; called after comboBoxEDIABAS has been deselected, so the
        /// handlers write nothing.
        /// </summary>
        private void ClearTextEDIABASControls()
        {
            textBoxCAN_RxQueue.Text = "";
            comboBoxCAN_ExtIDs.SelectedIndex = -1;
            textBoxCAN_BTR0.Text = "";
            textBoxCAN_BTR1.Text = "";
        }

        //// CAN32 INI -> Ediabas -> remove EDIABAS_X
        private void ButtonRemoveEDIABASClick(object sender, EventArgs e)
        {
            // Removes the selected section from the file, then the list, then the hashtable.
            // Confirmation is asked only when it is the last section, and No leaves everything as
            // it was.
            if (comboBoxEDIABAS.SelectedIndex != -1)
            {
                if (comboBoxEDIABAS.Items.Count <= 1)
                {
                    // last EDIABAS_X section
                    if (DialogResult.No == MessageBox.Show(Can32IniEditorDefines.MESSAGE_WARNING_EDIABAS_X_NEEDED,
                                              Can32IniEditorDefines.APPLICATION_NAME,
                                              MessageBoxButtons.YesNo,
                                              MessageBoxIcon.Question, 
                                              MessageBoxDefaultButton.Button1))
                    {
                        return;
                    }
                }

                // actual remove ediabas_x section
                string selectedSection = comboBoxEDIABAS.SelectedItem.ToString();

                Can32IniManager.DeleteSection(selectedSection);

                comboBoxEDIABAS.Items.Remove(comboBoxEDIABAS.SelectedItem);
                ediabasSectionData.Remove(selectedSection);

                // Choosing the first remaining entry fires the selection handler, which refills
                // the CAN boxes from that section.
                if (comboBoxEDIABAS.Items.Count > 0)
                {
                    comboBoxEDIABAS.SelectedIndex = 0;
                }
                // With no sections left this shows the warning; it warns as well if the unit list
                // is empty.
                CheckIniConsistency();
                
                CheckEDIABAS_XCtrlState();
                // Rebuilt after removal. A unit whose channel was the removed section keeps its
                // EDB_Channel in cache and file, but the channel list no longer holds that name,
                // so it ends up unselected and nothing is written.
                UpdateEDB_ChannelComboBox();
            }
        }

        /// <summary>
        /// Only warns; it neither blocks editing nor creates a section. Runs after loading and
        /// after each removal.
        /// </summary>
        private void CheckIniConsistency()
        {
            if (comboBoxEDIABAS.Items.Count <= 0)
            {
                MessageBox.Show(Can32IniEditorDefines.MESSAGE_WARNING_NOEDIABAS_X_SECTION, 
                                Can32IniEditorDefines.APPLICATION_NAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, 
                                MessageBoxDefaultButton.Button1);
            }

            if (comboBoxUnits.Items.Count <= 0)
            {
                MessageBox.Show(Can32IniEditorDefines.MESSAGE_WARNING_NOTESTER_X_SECTION, 
                                Can32IniEditorDefines.APPLICATION_NAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Ties the CAN controls to whether any EDIABAS_X section is listed. With none, the boxes
        /// are blanked, the extended-ID combo shows the inactive entry and the rate combo is
        /// deselected; none of it is written, because comboBoxEDIABAS has no selection and the rate
        /// handler returns on -1. With sections present both BTR boxes are enabled whatever the
        /// rate, which is why ParseBaudrate is called after it.
        /// </summary>
        private void CheckEDIABAS_XCtrlState()
        {
            bool enabled = comboBoxEDIABAS.Items.Count > 0;

            comboBoxEDIABAS.Enabled = enabled;
            comboBoxCAN_ExtIDs.Enabled = enabled;
            if (false == enabled)
            {
                comboBoxCAN_ExtIDs.SelectedIndex = comboBoxCAN_ExtIDs.FindStringExact(Can32IniEditorDefines.INI_DEACTIVE);
            }
            textBoxCAN_RxQueue.Enabled = enabled;
            if (false == enabled)
            {
                textBoxCAN_RxQueue.Text = "";
            }
           textBoxCAN_BTR0.Enabled = enabled;
            if (false == enabled)
            {
                textBoxCAN_BTR0.Text = "";
            }
            textBoxCAN_BTR1.Enabled = enabled;
            if (false == enabled)
            {
                textBoxCAN_BTR1.Text = "";
            }
            buttonRemoveEDIABAS.Enabled = enabled;
            comboBoxBaudrate.Enabled = enabled;
            if (false == enabled)
            {
                comboBoxBaudrate.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Same idea for the unit block: every tester control follows whether any unit is listed,
        /// and with none they are blanked through ClearTextTesterControls while comboBoxUnits is
        /// empty, so nothing is written.
        /// </summary>
        private void CheckTESTER_XCtrlState()
        {
            bool enabled = comboBoxUnits.Items.Count > 0;

            comboBoxUnits.Enabled = enabled;
            comboBoxEDB_Channel.Enabled = enabled;
            comboBoxCL_Speed.Enabled = enabled;
            comboBoxOSEK_AddressMode .Enabled = enabled;
            textBoxOSEK_TargetAddress.Enabled = enabled;
            textBoxOSEK_ECU.Enabled = enabled;
            textBoxOSEK_BaseAddress.Enabled = enabled;
            textBoxOSEK_RxID.Enabled = enabled;
            textBoxOSEK_TxID.Enabled = enabled;
            textBoxOSEK_BS.Enabled = enabled;
            textBoxOSEK_STmin.Enabled = enabled;
            comboBoxOSEK_ZeroPadding.Enabled = enabled;
            textBoxOSEK_PaddingValue.Enabled = enabled;
            textBoxOSEK_RxMask.Enabled = enabled;
            textBoxOSEK_TimeoutACK.Enabled = enabled;
            textBoxOSEK_TimeoutFC.Enabled = enabled;
            textBoxOSEK_TimeoutCF.Enabled = enabled;
            comboBoxOSEK_UseFC.Enabled = enabled;
            comboBoxOSEK_UseAllFC.Enabled = enabled;
            comboBoxOSEK_UseSTminFromFC.Enabled = enabled;
            textBoxOSEK_FixedSTmin.Enabled = enabled;
            textBoxOSEK_MaxWF.Enabled = enabled;
            textBoxDIAG_Timeout.Enabled = enabled;
            textBoxDIAG_TimeoutEx.Enabled = enabled;
            textBoxDIAG_MaxRP.Enabled = enabled;

            if (false == enabled)
            {
                ClearTextTesterControls();
            }
        }

        //// CAN32 INI -> Ediabas -> Logging
        private void ComboBoxLoggingSelectedIndexChanged(object sender, EventArgs e)
        {
            string logging;
            // Runs for user picks and for the assignment in LoadCan32Ini, turning the shown flag
            // into INI_TRUE or INI_FALSE; there is no section to look up, so no selection guard is
            // needed.
            if (Can32IniEditorDefines.INI_ACTIVE == comboBoxLogging.SelectedItem.ToString())
            {
                logging = Can32IniEditorDefines.INI_TRUE;
            }
            else
            {
                logging = Can32IniEditorDefines.INI_FALSE;
            }

            Can32IniManager.WriteLogging(logging);
        }

        /// <summary>
        /// Refills the channel list from comboBoxEDIABAS while trying to keep the current choice.
        /// Reselecting the kept name fires ComboBoxEDB_ChannelSelectedIndexChanged, which writes
        /// that section's port to the selected unit again.
        /// </summary>
        private void UpdateEDB_ChannelComboBox()
        {
            // Saved before Clear, because clearing drops the selection; an empty or vanished name
            // makes FindStringExact return -1 and leaves the list unselected.
            string selectedSection = "";
            if (-1 != comboBoxEDB_Channel.SelectedIndex)
            {
                selectedSection = comboBoxEDB_Channel.SelectedItem.ToString();
            }
            comboBoxEDB_Channel.Items.Clear();
            
            foreach(string section in comboBoxEDIABAS.Items)
            {
                comboBoxEDB_Channel.Items.Add(section);
            }

            comboBoxEDB_Channel.SelectedIndex = comboBoxEDB_Channel.FindStringExact(selectedSection);
        }
        #endregion
        
        #region Combobox Tester_X
        /// <summary>
        /// Stores the chosen section's port, as text, in the selected unit's EDB_Channel in both
        /// file and cache. Choosing a section whose CANPort is 3 writes "3"; one whose port does
        /// not parse writes "-1". Both combos need a selection, so clearing or rebuilding the
        /// channel list writes nothing.
        /// </summary>
        private void ComboBoxEDB_ChannelSelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboBoxUnits.SelectedIndex != -1) && (comboBoxEDB_Channel.SelectedIndex != -1))
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    string selectedEDIABAS = comboBoxEDB_Channel.SelectedItem.ToString();

                    EDIABAS_X_Data ediabas_x_data = (EDIABAS_X_Data) ediabasSectionData[selectedEDIABAS];
                    if (ediabas_x_data != null)
                    {
                        Can32IniManager.WriteEDB_Channel(section, ediabas_x_data.CANPort.ToString());
                        tester_x_data.EDB_Channel = ediabas_x_data.CANPort.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Writes INI_TRUE or INI_FALSE for the selected unit; the -1 check on this combo lets the
        /// unit selection handler and ClearTextTesterControls reset it without a write.
        /// </summary>
        private void ComboBoxCL_SpeedSelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboBoxUnits.SelectedIndex != -1) && (comboBoxCL_Speed.SelectedIndex != -1))
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    string cl_speed;
                    if (Can32IniEditorDefines.INI_ACTIVE == comboBoxCL_Speed.SelectedItem.ToString())
                    {
                        cl_speed = Can32IniEditorDefines.INI_TRUE;
                    }
                    else
                    {
                        cl_speed = Can32IniEditorDefines.INI_FALSE;
                    }

                    Can32IniManager.WriteCL_Speed(section, cl_speed);
                    // The cache gets the same decision as a bool, taken again from the selected
                    // item.
                    tester_x_data.CL_Speed = (Can32IniEditorDefines.INI_ACTIVE == comboBoxCL_Speed.SelectedItem.ToString()); // true, false
                }
            }
        }

        /// <summary>
        /// Same pattern as CL_Speed, for the address mode flag.
        /// </summary>
        private void ComboBoxOSEK_AddressModeSelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboBoxUnits.SelectedIndex != -1) && (comboBoxOSEK_AddressMode.SelectedIndex != -1))
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    string osek_addressmode;
                    if (Can32IniEditorDefines.INI_ACTIVE == comboBoxOSEK_AddressMode.SelectedItem.ToString())
                    {
                        osek_addressmode = Can32IniEditorDefines.INI_TRUE;
                    }
                    else
                    {
                        osek_addressmode = Can32IniEditorDefines.INI_FALSE;
                    }

                    Can32IniManager.WriteOSEK_AddressMode(section, osek_addressmode);
                    tester_x_data.OSEK_AddressMode = (Can32IniEditorDefines.INI_ACTIVE == comboBoxOSEK_AddressMode.SelectedItem.ToString()); // true, false
                }
            }
        }

        /// <summary>
        /// Checked as a hex byte. Like every tester text handler, it updates cache and file only
        /// for valid text and otherwise only shows the icon, so the file keeps the last valid
        /// value.
        /// </summary>
        private void TextBoxOSEK_TargetAddressTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidHexByteValue(textBoxOSEK_TargetAddress.Text))
                    {
                        errorProviderOSEK_TargetAddress.SetError(textBoxOSEK_TargetAddress, "");
                        tester_x_data.OSEK_TargetAddress = textBoxOSEK_TargetAddress.Text;
                        Can32IniManager.WriteOSEK_TargetAddress(section, textBoxOSEK_TargetAddress.Text);
                    }
                    else
                    {
                        errorProviderOSEK_TargetAddress.SetError(textBoxOSEK_TargetAddress, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_HEX_BYTE_VALUE);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// The ECU value is also checked as a hex byte.
        /// </summary>
        private void TextBoxOSEK_ECUTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidHexByteValue(textBoxOSEK_ECU.Text))
                    {
                        errorProviderOSEK_ECU.SetError(textBoxOSEK_ECU, "");
                        tester_x_data.OSEK_ECU = textBoxOSEK_ECU.Text;
                        Can32IniManager.WriteOSEK_ECU(section, textBoxOSEK_ECU.Text);
                    }
                    else
                    {
                        errorProviderOSEK_ECU.SetError(textBoxOSEK_ECU, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_HEX_BYTE_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxOSEK_BaseAddressTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    // Base address, RxID and TxID use the hex value pattern rather than the byte
                    // pattern, with their own error message.
                    if (IsValidHexValue(textBoxOSEK_BaseAddress.Text))
                    {
                        errorProviderOSEK_BaseAddress.SetError(textBoxOSEK_BaseAddress, "");
                        tester_x_data.OSEK_BaseAddress = textBoxOSEK_BaseAddress.Text;
                        Can32IniManager.WriteOSEK_BaseAddress(section, textBoxOSEK_BaseAddress.Text);
                    }
                    else
                    {
                        errorProviderOSEK_BaseAddress.SetError(textBoxOSEK_BaseAddress, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_HEX_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxOSEK_RxIDTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidHexValue(textBoxOSEK_RxID.Text))
                    {
                        errorProviderOSEK_RxID.SetError(textBoxOSEK_RxID, "");
                        tester_x_data.OSEK_RxID = textBoxOSEK_RxID.Text;
                        Can32IniManager.WriteOSEK_RxID(section, textBoxOSEK_RxID.Text);
                    }
                    else
                    {
                        errorProviderOSEK_RxID.SetError(textBoxOSEK_RxID, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_HEX_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxOSEK_TxIDTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidHexValue(textBoxOSEK_TxID.Text))
                    {
                        errorProviderOSEK_TxID.SetError(textBoxOSEK_TxID, "");
                        tester_x_data.OSEK_TxID = textBoxOSEK_TxID.Text;
                        Can32IniManager.WriteOSEK_TxID(section, textBoxOSEK_TxID.Text);
                    }
                    else
                    {
                        errorProviderOSEK_TxID.SetError(textBoxOSEK_TxID, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_HEX_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxOSEK_BSTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    // Block size and STmin are checked as unsigned integers.
                    if (IsValidUnsignedIntValue(textBoxOSEK_BS.Text))
                    {
                        errorProviderOSEK_BS.SetError(textBoxOSEK_BS, "");
                        tester_x_data.OSEK_BS = textBoxOSEK_BS.Text;
                        Can32IniManager.WriteOSEK_BS(section, textBoxOSEK_BS.Text);
                    }
                    else
                    {
                        errorProviderOSEK_BS.SetError(textBoxOSEK_BS, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxOSEK_STminTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidUnsignedIntValue(textBoxOSEK_STmin.Text))
                    {
                        errorProviderOSEK_STmin.SetError(textBoxOSEK_STmin, "");
                        tester_x_data.OSEK_STmin = textBoxOSEK_STmin.Text;
                        Can32IniManager.WriteOSEK_STmin(section, textBoxOSEK_STmin.Text);
                    }
                    else
                    {
                        errorProviderOSEK_STmin.SetError(textBoxOSEK_STmin, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Zero padding flag; same pattern as the other flags, with the -1 guard skipping the reset
        /// done when a unit is selected.
        /// </summary>
        private void ComboBoxOSEK_ZeroPaddingSelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboBoxUnits.SelectedIndex != -1) && (comboBoxOSEK_ZeroPadding.SelectedIndex != -1))
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    string osek_zeropadding;
                    if (Can32IniEditorDefines.INI_ACTIVE == comboBoxOSEK_ZeroPadding.SelectedItem.ToString())
                    {
                        osek_zeropadding = Can32IniEditorDefines.INI_TRUE;
                    }
                    else
                    {
                        osek_zeropadding = Can32IniEditorDefines.INI_FALSE;
                    }

                    Can32IniManager.WriteOSEK_ZeroPadding(section, osek_zeropadding);
                    tester_x_data.OSEK_ZeroPadding = (Can32IniEditorDefines.INI_ACTIVE == comboBoxOSEK_ZeroPadding.SelectedItem.ToString()); // true, false
                }
            }
        }

        private void TextBoxOSEK_PaddingValueTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    // Padding value and receive mask are both checked as hex bytes.
                    if (IsValidHexByteValue(textBoxOSEK_PaddingValue.Text))
                    {
                        errorProviderOSEK_PaddingValue.SetError(textBoxOSEK_PaddingValue, "");
                        tester_x_data.OSEK_PaddingValue = textBoxOSEK_PaddingValue.Text;
                        Can32IniManager.WriteOSEK_PaddingValue(section, textBoxOSEK_PaddingValue.Text);
                    }
                    else
                    {
                        errorProviderOSEK_PaddingValue.SetError(textBoxOSEK_PaddingValue, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_HEX_BYTE_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxOSEK_RxMaskTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidHexByteValue(textBoxOSEK_RxMask.Text))
                    {
                        errorProviderOSEK_RxMask.SetError(textBoxOSEK_RxMask, "");
                        tester_x_data.OSEK_RxMask = textBoxOSEK_RxMask.Text;
                        Can32IniManager.WriteOSEK_RxMask(section, textBoxOSEK_RxMask.Text);
                    }
                    else
                    {
                        errorProviderOSEK_RxMask.SetError(textBoxOSEK_RxMask, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_HEX_BYTE_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxOSEK_TimeoutACKTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    // The three OSEK timeouts, the fixed STmin, MaxWF and the three DIAG values
                    // further down all use the unsigned integer check.
                    if (IsValidUnsignedIntValue(textBoxOSEK_TimeoutACK.Text))
                    {
                        errorProviderOSEK_TimeoutACK.SetError(textBoxOSEK_TimeoutACK, "");
                        tester_x_data.OSEK_TimeoutACK = textBoxOSEK_TimeoutACK.Text;
                        Can32IniManager.WriteOSEK_TimeoutACK(section, textBoxOSEK_TimeoutACK.Text);
                    }
                    else
                    {
                        errorProviderOSEK_TimeoutACK.SetError(textBoxOSEK_TimeoutACK, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxOSEK_TimeoutFCTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidUnsignedIntValue(textBoxOSEK_TimeoutFC.Text))
                    {
                        errorProviderOSEK_TimeoutFC.SetError(textBoxOSEK_TimeoutFC, "");
                        tester_x_data.OSEK_TimeoutFC = textBoxOSEK_TimeoutFC.Text;
                        Can32IniManager.WriteOSEK_TimeoutFC(section, textBoxOSEK_TimeoutFC.Text);
                    }
                    else
                    {
                        errorProviderOSEK_TimeoutFC.SetError(textBoxOSEK_TimeoutFC, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxOSEK_TimeoutCFTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidUnsignedIntValue(textBoxOSEK_TimeoutCF.Text))
                    {
                        errorProviderOSEK_TimeoutCF.SetError(textBoxOSEK_TimeoutCF, "");
                        tester_x_data.OSEK_TimeoutCF = textBoxOSEK_TimeoutCF.Text;
                        Can32IniManager.WriteOSEK_TimeoutCF(section, textBoxOSEK_TimeoutCF.Text);
                    }
                    else
                    {
                        errorProviderOSEK_TimeoutCF.SetError(textBoxOSEK_TimeoutCF, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// The three flow-control flags follow the CL_Speed pattern.
        /// </summary>
        private void ComboBoxOSEK_UseFCSelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboBoxUnits.SelectedIndex != -1) && (comboBoxOSEK_UseFC.SelectedIndex != -1))
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    string osek_usefc;
                    if (Can32IniEditorDefines.INI_ACTIVE == comboBoxOSEK_UseFC.SelectedItem.ToString())
                    {
                        osek_usefc = Can32IniEditorDefines.INI_TRUE;
                    }
                    else
                    {
                        osek_usefc = Can32IniEditorDefines.INI_FALSE;
                    }

                    Can32IniManager.WriteOSEK_UseFC(section, osek_usefc);
                    tester_x_data.OSEK_UseFC = (Can32IniEditorDefines.INI_ACTIVE == comboBoxOSEK_UseFC.SelectedItem.ToString()); // true, false
                }
            }
        }

        private void ComboBoxOSEK_UseAllFCSelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboBoxUnits.SelectedIndex != -1) && (comboBoxOSEK_UseAllFC.SelectedIndex != -1))
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    string osek_useallfc;
                    if (Can32IniEditorDefines.INI_ACTIVE == comboBoxOSEK_UseAllFC.SelectedItem.ToString())
                    {
                        osek_useallfc = Can32IniEditorDefines.INI_TRUE;
                    }
                    else
                    {
                        osek_useallfc = Can32IniEditorDefines.INI_FALSE;
                    }

                    Can32IniManager.WriteOSEK_UseAllFC(section, osek_useallfc);
                    tester_x_data.OSEK_UseAllFC = (Can32IniEditorDefines.INI_ACTIVE == comboBoxOSEK_UseAllFC.SelectedItem.ToString()); // true, false
                }
            }
        }

        private void ComboBoxOSEK_UseSTminFromFCSelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboBoxUnits.SelectedIndex != -1) && (comboBoxOSEK_UseSTminFromFC.SelectedIndex != -1))
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    string osek_usestminfromfc;
                    if (Can32IniEditorDefines.INI_ACTIVE == comboBoxOSEK_UseSTminFromFC.SelectedItem.ToString())
                    {
                        osek_usestminfromfc = Can32IniEditorDefines.INI_TRUE;
                    }
                    else
                    {
                        osek_usestminfromfc = Can32IniEditorDefines.INI_FALSE;
                    }

                    Can32IniManager.WriteOSEK_UseSTminFromFC(section, osek_usestminfromfc);
                    tester_x_data.OSEK_UseSTminFromFC = (Can32IniEditorDefines.INI_ACTIVE == comboBoxOSEK_UseSTminFromFC.SelectedItem.ToString()); // true, false
                }
            }
        }

        private void TextBoxOSEK_FixedSTminTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidUnsignedIntValue(textBoxOSEK_FixedSTmin.Text))
                    {
                        errorProviderOSEK_FixedSTmin.SetError(textBoxOSEK_FixedSTmin, "");
                        tester_x_data.OSEK_FixedSTmin = textBoxOSEK_FixedSTmin.Text;
                        Can32IniManager.WriteOSEK_FixedSTmin(section, textBoxOSEK_FixedSTmin.Text);
                    }
                    else
                    {
                        errorProviderOSEK_FixedSTmin.SetError(textBoxOSEK_FixedSTmin, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxOSEK_MaxWFTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidUnsignedIntValue(textBoxOSEK_MaxWF.Text))
                    {
                        errorProviderOSEK_MaxWF.SetError(textBoxOSEK_MaxWF, "");
                        tester_x_data.OSEK_MaxWF = textBoxOSEK_MaxWF.Text;
                        Can32IniManager.WriteOSEK_MaxWF(section, textBoxOSEK_MaxWF.Text);
                    }
                    else
                    {
                        errorProviderOSEK_MaxWF.SetError(textBoxOSEK_MaxWF, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxDIAG_TimeoutTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidUnsignedIntValue(textBoxDIAG_Timeout.Text))
                    {
                        errorProviderDIAG_Timeout.SetError(textBoxDIAG_Timeout, "");
                        tester_x_data.DIAG_Timeout = textBoxDIAG_Timeout.Text;
                        Can32IniManager.WriteDIAG_Timeout(section, textBoxDIAG_Timeout.Text);
                    }
                    else
                    {
                        errorProviderDIAG_Timeout.SetError(textBoxDIAG_Timeout, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxDIAG_TimeoutExTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    if (IsValidUnsignedIntValue(textBoxDIAG_TimeoutEx.Text))
                    {
                        errorProviderDIAG_TimeoutEx.SetError(textBoxDIAG_TimeoutEx, "");
                        tester_x_data.DIAG_TimeoutEx = textBoxDIAG_TimeoutEx.Text;
                        Can32IniManager.WriteDIAG_TimeoutEx(section, textBoxDIAG_TimeoutEx.Text);
                    }
                    else
                    {
                        errorProviderDIAG_TimeoutEx.SetError(textBoxDIAG_TimeoutEx, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE);
                    }
                    #endregion
                }
            }
        }

        private void TextBoxDIAG_MaxRPTextChanged(object sender, EventArgs e)
        {
            if (comboBoxUnits.SelectedIndex != -1)
            {
                string section = (string) unitTesterMapping[comboBoxUnits.SelectedItem.ToString()];

                Tester_X_Data tester_x_data = (Tester_X_Data) testerSectionData[section];
                if (tester_x_data != null)
                {
                    #region store data
                    // Last of the tester text handlers; same unsigned integer rule, with cache and
                    // file left alone on failure.
                    if (IsValidUnsignedIntValue(textBoxDIAG_MaxRP.Text))
                    {
                        errorProviderDIAG_MaxRP.SetError(textBoxDIAG_MaxRP, "");
                        tester_x_data.DIAG_MaxRP = textBoxDIAG_MaxRP.Text;
                        Can32IniManager.WriteDIAG_MaxRP(section, textBoxDIAG_MaxRP.Text);
                    }
                    else
                    {
                        errorProviderDIAG_MaxRP.SetError(textBoxDIAG_MaxRP, Can32IniEditorDefines.MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE);
                    }
                    #endregion
                }
            }
        }

        //// CAN32 INI -> Units -> new TESTER_X
        private void ButtonAddUnitClick(object sender, EventArgs e)
        {
            DialogNewTesterSection dlg = new DialogNewTesterSection();

            // Every listed unit is handed to the dialog through both RemoveFreeUnit and AddUnit
            // before it is shown.
            foreach (string unit in comboBoxUnits.Items)
            {
                dlg.RemoveFreeUnit(unit);
                dlg.AddUnit(unit);
            }

            if (DialogResult.OK == dlg.ShowDialog())
            {
                string newUnit = dlg.GetNewUnit();
                // The chosen character becomes its tester section name, for example 0 becomes
                // Tester_27.
                string newTesterSection = (string) unitTesterMapping[newUnit];

                // A copy source comes back as a unit character and is mapped to its section before
                // the lookup, whereas the EDIABAS dialog returns a section name directly.
                string takeSettingsSelection = dlg.GetUnitTakeSettingsSelection();
                // check for copy settings mode
                if(Can32IniEditorDefines.TAKE_SETTINGS_NONE == takeSettingsSelection)
                {
                    // Reads the new section through Can32IniManager exactly as on load.
                    ReadTESTER_X_Section(newTesterSection);
                }
                else
                if (Can32IniEditorDefines.TAKE_SETTINGS_DEFAULT == takeSettingsSelection)
                {
                    // default data
                    Tester_X_Data defaultTester_X_Data = CreateDefaultTester_X_Data(newTesterSection);
                    testerSectionData[newTesterSection] = defaultTester_X_Data;
                }
                else
                {
                    Tester_X_Data selectedTester_X_Data = (Tester_X_Data) testerSectionData[(string) unitTesterMapping[takeSettingsSelection]];
                    if (null != selectedTester_X_Data)
                    {
                        Tester_X_Data newTester_X_Data = new Tester_X_Data(selectedTester_X_Data);
                        // Renaming changes only the stored name; nothing else in Tester_X_Data
                        // depends on it.
                        newTester_X_Data.IniSection = newTesterSection;
                        testerSectionData[newTesterSection] = newTester_X_Data;
                    }
                }

                // Listed by character; the sorted list places it in string order.
                comboBoxUnits.Items.Add(newUnit);

                // clear all text controls for user feedback on new entry
                comboBoxUnits.SelectedIndex = -1;

                // Cleared while comboBoxUnits is deselected, so the previous unit's cache and file
                // stay untouched; the selection below fills the controls, and their handlers write
                // the new unit's values.
                ClearTextTesterControls();

                // select new section
                comboBoxUnits.SelectedIndex = comboBoxUnits.FindStringExact(newUnit);                

                // Writes the number of listed units into the count box, which
                // TextBoxTesterCountTextChanged passes to the file.
                UpdateTesterCount();

                CheckTESTER_XCtrlState();
            }
        }

        /// <summary>
        /// The count is the number of listed units, not the highest tester number: units _, A and C
        /// give "3".
        /// </summary>
        private void UpdateTesterCount()
        {
            textBoxTesterCount.Text = comboBoxUnits.Items.Count.ToString();
        }

            //// CAN32 INI -> Units -> remove TESTER_X
        private void ButtonRemoveUnitClick(object sender, EventArgs e)
        {
            // Mirrors the EDIABAS removal: confirmation only for the last unit, then file, list
            // and cache, then reselection, warnings, control state and count.
            if (comboBoxUnits.SelectedIndex != -1)
            {
                if (1 >= comboBoxUnits.Items.Count)
                {
                    // last Unit section
                    if (DialogResult.No == MessageBox.Show(Can32IniEditorDefines.MESSAGE_WARNING_TESTER_X_NEEDED, 
                                                                Can32IniEditorDefines.APPLICATION_NAME,
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question, 
                                                                MessageBoxDefaultButton.Button1))
                    {
                        return;
                    }
                }

                string selectedUnit = comboBoxUnits.SelectedItem.ToString();
                string selectedTesterSection = (string) unitTesterMapping[selectedUnit];

                // The section name, not the character, is deleted from the file.
                Can32IniManager.DeleteSection(selectedTesterSection);

                comboBoxUnits.Items.Remove(comboBoxUnits.SelectedItem);
                testerSectionData.Remove(selectedTesterSection);

                if (comboBoxUnits.Items.Count > 0)
                {
                    // Choosing the first remaining unit refills its controls; with none left,
                    // CheckTESTER_XCtrlState blanks and disables them.
                    comboBoxUnits.SelectedIndex = 0;
                }
                CheckIniConsistency();

                CheckTESTER_XCtrlState();

                // The tester count in the file follows the removal through the count box.
                UpdateTesterCount();
            }
        }
        #endregion

        #region input format checks

        /// <summary>
        /// check hex value
        /// </summary>
        private bool IsValidHexValue(string hexValue)
        {
            // Regex.Match succeeds when the pattern is found anywhere in the string, so whether
            // the whole text must be hex depends on anchors inside REGEX_MATCH_HEX_VALUE.
            if (Regex.Match(hexValue, Can32IniEditorDefines.REGEX_MATCH_HEX_VALUE).Success)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// check hex byte value
        /// </summary>
        private bool IsValidHexByteValue(string hexValue)
        {
            // Used for the single-byte fields: BTR0, BTR1, target address, ECU, padding value and
            // receive mask.
            if (Regex.Match(hexValue, Can32IniEditorDefines.REGEX_MATCH_HEX_BYTE_VALUE).Success)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// check unsigned int value
        /// </summary>
        private bool IsValidUnsignedIntValue(string intValue)
        {
            // Used for the queue size, block size, STmin, the timeouts, fixed STmin, MaxWF and the
            // DIAG fields; an empty string passes only if the pattern accepts it.
            if (Regex.Match(intValue, Can32IniEditorDefines.REGEX_MATCH_UNSIGNEDINT_VALUE).Success)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// set baudrate
        /// </summary>
        private void ComboBoxBaudrateSelectedIndexChanged(object sender, EventArgs e)
        {
            // Reached from user picks, ParseBaudrate and CheckEDIABAS_XCtrlState; the -1 set by
            // the latter is ignored here.
            if (-1 == comboBoxBaudrate.SelectedIndex)
            {
                return;
            }

            // A preset locks both BTR boxes and puts its two constants into them; each box whose
            // text changes runs its handler, which validates the byte and writes it to the
            // selected section. Switching from user values to a preset therefore writes both
            // bytes.
            string baudrate = comboBoxBaudrate.SelectedItem.ToString();
            if (Can32IniEditorDefines.BAUDRATE_100 == baudrate)
            {
                textBoxCAN_BTR0.Enabled = false;
                textBoxCAN_BTR1.Enabled = false;

                // BTR0 is written before BTR1, so between the two writes the section holds the new
                // BTR0 with the old BTR1.
                textBoxCAN_BTR0.Text = Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR0_BAUDRATE_100;
                textBoxCAN_BTR1.Text = Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR1_BAUDRATE_100;
            }
            else
            if (Can32IniEditorDefines.BAUDRATE_250 == baudrate)
            {
                textBoxCAN_BTR0.Enabled = false;
                textBoxCAN_BTR1.Enabled = false;

                textBoxCAN_BTR0.Text = Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR0_BAUDRATE_250;
                textBoxCAN_BTR1.Text = Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR1_BAUDRATE_250;
            }
            else
            if (Can32IniEditorDefines.BAUDRATE_500 == baudrate)
            {
                textBoxCAN_BTR0.Enabled = false;
                textBoxCAN_BTR1.Enabled = false;

                textBoxCAN_BTR0.Text = Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR0_BAUDRATE_500;
                textBoxCAN_BTR1.Text = Can32IniEditorDefines.CAN32_INI_DEFAULT_CAN_BTR1_BAUDRATE_500;
            }
            else
            if (Can32IniEditorDefines.BAUDRATE_USER == baudrate)
            {
                // The user entry only unlocks the boxes; the current bytes stay until they are
                // edited.
                textBoxCAN_BTR0.Enabled = true;
                textBoxCAN_BTR1.Enabled = true;
            }
        }
        #endregion
    }
}
