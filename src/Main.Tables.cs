/*
 * Reads one switch's sections of the library XML (err-disable settings, VLANs, time ranges, CDP
 * neighbours and EnergyWise entries) into the collections of curSwitch, then builds the form's
 * tables and combo boxes from them. Each loader selects nodes under the Site matching curSiteName
 * and the Switch matching curSwitchName, so both names must be set before any call. Each loader
 * empties its own collections first, so loading again replaces the old data instead of adding to
 * it. The err-disable and VLAN loaders parse the shared stream fs again from position 0, while the
 * other loaders query the xmlConfig member as it already stands. ErrDisToTable reads the maps that
 * loadErrDisEntry fills, so it must run after that loader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Management;
using System.Collections;
using System.Net.Sockets;

namespace PRILEDOR
{
    public partial class Main : Form
    {
        // ================================== Caricamento XML su strutture dati ===================================================

        public void loadErrDisEntry()
        {
            // Builds a new local document from the shared stream fs instead of using the xmlConfig
            // member. The stream is rewound to 0 first because any earlier read has moved its
            // position.
            XmlDocument xmlConfig = new XmlDocument();
            fs.Position = 0;
            xmlConfig.Load(fs);

            // The three maps use the entry's Name as their shared key and are filled together, so
            // ErrDisToTable can pair their values by key and by position. The recovery interval is
            // not reset here; it changes only when a RecoveryInterval node exists.
            curSwitch.dictionaryErrDisDet.Clear();
            curSwitch.dictionaryErrDisRec.Clear();
            curSwitch.dictionaryErrDisFunc.Clear();

            XmlNodeList xnlsw;

            // Site and switch names pass through XPathLiteral before they go into the predicates.
            // SetRecoveryInterval is called once for each matching node, so if there are several
            // nodes each value is passed in document order.
            xnlsw = xmlConfig.SelectNodes("/Library/Sites/Site[@Name=" + XPathLiteral(curSiteName) + "]/Switches/Switch[@Name=" + XPathLiteral(curSwitchName) + "]/ErrDisableConfig/RecoveryInterval");
            if (xnlsw.Count > 0)
            {
                log("Read " + xnlsw.Count + " VLAN from XML");
                foreach (XmlNode xn in xnlsw)
                {
                    curSwitch.SetRecoveryInterval(xn.Attributes["Value"].Value);
                }
            }

            xnlsw = xmlConfig.SelectNodes("/Library/Sites/Site[@Name=" + XPathLiteral(curSiteName) + "]/Switches/Switch[@Name=" + XPathLiteral(curSwitchName) + "]/ErrDisableConfig/Entry");
            if (xnlsw.Count > 0)
            {
                log("Read " + xnlsw.Count + " VLAN from XML");
                foreach (XmlNode xn in xnlsw)
                {
                    // Each Entry needs the Name, Detect, Recovery and FullName attributes. If one
                    // is missing, the indexer returns null and reading Value throws, possibly
                    // after earlier entries have already been added.
                    curSwitch.dictionaryErrDisDet.Add(xn.Attributes["Name"].Value, xn.Attributes["Detect"].Value);
                    curSwitch.dictionaryErrDisRec.Add(xn.Attributes["Name"].Value, xn.Attributes["Recovery"].Value);
                    curSwitch.dictionaryErrDisFunc.Add(xn.Attributes["Name"].Value, xn.Attributes["FullName"].Value);
                }
            }
        }

        /// <summary>
        /// Rebuilds the switch's VLAN list and lookup from the VLANs section, parsing fs again from
        /// position 0 as loadErrDisEntry does.
        /// </summary>
        public void loadVLANs()
        {
            XmlDocument xmlConfig = new XmlDocument();
            fs.Position = 0;
            xmlConfig.Load(fs);

            // Both the list and the lookup are emptied before reading. The else branch below only
            // logs, so a switch without VLAN nodes ends up with no VLANs.
            curSwitch.VLANs.Clear();
            curSwitch.dictionaryVLAN.Clear();
            XmlNodeList xnlVLANs = xmlConfig.SelectNodes("/Library/Sites/Site[@Name=" + XPathLiteral(curSiteName) + "]/Switches/Switch[@Name=" + XPathLiteral(curSwitchName) + "]/VLANs/VLAN");
            if (xnlVLANs.Count > 0)
            {
                log("Read " + xnlVLANs.Count + " VLAN from XML");

                foreach (XmlNode xn in xnlVLANs)
                {
                    // The placeholder built here is replaced at once by the object addVLAN returns
                    // for the ID attribute, and only that returned object receives the settings
                    // below.
                    VLAN vlan = new VLAN("dummy");
                    vlan = curSwitch.addVLAN(xn.Attributes["ID"].Value);
                    // Each optional child element is applied only when it exists and is non-blank
                    // after trimming, so an empty element leaves that value as addVLAN created it.
                    if (xn["Name"] != null && xn["Name"].InnerText.Trim() != "")
                        vlan.setVLANName(xn["Name"].InnerText.Trim());
                    if (xn["IPMode"] != null && xn["IPMode"].InnerText.Trim() != "")
                        vlan.setVLANIPMode(xn["IPMode"].InnerText.Trim());
                    if (xn["IP"] != null && xn["IP"].InnerText.Trim() != "")
                        vlan.setVLANIP(xn["IP"].InnerText.Trim());
                    if (xn["Netmask"] != null && xn["Netmask"].InnerText.Trim() != "")
                        vlan.setVLANMask(xn["Netmask"].InnerText.Trim());
                    if (xn["IPHelper"] != null && xn["IPHelper"].InnerText.Trim() != "")
                        vlan.setVLANIPHelper(xn["IPHelper"].InnerText.Trim(), 0);
                    if (xn["IPHelper2"] != null && xn["IPHelper2"].InnerText.Trim() != "")
                        vlan.setVLANIPHelper(xn["IPHelper2"].InnerText.Trim(), 2);
                    // Only the exact trimmed text "True", as bool.ToString() writes it, enables the
                    // flag. Any other value or a missing element sets false, so every VLAN gets an
                    // explicit value.
                    if (xn["DHCPSnooping"] != null && xn["DHCPSnooping"].InnerText.Trim() == "True")
                        vlan.setVLANDHCPSnooping(true);
                    else
                        vlan.setVLANDHCPSnooping(false);
                    if (xn["ARPInspection"] != null && xn["ARPInspection"].InnerText.Trim() == "True")
                        vlan.setVLANARPInspection(true);
                    else
                        vlan.setVLANARPInspection(false);
                    // STPPriority is passed as trimmed text; this code does no numeric check.
                    if (xn["STPPriority"] != null && xn["STPPriority"].InnerText.Trim() != "")
                        vlan.setSTPPriority(xn["STPPriority"].InnerText.Trim());
                }
            }
            else
                log("Can't read VLAN from XML");
        }

        /// <summary>
        /// Rebuilds the switch's time ranges from the TimeRanges section and parses each Periodic
        /// text into days and start and end times.
        /// </summary>
        public void loadTimeRangeEntries()
        {
            // Unlike the two loaders above, this one does not reload fs; it queries the xmlConfig
            // member as it was last loaded.
            curSwitch.TimeRange.Clear();
            curSwitch.dictionaryTimeRange.Clear();

            XmlNodeList xnlObj = xmlConfig.SelectNodes("/Library/Sites/Site[@Name=" + XPathLiteral(curSiteName) + "]/Switches/Switch[@Name=" + XPathLiteral(curSwitchName) + "]/TimeRanges/TimeRange");

            if (xnlObj.Count > 0)
            {
                log("Read " + xnlObj.Count + " TimeRange from XML");

                foreach (XmlNode xn in xnlObj)
                {

                    // A TimeRange without a non-blank Periodic child is still added, with only its
                    // name set. The Name attribute must be present, because it is read here and
                    // again as the dictionary key.
                    TimeRange TimeRangeTemp = new TimeRange(xn.Attributes["Name"].Value);
                    if (xn["Periodic"] != null && xn["Periodic"].InnerText.Trim() != "")
                    {
                        // The text is split on single spaces, so "weekdays 08:00 to 17:00" gives
                        // [weekdays, 08:00, to, 17:00]. Repeated spaces produce empty tokens,
                        // which affects the neighbours of "to" below.
                        string[] Periodic = xn["Periodic"].InnerText.Split(' ');
                        TimeRangeTemp.setType(1);

                        // Day keywords are matched as case-sensitive substrings anywhere in the
                        // raw text, not as whole tokens, and several can be set at once.
                        // "Weekdays" with a capital W sets nothing.
                        if (xn["Periodic"].InnerText.IndexOf("weekdays") >= 0)
                            TimeRangeTemp.setDays("weekdays", true);
                        if (xn["Periodic"].InnerText.IndexOf("weekend") >= 0)
                            TimeRangeTemp.setDays("weekend", true);
                        if (xn["Periodic"].InnerText.IndexOf("daily") >= 0)
                            TimeRangeTemp.setDays("daily", true);
                        if (xn["Periodic"].InnerText.IndexOf("Friday") >= 0)
                            TimeRangeTemp.setDays("Friday", true);
                        if (xn["Periodic"].InnerText.IndexOf("Saturday") >= 0)
                            TimeRangeTemp.setDays("Saturday", true);
                        if (xn["Periodic"].InnerText.IndexOf("Sunday") >= 0)
                            TimeRangeTemp.setDays("Sunday", true);
                        if (xn["Periodic"].InnerText.IndexOf("Monday") >= 0)
                            TimeRangeTemp.setDays("Monday", true);
                        if (xn["Periodic"].InnerText.IndexOf("Thursday") >= 0)
                            TimeRangeTemp.setDays("Thursday", true);
                        if (xn["Periodic"].InnerText.IndexOf("Tuesday") >= 0)
                            TimeRangeTemp.setDays("Tuesday", true);
                        if (xn["Periodic"].InnerText.IndexOf("Wednesday") >= 0)
                            TimeRangeTemp.setDays("Wednesday", true);

                        // Each "to" token takes the token before it as the start time and the
                        // token after it as the end time; in the example above, index 2 gives
                        // start 08:00 and end 17:00. A "to" at either end of the list has no
                        // neighbour on that side, so the index goes out of range. A double space
                        // before "to" makes the start an empty string.
                        for (int i = 0; i < Periodic.Count(); i++)
                        {
                            if (Periodic[i].Trim() == "to")
                            {
                                TimeRangeTemp.setStartTime(Periodic[i - 1].Trim());
                                TimeRangeTemp.setEndTime(Periodic[i + 1].Trim());
                            }

                        }
                    }
                    curSwitch.TimeRange.Add(TimeRangeTemp);
                    // The dictionary holds the same object as the list, keyed by the Name
                    // attribute.
                    curSwitch.dictionaryTimeRange.Add(xn.Attributes["Name"].Value, TimeRangeTemp);
                }
            }
            else
                log("Can't read TimeRange from XML");
        }

        /// <summary>
        /// Rebuilds the CDP neighbour list from the CDPEntries section and redraws the CDP table.
        /// </summary>
        public void loadCDPEntries()
        {
            curSwitch.CDP.Clear();
            curSwitch.dictionaryCDP.Clear();

            XmlNodeList xnlCDP = xmlConfig.SelectNodes("/Library/Sites/Site[@Name=" + XPathLiteral(curSiteName) + "]/Switches/Switch[@Name=" + XPathLiteral(curSwitchName) + "]/CDPEntries/CDP");
            if (xnlCDP.Count > 0)
            {
                log("Read " + xnlCDP.Count + " CDP from XML");
                foreach (XmlNode xn in xnlCDP)
                {
                    // As in loadVLANs, the placeholder is replaced by the entry addCDPEntry
                    // returns, keyed by the ID attribute.
                    CDP cdpentry = new CDP("dummy");
                    cdpentry = curSwitch.addCDPEntry(xn.Attributes["ID"].Value);

                    if (xn["DeviceIP"] != null && xn["DeviceIP"].InnerText.Trim() != "")
                        cdpentry.setDeviceIP(xn["DeviceIP"].InnerText.Trim());
                    if (xn["DevicePlatform"] != null && xn["DevicePlatform"].InnerText.Trim() != "")
                        cdpentry.setDevicePlatform(xn["DevicePlatform"].InnerText.Trim());
                    if (xn["DeviceCap"] != null && xn["DeviceCap"].InnerText.Trim() != "")
                        cdpentry.setDeviceCap(xn["DeviceCap"].InnerText.Trim());
                    if (xn["DevicePortId"] != null && xn["DevicePortId"].InnerText.Trim() != "")
                        cdpentry.setDevicePortId(xn["DevicePortId"].InnerText.Trim());
                    if (xn["DeviceIf"] != null && xn["DeviceIf"].InnerText.Trim() != "")
                        cdpentry.setDeviceIf(xn["DeviceIf"].InnerText.Trim());
                    if (xn["DeviceEW"] != null && xn["DeviceEW"].InnerText.Trim() != "")
                        cdpentry.setDeviceEW(xn["DeviceEW"].InnerText.Trim());
                }
                // The table is rebuilt only when at least one CDP node was read.
                CDPToTable();
            }
            else
            {
                // With no CDP nodes the list is already empty, so the panel is simply cleared,
                // header row included, and CDPToTable is not called.
                TableLayoutPanelCDP.Controls.Clear();
                log("Can't read CDP from XML");
            }
        }

        /// <summary>
        /// Rebuilds the EnergyWise list from the XML, fills the query object combo and redraws the
        /// EnergyWise table.
        /// </summary>
        public void loadEnergyWiseEntries()
        {
            curSwitch.EnergyWise.Clear();
            curSwitch.dictionaryEnergyWise.Clear();

            XmlNodeList xnlEW = xmlConfig.SelectNodes("/Library/Sites/Site[@Name=" + XPathLiteral(curSiteName) + "]/Switches/Switch[@Name=" + XPathLiteral(curSwitchName) + "]/EnergyWiseEntries/EnergyWise");
            if (xnlEW.Count > 0)
            {
                log("Read " + xnlEW.Count + " EnergyWise from XML");
                foreach (XmlNode xn in xnlEW)
                {
                    // This placeholder is kept when DeviceID is missing or blank. The setters
                    // below then update an object that addEnergyWiseEntry never returned, and this
                    // code never puts that object in curSwitch.EnergyWise. The DeviceID text is
                    // passed untrimmed, unlike the other fields.
                    EnergyWise ew = new EnergyWise("dummy");

                    if (xn["DeviceID"] != null && xn["DeviceID"].InnerText.Trim() != "")
                        ew = curSwitch.addEnergyWiseEntry(xn["DeviceID"].InnerText);

                    if (xn["Name"] != null && xn["Name"].InnerText.Trim() != "")
                        ew.setName(xn["Name"].InnerText.Trim());
                    if (xn["Interface"] != null && xn["Interface"].InnerText.Trim() != "")
                        ew.setInterface(xn["Interface"].InnerText.Trim());
                    if (xn["WattUsed"] != null && xn["WattUsed"].InnerText.Trim() != "")
                        ew.setWattUsed(xn["WattUsed"].InnerText.Trim());
                    if (xn["Level"] != null && xn["Level"].InnerText.Trim() != "")
                        ew.setLevel(xn["Level"].InnerText.Trim());
                    if (xn["Levels"] != null && xn["Levels"].InnerText.Trim() != "")
                    {
                        ArrayList levels = new ArrayList();
                        // Levels is comma-separated and the items are not trimmed, so "1.0, 2.0"
                        // stores " 2.0" with its leading space. EnergyWiseToTable shows wattages
                        // only when there are at least eleven items.
                        string[] mylevels = xn["Levels"].InnerText.Split(',');
                        foreach (string item in mylevels)
                            levels.Add(item);
                        ew.setLevels(levels);
                    }
                }
                // The query object combo lists each entry's DeviceID, followed by its Name when
                // that is non-empty and different, so one device can add two items.
                comboBoxQObj.Items.Clear();
                if (curSwitch.EnergyWise.Count > 0)
                {
                    foreach (EnergyWise ew in curSwitch.EnergyWise)
                    {
                        comboBoxQObj.Items.Add(new ComboBoxItem("", ew.getDeviceID()));
                        if (ew.getDeviceID() != ew.getName() && ew.getName() != "")
                            comboBoxQObj.Items.Add(new ComboBoxItem("", ew.getName()));
                    }
                }
                EnergyWiseToTable();
            }
            else
            {
                // With no EnergyWise nodes, the table and the query object combo are emptied
                // without calling EnergyWiseToTable, so the query level and type combos keep their
                // previous items.
                TableLayoutPanelEnergyWise.Controls.Clear();
                comboBoxQObj.Items.Clear();
                log("Can't read EnergyWise from XML");
            }
        }


        /// <summary>
        /// Attached in CDPToTable only to labels of neighbours whose capabilities include "Switch";
        /// the sender's Text is the neighbour's device ID.
        /// </summary>
        private void tmplabelNameCDP_DoubleClick(object sender, EventArgs e)
        {
            Label tmp = sender as Label;

            bool swFind = false;
            // The quick connect site is not in dictionarySites: tmp_array stays null and the
            // neighbour is added to it in the XML only.
            ArrayList tmp_array;
            dictionarySites.TryGetValue(curSwitch.GetSite(), out tmp_array);
            // The match is exact and case-sensitive against each name listed for the current site.
            if (tmp_array != null)
                foreach (string item in tmp_array)
                    if(tmp.Text == item)
                        swFind = true;

            // curSwitchName is changed first because every loader in this file selects its XML
            // nodes by that name.
            if (swFind)
            {
                tabControlSwitch.SelectTab("tabPageSwitchInfo");
                curSwitchName = tmp.Text;
                loadSwitchData();
            }
            else
            {
                // Otherwise, each CDP entry with this device ID produces a new Switch. It takes
                // the neighbour's name and IP, copies site, username, both passwords and
                // connection type from the current switch, and then SwitchObjToXML is called on
                // it.
                foreach (CDP thisItem in curSwitch.CDP)
                { 
                    if(thisItem.getDeviceID() == tmp.Text)
                    {                   
                        Switch tempSw = new Switch();
                        tempSw.SetSwName(thisItem.getDeviceID());
                        tempSw.SetUsername(curSwitch.GetUsername());
                        tempSw.SetIP(thisItem.getDeviceIP());
                        tempSw.SetSite(curSwitch.GetSite());
                        tempSw.SetPassword(curSwitch.GetPassword());
                        tempSw.SetEnablePassword(curSwitch.GetEnablePassword());
                        tempSw.SetConnType(curSwitch.GetConnType());
                        tempSw.SwitchObjToXML();

                        //Aggiungo device alla lista degli switch del sito
                        if (tmp_array != null)
                        {
                            // The list is changed in place, then removed and added back under the
                            // same site key, so the dictionary keeps the same list object with the
                            // new device ID appended.
                            tmp_array.Add(thisItem.getDeviceID());
                            dictionarySites.Remove(curSwitch.GetSite());
                            dictionarySites.Add(curSwitch.GetSite(), tmp_array);
                        }

                        //Mostro switch come nuova sede di partenza
                        deviceTree.Nodes.Clear();
                        // The tree is emptied before ReloadLibrary rebuilds it. This happens once
                        // for each matching CDP entry.
                        ReloadLibrary();
                    }
                }
            }
        }

        /// <summary>
        /// Redraws the CDP panel from curSwitch.CDP: a header row, then one row per neighbour with
        /// an icon chosen from its capabilities and platform.
        /// </summary>
        public void CDPToTable()
        {
            // The panel is hidden during the rebuild. The ResumeLayout(false) and SuspendLayout
            // pair leaves layout suspended, and the ResumeLayout(true) at the end lays the panel
            // out once and shows it again. Setting RowCount to 0 and clearing Controls removes
            // every old row, including the header.
            this.TableLayoutPanelCDP.Visible = false;
            this.TableLayoutPanelCDP.ResumeLayout(false);
            this.TableLayoutPanelCDP.SuspendLayout();
            this.TableLayoutPanelCDP.RowCount = 0;
            this.TableLayoutPanelCDP.Controls.Clear();

            // Row 0 is a bold header across columns 0 to 6; data rows start at 1.
            Label labelHeaderType = new Label();
            labelHeaderType.Font = new Font(labelHeaderType.Font, FontStyle.Bold);
            labelHeaderType.Text = "Object type";
            this.TableLayoutPanelCDP.Controls.Add(labelHeaderType, 0, 0);

            Label labelHeaderID = new Label();
            labelHeaderID.Font = new Font(labelHeaderID.Font, FontStyle.Bold);
            labelHeaderID.Text = "Device ID";
            this.TableLayoutPanelCDP.Controls.Add(labelHeaderID, 1, 0);

            Label labelHeaderIP = new Label();
            labelHeaderIP.Font = new Font(labelHeaderIP.Font, FontStyle.Bold);
            labelHeaderIP.Text = "IP";
            this.TableLayoutPanelCDP.Controls.Add(labelHeaderIP, 2, 0);

            Label labelHeaderPlatform = new Label();
            labelHeaderPlatform.Font = new Font(labelHeaderPlatform.Font, FontStyle.Bold);
            labelHeaderPlatform.Text = "Platform";
            this.TableLayoutPanelCDP.Controls.Add(labelHeaderPlatform, 3, 0);

            Label labelHeaderInterface = new Label();
            labelHeaderInterface.Font = new Font(labelHeaderInterface.Font, FontStyle.Bold);
            labelHeaderInterface.Text = "Interface";
            this.TableLayoutPanelCDP.Controls.Add(labelHeaderInterface, 4, 0);

            Label labelHeaderRemotePort = new Label();
            labelHeaderRemotePort.Font = new Font(labelHeaderRemotePort.Font, FontStyle.Bold);
            labelHeaderRemotePort.Text = "Remote port";
            this.TableLayoutPanelCDP.Controls.Add(labelHeaderRemotePort, 5, 0);

            Label labelHeaderEW = new Label();
            labelHeaderEW.Font = new Font(labelHeaderEW.Font, FontStyle.Bold);
            labelHeaderEW.Text = "EnergyWise";
            this.TableLayoutPanelCDP.Controls.Add(labelHeaderEW, 6, 0);


            int j = 1;
            foreach (CDP thisItem in curSwitch.CDP)
            {
                PictureBox pb = new PictureBox();
                // Icons are chosen in this order: Router capability with a platform not containing
                // "WS-", then Switch (HP icon if the platform contains "HP"), then Phone, then
                // platform checks only. For example, capability "Router Switch" with platform
                // "WS-ABC" fails the first test and gets the switch icon; the same capability with
                // platform "ABC" gets the router icon.
                if (thisItem.getDeviceCap() != null && thisItem.getDeviceCap().IndexOf("Router") >= 0 && thisItem.getDevicePlatform().IndexOf("WS-") < 0)
                {
                    pb.Image = global::PRILEDOR.Properties.Resources.router;
                }
                else if (thisItem.getDeviceCap() != null && thisItem.getDeviceCap().IndexOf("Switch") >= 0)
                {
                    if (thisItem.getDevicePlatform().IndexOf("HP") >= 0)
                        pb.Image = global::PRILEDOR.Properties.Resources.HP1;
                    else
                        pb.Image = global::PRILEDOR.Properties.Resources._switch;
                }
                else if (thisItem.getDeviceCap() != null && thisItem.getDeviceCap().IndexOf("Phone") >= 0)
                {
                    pb.Image = global::PRILEDOR.Properties.Resources.phone;
                }
                else
                {
                    // The ATA test runs after the access point test, so a platform containing both
                    // strings gets the ATA icon. A platform matching neither test leaves the
                    // PictureBox without an image.
                    if (thisItem.getDevicePlatform().IndexOf("AIR-AP") >= 0 || thisItem.getDevicePlatform().IndexOf("AIR-LAP") >= 0 || thisItem.getDevicePlatform().IndexOf("AIR-CAP") >= 0 || thisItem.getDevicePlatform().IndexOf("AIR-SAP") >= 0)
                        pb.Image = global::PRILEDOR.Properties.Resources.aironet;
                    if (thisItem.getDevicePlatform().IndexOf("ATA") >= 0)
                        pb.Image = global::PRILEDOR.Properties.Resources.ata;
                }
                pb.Size = new System.Drawing.Size(100, 30);
                pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.TableLayoutPanelCDP.Controls.Add(pb, 0, j);


                Label labelID = new Label();
                labelID.Text = thisItem.getDeviceID();
                labelID.AllowDrop = false;
                // Only switch-capable neighbours are styled as blue links and wired to
                // tmplabelNameCDP_DoubleClick, so only they can be opened by double-click.
                if (thisItem.getDeviceCap() != null && thisItem.getDeviceCap().IndexOf("Switch") >= 0)
                {
                    labelID.Font = new Font(labelID.Font, FontStyle.Bold);
                    labelID.Font = new Font("Calibri", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    labelID.ForeColor = Color.FromArgb(0, 0, 255);
                    labelID.DoubleClick += new EventHandler(tmplabelNameCDP_DoubleClick);
                }
                this.TableLayoutPanelCDP.Controls.Add(labelID, 1, j);

                Label labelIP = new Label();
                labelIP.Text = thisItem.getDeviceIP();
                this.TableLayoutPanelCDP.Controls.Add(labelIP, 2, j);

                Label labelSW = new Label();
                labelSW.Text = thisItem.getDevicePlatform();
                labelSW.AutoSize = true;
                labelSW.AllowDrop = false;
                this.TableLayoutPanelCDP.Controls.Add(labelSW, 3, j);

                Label labelPort = new Label();
                labelPort.Text = thisItem.getDeviceIf();
                labelPort.AutoSize = true;
                labelPort.AllowDrop = false;
                this.TableLayoutPanelCDP.Controls.Add(labelPort, 4, j);

                Label labelRemotePort = new Label();
                labelRemotePort.Text = thisItem.getDevicePortId();
                labelRemotePort.AutoSize = true;
                labelRemotePort.AllowDrop = false;
                this.TableLayoutPanelCDP.Controls.Add(labelRemotePort, 5, j);

                Label labelEW = new Label();
                labelEW.Text = thisItem.getDeviceEW();
                labelEW.AutoSize = true;
                labelEW.AllowDrop = false;
                this.TableLayoutPanelCDP.Controls.Add(labelEW, 6, j);

                j++;
            }
            this.TableLayoutPanelCDP.ResumeLayout(true);
            this.TableLayoutPanelCDP.Visible = true;
        }

        public void EnergyWiseToTable()
        {
            // Index i of this list is the name of EnergyWise level i, from 0 Shut to 10 Full. Both
            // level combos index it with 0 to 10, so it must keep eleven items.
            ArrayList ewLevel = new ArrayList();
            ewLevel.Add("Shut");
            ewLevel.Add("Hibernate");
            ewLevel.Add("Sleep");
            ewLevel.Add("Standby");
            ewLevel.Add("Ready");
            ewLevel.Add("Low");
            ewLevel.Add("Frugal");
            ewLevel.Add("Medium");
            ewLevel.Add("Reduced");
            ewLevel.Add("High");
            ewLevel.Add("Full");

            this.comboBoxQLevel.Items.Clear();
            // The query level combo starts with a blank item, so level i sits at index i + 1; for
            // example, "3 Standby" is at index 4.
            this.comboBoxQLevel.Items.Add(new ComboBoxItem("", ""));

            for (int i = 0; i <= 10; i++)
                this.comboBoxQLevel.Items.Add(new ComboBoxItem("", i + " " + ewLevel[i]));


           this.comboBoxQType.Items.Clear();
           this.comboBoxQType.Items.Add(new ComboBoxItem("", "Name"));
           this.comboBoxQType.Items.Add(new ComboBoxItem("", "Keyword"));

            // Uses the same hide, suspend and clear sequence as CDPToTable, with four columns.
            this.TableLayoutPanelEnergyWise.Visible = false;
            this.TableLayoutPanelEnergyWise.ResumeLayout(false);
            this.TableLayoutPanelEnergyWise.SuspendLayout();
            this.TableLayoutPanelEnergyWise.RowCount = 0;
            this.TableLayoutPanelEnergyWise.Controls.Clear();

            Label labelHeaderInterface = new Label();
            labelHeaderInterface.Font = new Font(labelHeaderInterface.Font, FontStyle.Bold);
            labelHeaderInterface.Text = "Interface";
            this.TableLayoutPanelEnergyWise.Controls.Add(labelHeaderInterface, 0, 0);

            Label labelHeaderDeviceID = new Label();
            labelHeaderDeviceID.Font = new Font(labelHeaderDeviceID.Font, FontStyle.Bold);
            labelHeaderDeviceID.Text = "Device ID";
            this.TableLayoutPanelEnergyWise.Controls.Add(labelHeaderDeviceID, 1, 0);

            Label labelHeaderWatt = new Label();
            labelHeaderWatt.Font = new Font(labelHeaderWatt.Font, FontStyle.Bold);
            labelHeaderWatt.Text = "Watt";
            this.TableLayoutPanelEnergyWise.Controls.Add(labelHeaderWatt, 2, 0);

            Label labelHeaderLevel = new Label();
            labelHeaderLevel.Font = new Font(labelHeaderLevel.Font, FontStyle.Bold);
            labelHeaderLevel.Text = "Level";
            this.TableLayoutPanelEnergyWise.Controls.Add(labelHeaderLevel, 3, 0);


            int j = 1;
            
           foreach (EnergyWise thisItem in curSwitch.EnergyWise)
            {
                // Entries are filtered by exact text: only "" and "0.0" are hidden, so "0" or
                // "0.00" would still get a row. Skipped entries use no row number, because j
                // advances only inside this branch.
                if (thisItem.getWattUsed() != "" && thisItem.getWattUsed() != "0.0")
                {
                    Label labelInt = new Label();
                    labelInt.Text = thisItem.getInterface();
                    this.TableLayoutPanelEnergyWise.Controls.Add(labelInt, 0, j);

                    Label labelID = new Label();
                    // The name is added in parentheses only when it differs from the device ID.
                    if (thisItem.getDeviceID() != thisItem.getName())
                        labelID.Text = thisItem.getDeviceID() + " (" + thisItem.getName() + ")";
                    else
                        labelID.Text = thisItem.getDeviceID();
                    this.TableLayoutPanelEnergyWise.Controls.Add(labelID, 1, j);

                    Label labelWatt = new Label();
                    labelWatt.Text = thisItem.getWattUsed();
                    this.TableLayoutPanelEnergyWise.Controls.Add(labelWatt, 2, j);

                    ComboBox comboBoxLevel = new ComboBox();
                    // The combo is named after the entry's Name, not its DeviceID, and is the
                    // sender that comboBoxLevel_SelectChanged receives.
                    comboBoxLevel.Name = thisItem.getName();
                    comboBoxLevel.DropDownStyle = ComboBoxStyle.DropDownList;
                  

                    // With eleven level values, one per level, index i of this list gives the
                    // wattage for level i, and indices 0 to 10 are read. Otherwise the choices are
                    // the bare numbers 0 to 10.
                    ArrayList ewLevelOfWatt = thisItem.getLevels();
                    // A list longer than eleven items is accepted; only its first eleven values
                    // are shown.
                    if (ewLevelOfWatt != null && ewLevelOfWatt.Count > 10)
                    {
                        for (int i = 0; i <= 10; i++)
                            comboBoxLevel.Items.Add(new ComboBoxItem("", i + " " + ewLevel[i] + " (" + ewLevelOfWatt[i].ToString() + " W)"));
                    }
                    else
                    {
                        for (int i = 0; i <= 10; i++)
                            comboBoxLevel.Items.Add(new ComboBoxItem("", i.ToString()));
                    }


                    // FindString returns the first item whose text starts with the stored level,
                    // or -1 if none does, which leaves the box with no selection. Because items
                    // are in numeric order, level "1" matches index 1 before reaching "10".
                    comboBoxLevel.SelectedIndex = comboBoxLevel.FindString(thisItem.getLevel());
                    // The handler is attached after the first selection is set, so setting
                    // SelectedIndex above does not raise it.
                    comboBoxLevel.SelectedIndexChanged += new EventHandler(this.comboBoxLevel_SelectChanged);
                    this.TableLayoutPanelEnergyWise.Controls.Add(comboBoxLevel, 3, j);

                    j++;
                }
            }
            this.TableLayoutPanelEnergyWise.ResumeLayout(true);
            this.TableLayoutPanelEnergyWise.Visible = true;
        }

        /// <summary>
        /// Fills the recovery interval box and two tables: per-function detect and recovery
        /// checkboxes, and the interfaces currently err-disabled with their cause.
        /// </summary>
        public void ErrDisToTable()
        {            
            // Shows the switch's current interval even when loadErrDisEntry found no
            // RecoveryInterval node.
            textBoxErrDisInterval.Text = curSwitch.GetRecoveryInterval();
            

            TableLayoutPanelErrDisable.Visible = false;
            this.TableLayoutPanelErrDisable.ResumeLayout(false);
            this.TableLayoutPanelErrDisable.SuspendLayout();
            this.TableLayoutPanelErrDisable.RowCount = 0;
            this.TableLayoutPanelErrDisable.Controls.Clear();
 
            Label labelHeaderFunction = new Label();
            labelHeaderFunction.Font = new Font(labelHeaderFunction.Font, FontStyle.Bold);
            labelHeaderFunction.Text = "Function";
            TableLayoutPanelErrDisable.Controls.Add(labelHeaderFunction, 0, 0);

            Label labelHeaderDetect = new Label();
            labelHeaderDetect.Font = new Font(labelHeaderDetect.Font, FontStyle.Bold);
            labelHeaderDetect.Text = "Detect";
            TableLayoutPanelErrDisable.Controls.Add(labelHeaderDetect, 1, 0);

            Label labelHeaderRecovery = new Label();
            labelHeaderRecovery.Font = new Font(labelHeaderRecovery.Font, FontStyle.Bold);
            labelHeaderRecovery.Text = "Recovery";
            TableLayoutPanelErrDisable.Controls.Add(labelHeaderRecovery, 2, 0);

            int j = 1;
 
            // Rows come from the detect map. The function label is looked up in
            // dictionaryErrDisFunc with Single, which throws when that map lacks the key.
            foreach (KeyValuePair<string, string> pair in curSwitch.dictionaryErrDisDet)
            {
                Label labelName = new Label();
                labelName.AllowDrop = false;
                labelName.AutoSize = true;
                labelName.Text = curSwitch.dictionaryErrDisFunc.Single(x => x.Key == pair.Key).Value;
                TableLayoutPanelErrDisable.Controls.Add(labelName, 0, j);

                CheckBox checkBoxDet = new CheckBox();
                checkBoxDet.Name = pair.Key;
                // The handler is attached before Checked is set, so an "Enabled" value raises
                // CheckBoxDet_CheckChanged while the table is being built. A new box starts
                // unchecked, so false raises nothing. Only the exact text "Enabled" counts as on.
                checkBoxDet.CheckedChanged += new EventHandler(CheckBoxDet_CheckChanged);
                if (pair.Value == "Enabled")
                    checkBoxDet.Checked = true;
                else
                    checkBoxDet.Checked = false;
                TableLayoutPanelErrDisable.Controls.Add(checkBoxDet, 1, j);
                
                j++;
            }

            // j restarts at 1, so recovery boxes are placed by position: row j gets the j-th key
            // of the recovery map. This lines up with the detect rows because loadErrDisEntry adds
            // to both maps in the same order.
            j = 1;
            foreach (KeyValuePair<string, string> pair in curSwitch.dictionaryErrDisRec)
            {                
                CheckBox checkBoxRec = new CheckBox();
                checkBoxRec.Name = pair.Key;
                // Same handler-before-Checked order as the detect column, here with
                // CheckBoxRec_CheckChanged.
                checkBoxRec.CheckedChanged += new EventHandler(CheckBoxRec_CheckChanged);
                if (pair.Value == "Enabled")
                    checkBoxRec.Checked = true;
                else
                    checkBoxRec.Checked = false;

                TableLayoutPanelErrDisable.Controls.Add(checkBoxRec, 2, j);
                j++;
            }
            this.TableLayoutPanelErrDisable.ResumeLayout(true);
            this.TableLayoutPanelErrDisable.Visible = true;

            

            // The active table is rebuilt with the same hide, suspend and clear sequence; its data
            // is dictionaryErrDisActive, keyed by short interface name.
            exTableLayoutPanelErrDisActive.Visible = false;
            this.exTableLayoutPanelErrDisActive.ResumeLayout(false);
            this.exTableLayoutPanelErrDisActive.SuspendLayout();
            exTableLayoutPanelErrDisActive.RowCount = 0;
            exTableLayoutPanelErrDisActive.Controls.Clear();
            
            // The message depends on the map's count, while rows come only from interfaces in
            // curSwitch.interfaces. A key with no matching interface clears the message but adds
            // no row.
            if (curSwitch.dictionaryErrDisActive.Count() == 0)
                labelNoErrDisActive.Text = "No interfaces in err-disabled state";
            else
                labelNoErrDisActive.Text = "";

            Label labelHeaderInterface = new Label();
            labelHeaderInterface.Font = new Font(labelHeaderInterface.Font, FontStyle.Bold);
            labelHeaderInterface.AutoSize = true;
            labelHeaderInterface.AllowDrop = false;
            labelHeaderInterface.Text = "Interface";
            exTableLayoutPanelErrDisActive.Controls.Add(labelHeaderInterface, 0, 0);

            Label labelHeaderCause = new Label();
            labelHeaderCause.AutoSize = true;
            labelHeaderCause.AllowDrop = false;
            labelHeaderCause.Text = "Cause";
            exTableLayoutPanelErrDisActive.Controls.Add(labelHeaderCause, 1, 0);

            j = 1;
            // Rows follow the order of curSwitch.interfaces, not the map. Each matching interface
            // is shown by its long name from getIfLongName, and its cause is looked up by the
            // short name.
            foreach (Interface objinterface in curSwitch.interfaces)
            {
                if (curSwitch.dictionaryErrDisActive.ContainsKey(objinterface.getName()))
                {
                    Label labelInt = new Label();
                    labelInt.Font = new Font(labelInt.Font, FontStyle.Bold);
                    labelInt.AutoSize = true;
                    labelInt.AllowDrop = false;
                    labelInt.Text = curSwitch.getIfLongName(objinterface.getName());
                    exTableLayoutPanelErrDisActive.Controls.Add(labelInt, 0, j);

                    Label labelCause = new Label();
                    labelCause.Text = curSwitch.dictionaryErrDisActive.Single(x => x.Key == objinterface.getName()).Value;
                    exTableLayoutPanelErrDisActive.Controls.Add(labelCause, 1, j);

                    j++;
                }
            }
            exTableLayoutPanelErrDisActive.ResumeLayout(true);
            exTableLayoutPanelErrDisActive.Visible = true;

        }


    
    }
}
