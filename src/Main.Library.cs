/*
 * Main form of a switch management tool. It keeps its library of sites and switches, its settings
 * and its license flags in one XML file under Main.path, reached through the shared static stream
 * fs. The constructor opens that stream and the log writer. Form1_Load then runs LoadConfig to
 * read settings and compare license values with registry values, gates the tree and add buttons on
 * the result, and builds the site tree with ReloadLibrary. Each static editing helper reloads the
 * whole document from fs, changes one node, then reopens the file truncated and saves it.
 * loadSwitchData copies a chosen switch's stored values into curSwitch through loadXMLdata, or
 * starts a background fetch when no refresh time is stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Xml;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Management;

namespace PRILEDOR
{
    public partial class Main : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Switch model filled by loadSwitchData. The same instance is handed to the quick-connect
        /// form in Form1_Load.
        /// </summary>
        public Switch curSwitch = new Switch();

        private Dictionary<string, ComboBox> dictionaryAccessVLAN = new Dictionary<string, ComboBox>();
        private Dictionary<string, ComboBox> dictionaryVoiceVLAN = new Dictionary<string, ComboBox>();
        public Help HelpForm = new Help();
        DifferenceEngine.DiffEngineLevel _level = DifferenceEngine.DiffEngineLevel.SlowPerfect;
        /// <summary>
        /// In-memory copy of the XML file that loadXMLdata queries. It is reloaded from fs only in
        /// Form1_Load and at the start of loadSwitchData, so saves made by the static helpers show
        /// up here only after one of those reloads.
        /// </summary>
        public XmlDocument xmlConfig = new XmlDocument();

        public Main()
        {
            InitializeComponent();

            // The directory is created first because opening the FileStream below would throw if
            // it were missing.
            if (!Directory.Exists(Main.path))
                Directory.CreateDirectory(Main.path);
            try
            {
                // OpenOrCreate gives an empty file on first run, which makes doc.Load in
                // LoadConfig throw and build the default document. ReadWrite sharing lets the
                // helpers close and reopen the same path while other handles exist.
                fs = new FileStream(Main.path + "/PRILEDOR.xml", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            }
            catch
            {
                // A failure only shows a message, so fs stays unset and every later reader of fs
                // depends on this open having worked.
                MessageBox.Show("Can't open xml file: " + Main.path + "/PRILEDOR.xml");
            }
            try
            {
                // Opened in append mode, so entries accumulate across runs; log() writes to it
                // only while debug is true.
                log_stream = new StreamWriter(Main.path + "/PRILEDOR.log", true);
            }
            catch
            {
                MessageBox.Show("Can't open log file: " + Main.path + "/PRILEDOR.log");
            }
            comboBoxScope.Items.Clear();
            // Items are found again by their display text through FindStringExact, so these
            // strings must match the lookups exactly.
            comboBoxScope.Items.Add(new ComboBoxItem("", "Current switch"));
            comboBoxScope.Items.Add(new ComboBoxItem("", "Whole site"));
            comboBoxScope.SelectedIndex = comboBoxScope.FindStringExact("Current switch");

            comboBoxSearchFor.Items.Clear();
            comboBoxSearchFor.Items.Add(new ComboBoxItem("", "IP address"));
            comboBoxSearchFor.Items.Add(new ComboBoxItem("", "MAC address"));
            comboBoxSearchFor.SelectedIndex = comboBoxSearchFor.FindStringExact("IP address");
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // LoadConfig must run before the checks below, since it sets the license flags and
            // expire dates they read.
            LoadConfig();

            // A stored pro expire date takes precedence, and the demo date is checked only when no
            // pro date is set. DateTime.Parse uses the current culture, so a stored date must
            // parse in it.
            if (ver_pro_expire_date != null)
            {
                if (DateTime.Now > DateTime.Parse(ver_pro_expire_date))
                {
                    ver_pro_expired = true;
                    labelExpire.Text = "This demo license is expired";
                }
                else
                {
                    ver_pro_expired = false;
                    labelExpire.Text = "This license expire on " + ver_pro_expire_date;
                }
            }
            else if (ver_demo_expire_date != null)
            {
                if (DateTime.Now > DateTime.Parse(ver_demo_expire_date))
                {
                    ver_demo_expired = true;
                    labelExpire.Text = "This demo license is expired";
                }
                else
                {
                    ver_demo_expired = false;
                    labelExpire.Text = "This demo license expire on " + ver_demo_expire_date;
                }
            }

            // The license counts as usable when at least one of ver_demo or ver_pro is true and no
            // flag that is true is also expired. Example: ver_demo true, ver_demo_expired true,
            // ver_pro false makes the second clause false, so the tree and add buttons are
            // disabled and only the quick-connect form opens. An installID of "Linux" skips this
            // and forces pro on below.
            if (installID != "Linux" && !((ver_demo == true || ver_pro == true) && (ver_demo == false || ver_demo_expired == false) && (ver_pro == false || ver_pro_expired == false)))
            {
                deviceTree.Enabled = false;
                buttonAddSite.Enabled = false;
                buttonAddSwitch.Enabled = false;
                Review QuickConnectReview = new Review();
                Quick_connect QuickConnectForm = new Quick_connect();
                QuickConnectForm.currentswitch = curSwitch;
                // trigger_load runs when the quick-connect form closes.
                QuickConnectForm.FormClosing += trigger_load;
                QuickConnectForm.Show();
                QuickConnectForm.Focus();
                QuickConnectForm.Activate();

            }
            else if (installID == "Linux")
            {
                ver_pro = true;
                ver_pro_expired = false;
            }

            // The tree is built after the license gate, so in locked mode it is filled but stays
            // disabled.
            ReloadLibrary();

            // Dictionary.Add throws on a key already present, so this table can be filled only
            // once per dictionary.
            populateBitToMask();

            //Read XML file
            fs.Position = 0;
            // Earlier readers leave fs at its end, hence the rewind. Loading happens after
            // LoadConfig, which may have just rewritten the file.
            xmlConfig.Load(fs);
        }

        private void setInstallID()
        {
            // Any exception from building the fingerprint is swallowed, so a call never fails.
            try
            {
                FingerPrint fObj = new FingerPrint();
                fObj.Value();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads settings and license state from the XML file into static fields, checking them
        /// against values under the HKLM registry key. If the file can't be parsed, which includes
        /// the empty file of a first run, it writes a default document first. The in-memory doc is
        /// local; only the fields and the rewritten file outlive the call.
        /// </summary>
        private void LoadConfig()
        {
            XmlDocument doc = new XmlDocument();
            fs.Position = 0;
            bool firstStart = false;

            RegistryKey rkey = Registry.LocalMachine;
            // rkey is null when the key is absent. Later registry reads inside try blocks then
            // fall to their catch, and the cross-check block further down is skipped.
            rkey = rkey.OpenSubKey(@"SOFTWARE\PRILEDOR\PRILEDOR");


            if (rkey == null) {
                Main.log("RegKey: SOFTWARE\\PRILEDOR\\PRILEDOR  is null");
            }

            try
            {
                // An empty or malformed file lands in the same catch, and the whole file is
                // replaced by defaults.
                doc.Load(fs);
            }
            catch
            {
                Main.log("Can't load XML file, I'll create a new one");
                doc.RemoveAll();

                XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", "no");
                XmlElement root = doc.DocumentElement;
                // The document was just emptied, so root is null and InsertBefore places the
                // declaration first.
                doc.InsertBefore(xmldecl, root);

                XmlElement library = doc.CreateElement("Library");
                doc.AppendChild(library);

                XmlElement sites = doc.CreateElement("Sites");
                XmlElement site = doc.CreateElement("Site");
                // The default site "qcsite" holds quick-connect switches, and ReloadLibrary leaves
                // it out of the tree.
                site.SetAttribute("Name", "qcsite");
                XmlElement switches = doc.CreateElement("Switches");
                site.AppendChild(switches);
                sites.AppendChild(site);
                library.AppendChild(sites);

                XmlElement debug = doc.CreateElement("Debug");
                debug.InnerText = false.ToString();
                library.AppendChild(debug);

                XmlElement previewCMD = doc.CreateElement("PreviewCMD");
                previewCMD.InnerText = true.ToString();
                library.AppendChild(previewCMD);

                // These defaults (Debug false, PreviewCMD true, TimeoutMs 150, KeepConfig true,
                // MaxSavedConfig 20) are read back by the parsing code below.
                XmlElement TimeoutMs = doc.CreateElement("TimeoutMs");
                TimeoutMs.InnerText = "150";
                library.AppendChild(TimeoutMs);

                XmlElement KeepConfig = doc.CreateElement("KeepConfig");
                KeepConfig.InnerText = true.ToString();
                library.AppendChild(KeepConfig);

                XmlElement MaxSavedConfig = doc.CreateElement("MaxSavedConfig");
                MaxSavedConfig.InnerText = "20";
                library.AppendChild(MaxSavedConfig);

                FingerPrint FingerPrintObj = new FingerPrint();
                XmlElement InstallID = doc.CreateElement("InstallID");
                try
                {
                    installID = "Windows";
                }
                catch
                {
                    installID = "Linux";
                    Main.log("Can't generate installID code. Maybe Linux OS");
                }
                InstallID.InnerText = installID;
                library.AppendChild(InstallID);

                XmlElement VerPRO = doc.CreateElement("VerPRO");
                try
                {
                    // The casts throw on a non-string registry value. That exception, or a null
                    // rkey, reaches the catch and stores "false".
                    if (rkey.GetValue("VerPRO") != null)
                        VerPRO.InnerText = (string)rkey.GetValue("VerPRO");
                    else
                        VerPRO.InnerText = "false";
                }
                catch
                {
                    VerPRO.InnerText = "false";
                }

                XmlElement VerDemo = doc.CreateElement("VerDemo");
                try
                {
                    if (rkey.GetValue("VerDemo") != null)
                        VerDemo.InnerText = (string)rkey.GetValue("VerDemo");
                    else
                        VerDemo.InnerText = "false";
                }
                catch
                {
                    VerDemo.InnerText = "false";
                }

                //If there is a cache here, we also need to check that it's not expired!
                try
                {
                    // VerPRO stays as copied from the registry only when a token exists, decrypts,
                    // splits on '%' into at least three parts, and its third part parses to a date
                    // still in the future. A missing, empty or unparsable token, or a past date,
                    // stores "false". Example: registry VerPRO "true" with a token whose date has
                    // passed gives "false".
                    if (rkey.GetValue("token") != null)
                    {
                        string token = (string)rkey.GetValue("token");
                        if (token != null && token != "")
                        {

                            Crypto3DES objCrypto = new Crypto3DES();
                            string cryptedstring = objCrypto.Decrypt3DES(token).Replace("\0", string.Empty);
                            string[] strHashparts = cryptedstring.Split('%');
                            string email = strHashparts[0];
                            string srnumber = strHashparts[1];
                            string expdatestring = strHashparts[2];
                            DateTime expdate = DateTime.Parse(expdatestring);
                            if (DateTime.Now > expdate)
                            {
                                VerPRO.InnerText = "false";
                            }
                        }
                        else
                        {
                            VerPRO.InnerText = "false";
                        }
                    }
                    else
                    {
                        VerPRO.InnerText = "false";
                    }
                }
                catch
                {
                    VerPRO.InnerText = "false";
                }

                library.AppendChild(VerPRO);
                library.AppendChild(VerDemo);


                // The stream is truncated before saving so no bytes of old content trail the new
                // document. It is then rewound and reloaded, so doc matches what is on disk.
                fs.SetLength(0);
                doc.Save(fs);
                fs.Position = 0;
                doc.Load(fs);

                MessageBox.Show("This is the first time you open PRILEDOR, you can enable the 30 day trial of full version or enter the serial in the settings section. Anyway you can use the quick connect forever without license costs.");
                // Makes the Settings form open at the end of this method, after all fields are
                // set.
                firstStart = true;
            }

            //Read jou data
            XmlNode DebugXML = doc.SelectSingleNode("/Library/Debug");
            // Each setting below falls back to a fixed value when its node is missing or its text
            // does not parse. PreviewCMD and KeepConfig fall back to false even though the default
            // file writes true.
            if (DebugXML != null)
            {
                try
                {
                    debug = bool.Parse(DebugXML.InnerText);
                }
                catch
                {
                    debug = false;
                    Main.log("Can't parse debug value");
                }
            }
            else
            {
                debug = false;
            }

            XmlNode previewCMDXML = doc.SelectSingleNode("/Library/PreviewCMD");
            if (previewCMDXML != null)
            {
                try
                {
                    previewCMD = bool.Parse(previewCMDXML.InnerText);
                }
                catch
                {
                    Main.log("Can't parse preview value");
                    previewCMD = false;
                }
            }
            else
            {
                previewCMD = false;
            }

            XmlNode TimeoutXML = doc.SelectSingleNode("/Library/TimeoutMs");
            if (TimeoutXML != null)
            {
                try
                {
                    timeoutMS = int.Parse(TimeoutXML.InnerText);
                }
                catch
                {
                    Main.log("Can't parse timeout value");
                    timeoutMS = 150;
                }
            }
            else
            {
                timeoutMS = 150;
            }

            XmlNode KeepConfigXML = doc.SelectSingleNode("/Library/KeepConfig");
            if (KeepConfigXML != null)
            {
                try
                {
                    KeepConfig = bool.Parse(KeepConfigXML.InnerText);
                }
                catch
                {
                    Main.log("Can't parse keepconfig value");
                    KeepConfig = false;
                }
            }
            else
            {
                Main.log("Can't parse keepconfig value");
                KeepConfig = false;
            }

            XmlNode MaxConfigXML = doc.SelectSingleNode("/Library/MaxSavedConfig");
            if (MaxConfigXML != null)
            {
                try
                {
                    MaxConfig = int.Parse(MaxConfigXML.InnerText);
                }
                catch
                {
                    Main.log("Can't parse maxconfig value");
                    MaxConfig = 20;
                }
            }
            else
            {
                MaxConfig = 20;
            }

            XmlNode InstallIDXML = doc.SelectSingleNode("/Library/InstallID");
            // installID keeps its earlier value when the node is missing.
            if (InstallIDXML != null)
                installID = InstallIDXML.InnerText;

            XmlNode VerPROXML = doc.SelectSingleNode("/Library/VerPRO");
            // bool.Parse accepts "True" or "false" in any case; any other non-empty text throws
            // here without a catch.
            if (VerPROXML != null && VerPROXML.InnerText != "")
                ver_pro = bool.Parse(VerPROXML.InnerText);
            else
                ver_pro = false;

            XmlNode VerDemoXML = doc.SelectSingleNode("/Library/VerDemo");
            XmlNode FileVerPRO = doc.SelectSingleNode("/Library/VerPRO");
            XmlNode FileDemoExpDate = doc.SelectSingleNode("/Library/DemoExpireDate");
            XmlNode FilePROExpDate = doc.SelectSingleNode("/Library/PROExpireDate");

            // When the registry key exists, it overrides the file: each file value that differs
            // from its registry value clears the matching flag or date. Example: a file
            // DemoExpireDate differing from the registry's sets the demo date to null, so
            // Form1_Load skips the demo check. A missing file node lets the registry value through
            // unchanged.
            if (rkey != null)
            {
                string regDemoExpDate = (string)rkey.GetValue("DemoExpireDate");
                if (FileDemoExpDate != null && regDemoExpDate != FileDemoExpDate.InnerText)
                {
                    Main.log("Expire date mismatch! " + regDemoExpDate + " VS " + FileDemoExpDate.InnerText);
                    ver_demo_expire_date = null;
                }
                else
                {
                    ver_demo_expire_date = regDemoExpDate;
                }

                string regPRODemoExpDate = (string)rkey.GetValue("PROExpireDate");
                if (FilePROExpDate != null && regPRODemoExpDate != FilePROExpDate.InnerText)
                {
                    Main.log("Expire date mismatch! " + regPRODemoExpDate + " VS " + FilePROExpDate.InnerText);
                    // A pro date mismatch also marks pro as expired, which sends Form1_Load into
                    // locked mode unless ver_demo is usable.
                    ver_pro = false;
                    ver_pro_expired = true;
                    ver_pro_expire_date = null;
                }
                else
                {
                    ver_pro_expire_date = regPRODemoExpDate;
                }

                string regDemoVer = (string)rkey.GetValue("VerDemo");
                if (VerDemoXML != null && regDemoVer != VerDemoXML.InnerText)
                {
                    Main.log("Ver demo mismatch! " + regDemoVer + " VS " + VerDemoXML.InnerText);
                    ver_demo = false;
                }
                else
                {
                    if (regDemoVer != null)
                        ver_demo = bool.Parse(regDemoVer);
                    else
                        ver_demo = false;
                }

                string regPROVer = (string)rkey.GetValue("VerPRO");
                if (FileVerPRO != null && regPROVer != VerPROXML.InnerText)
                {
                    Main.log("Ver PRO mismatch! " + regPROVer + " VS " + VerPROXML.InnerText);
                    ver_pro = false;
                }
                else
                {
                    if (regPROVer != null)
                        ver_pro = bool.Parse(regPROVer);
                    else
                        ver_pro = false;
                }

                //If there is a cache here, we also need to check that it's not expired!
                try
                {
                    // Second token pass, this time on the fields. An expired date clears both
                    // flags and dates and marks both as expired. A missing token or any failure
                    // clears the flags and dates but leaves the expired markers as they were.
                    if (rkey.GetValue("token") != null)
                    {
                        string token = (string)rkey.GetValue("token");
                        if (token != null && token != "")
                        {

                            Crypto3DES objCrypto = new Crypto3DES();
                            string cryptedstring = objCrypto.Decrypt3DES(token).Replace("\0", string.Empty);
                            string[] strHashparts = cryptedstring.Split('%');
                            string email = strHashparts[0];
                            string srnumber = strHashparts[1];
                            string expdatestring = strHashparts[2];
                            DateTime expdate = DateTime.Parse(expdatestring);
                            if (DateTime.Now > expdate)
                            {
                                ver_pro = false;
                                ver_demo = false;
                                ver_demo_expired = true;
                                ver_pro_expired = true;
                                ver_pro_expire_date = null;
                                ver_demo_expire_date = null;
                                Main.log("Found token but is expired");
                            }
                        }
                    }
                    else
                    {
                        ver_pro = false;
                        ver_demo = false;
                        ver_pro_expire_date = null;
                        ver_demo_expire_date = null;
                    }
                }
                catch
                {
                    ver_pro = false;
                    ver_demo = false;
                    ver_pro_expire_date = null;
                    ver_demo_expire_date = null;
                }
            }

            if (firstStart)
            {
                Settings SettingsForm = new Settings();
                SettingsForm.Show();
            }
        }

        private void populateBitToMask()
        {
            dictionaryBitToMask.Add("32", "255.255.255.255");
            dictionaryBitToMask.Add("31", "255.255.255.254");
            dictionaryBitToMask.Add("30", "255.255.255.252");
            dictionaryBitToMask.Add("29", "255.255.255.248");
            dictionaryBitToMask.Add("28", "255.255.255.240");
            dictionaryBitToMask.Add("27", "255.255.255.224");
            dictionaryBitToMask.Add("26", "255.255.255.192");
            dictionaryBitToMask.Add("25", "255.255.255.128");
            dictionaryBitToMask.Add("24", "255.255.255.0");
            dictionaryBitToMask.Add("23", "255.255.254.0");
            dictionaryBitToMask.Add("22", "255.255.252.0");
            dictionaryBitToMask.Add("21", "255.255.248.0");
            dictionaryBitToMask.Add("20", "255.255.240.0");
            dictionaryBitToMask.Add("19", "255.255.224.0");
            dictionaryBitToMask.Add("18", "255.255.192.0");
            dictionaryBitToMask.Add("17", "255.255.128.0");
            dictionaryBitToMask.Add("16", "255.255.0.0");
            dictionaryBitToMask.Add("15", "255.254.0.0");
            dictionaryBitToMask.Add("14", "255.252.0.0");
            dictionaryBitToMask.Add("13", "255.248.0.0");
            dictionaryBitToMask.Add("12", "255.240.0.0");
            dictionaryBitToMask.Add("11", "255.224.0.0");
            dictionaryBitToMask.Add("10", "255.192.0.0");
            dictionaryBitToMask.Add("9", "255.128.0.0");
            dictionaryBitToMask.Add("8", "255.0.0.0");
            dictionaryBitToMask.Add("7", "254.0.0.0");
            dictionaryBitToMask.Add("6", "252.0.0.0");
            dictionaryBitToMask.Add("5", "248.0.0.0");
            dictionaryBitToMask.Add("4", "240.0.0.0");
        }

        public static void log(string str)
        {
            if (debug == true)
            {
                // Counts the seconds since the Unix epoch in UTC and adds them back to an epoch
                // DateTime. ToLocalTime treats that unspecified-kind value as UTC, so the stamp is
                // the current local time.
                TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
                DateTime origin_date = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                origin_date = origin_date.AddSeconds(t.TotalSeconds).ToLocalTime();
                // WriteLine plus "\n" leaves an empty line after each entry. Flushing every time
                // keeps entries on disk if the process ends abruptly.
                Main.log_stream.WriteLine(origin_date.ToString() + " " + str + "\n");
                Main.log_stream.Flush();
            }
        }

        /// <summary>
        /// Rebuilds dictionarySites (site name to list of switch names) and appends one tree node
        /// per site with its switches as children. Nodes are added without clearing deviceTree
        /// first. A duplicate site name makes dictionarySites.Add throw.
        /// </summary>
        public void ReloadLibrary()
        {
            XmlDocument doc = new XmlDocument();
            fs.Position = 0;
            doc.Load(fs);
            dictionarySites.Clear();

            XmlNodeList nodes = doc.SelectNodes("/Library/Sites/Site");
            foreach (XmlNode node in nodes)
            {
                // qcsite is left out of both the tree and dictionarySites.
                if (node.Attributes["Name"].Value != "qcsite")
                {
                    TreeNode SiteNode = new TreeNode();
                    SiteNode.Text = node.Attributes["Name"].Value;
                    SiteNode.Name = node.Attributes["Name"].Value;

                    // XPathLiteral keeps names that contain quotes from breaking the query.
                    XmlNodeList SwitchNodes = doc.SelectNodes("descendant::Site[@Name=" + XPathLiteral(node.Attributes["Name"].Value) + "]/Switches/Switch");
                    ArrayList arr = new ArrayList();

                    foreach (XmlNode SwitchNode in SwitchNodes)
                    {
                        TreeNode SSNode = new TreeNode();
                        SSNode.Text = SwitchNode.Attributes["Name"].Value;
                        SSNode.Name = SwitchNode.Attributes["Name"].Value;
                        SiteNode.Nodes.Add(SSNode);
                        arr.Add(SwitchNode.Attributes["Name"].Value);
                    }
                    dictionarySites.Add(node.Attributes["Name"].Value, arr);
                    deviceTree.Nodes.Add(SiteNode);
                }
            }
            // A library with exactly one site is shown fully expanded.
            if (deviceTree.GetNodeCount(false) == 1)
                deviceTree.ExpandAll();
        }

        /// <summary>
        /// Loads the file into the static xmldoc and appends every Site name, qcsite included, to
        /// Main.sites. The list is not cleared, so repeated calls add duplicates. A load failure is
        /// swallowed and leaves xmldoc empty, so no names are added.
        /// </summary>
        public static void ReadSitesFromXML()
        {
            if (!File.Exists(Main.path + "/PRILEDOR.xml"))
            {
                MessageBox.Show("Config file not found.");
            }
            else
            {
                xmldoc = new XmlDocument();
                try
                {
                    fs.Position = 0;
                    xmldoc.Load(fs);
                }
                catch
                {
                }
                XmlNodeList nodes = xmldoc.SelectNodes("/Library/Sites/Site");
                foreach (XmlNode nod in nodes)
                {
                    sites.Add(nod.Attributes["Name"].Value);
                }
            }
        }

        /// <summary>
        /// Renames only the XML node; dictionarySites and the tree are left as they were. An
        /// unknown old name makes node null and the next line throws.
        /// </summary>
        public static void RenameSite(string oldsitename, string newsitename)
        {
            XmlDocument doc = new XmlDocument();
            fs.Position = 0;
            doc.Load(fs);

            XmlNode node = doc.SelectSingleNode("descendant::Site[@Name=" + XPathLiteral(oldsitename) + "]");
            node.Attributes["Name"].Value = newsitename;

            // Pattern shared by the helpers below: fs is closed and reopened with
            // FileMode.Truncate, and the document is saved into it. That leaves fs at its end,
            // which is why every reader first sets Position to 0.
            fs.Close();
            fs = new FileStream(Main.path + "/PRILEDOR.xml", FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
            doc.Save(fs);
        }

        /// <summary>
        /// Appends a site with an empty Switches element under /Library/Sites. An existing site
        /// with the same name is not checked for.
        /// </summary>
        public static void AddSiteToXML(String sitename)
        {
            XmlDocument doc = new XmlDocument();
            fs.Position = 0;
            doc.Load(fs);

            XmlElement site = doc.CreateElement("Site");
            site.SetAttribute("Name", sitename);
            site.AppendChild(doc.CreateElement("Switches"));
            doc.SelectSingleNode("/Library/Sites").AppendChild(site);

            fs.Close();
            fs = new FileStream(Main.path + "/PRILEDOR.xml", FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
            doc.Save(fs);
        }

        /// <summary>
        /// Finds the switch by its old name within the site and rewrites its name and connection
        /// fields. A missing switch, or a missing IP, Username, Password or EnablePassword child,
        /// throws NullReferenceException.
        /// </summary>
        public static void updateSwitch(String sitename, String oldname, String newname, String ip, String username, String password, String enablepassword, String ConnType)
        {
            XmlDocument doc = new XmlDocument();
            fs.Position = 0;
            doc.Load(fs);

            XmlNode node = doc.SelectSingleNode("descendant::Site[@Name=" + XPathLiteral(sitename) + "]/Switches/Switch[@Name=" + XPathLiteral(oldname) + "]");
            node.Attributes["Name"].Value = newname;
            node["IP"].InnerText = ip;
            node["Username"].InnerText = username;
            node["Password"].InnerText = password;
            node["EnablePassword"].InnerText = enablepassword;
            try
            {
                // For an entry without ConnType, node["ConnType"] is null, so reading InnerText
                // throws and the catch appends a new ConnType element with the value.
                node["ConnType"].InnerText = ConnType;
            }
            catch
            {
                XmlElement xmlType = doc.CreateElement("ConnType");
                xmlType.InnerText = ConnType;
                node.AppendChild(xmlType);
            }

            fs.Close();
            fs = new FileStream(Main.path + "/PRILEDOR.xml", FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
            doc.Save(fs);
        }

        public static void DeleteSiteFromXML(String sitename)
        {
            XmlDocument doc = new XmlDocument();
            fs.Position = 0;
            doc.Load(fs);
            // A missing site is only logged, and the file is rewritten unchanged.
            XmlNode node = doc.SelectSingleNode("descendant::Site[@Name=" + XPathLiteral(sitename) + "]");
            XmlNode sitenode = doc.SelectSingleNode("descendant::Sites");
            if (node != null)
                sitenode.RemoveChild(node);
            else
                Main.log("[Delete site] Can't find node in XML");

            fs.Close();
            fs = new FileStream(Main.path + "/PRILEDOR.xml", FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
            doc.Save(fs);
        }

        public static void DeleteSwitchFromXML(String sitename, String switchname)
        {
            XmlDocument doc = new XmlDocument();

            fs.Position = 0;
            doc.Load(fs);
            // A missing site or switch makes the removal throw before the file is touched.
            XmlNode node = doc.SelectSingleNode("/Library/Sites/Site[@Name=" + XPathLiteral(sitename) + "]/Switches/Switch[@Name=" + XPathLiteral(switchname) + "]");
            XmlNode switchesnode = doc.SelectSingleNode("/Library/Sites/Site[@Name=" + XPathLiteral(sitename) + "]/Switches");
            switchesnode.RemoveChild(node);

            fs.Close();
            fs = new FileStream(Main.path + "/PRILEDOR.xml", FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
            doc.Save(fs);
        }

        /// <summary>
        /// Rebuilds the file from Main.sites alone: each site is written with an empty Switches
        /// element, and nothing else is written — no switches, settings or license nodes. It
        /// returns true on every path that does not throw.
        /// </summary>
        public static bool WriteXMLConfig()
        {
            if (!Directory.Exists(Main.path))
            {
                Directory.CreateDirectory(Main.path);
            }

            if (!File.Exists(Main.path + "/PRILEDOR.xml"))
            {
                FileStream newfs = new FileStream(Main.path + "/PRILEDOR.xml", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                newfs.Close();
            }

            xmldoc = new XmlDocument();
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", "no");
            XmlElement root = xmldoc.DocumentElement;
            xmldoc.InsertBefore(xmldecl, root);

            XmlElement library = xmldoc.CreateElement("Library");
            xmldoc.AppendChild(library);


            XmlElement sitestop = xmldoc.CreateElement("Sites");
            foreach (String sitename in Main.sites)
            {
                XmlElement site = xmldoc.CreateElement("Site");
                site.SetAttribute("Name", sitename);
                XmlElement switche = xmldoc.CreateElement("Switches");
                site.AppendChild(switche);
                sitestop.AppendChild(site);
            }
            library.AppendChild(sitestop);
            // Truncating before the save keeps old content from trailing the shorter new document.
            fs.SetLength(0);
            xmldoc.Save(fs);
            return true;
        }

        /// <summary>
        /// A site or switch name as an XPath string literal: in ' or " quotes, or joined with
        /// concat() when it holds both
        /// </summary>
        public static string XPathLiteral(string value)
        {
            if (value == null || value.IndexOf('\'') < 0)
                return "'" + value + "'";
            if (value.IndexOf('"') < 0)
                return "\"" + value + "\"";
            // Example: O'Brien"x contains both quote kinds, so each ' ends the current literal and
            // is supplied as "'" instead, giving concat('O', "'", 'Brien"x'). A null value returns
            // '' through the first branch.
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }

        public static bool isValidEmail(string inputEmail)
        {
            Regex re = new Regex(@"^[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,4}$",
                                 RegexOptions.IgnoreCase);
            return re.IsMatch(inputEmail);
        }

        public static bool IsValidIp(string value)
        {
            if (value != "" && value != null)
            {
                string[] segments = value.Split(new[] { '.' });
                if (segments.Length != 4) return false;
                int tryIp = 0;
                if (segments.Any(s => !(int.TryParse(s, out tryIp) && tryIp.ToString().Length.Equals(s.Length) && tryIp >= 0 && tryIp <= 255)))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        public static bool IsValidMac(string value)
        {
            if (value != "" && value != null)
            {
                // Expects three dot-separated groups of exactly four hex digits, as in
                // "001a.2b3c.4d5e"; a colon-separated form fails on the group count.
                string[] segments = value.Split(new[] { '.' });
                if (segments.Length != 3) return false;
                if (segments.Any(s => !(s.Length == 4)))
                    return false;
                if (!System.Text.RegularExpressions.Regex.IsMatch(segments[0], @"\A\b[0-9a-fA-F]+\b\Z") || !System.Text.RegularExpressions.Regex.IsMatch(segments[1], @"\A\b[0-9a-fA-F]+\b\Z") || !System.Text.RegularExpressions.Regex.IsMatch(segments[2], @"\A\b[0-9a-fA-F]+\b\Z"))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the text of the named child of a switch in xmlConfig, defaulting to the current
        /// site and switch. A missing node or empty text both give "", never null. var goes into
        /// the XPath unquoted, so it must be a valid child path such as "IP".
        /// </summary>
        public string loadXMLdata(string var, string switchname = null, string site = null)
        {
            if (switchname == null)
                switchname = curSwitchName;
            if (site == null)
                site = curSiteName;
            Main.log("Read from XML site: " + site + " switch: " + switchname + " Var: " + var);
            XmlNode xmlnode = xmlConfig.SelectSingleNode("/Library/Sites/Site[@Name=" + XPathLiteral(site) + "]/Switches/Switch[@Name=" + XPathLiteral(switchname) + "]/" + var);
            if (xmlnode != null)
            {
                Main.log("Got: " + xmlnode.InnerText);
                if (xmlnode.InnerText != "")
                {

                    return xmlnode.InnerText;

                }
                else
                {
                    return "";
                }
            }
            else
            {
                Main.log("Got null");
                return "";
            }
        }

        public void loadSwitchData()
        {
            fs.Position = 0;
            // Reloads the in-memory copy first, so values saved since the last load are seen.
            xmlConfig.Load(fs);

            tableLayoutPanelInterfaces.Visible = true;
            buttonRefreshErrDis.Enabled = true;
            buttonRefreshNei.Enabled = true;
            buttonRefreshLogs.Enabled = true;
            buttonIfGroup.Enabled = true;

            curSwitch.SetSwName(curSwitchName);
            curSwitch.SetSite(curSiteName);

            curSwitch.SetIP(loadXMLdata("IP", null, null));
            curSwitch.SetUsername(loadXMLdata("Username", null, null));
            curSwitch.SetPassword(loadXMLdata("Password", null, null));
            curSwitch.SetEnablePassword(loadXMLdata("EnablePassword", null, null));
            curSwitch.SetConnType(loadXMLdata("ConnType", null, null));

            // An empty or "0" LastRefresh means nothing has been cached and gives 0. Otherwise
            // Double.Parse reads it in the current culture, e.g. "12345.5" gives 12345.5 and leads
            // to the cached branch below.
            if (loadXMLdata("LastRefresh", null, null) != null && loadXMLdata("LastRefresh", null, null) != "0" && loadXMLdata("LastRefresh", null, null) != "")
                curSwitch.SetLastRefresh(Double.Parse(loadXMLdata("LastRefresh", null, null)));
            else
                curSwitch.SetLastRefresh(0);
            labelConnectedTo.Text = "Working on " + curSwitchName + " (" + curSwitch.GetIP() + ")";
            labelConnectedTo.Visible = true;

            // A zero refresh time starts a background fetch, unless one is already running. Each
            // worker is started only when idle, because RunWorkerAsync on a busy BackgroundWorker
            // throws InvalidOperationException.
            if (curSwitch.GetLastRefresh().ToString() == "" || curSwitch.GetLastRefresh() == 0)
            {
                if (!backgroundWorkerGetSwitchData.IsBusy)
                {
                    labelLoadstatus.Visible = true;
                    progressBarRefresh.Visible = true;
                    buttonRefresh.Enabled = false;

                    if (!backgroundWorkerProgress.IsBusy)
                    {
                        backgroundWorkerProgress.RunWorkerAsync();
                    }
                    backgroundWorkerGetSwitchData.RunWorkerAsync();
                }
            }
            else
            {

                // Cached branch: every value comes from the stored XML instead of the switch.
                curSwitch.SetModel(loadXMLdata("Model", null, null));
                curSwitch.SetSerial(loadXMLdata("Serial", null, null));
                curSwitch.SetVersion(loadXMLdata("Version", null, null));
                curSwitch.SetLastRefresh(Convert.ToDouble(loadXMLdata("LastRefresh", null, null)));
                curSwitch.SetVTPMode(loadXMLdata("VTPMode", null, null));
                curSwitch.SetVTPDomain(loadXMLdata("VTPDomain", null, null));
                curSwitch.SetVTPPassword(loadXMLdata("VTPPassword", null, null));

                //Load interfaces
                loadXMLInterfaces();

                //Load CDP Entries
                loadCDPEntries();

                //load TimeRange entries
                loadTimeRangeEntries();

                //load EnergyWise entries
                loadEnergyWiseEntries();

                //load vlans
                loadVLANs();

                //STP DATA
                curSwitch.SetSTPMode(loadXMLdata("STPMode", null, null));
                // The boolean fields below compare against exactly "True", the text bool.ToString
                // produces. Any other text, including "true" or "", gives false.
                if (loadXMLdata("STPPortFastDefault", null, null) == "True")
                    curSwitch.SetSTPPortFastDefault(true);
                else
                    curSwitch.SetSTPPortFastDefault(false);

                if (loadXMLdata("STPPortFastBpduguard", null, null) == "True")
                    curSwitch.SetSTPPortFastBpduguard(true);
                else
                    curSwitch.SetSTPPortFastBpduguard(false);

                if (loadXMLdata("STPPortFastBpdufilter", null, null) == "True")
                    curSwitch.SetSTPPortFastBpdufilter(true);
                else
                    curSwitch.SetSTPPortFastBpdufilter(false);

                //IP DATA
                if (loadXMLdata("IPRouting", null, null) == "True")
                    curSwitch.SetIPRouting(true);
                else
                    curSwitch.SetIPRouting(false);

                // Layer3 is compared in lower case, and any other text, including "", leaves the
                // switch's earlier Layer3 value in place.
                if (loadXMLdata("Layer3", null, null) == "true")
                    curSwitch.SetLayer3("true");
                else if (loadXMLdata("Layer3", null, null) == "false")
                    curSwitch.SetLayer3("false");

                //Default Route
                curSwitch.SetDefaultGateway(loadXMLdata("DefaultGateway", null, null));
                if (loadXMLdata("IPRouteRedirects", null, null) == "True")
                    curSwitch.setIPRouteRedirects(true);
                else
                    curSwitch.setIPRouteRedirects(false);

                //AAA DATA
                if (loadXMLdata("dot1xAuthControl", null, null) == "True")
                    curSwitch.setDot1xAuthControl(true);
                else
                    curSwitch.setDot1xAuthControl(false);

                if (loadXMLdata("dot1xRadius", null, null) == "True")
                    curSwitch.setDot1xRadius(true);
                else
                    curSwitch.setDot1xRadius(false);

                curSwitch.setRadius1IP(loadXMLdata("Radius1IP", null, null));
                curSwitch.setRadius2IP(loadXMLdata("Radius2IP", null, null));
                curSwitch.setRadius1Ports(loadXMLdata("Radius1Ports", null, null));
                curSwitch.setRadius2Ports(loadXMLdata("Radius2Ports", null, null));
                curSwitch.setRadius1Secret(loadXMLdata("Radius1Secret", null, null));
                curSwitch.setRadius2Secret(loadXMLdata("Radius2Secret", null, null));


                if (loadXMLdata("EnergyWiseEnabled", null, null) == "True")
                    curSwitch.SetEnergyWise(true);
                else
                    curSwitch.SetEnergyWise(false);

                curSwitch.setEnergyWiseDomain(loadXMLdata("EnergyWiseDomain", null, null));
                curSwitch.setWattConsumed(loadXMLdata("WattConsumed", null, null));
                curSwitch.setTotalWattConsumed(loadXMLdata("TotalWattConsumed", null, null));

                //SNMP DATA
                curSwitch.setsnmpCommunity(loadXMLdata("SNMPCommunity", null, null));
                if (loadXMLdata("SNMPWriteable", null, null) == "True")
                    curSwitch.setsnmpWriteable(true);
                else
                    curSwitch.setsnmpWriteable(false);

                //Aaa new model
                if (loadXMLdata("AAANewModel", null, null) == "True")
                    curSwitch.setAAAnewModel(true);
                else
                    curSwitch.setAAAnewModel(false);

                //Error disable entries
                loadErrDisEntry();


                // Runs after all the load steps above, so it sees the fully filled curSwitch.
                populateFromXML();
                richTextBoxLogs.Text = "";
            }
        }
    }
}
