/*
 * Holds the constants shared across the editor: where the editor's own ini file lives, the section
 * names, key names and defaults used in can32.ini, the patterns and messages used to check input,
 * and the texts shown in the dialogs. All members are public static fields, so other classes read
 * them through the type name. DialogNewEDIABASSection and DialogNewTesterSection take their
 * default port, combo box entries and error text from here. Most defaults are strings such as
 * "0x600" or "4096", while on/off defaults are bools.
 */
using System.IO;
using System.Windows.Forms;

namespace Can32IniEditor
{
	/// <summary>
	/// Summary description for Can32IniEditorDefines.
	/// </summary>
	class Can32IniEditorDefines
	{
        // CAN32IniEditor application defines
        public static string APPLICATION_NAME = "Can32Ini Editor";
        public static string INI_FILE_NAME = "can32inieditor.ini";
        /// <summary>
        /// Built from INI_FILE_NAME, so that field must stay declared above this one. Static
        /// initializers run in text order; if the two were swapped, the name would still be null
        /// here, and the result would be only the startup folder plus a separator.
        /// </summary>
        public static string CAN32INIEDITOR_INI_FILE = Application.StartupPath+Path.DirectorySeparatorChar+INI_FILE_NAME;
        public static string INI_SECTION_PATH = "PATHS";
        public static string INI_SECTION_PATH_EDIABAS = "EDIABAS";
        /// <summary>
        /// Text forms of a flag: "1" for set and "0" for cleared.
        /// </summary>
        public static string INI_TRUE = "1";
        public static string INI_FALSE = "0";
        /// <summary>
        /// File dialog filter syntax: description and pattern pairs joined by '|'. This gives two
        /// choices, one matching only Can32.ini and one matching all files.
        /// </summary>
        public static string CAN32INI_FILE_FILTER = "Can32.Ini (Can32.ini)|Can32.ini|Alle Dateien (*.*)|*.*";
        public static string INI_ACTIVE = "Aktiviert";
        public static string INI_DEACTIVE = "Deakiviert";
        /// <summary>
        /// Requires "0x" followed by at least two hex digits, in either case: "0x600" and "0x20"
        /// pass, while "0xF", "600" and "0X20" fail.
        /// </summary>
        public static string REGEX_MATCH_HEX_VALUE = "^0x[0-9A-Fa-f][0-9A-Fa-f]+$";
        /// <summary>
        /// Requires exactly two hex digits after "0x", so it covers 0x00 to 0xFF: "0xF1" passes,
        /// but "0x1FF" and "0x5" fail.
        /// </summary>
        public static string REGEX_MATCH_HEX_BYTE_VALUE = "^0x[0-9A-Fa-f][0-9A-Fa-f]$";
        /// <summary>
        /// Decimal digits only, at least one: "4096" and "0" pass, while "", "-1" and "+5" fail.
        /// </summary>
        public static string REGEX_MATCH_UNSIGNEDINT_VALUE = "^[0-9]+$";
        /// <summary>
        /// Starting value of the port in DialogNewEDIABASSection; that dialog accepts only numbers
        /// above 0, so 1 is the smallest port it lets through.
        /// </summary>
        public static int DEFAULT_CAN_PORT = 1;

