/*
 * Handles the form's switch search, neighbor, err-disabled and log refreshes, the upgrade check,
 * and the per-setting edits for the selected switch and VLAN. Network work runs on
 * BackgroundWorker components. A Click handler shows the progress label and bar, starts the shared
 * progress worker if it is idle, and then starts the task worker. That worker's DoWork talks to
 * the switch, and its RunWorkerCompleted restores the controls and shows the results. The search
 * passes its inputs and its output through the form fields searchValue, searchType, scope and
 * searchResult, so they must be set before the worker starts and read only after it completes.
 * Setting edits share one pattern: compare the control with the value cached on curSwitch or
 * curVLAN, call the switch's change and set methods, then enable Apply when bufferModified is
 * true.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;// directory, file, filestream classes
using System.Net;
using System.Net.NetworkInformation; // network adapter stats
using System.Management; //networkadapter
using System.Windows;
using System.Xml;
using DifferenceEngine;
using System.Collections;

namespace PRILEDOR
{
    public partial class Main : Form
    {
        /// <summary>
        /// The tooltip is assigned each time the pointer hovers, rather than once when the form
        /// loads.
        /// </summary>
        private void checkBoxEnableIPRouting_MouseHover(object sender, EventArgs e)
        {
            ToolTip.SetToolTip(checkBoxEnableIPRouting, "Check for enable VLAN routing on this switch. \nThis feature is available only on layer 3 device");
        }

        /// <summary>
        /// Converts the search text, the "Search for" combo and the "Scope" combo into searchValue,
        /// searchType and scope, then starts the search worker if the license flags allow it. Only
        /// four combinations assign the fields. Any other selection leaves the values from the
        /// previous search in place, and the worker still starts with them.
        /// </summary>
        private void buttonStartSearch_Click(object sender, EventArgs e)
        {

            // Each guard returns early, so the field assignments and the worker start below never
            // run without a selected switch and site or with empty search text.
            if (curSwitch == null || curSiteName == null) { MessageBox.Show("Please select at least one switch"); return; } // check for null switch
            else
                if (textBoxIPMAC.Text == null || textBoxIPMAC.Text == "") { MessageBox.Show("Empty textbox?"); return; }
                else
                    if (curSwitchName != "" && comboBoxSearchFor.SelectedItem.ToString() == "MAC address" && comboBoxScope.SelectedItem.ToString() == "Current switch" && textBoxIPMAC.Text != "")
                    {

                        // Example: "MAC address" with "Current switch" gives searchType "MAC" and
                        // scope "switch", so DoWork queries only curSwitch.
                        searchValue = textBoxIPMAC.Text;
                        searchType = "MAC";
                        scope = "switch";

                    }
                    else
                        if (curSwitchName != "" && comboBoxSearchFor.SelectedItem.ToString() == "IP address" && comboBoxScope.SelectedItem.ToString() == "Current switch" && textBoxIPMAC.Text != "")
                        {

                            searchValue = textBoxIPMAC.Text;
                            searchType = "IP";
                            scope = "switch";

                        }
                        else
                            if (curSwitchName != "" && comboBoxSearchFor.SelectedItem.ToString() == "MAC address" && comboBoxScope.SelectedItem.ToString() == "Whole site" && textBoxIPMAC.Text != "")
                            {

                                // With "Whole site" the scope becomes "site", and DoWork loops
                                // over every switch name stored for curSiteName.
                                searchValue = textBoxIPMAC.Text;
                                searchType = "MAC";
                                scope = "site";

                            }
                            else
                                if (curSwitchName != "" && comboBoxSearchFor.SelectedItem.ToString() == "IP address" && comboBoxScope.SelectedItem.ToString() == "Whole site" && textBoxIPMAC.Text != "")
                                {

                                    searchValue = textBoxIPMAC.Text;
                                    searchType = "IP";
                                    scope = "site";

                                }

            // The gate passes when at least one of ver_demo and ver_pro is set and no set flag has
            // its expired counterpart also set. Example: ver_demo true with ver_demo_expired true
            // fails even if ver_pro is true and not expired, because the demo clause evaluates to
            // false.
            if (!((ver_demo || ver_pro) && (!ver_demo || !ver_demo_expired) && (!ver_pro || !ver_pro_expired))) MessageBox.Show("This function is available only in PRO or trial mode. Enable it in the program settings");
            else if (!backgroundWorkerSearchIPMAC.IsBusy)
            {
                // background proccess for search
                labelLoadstatus.Visible = true;
                labelConnectedTo.Visible = false;
                progressBarRefresh.Visible = true;
                // The button stays disabled while the worker runs and is re-enabled in
                // backgroundWorkerSearchIPMAC_RunWorkerCompleted.
                buttonStartSearch.Enabled = false;

                // The progress worker is started only when it is idle; the search starts either way.
                if (!backgroundWorkerProgress.IsBusy)
                {
                    backgroundWorkerProgress.RunWorkerAsync();
                }
                // The search worker is started only when it is idle, so a second click during a
                // search does nothing.
                backgroundWorkerSearchIPMAC.RunWorkerAsync();
            }



        }

        /// <summary>
        /// Invoked through the modificaButton delegate so that code on a worker thread can change a
        /// button caption on the UI thread.
        /// </summary>
        public void changeButtonText(string text, Button button)
        {
            //Change the text to the label which is argument 
            button.Text = text;

        }
        /// <summary>
        /// Runs on a worker thread. It reads the fields set by buttonStartSearch_Click and leaves
        /// its text in searchResult for the completion handler, because nothing is passed through
        /// e.Result. An exception thrown here reaches the completion handler as e.Error.
        /// </summary>
        private void backgroundWorkerSearchIPMAC_DoWork(object sender, DoWorkEventArgs e)
        {
            // Controls can't be changed from the worker thread, so the caption change goes through
            // Invoke, which waits until the UI thread has run it.
            this.Invoke(new modificaButton(changeButtonText), new object[] { "Searching...", buttonStartSearch});

            if (scope == "switch")
            {

                // A switch connected over HTTP uses the HTTP search. Every other connection type
                // uses searchIPMAC.
                if (curSwitch.GetConnType() == "HTTP") searchResult = curSwitch.searchIPMACHTTP(searchValue, searchType);
                else searchResult = curSwitch.searchIPMAC(searchValue, searchType);
            }

            else if (scope == "site")
            {
                // Single throws if no dictionary key equals curSiteName. Its value is an ArrayList
                // whose entries the loop below casts to switch names.
                ArrayList curSite = dictionarySites.Single(x => x.Key == curSiteName).Value;
                // One Switch object serves every switch in the site. Each pass overwrites its
                // name, site, IP and credentials before searching.
                Switch SearchSwitch = new Switch();
                searchResult = "";
                string searchReturn;

                // In site scope every switch is searched with searchIPMAC. No connection type is
                // set on SearchSwitch, and the HTTP variant is not used.
                foreach (string curSwitchNameScan in curSite)
                {

                    SearchSwitch.SetSwName(curSwitchNameScan);
                    SearchSwitch.SetSite(curSiteName);
                    // Each value is read from the saved XML configuration by key, switch name and
                    // site.
                    SearchSwitch.SetIP(loadXMLdata("IP", curSwitchNameScan, curSiteName));
                    SearchSwitch.SetUsername(loadXMLdata("Username", curSwitchNameScan, curSiteName));
                    SearchSwitch.SetPassword(loadXMLdata("Password", curSwitchNameScan, curSiteName));
                    SearchSwitch.SetEnablePassword(loadXMLdata("EnablePassword", curSwitchNameScan, curSiteName));


                    searchReturn = SearchSwitch.searchIPMAC(searchValue, searchType);
                    // Each hit is appended as one line in the form name|result. Example: switch
                    // sw1 returning p1 adds "sw1|p1\n". A switch with an empty or null result adds
                    // nothing, so an empty searchResult means no switch matched.
                    if (searchReturn != "" && searchReturn != null) searchResult = searchResult + curSwitchNameScan + "|" + searchReturn + "\n";

                }

            }



        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. It restores the progress controls and the
        /// button before it checks e.Error, so a failed search still leaves the form usable.
        /// </summary>
        private void backgroundWorkerSearchIPMAC_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBarRefresh.Visible = false;
            labelConnectedTo.Visible = true;
            labelLoadstatus.Visible = false;
            // Called on the UI thread, Invoke runs the delegate synchronously.
            this.Invoke(new modificaButton(changeButtonText), new object[] { "Start search", buttonStartSearch });
            buttonStartSearch.Enabled = true;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }


            // For site results, holds the two halves of one name|result line.
            string[] foundMAC;
            if (scope == "switch")
            {

                // An empty or null result means the switch reported no match.
                if (searchResult == "" || searchResult == null)
                {
                    MessageBox.Show("Can't find the " + searchType + " on this switch");
                }
                else
                {

                    if (searchType == "MAC")
                    {
                        // When curSwitchName is "qcswitch" the "of switch" suffix is left off. For
                        // any other name the current switch name is appended.
                        if (curSwitchName != "qcswitch") labelSearchIPMACResults.Text = "Found MAC address: " + searchValue + " on interface: " + searchResult + " of switch: " + curSwitchName;
                        else labelSearchIPMACResults.Text = "Found MAC address: " + searchValue + " on interface: " + searchResult;
                    }
                    if (searchType == "IP")
                    {
                        if (curSwitchName != "qcswitch") labelSearchIPMACResults.Text = "Found IP address: " + searchValue + " on interface: " + searchResult + " of switch: " + curSwitchName;
                        else labelSearchIPMACResults.Text = "Found IP address: " + searchValue + " on interface: " + searchResult;
                    }






                }

            }

            else if (scope == "site")
            {

                // Cleared first because each site hit below is appended to the label's existing
                // text.
                labelSearchIPMACResults.Text = "";

                if (searchResult == "" || searchResult == null)
                {
                    MessageBox.Show("Can't find the " + searchType + " on this site");
                }
                else
                {
                    // The last line ends with "\n", so splitting leaves a trailing empty entry,
                    // which the '|' check below skips.
                    string[] singleResult = searchResult.Split('\n');

                    foreach (string singleR in singleResult)
                    {

                        // IndexOf greater than zero needs at least one character before the '|',
                        // so blank entries and lines that start with '|' are skipped. Example:
                        // "sw1|p1" splits into foundMAC[0] "sw1" and foundMAC[1] "p1". If the
                        // result text itself contained '|', only its first piece would be shown.
                        if (singleR.IndexOf('|') > 0)
                        {
                            foundMAC = singleR.Split('|');

                            if (searchType == "MAC")
                            {
                                // Here the switch name comes from the result line. curSwitchName
                                // only decides whether the suffix is shown.
                                if (curSwitchName != "qcswitch") labelSearchIPMACResults.Text = labelSearchIPMACResults.Text + "\nFound MAC address: " + searchValue + " on interface: " + foundMAC[1] + " of switch: " + foundMAC[0];
                                else labelSearchIPMACResults.Text = labelSearchIPMACResults.Text + "\nFound MAC address: " + searchValue + " on interface: " + foundMAC[1];
                            }
                            if (searchType == "IP")
                            {
                              
                                if(curSwitchName != "qcswitch") labelSearchIPMACResults.Text = labelSearchIPMACResults.Text + "\nFound IP address: " + searchValue + " on interface: " + foundMAC[1] + " of switch: " + foundMAC[0];
                                else labelSearchIPMACResults.Text = labelSearchIPMACResults.Text + "\nFound IP address: " + searchValue + " on interface: " + foundMAC[1];
                            }



                        }
                    }


                }

            }
        }




        


        /// <summary>
        /// Opens the quick-connect window without blocking and hands it curSwitch. When that window
        /// closes, trigger_load reloads the switch data.
        /// </summary>
        private void OpenQuickConnect()
        {
            Review quickReview = new Review();
            Quick_connect quickConnectWindow = new Quick_connect();
            quickConnectWindow.currentswitch = curSwitch;
            // The handler is attached before Show, so it is in place however the window is closed.
            quickConnectWindow.FormClosing += new FormClosingEventHandler(trigger_load);
            quickConnectWindow.Show();

        }

        private void buttonQuickConnect_Click(object sender, EventArgs e)
        {

            OpenQuickConnect();


             
        }

        /// <summary>
        /// Reloads only when curSwitch has an IP, so closing the quick-connect window without
        /// setting an address skips loadSwitchData.
        /// </summary>
        public void trigger_load(object sender, FormClosingEventArgs e)
        {
            if(curSwitch.GetIP() != null) loadSwitchData();

        }

        

        /// <summary>
        /// Runs on every text change. The Start button is enabled only while the text passes
        /// IsValidIp or IsValidMac.
        /// </summary>
        private void textBoxIPMAC_TextChanged(object sender, EventArgs e)
        {
            if (!IsValidIp(textBoxIPMAC.Text) && !IsValidMac(textBoxIPMAC.Text)) buttonStartSearch.Enabled = false;
            else buttonStartSearch.Enabled = true;
        }

        private void labelSTPMode_MouseHover(object sender, EventArgs e)
        {
           
            
        }

        

        private void labelARPInspect_MouseHover(object sender, EventArgs e)
        {
            // The label and the checkbox get the same text, so hovering the label also gives the
            // checkbox its tooltip.
            ToolTip.SetToolTip(labelARPInspect, "Enable ARP inspection on this VLAN to avoid man-in-the-middle attacks. \n Valid ARP entry are from DHCP bindings and trusted interface.");
            ToolTip.SetToolTip(checkBoxARPInspection, "Enable ARP inspection on this VLAN to avoid man-in-the-middle attacks. \n Valid ARP entry are from DHCP bindings and trusted interface.");

        }

        private void checkBoxARPInspection_CheckedChanged(object sender, EventArgs e)
        {
            // Comparing with the VLAN's stored value means that setting Checked to a value already
            // stored sends nothing to the switch and leaves Apply unchanged.
            if (curVLAN.getVLANARPInspection() != checkBoxARPInspection.Checked){
                curVLAN.setVLANARPInspection(checkBoxARPInspection.Checked);
                curSwitch.setVLANARPInspection();
                // bufferModified is read after the switch call, so Apply is enabled only when the
                // switch object reports pending changes.
                if (curSwitch.bufferModified) buttonApply.Enabled = true;

            }
        }

        /// <summary>
        /// On mouse leave, splits the helper text into at most two addresses and syncs them with
        /// VLAN helper slots 0 and 2. For each slot it sends a change to the switch when the
        /// address is set, changed or cleared.
        /// </summary>
        private void textBoxHelperAddress_MouseLeave(object sender, EventArgs e)
        {

            string[] Ip = new string[2];        // in case 2 dhcp IP servers are writted on text box
            string curIP = textBoxHelperAddress.Text;


            // A comma after at least one character counts as two addresses. Split keeps every
            // piece, so "a,b,c" yields three entries and only the first two are read. Text with a
            // leading comma falls into the single-address branch.
            if (curIP.IndexOf(",") > 0)                      // more than one ip
            {                       
                Ip = curIP.Split(',');                                 
            }
            else
            {
                // Ip[1] is set to an empty string so that the Trim call below never meets null and
                // a stored slot-2 address is cleared.
                Ip[0] = curIP;
                Ip[1] = "";

            }

                if (IsValidIp(Ip[0]) && curVLAN.getVLANIPHelper(0) != Ip[0])
                {
                    curVLAN.setVLANIPHelper(Ip[0], 0);
                    curSwitch.changeVLANIPHelper(curVLAN.getVLANId(), Ip[0]);
                }
                else if (!IsValidIp(Ip[0]) && Ip[0] != "" && Ip[0] != null)
                {
                    MessageBox.Show("Invalid helper address: " + Ip[0]);
                    // Emptying the box discards both typed addresses, not only the invalid one.
                    textBoxHelperAddress.Text = "";
                }
                else if (Ip[0].Trim() == "" && curVLAN.getVLANIPHelper(0) != "" && curVLAN.getVLANIPHelper(0) != null)
                {
                    curVLAN.setVLANIPHelper("", 0);
                    curSwitch.changeVLANIPHelper(curVLAN.getVLANId(), "");

                }

                // Slot 2 follows the same three cases. changeVLANIPHelper takes no slot index, so
                // each call carries only the VLAN id and the address.
                if (IsValidIp(Ip[1]) && curVLAN.getVLANIPHelper(2) != Ip[1])
                {
                    curVLAN.setVLANIPHelper(Ip[1], 2);
                    curSwitch.changeVLANIPHelper(curVLAN.getVLANId(), Ip[1]);
                }
                else if (!IsValidIp(Ip[1]) && Ip[1] != "" && Ip[1] != null)
                {
                    MessageBox.Show("Invalid helper address: " + Ip[1]);
                    textBoxHelperAddress.Text = "";
                }
                else if (Ip[1].Trim() == "" && curVLAN.getVLANIPHelper(2) != "" && curVLAN.getVLANIPHelper(2) != null)
                {
                    curVLAN.setVLANIPHelper("", 2);
                    curSwitch.changeVLANIPHelper(curVLAN.getVLANId(), "");

                }


            // One Apply check covers both slots.
            if (curSwitch.bufferModified) buttonApply.Enabled = true;
        }

        private void textBoxVTPDomain_TextChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxVTPMode_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The combo's items must be ComboBoxItem, whose Text is the VTP mode name used below.
            ComboBox cmb = sender as ComboBox;
            object item = cmb.SelectedItem;

            if (curSwitch.GetVTPMode() != ((ComboBoxItem)item).Text)
            {
                // Only "server" mode enables the new-VLAN group and the name box. Any other mode
                // disables them.
                if (((ComboBoxItem)item).Text != "server")
                {
                    groupBoxNewVLAN.Enabled = false;
                    textBoxVLANName.Enabled = false;
                }
                else
                {
                    groupBoxNewVLAN.Enabled = true;
                    textBoxVLANName.Enabled = true;
                }

                // changeVTPMode receives the new mode, and SetVTPMode then updates the value that
                // the comparison above reads. Reselecting the mode now stored sends nothing more.
                curSwitch.changeVTPMode(((ComboBoxItem)item).Text);
                curSwitch.SetVTPMode(((ComboBoxItem)item).Text);

                if (curSwitch.bufferModified) buttonApply.Enabled = true;

            }
        }

        private void textBoxVTPPassword_TextChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// The button shows progress text and stays disabled until the worker's completion handler
        /// restores it. Clicks while the worker is busy do nothing.
        /// </summary>
        private void buttonCheckUpgrade_Click(object sender, EventArgs e)
        {

            if (!backgroundWorkerCheckUpgrade.IsBusy)
            {
                buttonCheckUpgrade.Text = "Contacting server...";
                buttonCheckUpgrade.Enabled = false;
                backgroundWorkerCheckUpgrade.RunWorkerAsync();
            }
        }



        /// <summary>
        /// Labels the install "Windows" or "Linux" according to whether a FingerPrint can be
        /// constructed. It stores the label in the static Main.installID and writes it as the
        /// InstallID element of the XML configuration read from fs.
        /// </summary>
        private void generateSaveFinger()
        {
            string installID;           
            FingerPrint OSFingerprint;

            // find OS fingerprint on windows
            try
            {
                OSFingerprint = new FingerPrint();
                // Any exception from the FingerPrint constructor moves control to the catch, which
                // selects "Linux".
                installID = "Windows";                
            }
            catch {
                // find linux machine finger or unknown if it's couldn't create the GUID
                installID = "Linux";
            }



            // Get id from configuration file, if not present write it

                XmlDocument docFinger = new XmlDocument();
                // fs is rewound so the whole document is parsed, even if the stream was read
                // earlier.
                fs.Position = 0;
                docFinger.Load(fs);

                // Get a handle on the root node of the document.
                XmlNode Library = docFinger.SelectSingleNode("descendant::Library");
                // Get the node we want to change by specifying a unique attribute.
                XmlNode InstallIDToEdit = docFinger.SelectSingleNode("descendant::Library/InstallID");

                // Create a new element to be added.
                XmlElement InstallIDModify = docFinger.CreateElement("InstallID");

                // Create the inner text of the new node.
                InstallIDModify.InnerText = installID;

                // Add the node at the point where it was last selected.
                Library.AppendChild(InstallIDModify);

                // This static field is the value the upgrade request sends as its installID
                // parameter.
                Main.installID = installID;

                // Replace the old node with the new node.
                if (InstallIDToEdit == null) { Library.AppendChild(InstallIDModify); }
                else { InstallIDToEdit.ParentNode.ReplaceChild(InstallIDModify, InstallIDToEdit); }

                // FileMode.Truncate empties the existing file before the save and throws
                // FileNotFoundException if PRILEDOR.xml does not exist.
                fs = new FileStream(path + "/PRILEDOR.xml", System.IO.FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);                                                                                       
                // The stream was opened with Truncate, so the save rewrites the file from the
                // start and no bytes of longer old content remain after it.
                docFinger.Save(fs);
 

             


        }

        /// <summary>
        /// Runs on a worker thread. It updates the install label first, so the request carries the
        /// current value, then sends a GET and stores the response body in httpanswer for the
        /// completion handler.
        /// </summary>
        private void backgroundWorkerCheckUpgrade_DoWork(object sender, DoWorkEventArgs e)
        {

            generateSaveFinger();

            string url = "http://api.switchtool.example/license/lastversion.php";
            // Example: installID "Windows" and version v give the query
            // "?installID=Windows&version=v&product=1".
            url = url + "?installID=" + installID + "&version=" + version + "&product=1";
            
            HttpWebRequest checkUpgrade = (HttpWebRequest)WebRequest.Create(url);
            checkUpgrade.Method = "GET";
            checkUpgrade.ProtocolVersion = HttpVersion.Version11;
            checkUpgrade.AllowAutoRedirect = false;
            checkUpgrade.Accept = "*/*";
            checkUpgrade.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
            checkUpgrade.Headers.Add("Accept-Language", "en-us");
            checkUpgrade.KeepAlive = true;
            HttpWebResponse resp = null;

            try
            {
                // GetResponse throws WebException on connection failures and error status codes.
                // Those failures are caught here, and any other exception type reaches the
                // completion handler as e.Error.
                resp = (HttpWebResponse)checkUpgrade.GetResponse();
            }
            catch (WebException)
            {
                MessageBox.Show("Can't connect to server");
                httpanswer = null;
            }
            // resp is null only when the request failed, and then httpanswer is null, so no
            // earlier answer is reported again.
            if (resp != null)
            {
                // The whole body becomes httpanswer, which the completion handler compares with
                // version as an exact string.
                StreamReader reader = new StreamReader(resp.GetResponseStream());
                httpanswer = reader.ReadToEnd();
                reader.Close();
                resp.Close();
            }
        }

        /// <summary>
        /// Restores the button, then compares the server's answer with version. Any string
        /// difference, for example "2.1" against "2.0", is announced as a new version, and equal
        /// strings report the current version. A null answer, left by a failed request, shows
        /// nothing more.
        /// </summary>
        private void backgroundWorkerCheckUpgrade_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            buttonCheckUpgrade.Text = "Check for new version";
            buttonCheckUpgrade.Enabled = true;

            if (httpanswer != null)
            {
                if (httpanswer != version) MessageBox.Show("Version " + httpanswer + " of PRILEDOR available for download. \nVisit www.switchtool.example to download it.");
                else MessageBox.Show("You got the last version of PRILEDOR");
            }
        }

        /// <summary>
        /// Changes are committed when the pointer leaves the box, not on each keystroke. If the
        /// text equals the stored domain, nothing is sent.
        /// </summary>
        private void textBoxVTPDomain_MouseLeave(object sender, EventArgs e)
        {
            if (curSwitch.GetVTPDomain() != textBoxVTPDomain.Text)
            {
                curSwitch.changeVTPDomain(textBoxVTPDomain.Text);
                curSwitch.SetVTPDomain(textBoxVTPDomain.Text);
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// Same commit-on-leave pattern as the domain box, applied to the VTP password.
        /// </summary>
        private void textBoxVTPPassword_MouseLeave(object sender, EventArgs e)
        {
            if (curSwitch.GetVTPPassword() != textBoxVTPPassword.Text)
            {
                curSwitch.changeVTPPassword(textBoxVTPPassword.Text);
                curSwitch.SetVTPPassword(textBoxVTPPassword.Text);
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }

        private void buttonRemoveVLAN_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user confirms with Yes.
            if (MessageBox.Show("Really delete this VLAN?", "Confirm delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Both delVLAN and deleteVLAN receive the id of the VLAN being shown, before the
                // combo is changed.
                curSwitch.delVLAN(curVLAN.getVLANId());
                curSwitch.deleteVLAN(curVLAN.getVLANId());
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
                // SelectedIndex still points at the deleted VLAN here, because the combo has not
                // yet been touched.
                comboBoxSelectVLAN.Items.RemoveAt(comboBoxSelectVLAN.SelectedIndex);
                // Index 0 must exist, so at least one other VLAN has to remain in the list or this
                // assignment throws.
                comboBoxSelectVLAN.SelectedIndex = 0;
            }

        }

        private void textBoxHelperAddress_MouseHover(object sender, EventArgs e)
        {
            ToolTip.SetToolTip(textBoxHelperAddress, "Set DHCP relay for this VLAN. For multiple DHCP server separate IP with comma");
        }

        /// <summary>
        /// Follows the search's start pattern: show progress, start the progress worker if it is
        /// idle, then run the neighbor worker. A click while that worker runs is ignored.
        /// </summary>
        private void buttonRefreshNei_Click(object sender, EventArgs e)
        {
            if (!backgroundWorkerCDPRefresh.IsBusy)
            {
                labelLoadstatus.Visible = true;
                labelConnectedTo.Visible = false;
                progressBarRefresh.Visible = true;
                if (!backgroundWorkerProgress.IsBusy)
                {
                    backgroundWorkerProgress.RunWorkerAsync();
                }
                backgroundWorkerCDPRefresh.RunWorkerAsync();
            }

        }

        private void backgroundWorkerCDPRefresh_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new modificaButton(changeButtonText), new object[] { "Reading CDP entries...", buttonRefreshNei });
            
            // HTTP uses refreshCDPHTTP. Telnet and every other type call refreshCDP, so the Telnet
            // branch and the default make the same call.
            if(curSwitch.GetConnType() == "HTTP") curSwitch.refreshCDPHTTP();
            else if (curSwitch.GetConnType() == "Telnet") curSwitch.refreshCDP();
            else curSwitch.refreshCDP(); // use ssh as default
            // Saves the switch object after the refresh, before the completion handler builds the
            // table.
            curSwitch.SwitchObjToXML();  // save to xml
        }

        private void backgroundWorkerCDPRefresh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Rebuilds the neighbor table from curSwitch on the UI thread, then restores the
            // progress controls and the button caption.
            CDPToTable();

            progressBarRefresh.Visible = false;
            labelConnectedTo.Visible = true;
            labelLoadstatus.Visible = false;
            this.Invoke(new modificaButton(changeButtonText), new object[] { "Refresh neighbors", buttonRefreshNei });
            buttonRefreshNei.Enabled = true;
        }

        private void textBoxErrDisInterval_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Committed when focus leaves the box. The stored interval is compared as a string, so
        /// "30" and "030" count as different and the second is sent.
        /// </summary>
        private void textBoxErrDisInterval_Leave(object sender, EventArgs e)
        {

            if (curSwitch.GetRecoveryInterval() != textBoxErrDisInterval.Text)
            {
                curSwitch.setErrRecInterval(textBoxErrDisInterval.Text);
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }

        private void tabPage9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same start pattern as the neighbor refresh, using the err-disabled worker.
        /// </summary>
        private void buttonRefreshErrDis_Click(object sender, EventArgs e)
        {
            if (!backgroundWorkerErrDisRefresh.IsBusy)
            {
                labelLoadstatus.Visible = true;
                labelConnectedTo.Visible = false;
                progressBarRefresh.Visible = true;
                if (!backgroundWorkerProgress.IsBusy)
                {
                    backgroundWorkerProgress.RunWorkerAsync();
                }
                backgroundWorkerErrDisRefresh.RunWorkerAsync();
            }
        }

        private void backgroundWorkerErrDisRefresh_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new modificaButton(changeButtonText), new object[] { "Refresh err-disabled...", buttonRefreshErrDis });

            // Same dispatch as the neighbor refresh: HTTP has its own method, and Telnet and every
            // other type call refreshErrDis.
            if(curSwitch.GetConnType() == "HTTP") curSwitch.refreshErrDisHTTP();
            else if (curSwitch.GetConnType() == "Telnet") curSwitch.refreshErrDis();
            else curSwitch.refreshErrDis();
        }

        private void backgroundWorkerErrDisRefresh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Fills the err-disabled table from curSwitch on the UI thread before the progress
            // controls are hidden.
            ErrDisToTable();

            progressBarRefresh.Visible = false;
            labelConnectedTo.Visible = true;
            labelLoadstatus.Visible = false;
            this.Invoke(new modificaButton(changeButtonText), new object[] { "Refresh err-disabled port", buttonRefreshErrDis });
            buttonRefreshErrDis.Enabled = true;
        }

        private void checkBox8021x_CheckedChanged(object sender, EventArgs e)
        {
            // The guard means that setting Checked to the value getDot1xAuthControl already
            // returns sends nothing to the switch.
            if (curSwitch.getDot1xAuthControl() != checkBox8021x.Checked)
            {
                curSwitch.changeDot1xAuthControl(checkBox8021x.Checked);
                curSwitch.setDot1xAuthControl(checkBox8021x.Checked);
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }

        private void checkBoxdot1xRadius_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard for the RADIUS option: a value that matches getDot1xRadius sends nothing.
            if (curSwitch.getDot1xRadius() != checkBoxdot1xRadius.Checked)
            {
                curSwitch.changeDot1xRadius(checkBoxdot1xRadius.Checked);
                curSwitch.setDot1xRadius(checkBoxdot1xRadius.Checked);
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void textBoxRadius1IP_Leave(object sender, EventArgs e)
        {
            // When an IP is entered and the ports box is empty, fills in 1812 and 1813, the
            // standard RADIUS authentication and accounting ports. Port text already present is
            // kept.
            if (textBoxRadius1IP.Text != "" && textBoxRadius1Ports.Text == "") textBoxRadius1Ports.Text = "1812,1813";
        }

        private void textBoxRadius2IP_Leave(object sender, EventArgs e)
        {
            if (textBoxRadius2IP.Text != "" && textBoxRadius2Ports.Text == "") textBoxRadius2Ports.Text = "1812,1813";
        }

        private void buttonRadius1Update_Click(object sender, EventArgs e)
        {

            // An invalid IP leaves both the switch and the stored RADIUS values unchanged and only
            // shows a message.
            if (IsValidIp(textBoxRadius1IP.Text))
            {
                // The server held in the stored values is deleted first, using its old IP, ports
                // and secret, and the new one is sent after it. The stored fields are updated only
                // after both calls.
                curSwitch.deleteRadius(curSwitch.getRadius1IP(), curSwitch.getRadius1Ports(), curSwitch.getRadius1Secret());
                curSwitch.changeRadius1(textBoxRadius1IP.Text, textBoxRadius1Secret.Text, textBoxRadius1Ports.Text);
                curSwitch.setRadius1IP(textBoxRadius1IP.Text);
                curSwitch.setRadius1Secret(textBoxRadius1Secret.Text);
                curSwitch.setRadius1Ports(textBoxRadius1Ports.Text);
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
            else
            {
                MessageBox.Show("Invalid IP address");
            }

        }

        private void buttonRadius2Update_Click(object sender, EventArgs e)
        {

            if (IsValidIp(textBoxRadius2IP.Text))
            {
                // Same order as the first server: delete the stored second server, send the new
                // one, then update the stored values.
                curSwitch.deleteRadius(curSwitch.getRadius2IP(), curSwitch.getRadius2Ports(), curSwitch.getRadius2Secret());
                curSwitch.changeRadius2(textBoxRadius2IP.Text, textBoxRadius2Secret.Text, textBoxRadius2Ports.Text);
                curSwitch.setRadius2IP(textBoxRadius2IP.Text);
                curSwitch.setRadius2Secret(textBoxRadius2Secret.Text);
                curSwitch.setRadius2Ports(textBoxRadius2Ports.Text);
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
            else
            {
                MessageBox.Show("Invalid IP address");
            }
        }

        private void buttonRadius1Delete_Click(object sender, EventArgs e)
        {
            // Nothing happens when the IP box is empty.
            if (textBoxRadius1IP.Text != "")
            {
                // Deletion uses the text box values, not the stored ones, so the IP, ports and
                // secret shown in the boxes are what get removed.
                curSwitch.deleteRadius(textBoxRadius1IP.Text, textBoxRadius1Ports.Text, textBoxRadius1Secret.Text);
                curSwitch.setRadius1IP("");
                curSwitch.setRadius1Secret("");
                curSwitch.setRadius1Ports("");
                textBoxRadius1IP.Text = "";
                textBoxRadius1Secret.Text = "";
                textBoxRadius1Ports.Text = "";
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }

        }

        private void buttonRadius2Delete_Click(object sender, EventArgs e)
        {
            if (textBoxRadius2IP.Text != "")
            {
                curSwitch.deleteRadius(textBoxRadius2IP.Text, textBoxRadius2Ports.Text, textBoxRadius2Secret.Text);
                curSwitch.setRadius2IP("");
                curSwitch.setRadius2Secret("");
                curSwitch.setRadius2Ports("");
                textBoxRadius2IP.Text = "";
                textBoxRadius2Secret.Text = "";
                textBoxRadius2Ports.Text = "";
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }

        private void tabPage11_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same start pattern as the other refreshes, using the log worker.
        /// </summary>
        private void buttonRefreshLogs_Click(object sender, EventArgs e)
        {

            if (!backgroundWorkerRefreshLogs.IsBusy)
            {
                labelLoadstatus.Visible = true;
                labelConnectedTo.Visible = false;
                progressBarRefresh.Visible = true;
                if (!backgroundWorkerProgress.IsBusy)
                {
                    backgroundWorkerProgress.RunWorkerAsync();
                }
                backgroundWorkerRefreshLogs.RunWorkerAsync();
            }

        }

        private void backgroundWorkerRefreshLogs_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new modificaButton(changeButtonText), new object[] { "Refresh logs...", buttonRefreshLogs });
            // HTTP uses refreshLogsHTTP. Telnet and every other type call refreshLogs.
            if(curSwitch.GetConnType() == "HTTP") curSwitch.refreshLogsHTTP();
            else if (curSwitch.GetConnType() == "Telnet") curSwitch.refreshLogs();
            else curSwitch.refreshLogs();
           
        }

        private void backgroundWorkerRefreshLogs_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The text in curSwitch.logs, filled by the refresh, replaces the whole log view.
            richTextBoxLogs.Text = curSwitch.logs;
            progressBarRefresh.Visible = false;
            labelConnectedTo.Visible = true;
            labelLoadstatus.Visible = false;
            this.Invoke(new modificaButton(changeButtonText), new object[] { "Refresh logs", buttonRefreshLogs });
            buttonRefreshLogs.Enabled = true;
        }

        /// <summary>
        /// When the model selection differs from the remembered one, updates both remembered values
        /// and calls loadSite with the selected model and IOS, passing null for a combo with no
        /// selection. With neither combo selected, nothing is loaded.
        /// </summary>
        private void comboBoxSelectModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ?. operator lets a cleared combo compare as null. Example: clearing a set model
            // while an IOS is selected enters the block and calls loadSite(null, ios).
            if (curSelectedModel != comboBoxSelectModel.SelectedItem?.ToString())
            {
                if (comboBoxSelectModel.SelectedIndex >= 0 && comboBoxSelectIOS.SelectedIndex >= 0)
                {
                    curSelectedIOS = comboBoxSelectIOS.SelectedItem.ToString();
                    curSelectedModel = comboBoxSelectModel.SelectedItem.ToString();
                    loadSite(comboBoxSelectModel.SelectedItem.ToString(), comboBoxSelectIOS.SelectedItem.ToString());
                }
                else
                    if (comboBoxSelectModel.SelectedIndex >= 0 && comboBoxSelectIOS.SelectedIndex < 0)
                    {
                        curSelectedIOS = null;
                        curSelectedModel = comboBoxSelectModel.SelectedItem.ToString();
                        loadSite(comboBoxSelectModel.SelectedItem.ToString(), null);
                    }
                    else
                        if (comboBoxSelectModel.SelectedIndex < 0 && comboBoxSelectIOS.SelectedIndex >= 0)
                        {
                            curSelectedIOS = comboBoxSelectIOS.SelectedItem.ToString();
                            curSelectedModel = null;
                            loadSite(null, comboBoxSelectIOS.SelectedItem.ToString());
                        }

            }

        }

        /// <summary>
        /// Has the same branches as the model handler but is triggered by the IOS combo, so a new
        /// value in either combo reloads with both current selections.
        /// </summary>
        private void comboBoxSelectIOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (curSelectedIOS != comboBoxSelectIOS.SelectedItem?.ToString())
            {
                if (comboBoxSelectModel.SelectedIndex >= 0 && comboBoxSelectIOS.SelectedIndex >= 0)
                {
                    curSelectedIOS = comboBoxSelectIOS.SelectedItem.ToString();
                    curSelectedModel = comboBoxSelectModel.SelectedItem.ToString();
                    loadSite(comboBoxSelectModel.SelectedItem.ToString(), comboBoxSelectIOS.SelectedItem.ToString());
                }
                else
                    if (comboBoxSelectModel.SelectedIndex >= 0 && comboBoxSelectIOS.SelectedIndex < 0)
                    {
                        curSelectedIOS = null;
                        curSelectedModel = comboBoxSelectModel.SelectedItem.ToString();
                        loadSite(comboBoxSelectModel.SelectedItem.ToString(), null);
                    }
                    else
                        if (comboBoxSelectModel.SelectedIndex < 0 && comboBoxSelectIOS.SelectedIndex >= 0)
                        {
                            curSelectedIOS = comboBoxSelectIOS.SelectedItem.ToString();
                            curSelectedModel = null;
                            loadSite(null, comboBoxSelectIOS.SelectedItem.ToString());
                        }

            }
        }

        private void treeViewReview_Click(object sender, EventArgs e)
        {

            


        }

        private void treeViewReview_AfterSelect(object sender, TreeViewEventArgs e)
        {
         

            // Each node's Name is used as a file path, and selecting a node shows that file's text
            // in the saved-configuration view. ReadAllText throws if the path can't be read.
            richTextBoxSavedConfig.Text = File.ReadAllText(treeViewReview.SelectedNode.Name);

        }

        





    }

    
}
