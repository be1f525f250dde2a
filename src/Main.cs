/*
 * Holds the main window's shared state: fixed names for an INI settings file, an XML settings file
 * and a log file, the form's controls, static fields for the current site, switch, search,
 * expiry-date and query values, and two Win32 INI-file functions. The static fields have one copy
 * for the whole process, so every Main instance and any other class that reads them sees the same
 * values. They start as null, false or 0 until something assigns them. The Dispose override
 * releases the components container before handing off to Form's own cleanup.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Xml;
using System.Text;

namespace PRILEDOR
{
    public partial class Main : Form
    {

        #region definition

        /// <summary>
        /// A bare file name. If it is passed unchanged to the private-profile functions below,
        /// Windows looks for it in the Windows directory, not the current folder or the
        /// executable's folder, so a full path has to be combined in first.
        /// </summary>
        public const string FILE_INI_SETTINGS = "PRILEDOR.ini";

        public const string FILE_XML_SETTINGS = "PRILEDOR.xml";

        /// <summary>
        /// Also relative. A .NET file API given only this name resolves it against the process's
        /// current directory at the moment of the call.
        /// </summary>
        public const string FILE_LOG = "PRILEDOR.log";

        private Button buttonRefresh;


        private Button buttonApply;

        private Button button4;

        private Label label1;

        private Button buttonAddSite;

        private Button buttonAddSwitch;

        /// <summary>
        /// Public, unlike most controls here, so code outside this class can read or fill the
        /// device tree.
        /// </summary>
        public TreeView deviceTree;


        /// <summary>
        /// Each BackgroundWorker runs its DoWork handler on a thread-pool thread. Controls created
        /// on the UI thread must not be touched there, only in ProgressChanged or
        /// RunWorkerCompleted, which are raised back on the UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerGetSwitchData;

        private ProgressBar progressBarRefresh;

        private System.ComponentModel.BackgroundWorker backgroundWorkerProgress;

        private Label labelLoadstatus;

        private PictureBox pictureBox1;

        private System.ComponentModel.BackgroundWorker backgroundWorkerSearchIPMAC;

        private Button buttonQuickConnect;

        private Label labelConnectedTo;

        private System.ComponentModel.BackgroundWorker backgroundWorkerCheckUpgrade;

        private System.ComponentModel.BackgroundWorker backgroundWorkerCDPRefresh;

        private System.ComponentModel.BackgroundWorker backgroundWorkerErrDisRefresh;

        private System.ComponentModel.BackgroundWorker backgroundWorkerRefreshLogs;

        private TabPage tabPage4;

        private LinkLabel linkLabel1;

        private LinkLabel linkLabelPRO;

        private Button buttonCheckUpgrade;

        private Label labelExpire;

        private RichTextBox richTextBox2;

        private TabPage tabPage1;

        private Button buttonCompareRev;

        /// <summary>
        /// Public for the same reason as deviceTree: code outside this class can reach it.
        /// </summary>
        public TreeView treeViewReview;

        private RichTextBox richTextBoxSavedConfig;

        private TabPage tabPage11;

        private RichTextBox richTextBoxLogs;

        private Button buttonRefreshLogs;

        private TabPage tabPage8;

        private Label label3;

        private Label labelSearchIPMACResults;

        private ComboBox comboBoxScope;

        private Label labelScope;

        private Button buttonStartSearch;

        private Label label2;

        private TextBox textBoxIPMAC;

        private ComboBox comboBoxSearchFor;

        private Label labelSearchFor;

        private TabPage tabPage7;

        private ExTableLayoutPanel TableLayoutPanelCDP;

        private Button buttonRefreshNei;

        private TabPage tabPage6;

        private TextBox textBoxDefaultGateway;

        private Label labelDefaultGateway;

        private CheckBox checkBoxEnableIPRouting;

        private TabPage tabPage9;

        private Button buttonRefreshErrDis;

        private Label labelNoErrDisActive;

        private TextBox textBoxErrDisInterval;

        private Label label4;

        private ExTableLayoutPanel exTableLayoutPanelErrDisActive;

        private ExTableLayoutPanel TableLayoutPanelErrDisable;

        private TabPage tabPage5;

        private GroupBox groupBoxRadius;

        private Button buttonRadius2Delete;

        private Button buttonRadius1Delete;

        private Button buttonRadius2Update;

        private Button buttonRadius1Update;

        private Label label18;

        private TextBox textBoxRadius2Ports;

        private Label label19;

        private TextBox textBoxRadius1Ports;

        private TextBox textBoxRadius2Secret;

        private Label label20;

        private TextBox textBoxRadius2IP;

        private Label label21;

        private Label label22;

        private TextBox textBoxRadius1Secret;

        private Label label23;

        private TextBox textBoxRadius1IP;

        private Label label24;

        private Label label25;

        private GroupBox groupBox2;

        private CheckBox checkBoxdot1xRadius;

        private Label label6;

        private CheckBox checkBox8021x;

        private Label label5;

        private GroupBox groupBox1;

        private RichTextBox richTextBox3;

        private TextBox textBoxVTPPassword;

        private Label labelVTPPassword;

        private TextBox textBoxVTPDomain;

        private Label labelVTPDomain;

        private Label labelVTPMode;

        private ComboBox comboBoxVTPMode;

        private GroupBox groupBoxSTP;

        private RichTextBox richTextBox1;

        private CheckBox checkBoxPortFastBpdufilter;

        private CheckBox checkBoxPortFastBpduguard;

        private CheckBox checkBoxPortFastDefault;

        private Label labelPortFastBpdufilter;

        private Label labelPortFastBpduguard;

        private Label labelPortFastDefault;

        private ComboBox comboBoxSTPMode;

        private Label labelSTPMode;

        private TabPage tabPage3;

        private Button buttonRemoveVLAN;

        private CheckBox checkBoxARPInspection;

        private Label labelARPInspect;

        private ComboBox comboBoxSTPPriority;

        private Label labelSTPPriority;

        private CheckBox checkBoxDHCPSnooping;

        private Label labelDHCPSnooping;

        private TextBox textBoxVLANName;

        private TextBox textBoxHelperAddress;

        private TextBox textBoxNetmask;

        private TextBox textBoxIPAddress;

        private Label labelVLANName;

        private GroupBox groupBoxNewVLAN;

        private Button buttonAddVLAN;

        private Label labelNewVLANName;

        private Label labelNewVLANID;

        private TextBox textBoxNewVLANID;

        private TextBox textBoxNewVLANName;

        private Label labelHelperAddress;

        private Label labelNetmask;

        private Label labelIPAddress;

        private ComboBox comboBoxIPAddressMode;

        private Label labelIPAddressMode;

        private Label labelSelectVLAN;

        private ComboBox comboBoxSelectVLAN;

        private TabPage tabPage2;

        private Button buttonIfGroup;

        private ExTableLayoutPanel tableLayoutPanelInterfaces;

        private TabPage tabPageSwitchInfo;

        private TextBox textBoxConnType;

        private TextBox textBoxSwitchIP;

        private TextBox textBoxLastRefresh;

        private TextBox textBoxSerial;

        private TextBox textBoxModel;

        private TextBox textBoxVersion;

        private Label label16;

        private Label label15;

        private Label labelLastRefresh;

        private Label labelSerial;

        private Label labelModel;

        private Label labelVersion;

        private TabPage tabPageSiteInfo;

        private Button buttonCompareSwitch;

        private Label label17;

        private ComboBox comboBoxSelectIOS;

        private ComboBox comboBoxSelectModel;

        private ExTableLayoutPanel TableLayoutPanelSiteInfo;

        private TabControl tabControlSwitch;

        private TabPage tabPage10;

        private Label labelSetNewModel;

        private TextBox textBoxEnergyWiseSecret;

        private Label label8;

        private Label label7;

        private TextBox textBoxEnergyWiseDomain;

        private CheckBox checkBoxEnableEnergyWise;

        private Button buttonRefreshEnergyWise;

        private System.ComponentModel.BackgroundWorker backgroundWorkerEnergyWise;

        private ExTableLayoutPanel TableLayoutPanelEnergyWise;

        private TextBox textBoxTotalWatt;

        private TextBox textBoxWatt;

        private Label label9;

        private Label label10;

        private GroupBox groupBox3;

        private Label label11;

        private ComboBox comboBoxQObj;

        private ComboBox comboBoxQLevel;

        private Label label13;

        private ComboBox comboBoxQType;

        private Label label12;

        private Button buttonSetEWQuery;

        private System.ComponentModel.BackgroundWorker backgroundWorkerEWQuery;

        private GroupBox groupBox4;

        private Label label14;

        private ComboBox comboBoxSNMPWriteable;

        private TextBox textBoxSNMPCommunity;

        private PictureBox pictureBoxApplyConfig;

        private PictureBox pictureBoxRefreshConfig;

        private PictureBox pictureBoxSaveConfig;

        private PictureBox pictureBox2;

        private PictureBox pictureBox3;

        private PictureBox pictureBoxquickConnect;

        private PictureBox pictureBoxMe;

        private PictureBox pictureBox4;

        private Button buttonRefreshSelected;

        private System.ComponentModel.BackgroundWorker backgroundWorkerRefreshSelected;

        /// <summary>
        /// Null until assigned, so code that enumerates it before then throws
        /// NullReferenceException.
        /// </summary>
        public static string[] switches;

        /// <summary>
        /// Created empty when the type is initialized. Queries against it find nothing until a
        /// document is loaded. XmlDocument has no internal locking, so it should not be changed
        /// from one thread while another thread reads it.
        /// </summary>
        public static XmlDocument xmldoc = new XmlDocument();

        /// <summary>
        /// Static, so at most one stream is held for the whole process and it stays open until
        /// something closes it.
        /// </summary>
        public static FileStream fs;

        /// <summary>
        /// A StreamWriter buffers its output. Unless AutoFlush is set, logged text reaches the file
        /// only on Flush or Close.
        /// </summary>
        public static StreamWriter log_stream;

        public static string curSiteName;

        public static string curSwitchName;

        /// <summary>
        /// An instance field, unlike the static current-site and current-switch names, so each Main
        /// object keeps its own selection.
        /// </summary>
        public VLAN curVLAN;

        /// <summary>
        /// Both flags are false until set.
        /// </summary>
        public static bool debug;

        public static bool previewCMD;

        public static bool KeepConfig; //Save Config after Change

        public static int timeoutMS; //SNMP Pingtimeout

        /// <summary>
        /// These search fields are static and visible from any thread. Nothing synchronizes their
        /// reads and writes.
        /// </summary>
        public static string searchValue;

        public static string searchType;

        public static string searchResult;

        public static string scope;

        public static string curSelectedModel;

        public static string curSelectedIOS;

        public static string ver_demo_expire_date;

        public static string ver_pro_expire_date;

        public static string httpanswer;

        public static string installID;

        /// <summary>
        /// Null until assigned, like the other reference-type statics.
        /// </summary>
        public static string[] tmpLevel;

        public static string tmpEWQObj;

        public static string tmpEWQType;

        #endregion

        /// <summary>
        /// No CharSet is given, so marshalling defaults to ANSI and binds to the ANSI export. The
        /// call copies the value of lpKeyName in section lpAppName into lpReturnedString, whose
        /// capacity must be at least nSize. If the key is missing, it copies lpDefault instead. It
        /// returns the number of characters copied, not counting the terminating null. A longer
        /// value is truncated: with nSize 255 and a 300-character value, 254 characters are copied
        /// and 254 is returned.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString, int nSize, string lpFileName);

        /// <summary>
        /// Creates the file, section or key if absent. A null lpString deletes the key, and a null
        /// lpKeyName deletes the whole section. It returns false on failure.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);


        /// <summary>
        /// Follows the standard dispose pattern. disposing is true when called through Dispose()
        /// and false on the finalizer path, where other managed objects may already be finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the explicit path. The null check covers a
            // form whose container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, even from the finalizer path, so Form can release its window handle and
            // child controls.
            base.Dispose(disposing);
        }
    }
}