        // array of defined units
        public static string[] UNITS = { "_", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" }; 

        // CAN32 Ini file defines
        public static string CAN32INI_FILE_NAME = "bin"+Path.DirectorySeparatorChar+"can32.ini";
        /// <summary>
        /// Section names in can32.ini: one fixed "General" section plus sections whose names begin
        /// with one of the two prefixes below.
        /// </summary>
        public static string CAN32INI_SECTION_GENERAL = "General";
        public static string CAN32INI_SECTION_EDIABAS_X = "Ediabas_";
        public static string CAN32INI_SECTION_TESTER_X = "Tester_";
        /// <summary>
        /// Equals the length of the "Ediabas_" prefix (8 characters), so taking the substring from
        /// this index of "Ediabas_3" yields "3".
        /// </summary>
        public static int CAN32_INI_SECTION_CAN_X_PORT_START_INDEX = 8;
        /// <summary>
        /// Key names are grouped by prefix (CAN_, EDB_, CL_, OSEK_, DIAG_). Every key except
        /// TesterCount and Logging has a CAN32_INI_DEFAULT_ value with the same suffix further
        /// down.
        /// </summary>
        public static string CAN32INI_KEY_TESTERCOUNT = "TesterCount";
        public static string CAN32INI_KEY_LOGGING = "Logging";
        public static string CAN32INI_KEY_CAN_RXQUEUE = "CAN_RxQueue";
        public static string CAN32INI_KEY_CAN_EXT_IDS = "CAN_ExtIDs";
        public static string CAN32INI_KEY_CAN_BTR0 = "CAN_BTR0";
        public static string CAN32INI_KEY_CAN_BTR1 = "CAN_BTR1";
        public static string CAN32INI_KEY_EDB_CHANNEL = "EDB_Channel";
        public static string CAN32INI_KEY_CL_SPEED = "CL_Speed";
        public static string CAN32INI_KEY_OSEK_ADDRESSMODE = "OSEK_AddressMode";
        public static string CAN32INI_KEY_OSEK_TARGETADDRESS = "OSEK_TargetAddress";
        public static string CAN32INI_KEY_OSEK_ECU = "OSEK_ECU";
        public static string CAN32INI_KEY_OSEK_BASEADDRESS = "OSEK_BaseAddress";
        public static string CAN32INI_KEY_OSEK_RXID = "OSEK_RxID";
        public static string CAN32INI_KEY_OSEK_TXID = "OSEK_TxID";
        public static string CAN32INI_KEY_OSEK_BS = "OSEK_BS";
        public static string CAN32INI_KEY_OSEK_STMIN = "OSEK_STmin";
        public static string CAN32INI_KEY_OSEK_ZEROPADDING = "OSEK_ZeroPadding";
        public static string CAN32INI_KEY_OSEK_PADDINGVALUE = "OSEK_PaddingValue";
        public static string CAN32INI_KEY_OSEK_RXMASK = "OSEK_RxMask";
        public static string CAN32INI_KEY_OSEK_TIMEOUTACK = "OSEK_TimeoutACK";
        public static string CAN32INI_KEY_OSEK_TIMEOUTFC = "OSEK_TimeoutFC";
        public static string CAN32INI_KEY_OSEK_TIMEOUTCF = "OSEK_TimeoutCF";
        public static string CAN32INI_KEY_OSEK_USEFC = "OSEK_UseFC";
        public static string CAN32INI_KEY_OSEK_USEALLFC = "OSEK_UseAllFC";
        public static string CAN32INI_KEY_OSEK_USESTMINFROMFC = "OSEK_UseSTminFromFC";
        public static string CAN32INI_KEY_OSEK_FIXEDSTMIN = "OSEK_FixedSTmin";
        public static string CAN32INI_KEY_OSEK_MAXWF = "OSEK_MaxWF";
        public static string CAN32INI_KEY_DIAG_TIMEOUT = "DIAG_Timeout";
        public static string CAN32INI_KEY_DIAG_TIMEOUTEX = "DIAG_TimeoutEx";
        public static string CAN32INI_KEY_DIAG_MAXRP = "DIAG_MaxRP";
        /// <summary>
        /// Default values. The string ones are either decimal like "4096", which fits
        /// REGEX_MATCH_UNSIGNEDINT_VALUE, or 0x-prefixed hex like "0x20", which fits
        /// REGEX_MATCH_HEX_VALUE.
        /// </summary>
        public static string CAN32_INI_DEFAULT_CAN_RXQUEUE = "4096";
        public static bool   CAN32_INI_DEFAULT_CAN_EXTIDS = false;
        /// <summary>
        /// This pair equals the 100kB preset below (0x49 / 0x14).
        /// </summary>
        public static string CAN32_INI_DEFAULT_CAN_BTR0 = "0x49";
        public static string CAN32_INI_DEFAULT_CAN_BTR1 = "0x14";
        public static string CAN32_INI_DEFAULT_EDB_CHANNEL = "1";
        public static bool   CAN32_INI_DEFAULT_CL_SPEED = false;
        public static bool   CAN32_INI_DEFAULT_OSEK_ADDRESSMODE = true;
        public static string CAN32_INI_DEFAULT_OSEK_TARGETADDRESS = "0x20";
        public static string CAN32_INI_DEFAULT_OSEK_ECU = "0xF1";
        /// <summary>
        /// "0x600" has three hex digits, so it passes REGEX_MATCH_HEX_VALUE but would fail
        /// REGEX_MATCH_HEX_BYTE_VALUE, which allows exactly two.
        /// </summary>
        public static string CAN32_INI_DEFAULT_OSEK_BASEADDRESS = "0x600";
        public static string CAN32_INI_DEFAULT_OSEK_RXID = "0x100";
        public static string CAN32_INI_DEFAULT_OSEK_TXID = "0x101";
        public static string CAN32_INI_DEFAULT_OSEK_BS = "0";
        public static string CAN32_INI_DEFAULT_OSEK_STMIN = "0";
        public static bool   CAN32_INI_DEFAULT_OSEK_ZEROPADDING = true;
        public static string CAN32_INI_DEFAULT_OSEK_PADDINGVALUE = "0xFF";
        public static string CAN32_INI_DEFAULT_OSEK_RXMASK = "0xFF";
        public static string CAN32_INI_DEFAULT_OSEK_TIMEOUTACK = "1000";
        public static string CAN32_INI_DEFAULT_OSEK_TIMEOUTFC = "1000";
        public static string CAN32_INI_DEFAULT_OSEK_TIMEOUTCF = "1000";
        public static bool   CAN32_INI_DEFAULT_OSEK_USEFC = true;
        public static bool   CAN32_INI_DEFAULT_OSEK_USEALLFC = false;
        public static bool   CAN32_INI_DEFAULT_OSEK_USESTMINFROMFC = true;
        public static string CAN32_INI_DEFAULT_OSEK_FIXEDSTMIN = "0";
        public static string CAN32_INI_DEFAULT_OSEK_MAXWF = "10";
        public static string CAN32_INI_DEFAULT_DIAG_TIMEOUT = "800";
        public static string CAN32_INI_DEFAULT_DIAG_TIMEOUTEX = "5000";
        public static string CAN32_INI_DEFAULT_DIAG_MAXRP = "2";
        /// <summary>
        /// BTR0/BTR1 presets matching the BAUDRATE_100, _250 and _500 texts by name. BTR1 is 0x14
        /// in all three; only BTR0 changes (0x49, 0x43, 0x41).
        /// </summary>
        public static string CAN32_INI_DEFAULT_CAN_BTR0_BAUDRATE_100 = "0x49";
        public static string CAN32_INI_DEFAULT_CAN_BTR1_BAUDRATE_100 = "0x14";
        public static string CAN32_INI_DEFAULT_CAN_BTR0_BAUDRATE_250 = "0x43";
        public static string CAN32_INI_DEFAULT_CAN_BTR1_BAUDRATE_250 = "0x14";
        public static string CAN32_INI_DEFAULT_CAN_BTR0_BAUDRATE_500 = "0x41";
        public static string CAN32_INI_DEFAULT_CAN_BTR1_BAUDRATE_500 = "0x14";

        // defines error provider messages 
        public static string MESSAGE_ERRORPROVIDER_TRACESIZE = "TraceSize nicht korrekt! Bitte Eingabe korrigieren.";
        public static string MESSAGE_ERRORPROVIDER_BIPDEBUGLEVEL = "BipDebugLevel nicht korrekt! Wert muss größer oder gleich 0 sein und kleiner als 32768.";
        public static string MESSAGE_ERRORPROVIDER_PORT = "Port Wert nicht korrekt! Port Wert muss größer als 1000 und kleiner als 30000 sein.";
        /// <summary>
        /// DialogNewEDIABASSection shows this text next to its port box whenever the text is not a
        /// whole number above 0.
        /// </summary>
        public static string MESSAGE_ERRORPROVIDER_VALUE = "Wert nicht korrekt! Wert muss größer als 0 sein.";
        /// <summary>
        /// States the same rule as REGEX_MATCH_HEX_VALUE: a 0x prefix and a non-negative value.
        /// </summary>
        public static string MESSAGE_ERRORPROVIDER_HEX_VALUE = "Hexadezimal Wert nicht korrekt! Wert muss mit 0x beginnend angegeben werden\nund größer oder gleich 0 sein.";
        /// <summary>
        /// The stated range 0x00 to 0xFF is exactly what REGEX_MATCH_HEX_BYTE_VALUE accepts: two
        /// hex digits after 0x.
        /// </summary>
        public static string MESSAGE_ERRORPROVIDER_HEX_BYTE_VALUE = "Hexadezimal Wert nicht korrekt! Wert muss mit 0x beginnend angegeben werden\nund zwischen 0x00 und 0xFF liegen.";
        public static string MESSAGE_ERRORPROVIDER_UNSIGNEDINT_VALUE = "Wert nicht korrekt! Wert muss größer oder gleich 0 sein.";

        // baudrate strings
        public static string BAUDRATE_USER = "<Benutzerdefiniert>";
        /// <summary>
        /// Texts for a baud rate choice: three fixed rates with BTR presets above, plus
        /// BAUDRATE_USER, which has no preset pair.
        /// </summary>
        public static string BAUDRATE_100 = "100kB";
        public static string BAUDRATE_250 = "250kB";
        public static string BAUDRATE_500 = "500kB";
        
        // take settings strings
        public static string TAKE_SETTINGS_NONE = "<Keine>";
        /// <summary>
        /// Both dialogs add these two texts to their take-settings combo box before any caller
        /// items. Index 0 ("&lt;Keine&gt;") is therefore the default selection, and caller entries
        /// start at index 2.
        /// </summary>
        public static string TAKE_SETTINGS_DEFAULT = "<Vorgabe>";

        // defines warning messages 
        public static string MESSAGE_WARNING_CAN32_NOT_FOUND = "Die Datei \"Can32.ini\" konnte nicht gefunden werden!";
        public static string MESSAGE_WARNING_CAN32_READ_ONLY = "Die Datei \"Can32.ini\" ist schreibgeschützt!\nBitte entfernen Sie den Schreibschutz";
        public static string MESSAGE_WARNING_NOEDIABAS_X_SECTION = "Es befindet sich kein \"Ediabas\" Eintrag in der Can32.ini Datei.\nEs ist somit nicht möglich die CANCardX/XL Anbindung zu verwenden.\nBitte erstellen Sie wenigstens einen \"Ediabas\" Eintrag!";
        public static string MESSAGE_WARNING_NOTESTER_X_SECTION = "Es befindet sich kein \"Unit\" Eintrag in der Can32.ini Datei.\nEs ist somit nicht möglich die CANCardX/XL Anbindung zu verwenden.\nBitte erstellen Sie wenigstens einen \"Unit\" Eintrag!";
        public static string MESSAGE_WARNING_EDIABAS_X_EXISTING = "Dieser \"Ediabas\" Eintrag exisitiert bereits.\nBitte wählen Sie einen anderen Port";
        /// <summary>
        /// Unlike the other warnings, this one and the next end in a question asking whether to
        /// delete the entry anyway.
        /// </summary>
        public static string MESSAGE_WARNING_EDIABAS_X_NEEDED = "Dieser \"Ediabas\" Eintrag sollte nicht gelöscht werden.\nEs ist mindestens ein EDIABAS Eintrag erforderlich!\nWollen Sie diesen Eintrag wirklich löschen?";
        public static string MESSAGE_WARNING_TESTER_X_NEEDED = "Dieser \"Unit\" Eintrag kann sollte gelöscht werden.\nEs ist mindestens ein Unit Eintrag erforderlich!\nWollen Sie diesen Eintrag wirklich löschen?";
    
	}
}
