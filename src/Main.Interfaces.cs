/*
 * Reads the current switch's interfaces from the XML configuration into curSwitch, then fills the
 * Main form from curSwitch: switch info boxes, a grid with one row of controls per interface, the
 * global settings and the revision tree. loadXMLInterfaces rebuilds curSwitch.interfaces and its
 * dictionaries, and populateFromXML draws the grid from whatever curSwitch.interfaces holds at
 * that moment, so the grid shows the interfaces loaded last. The interactive controls of each grid
 * row are named after the interface's name, and the event handlers use that name to find the
 * Interface in curSwitch.dictionaryInterface, update it and queue the change on curSwitch. Each
 * row's VLAN combo boxes are also kept in dictionaryAccessVLAN and dictionaryVoiceVLAN so the mode
 * handler can enable or disable them. The handlers that queue a change enable buttonApply once
 * curSwitch.bufferModified is set, and none of them disable it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Management;

namespace PRILEDOR
{
    /// <summary>
    /// Main object
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// Load interfaces list from XML
        /// </summary>
        public void loadXMLInterfaces()
        {
            // Selects every Interface element of the current switch within the current site. The
            // site and switch names are quoted by XPathLiteral, so a name may contain an apostrophe.
            XmlNodeList nodeInterfaces = xmlConfig.SelectNodes("/Library/Sites/Site[@Name=" + XPathLiteral(curSiteName) + "]/Switches/Switch[@Name=" + XPathLiteral(curSwitchName) + "]/Interfaces/Interface");

            // Only a non-empty match rebuilds the switch's interfaces. With no match, the else
            // branch empties interfaces and dictionaryInterface but leaves dictionaryIfRange
            // untouched.
            if (nodeInterfaces.Count > 0)
            {
                log("Load " + nodeInterfaces.Count + " interfaces from XML");

                // Cleaned interfaces lists
                curSwitch.interfaces.Clear();
                curSwitch.dictionaryInterface.Clear();
                curSwitch.dictionaryIfRange.Clear();

                // For each element, addInterface is called with the Name attribute, and every
                // setter below fills the Interface it returns. Name is required: without it,
                // reading Value throws and the rest of the load stops.
                foreach (XmlNode node in nodeInterfaces)
                {
                    Interface newInterface = new Interface("dummy");

                    // Mandatory elements
                    newInterface = curSwitch.addInterface(node.Attributes["Name"].Value);

                    #region Mandatory Elements
                    // DisplayName is optional, and the setter runs only when the attribute exists.
                    if (node.Attributes["DisplayName"] != null)
                        newInterface.setIfDisplayName(node.Attributes["DisplayName"].Value);

                    #region IfType
                    // A missing IfType element falls back to "Normal".
                    if (node["IfType"] != null)
                        newInterface.setIfType(node["IfType"].InnerText);
                    else
                        newInterface.setIfType("Normal");
                    #endregion

                    #region IfRangeList
                    if (node["IfRangeList"] != null)
                    {
                        ArrayList arrayList = new ArrayList();
                        // The text is split only when it holds a comma, and the parts are not
                        // trimmed. For example, "Gi1/0/1,Gi1/0/2" gives two entries and "a, b"
                        // gives "a" and " b", while a single name with no comma leaves the list
                        // empty.
                        if (node["IfRangeList"].InnerText.IndexOf(",") >= 0)
                            foreach (string myString in node["IfRangeList"].InnerText.Split(','))
                                arrayList.Add(myString);
                        // dictionaryIfRange is cleared with the interface lists above, so it holds
                        // only this switch's ranges; the first entry stored under a display name
                        // stays.
                        if (!curSwitch.dictionaryIfRange.ContainsKey(newInterface.getDisplayName()))
                            curSwitch.dictionaryIfRange.Add(newInterface.getDisplayName(), arrayList);
                    }
                    #endregion

                    #region linkStatus
                    // LinkStatus has no null check, so every Interface element needs it. After
                    // trimming, only the exact text "False" means link down. Any other text,
                    // including "false", means link up.
                    if (node["LinkStatus"].InnerText.Trim() == "False")
                        newInterface.setLinkStatus(false);
                    else
                        newInterface.setLinkStatus(true);
                    #endregion
                    #endregion

                    #region ifStatus
                    // IfStatus is optional; when it is absent the status is not set. As with
                    // LinkStatus, only a trimmed "False" gives false.
                    if (node["IfStatus"] != null)
                    {
                        if (node["IfStatus"].InnerText.Trim() == "False")
                            newInterface.setIfStatus(false);
                        else
                            newInterface.setIfStatus(true);
                    }
                    #endregion

                    #region Option Elements
                    // Option
                    // IfMode
                    if (node["IfMode"] != null)
                    {
                        // The optional text elements below are copied as they are when present; an
                        // absent element calls no setter.
                        newInterface.setIfMode(node["IfMode"].InnerText);
                    }
                    // IfAccessVLAN
                    if (node["IfAccessVLAN"] != null)
                    {
                        newInterface.setIfAccessVLAN(node["IfAccessVLAN"].InnerText);
                    }
                    // IfVoiceVLAN
                    if (node["IfVoiceVLAN"] != null)
                    {
                        newInterface.setIfVoiceVLAN(node["IfVoiceVLAN"].InnerText);
                    }
                    // Description
                    if (node["Description"] != null)
                    {
                        newInterface.setIfDescription(node["Description"].InnerText);
                    }
                    // VLANAllowed
                    if (node["VLANAllowed"] != null)
                    {
                        newInterface.setIfVLANAllowed(node["VLANAllowed"].InnerText);
                    }
                    // Trusted
                    if (node["Trusted"] != null)
                    {
                        // Flags such as Trusted are compared to "True" exactly and without
                        // trimming, so "true" or " True" gives false. This is the opposite default
                        // to LinkStatus, where unknown text means true.
                        if (node["Trusted"].InnerText == "True")
                            newInterface.setIfTrusted(true);
                        else
                            newInterface.setIfTrusted(false);
                    }
                    // ChannelGroupId
                    if (node["ChannelGroupId"] != null)
                    {
                        newInterface.setChannelGroupId(node["ChannelGroupId"].InnerText);
                    }
                    // ChannelGroupMode
                    if (node["ChannelGroupMode"] != null)
                    {
                        newInterface.setChannelGroupMode(node["ChannelGroupMode"].InnerText);
                    }
                    // SecureMAC
                    if (node["SecureMAC"] != null)
                    {
                        newInterface.setSecureMAC(node["SecureMAC"].InnerText);
                    }
                    // ErrDisCause
                    if (node["ErrDisCause"] != null)
                    {
                        newInterface.setErrDisCause(node["ErrDisCause"].InnerText);
                    }
                    // Auth8021x
                    if (node["Auth8021x"] != null)
                    {
                        // Auth8021x, MAB, NoLinkTrap, disablePOE and disableEW all follow the same
                        // exact "True" test.
                        if (node["Auth8021x"].InnerText == "True")
                            newInterface.setDot1x(true);
                        else
                            newInterface.setDot1x(false);
                    }
                    // MAB
                    if (node["MAB"] != null)
                    {
                        if (node["MAB"].InnerText == "True")
                            newInterface.setMab(true);
                        else
                            newInterface.setMab(false);
                    }
                    // No Link Trap
                    if (node["NoLinkTrap"] != null)
                    {
                        if (node["NoLinkTrap"].InnerText == "True")
                            newInterface.setnoLinkTrap(true);
                        else
                            newInterface.setnoLinkTrap(false);
                    }
                    // disablePOE
                    if (node["disablePOE"] != null)
                    {
                        if (node["disablePOE"].InnerText == "True")
                            newInterface.setdisablePOE(true);
                        else
                            newInterface.setdisablePOE(false);
                    }
                    // disableEW
                    if (node["disableEW"] != null)
                    {
                        if (node["disableEW"].InnerText == "True")
                            newInterface.setdisableEW(true);
                        else
                            newInterface.setdisableEW(false);
                    }

                    // EWName
                    if (node["EWName"] != null)
                    {
                        // The EnergyWise name, keywords and the three level/threshold pairs are
                        // passed on as raw text, with no parsing here.
                        newInterface.setEWName(node["EWName"].InnerText);
                    }
                    // EWkeywords
                    if (node["EWKeywords"] != null)
                    {
                        newInterface.setEWKeywords(node["EWKeywords"].InnerText);
                    }
                    // EWLevel
                    if (node["EWLevel"] != null)
                    {
                        newInterface.setIfEWLevel(node["EWLevel"].InnerText);
                    }
                    // EWLevelTR
                    if (node["EWLevelTR"] != null)
                    {
                        newInterface.setIfEWLevelTR(node["EWLevelTR"].InnerText);
                    }
                    // EWLevel2
                    if (node["EWLevel2"] != null)
                    {
                        newInterface.setIfEWLevel2(node["EWLevel2"].InnerText);
                    }
                    // EWLevelTR2
                    if (node["EWLevelTR2"] != null)
                    {
                        newInterface.setIfEWLevelTR2(node["EWLevelTR2"].InnerText);
                    }
                    // EWLevel3
                    if (node["EWLevel3"] != null)
                    {
                        newInterface.setIfEWLevel3(node["EWLevel3"].InnerText);
                    }
                    // EWLevelTR3
                    if (node["EWLevelTR3"] != null)
                    {
                        newInterface.setIfEWLevelTR3(node["EWLevelTR3"].InnerText);
                    }
                    // AuthHostMode
                    if (node["AuthHostMode"] != null)
                    {
                        newInterface.setHostMode(node["AuthHostMode"].InnerText);
                    }
                    // AuthOrder
                    if (node["AuthOrder"] != null)
                    {
                        newInterface.setAuthOrder(node["AuthOrder"].InnerText);
                    }
                    // Dot1Pae
                    if (node["Dot1xPae"] != null)
                    {
                        newInterface.setDot1xPae(node["Dot1xPae"].InnerText);
                    }
                    // Dot1xGuestVLAN
                    if (node["Dot1xGuestVLAN"] != null)
                    {
                        newInterface.setdot1xguestvlan(node["Dot1xGuestVLAN"].InnerText);
                    }
                    // SourceSession
                    if (node["SourceSession"] != null)
                    {
                        newInterface.setSourceSession(node["SourceSession"].InnerText);
                    }
                    // DestSession
                    if (node["DestSession"] != null)
                    {
                        newInterface.setDestSession(node["DestSession"].InnerText);
                    }
                    #endregion
                }
            }
            else
            {
                // No element matched the site and switch, so the switch is left with no
                // interfaces.
                log("Can't load interfaces from XML");
                // Raz interfaces lists
                curSwitch.interfaces.Clear();
                curSwitch.dictionaryInterface.Clear();
            }
        }

        /// <summary>
        /// Load configuration from XML
        /// </summary>
        public void populateFromXML()
        {
            // GetLastRefresh is taken as seconds since 1970-01-01. Because this DateTime has no
            // kind set, ToLocalTime treats it as UTC. For example, 86400 becomes 1970-01-02 00:00
            // UTC shown in local time. If AddSeconds throws on an out-of-range value, the catch
            // shows the unconverted epoch instead.
            System.DateTime tmp = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            try
            {
                tmp = tmp.AddSeconds(curSwitch.GetLastRefresh()).ToLocalTime();
            }
            catch
            {
                tmp = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            }
            // ToString formats the date with the current culture.
            textBoxLastRefresh.Text = tmp.ToString();
            textBoxVersion.Text = curSwitch.GetVersion();
            textBoxModel.Text = curSwitch.GetModel();
            textBoxSerial.Text = curSwitch.GetSerial();
            textBoxSwitchIP.Text = curSwitch.GetIP();
            textBoxConnType.Text = curSwitch.GetConnType();
            #region Interface
            // These header labels go in row 0, columns 2 to 7. Columns 0 (selection box), 1 (link
            // picture) and 8 (Options button) get no header.
            System.Windows.Forms.Label label0 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();

            // The panel is hidden and its layout suspended while its controls are replaced, and
            // the ResumeLayout(true) and Visible at the end of the grid undo this. RowCount is
            // reset to 0 so that the rows come only from the controls added below.
            tableLayoutPanelInterfaces.Visible = false;
            tableLayoutPanelInterfaces.ResumeLayout(false);
            tableLayoutPanelInterfaces.SuspendLayout();
            tableLayoutPanelInterfaces.RowCount = 0;
            tableLayoutPanelInterfaces.AutoSize = true;
            // Both lookup dictionaries are cleared together with the panel's controls. Each row
            // then Adds its interface name again, and Add would throw on a name left over from the
            // previous fill. The old controls are disposed, which also takes them off the panel.
            dictionaryAccessVLAN.Clear();
            dictionaryVoiceVLAN.Clear();
            while (tableLayoutPanelInterfaces.Controls.Count > 0)
                tableLayoutPanelInterfaces.Controls[0].Dispose();


            label0.Font = new Font(label0.Font, FontStyle.Bold);
            label0.Text = "Name";
            tableLayoutPanelInterfaces.Controls.Add(label0, 2, 0);

            label1.Font = new Font(label1.Font, FontStyle.Bold);
            label1.Text = "Enable";
            tableLayoutPanelInterfaces.Controls.Add(label1, 3, 0);

            label2.Font = new Font(label1.Font, FontStyle.Bold);
            label2.Text = "Description";
            tableLayoutPanelInterfaces.Controls.Add(label2, 4, 0);

            label3.Font = new Font(label3.Font, FontStyle.Bold);
            label3.Text = "Mode";
            tableLayoutPanelInterfaces.Controls.Add(label3, 5, 0);

            label4.Font = new Font(label4.Font, FontStyle.Bold);
            label4.Text = "Access VLAN";
            tableLayoutPanelInterfaces.Controls.Add(label4, 6, 0);

            label5.Font = new Font(label5.Font, FontStyle.Bold);
            label5.Text = "Voice VLAN";
            tableLayoutPanelInterfaces.Controls.Add(label5, 7, 0);


            // Row 0 holds the headers, so interface rows start at 1, one row per interface in the
            // order of curSwitch.interfaces.
            int idxIf = 1;
            foreach (Interface netif in curSwitch.interfaces)
            {
                // CheckBox selection
                System.Windows.Forms.CheckBox checkBoxIf = new System.Windows.Forms.CheckBox();
                checkBoxIf.Name = netif.getName();
                // The selection box only adds the interface name to IfSel or removes it, through
                // checkIfSel_CheckChanged; it queues nothing on the switch.
                checkBoxIf.CheckedChanged += new System.EventHandler(checkIfSel_CheckChanged);
                tableLayoutPanelInterfaces.Controls.Add(checkBoxIf, 0, idxIf);

                // Link status
                System.Windows.Forms.PictureBox pictureBoxIfLinkStatus = new System.Windows.Forms.PictureBox();
                pictureBoxIfLinkStatus.Size = new System.Drawing.Size(20, 20);
                // The green image is used for a link that is up and the grey one for a link that
                // is down.
                if (netif.getLinkStatus())
                    pictureBoxIfLinkStatus.Image = global::PRILEDOR.Properties.Resources.ethernet_green;
                else
                    pictureBoxIfLinkStatus.Image = global::PRILEDOR.Properties.Resources.ethernet_grey;
                tableLayoutPanelInterfaces.Controls.Add(pictureBoxIfLinkStatus, 1, idxIf);

                // Name
                System.Windows.Forms.Label labelIfName = new System.Windows.Forms.Label();
                // The label shows the display name, but every control that a handler reads is
                // named with getName, so the handlers key on the name, not the display name.
                labelIfName.Text = netif.getDisplayName();
                labelIfName.AllowDrop = false;
                tableLayoutPanelInterfaces.Controls.Add(labelIfName, 2, idxIf);

                // Enable
                System.Windows.Forms.CheckBox tmpCheckBox = new System.Windows.Forms.CheckBox();
                // Checked is set before the handler is attached on the next lines. Filling the
                // grid therefore does not fire checkIfStatus_CheckChanged or queue a status
                // change.
                tmpCheckBox.Checked = netif.getIfStatus();
                tmpCheckBox.Name = netif.getName();
                tableLayoutPanelInterfaces.Controls.Add(tmpCheckBox, 3, idxIf);
                tmpCheckBox.CheckedChanged += new System.EventHandler(checkIfStatus_CheckChanged);

                System.Windows.Forms.TextBox tmpTextBox = new System.Windows.Forms.TextBox();
                tmpTextBox.Text = netif.getIfDescription();
                tmpTextBox.Name = netif.getName();
                tableLayoutPanelInterfaces.Controls.Add(tmpTextBox, 4, idxIf);
                // The description is committed only on Leave, when focus moves out of the box, and
                // not on each keystroke.
                tmpTextBox.Leave += new System.EventHandler(textIfDescription_Leave);

                // Mode
                System.Windows.Forms.ComboBox comboBoxIfMode = new System.Windows.Forms.ComboBox();
                comboBoxIfMode.Name = netif.getName();
                // DropDownList means only the listed items can be chosen and no text can be typed.
                comboBoxIfMode.DropDownStyle = ComboBoxStyle.DropDownList;
                // ComboBox item
                comboBoxIfMode.Items.Add(new ComboBoxItem("", "Dynamic"));
                comboBoxIfMode.Items.Add(new ComboBoxItem("", "Access"));
                comboBoxIfMode.Items.Add(new ComboBoxItem("", "Trunk"));
                // The stored values "static access", "dynamic auto" and "trunk" map to the three
                // fixed choices. Any other mode is added as an extra item so that it can still be
                // shown as selected.
                if (netif.getIfMode() == "static access")
                    comboBoxIfMode.SelectedIndex = comboBoxIfMode.FindStringExact("Access");
                else if (netif.getIfMode() == "dynamic auto")
                    comboBoxIfMode.SelectedIndex = comboBoxIfMode.FindStringExact("Dynamic");
                else if (netif.getIfMode() == "trunk")
                    comboBoxIfMode.SelectedIndex = comboBoxIfMode.FindStringExact("Trunk");
                else
                {
                    // For example, a stored mode "private-vlan host" is appended as a fourth item
                    // and selected.
                    comboBoxIfMode.Items.Add(new ComboBoxItem("", netif.getIfMode()));
                    comboBoxIfMode.SelectedIndex = comboBoxIfMode.FindStringExact(netif.getIfMode());
                }

                // If port is in port-channel mode, then it must not be configured separatly
                if (netif.getChannelGroupID() != "" && netif.getChannelGroupID() != null)
                    comboBoxIfMode.Enabled = false;
                else
                {
                    comboBoxIfMode.Enabled = true;
                    comboBoxIfMode.SelectedIndexChanged += new System.EventHandler(comboIfMode_SelectChanged);
                }
                tableLayoutPanelInterfaces.Controls.Add(comboBoxIfMode, 5, idxIf);

                // Access VLAN
                System.Windows.Forms.ComboBox comboBoxIfAccessVLAN = new System.Windows.Forms.ComboBox();
                // This combo keeps the default DropDown style, unlike the mode combo.
                comboBoxIfAccessVLAN.Name = netif.getName();
                // ComboBox item
                comboBoxIfAccessVLAN.Items.Clear();

                // Fill VLAN
                foreach (VLAN curVlan in curSwitch.VLANs)
                {
                    // The item is chosen by comparing the interface's access VLAN with each VLAN
                    // id as strings, and it is selected through the index that Items.Add returns.
                    // If no id matches, nothing is selected; if several match, the last one wins.
                    if (netif.getIfAccessVLAN() == curVlan.getVLANId())
                    {
                        comboBoxIfAccessVLAN.SelectedIndex = comboBoxIfAccessVLAN.Items.Add(new ComboBoxItem(curVlan.getVLANName(), curVlan.getVLANId()));
                    }
                    else
                    {
                        comboBoxIfAccessVLAN.Items.Add(new ComboBoxItem(curVlan.getVLANName(), curVlan.getVLANId()));
                    }

                }
                // If trunk mode, disable access vlan option
                if (netif.getIfMode() == "trunk")
                {
                    comboBoxIfAccessVLAN.Enabled = false;
                }
                // The handler is attached after the initial selection, so filling the grid queues
                // no VLAN change. Add throws ArgumentException if two interfaces share a name,
                // because the previous fill's keys were already cleared.
                comboBoxIfAccessVLAN.SelectedIndexChanged += new System.EventHandler(comboBoxAccessVLAN_SelectChanged);
                dictionaryAccessVLAN.Add(netif.getName(), comboBoxIfAccessVLAN);
                tableLayoutPanelInterfaces.Controls.Add(comboBoxIfAccessVLAN, 6, idxIf);

                // Voice VLAN
                System.Windows.Forms.ComboBox comboBoxIfVoiceVLAN = new System.Windows.Forms.ComboBox();
                comboBoxIfVoiceVLAN.Name = netif.getName();
                comboBoxIfVoiceVLAN.Items.Clear();
                // The "0" entry stands for no voice VLAN, which the switch reports as "none". It is
                // selected for a port without one; otherwise the item whose VLAN id matches is.
                comboBoxIfVoiceVLAN.Items.Add(new ComboBoxItem("none", "0"));
                // A stored "0" and a stored "none" both select the "none" item at index 0. A
                // matching VLAN in the loop below can still replace that selection.
                if (netif.getIfVoiceVLAN() == "0" || netif.getIfVoiceVLAN() == "none")
                    comboBoxIfVoiceVLAN.SelectedIndex = 0;

                foreach (VLAN curVlan in curSwitch.VLANs)
                {
                    if (netif.getIfVoiceVLAN() == curVlan.getVLANId())
                    {
                        comboBoxIfVoiceVLAN.SelectedIndex = comboBoxIfVoiceVLAN.Items.Add(new ComboBoxItem(curVlan.getVLANName(), curVlan.getVLANId()));
                    }
                    else
                    {
                        comboBoxIfVoiceVLAN.Items.Add(new ComboBoxItem(curVlan.getVLANName(), curVlan.getVLANId()));
                    }
                }
                // If trunk mode, disable Voice vlan option
                if (netif.getIfMode() == "trunk")
                {
                    comboBoxIfVoiceVLAN.Enabled = false;
                }
                // As with the access combo, the handler is attached only after the initial
                // selection, and Add throws on a duplicate interface name.
                comboBoxIfVoiceVLAN.SelectedIndexChanged += new System.EventHandler(comboBoxVoiceVLAN_SelectChanged);
                dictionaryVoiceVLAN.Add(netif.getName(), comboBoxIfVoiceVLAN);
                tableLayoutPanelInterfaces.Controls.Add(comboBoxIfVoiceVLAN, 7, idxIf);

                // Button of interface option
                System.Windows.Forms.Button buttonIfOption = new System.Windows.Forms.Button();
                // The button carries the interface name, so buttonIfOption_click can tell which
                // interface it belongs to.
                buttonIfOption.Name = netif.getName();
                buttonIfOption.Text = "Options";
                buttonIfOption.Click += new System.EventHandler(buttonIfOption_click);
                tableLayoutPanelInterfaces.Controls.Add(buttonIfOption, 8, idxIf);

                idxIf += 1;
            }
            tableLayoutPanelInterfaces.ResumeLayout(true);
            tableLayoutPanelInterfaces.Visible = true;
            #endregion

            #region Global view
            #region Select VLAN
            // The VLAN selector is refilled from curSwitch.VLANs and left with no item selected.
            comboBoxSelectVLAN.Items.Clear();
            // Fill
            foreach (VLAN curVlan in curSwitch.VLANs)
            {
                comboBoxSelectVLAN.Items.Add(new ComboBoxItem(curVlan.getVLANName(), curVlan.getVLANId()));
            }
            #endregion

            #region Ipmanagement
            // The address mode choices are reset here, and this method selects none of them.
            comboBoxIPAddressMode.Items.Clear();
            comboBoxIPAddressMode.Items.Add(new ComboBoxItem("", "none"));
            comboBoxIPAddressMode.Items.Add(new ComboBoxItem("", "dhcp"));
            comboBoxIPAddressMode.Items.Add(new ComboBoxItem("", "static"));
            #endregion

            #region VTP
            comboBoxVTPMode.Items.Clear();
            comboBoxVTPMode.Items.Add(new ComboBoxItem("", "server"));
            comboBoxVTPMode.Items.Add(new ComboBoxItem("", "client"));
            comboBoxVTPMode.Items.Add(new ComboBoxItem("", "transparent"));
            // FindStringExact returns -1 when the mode is not one of the three, and that clears
            // the selection. The new-VLAN controls are enabled only for "server"; any other value,
            // null included, disables them.
            comboBoxVTPMode.SelectedIndex = comboBoxVTPMode.FindStringExact(curSwitch.GetVTPMode());
            if (curSwitch.GetVTPMode() != "server")
            {
                groupBoxNewVLAN.Enabled = false;
                textBoxVLANName.Enabled = false;
            }
            else
            {
                groupBoxNewVLAN.Enabled = true;
                textBoxVLANName.Enabled = true;
            }
            textBoxVTPDomain.Text = curSwitch.GetVTPDomain();
            textBoxVTPPassword.Text = curSwitch.GetVTPPassword();
            #endregion

            #region STP
            comboBoxSTPMode.Items.Clear();
            comboBoxSTPMode.Items.Add(new ComboBoxItem("", "mst"));
            comboBoxSTPMode.Items.Add(new ComboBoxItem("", "pvst"));
            comboBoxSTPMode.Items.Add(new ComboBoxItem("", "rapid-pvst"));
            // As with VTP, an unlisted STP mode leaves nothing selected.
            comboBoxSTPMode.SelectedIndex = comboBoxSTPMode.FindStringExact(curSwitch.GetSTPMode());
            checkBoxPortFastDefault.Checked = curSwitch.GetSTPPortFastDefault();
            checkBoxPortFastBpduguard.Checked = curSwitch.GetSTPPortFastBpduguard();
            checkBoxPortFastBpdufilter.Checked = curSwitch.GetSTPPortFastBpdufilter();
            #endregion

            #region IP Routing
            // Both branches enable the box and copy GetIPRouting into Checked. Only GetLayer3 then
            // changes this: "false" disables and unchecks it. For example, routing on with layer3
            // "false" ends unchecked and disabled, while "true", null or any other value leaves it
            // enabled.
            if (curSwitch.GetIPRouting() == true)
            {
                checkBoxEnableIPRouting.Enabled = true;
                checkBoxEnableIPRouting.Checked = true;
            }
            else
            {
                checkBoxEnableIPRouting.Enabled = true;
                checkBoxEnableIPRouting.Checked = false;
            }

            if (curSwitch.GetLayer3() == "false")
            {
                checkBoxEnableIPRouting.Enabled = false;
                checkBoxEnableIPRouting.Checked = false;
            }

            if (curSwitch.GetLayer3() == "true")
            {
                checkBoxEnableIPRouting.Enabled = true;
            }

            if (curSwitch.GetLayer3() == null)
            {
                checkBoxEnableIPRouting.Enabled = true;
            }

            // A null gateway leaves the text box with whatever it already showed.
            if (curSwitch.GetDefaultGateway() != null)
            {
                textBoxDefaultGateway.Text = curSwitch.GetDefaultGateway();
            }
            #endregion

            #region STP Priority
            comboBoxSTPPriority.Items.Clear();
            // The empty item comes first, so the list holds 17 entries: the empty one plus 0 to
            // 61440.
            comboBoxSTPPriority.Items.Add(new ComboBoxItem("", ""));
            // This offers priorities in steps of 4096, from 0 (prio 0) to 61440 (prio 15),
            // after an empty choice that means none.
            for (int prio = 0; prio <= 15; prio++)
            {
                comboBoxSTPPriority.Items.Add(new ComboBoxItem("", (prio * 4096).ToString()));
            }
            #endregion

            #region Authentification
            if (curSwitch.getDot1xAuthControl())
                checkBox8021x.Checked = true;
            else
                checkBox8021x.Checked = false;

            if (curSwitch.getDot1xRadius())
                checkBoxdot1xRadius.Checked = true;
            else
                checkBoxdot1xRadius.Checked = false;

            textBoxRadius1IP.Text = curSwitch.getRadius1IP();
            textBoxRadius2IP.Text = curSwitch.getRadius2IP();
            textBoxRadius1Ports.Text = curSwitch.getRadius1Ports();
            textBoxRadius2Ports.Text = curSwitch.getRadius2Ports();
            textBoxRadius1Secret.Text = curSwitch.getRadius1Secret();
            textBoxRadius2Secret.Text = curSwitch.getRadius2Secret();



            // RADIUS settings can be edited only when AAA new model is on. Otherwise the group is
            // disabled and the label tells the user why.
            if (!curSwitch.getAAAnewModel())
            {
                groupBoxRadius.Enabled = false;
                labelSetNewModel.Text = "* enable AAA new model before configuring RADIUS server";
            }
            else
            {
                groupBoxRadius.Enabled = true;
                labelSetNewModel.Text = "";
            }
            #endregion

            #region Energywise
            if (curSwitch.getEnergyWise()) checkBoxEnableEnergyWise.Checked = true; else checkBoxEnableEnergyWise.Checked = false;
            textBoxEnergyWiseDomain.Text = curSwitch.getEnergyWiseDomain();
            // String concatenation turns a null wattage into "", so the box then shows just " W".
            textBoxWatt.Text = curSwitch.getWattConsumed() + " W";
            textBoxTotalWatt.Text = curSwitch.getTotalWattConsumed() + " W";
            #endregion

            #region SNMP
            textBoxSNMPCommunity.Text = curSwitch.getsnmpCommunity();
            comboBoxSNMPWriteable.Items.Clear();
            comboBoxSNMPWriteable.Items.Add(new ComboBoxItem("", ""));
            comboBoxSNMPWriteable.Items.Add(new ComboBoxItem("", "read-only"));
            comboBoxSNMPWriteable.Items.Add(new ComboBoxItem("", "read/write"));
            // Only read/write or read-only is selected here; the empty first item is never chosen.
            if (curSwitch.getsnmpWriteable())
                comboBoxSNMPWriteable.SelectedIndex = comboBoxSNMPWriteable.FindStringExact("read/write");
            else
                comboBoxSNMPWriteable.SelectedIndex = comboBoxSNMPWriteable.FindStringExact("read-only");
            #endregion

            // CDP Table
            CDPToTable();

            #region ErrDisableReason
            // The CDP, err-disable, revision and EnergyWise tables are filled by their own
            // methods, in that order, after the grid and global view.
            ErrDisToTable();
            #endregion

            #region load last modif
            LoadRevision();
            #endregion

            #region Energywise
            EnergyWiseToTable();
            #endregion

            #endregion
        }


        /// <summary>
        /// Load console revision from disk
        /// </summary>
        private void LoadRevision()
        {
            // The tree is cleared first. Each *.cfg file under path/Sites/site/switch then adds
            // one node, whose text is the file's creation time and whose Name is the file path as
            // GetFiles returns it. The nodes keep the order GetFiles gives, with no sorting here.
            treeViewReview.Nodes.Clear();
            // Any exception, such as a missing switch folder, is swallowed and leaves the tree
            // empty.
            try
            {
                string[] tabCfgRevision = Directory.GetFiles(path + "/Sites/" + curSiteName + "/" + curSwitchName, "*.cfg");
                foreach (string cfgRevision in tabCfgRevision)
                {
                    TreeNode tmpNode = new TreeNode();
                    tmpNode.Text = File.GetCreationTime(cfgRevision).ToString();
                    tmpNode.Name = cfgRevision;
                    treeViewReview.Nodes.Add(tmpNode);
                }
            }
            catch
            {
            }
        }


        #region Checkboxes action
        /// <summary>
        /// Event when check or unchecked interface enable
        /// </summary>
        /// <param name="sender">Object name</param>
        /// <param name="e">Object property</param>
        private void checkIfStatus_CheckChanged(object sender, EventArgs e)
        {
            // Single throws unless exactly one interface in dictionaryInterface has the box's
            // name. The local Interface is updated first, then setInterfaceStatus queues the
            // change on the switch.
            System.Windows.Forms.CheckBox tmp = sender as System.Windows.Forms.CheckBox;
            Interface currIF = curSwitch.dictionaryInterface.Where(itf => itf.Value.getName() == tmp.Name).Single().Value;
            currIF.setIfStatus(tmp.Checked);
            curSwitch.setInterfaceStatus(tmp.Name, tmp.Checked);

            // Activate apply Button
            if (curSwitch.bufferModified) buttonApply.Enabled = true;
        }

        /// <summary>
        /// Event when check or unchecked interface selection
        /// </summary>
        /// <param name="sender">Object name</param>
        /// <param name="e">Object property</param>
        private void checkIfSel_CheckChanged(object sender, EventArgs e)
        {
            // IfSel holds each selected interface name at most once; the Contains checks keep
            // duplicates out and make removing an absent name a no-op.
            System.Windows.Forms.CheckBox tmp = sender as System.Windows.Forms.CheckBox;
            string ifName = tmp.Name;
            if (tmp.Checked == true)
            {
                if (!IfSel.Contains(ifName))
                {
                    IfSel.Add(ifName);
                }
            }
            else
            {
                if (IfSel.Contains(ifName))
                {
                    IfSel.Remove(ifName);
                }
            }
        }

        /// <summary>
        /// Change error recovery detection (var)
        /// </summary>
        /// <param name="sender">Object name</param>
        /// <param name="e">Object property</param>
        private void CheckBoxDet_CheckChanged(object sender, EventArgs e)
        {
            string chkValue;
            System.Windows.Forms.CheckBox tmp = sender as System.Windows.Forms.CheckBox;
            if (tmp.Checked == true)
                chkValue = "Enabled";
            else
                chkValue = "Disabled";
            // A change is queued only when the new value differs from the recorded one, so setting
            // the current state again queues nothing. The checkbox Name must be a key of
            // dictionaryErrDisDet and of dictionaryErrDisFunc, or Single throws.
            if (curSwitch.dictionaryErrDisDet.Where(Det => Det.Key == tmp.Name).Single().Value != chkValue)
            {
                // dictionaryErrDisFunc maps the box name to the value that setErrDisDet receives.
                // The recorded state is then replaced by Remove and Add so that the next
                // comparison sees the new value. For example, recorded "Disabled" plus a checked
                // box gives "Enabled", which differs, so the change is queued and "Enabled" is
                // recorded.
                curSwitch.setErrDisDet(curSwitch.dictionaryErrDisFunc.Where(ErrDisName => ErrDisName.Key == tmp.Name).Single().Value, tmp.Checked);
                curSwitch.dictionaryErrDisDet.Remove(tmp.Name);
                if (tmp.Checked == true)
                    curSwitch.dictionaryErrDisDet.Add(tmp.Name, "Enabled");
                else
                    curSwitch.dictionaryErrDisDet.Add(tmp.Name, "Disabled");
                // Activate apply Button
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// Change error recovery timeout (var)
        /// </summary>
        /// <param name="sender">Object name</param>
        /// <param name="e">Object property</param>
        private void CheckBoxRec_CheckChanged(object sender, EventArgs e)
        {
            string chkValue;
            System.Windows.Forms.CheckBox tmp = sender as System.Windows.Forms.CheckBox;
            if (tmp.Checked == true)
                chkValue = "Enabled";
            else
                chkValue = "Disabled";
            // This mirrors CheckBoxDet_CheckChanged, but with dictionaryErrDisRec and
            // setErrDisRec. The same key rule applies: the box Name must be in both dictionaries.
            if (curSwitch.dictionaryErrDisRec.Where(Rec => Rec.Key == tmp.Name).Single().Value != chkValue)
            {
                curSwitch.setErrDisRec(curSwitch.dictionaryErrDisFunc.Where(ErrDisName
                                                  => ErrDisName.Key == tmp.Name).Single().Value, tmp.Checked);
                curSwitch.dictionaryErrDisRec.Remove(tmp.Name);
                if (tmp.Checked == true)
                    curSwitch.dictionaryErrDisRec.Add(tmp.Name, "Enabled");
                else
                    curSwitch.dictionaryErrDisRec.Add(tmp.Name, "Disabled");
                // Activate apply Button
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }
        #endregion

        #region ComBobox Select item
        /// <summary>
        /// Event when a new item is selected in the interface access vlan combobox
        /// </summary>
        /// <param name="sender">Object name</param>
        /// <param name="e">Object property</param>
        private void comboBoxAccessVLAN_SelectChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox tmp = sender as System.Windows.Forms.ComboBox;

            // Single throws unless exactly one interface in dictionaryInterface has the combo's
            // name.
            Interface currIF = curSwitch.dictionaryInterface.Where(itf => itf.Value.getName() == tmp.Name).Single().Value;

            object itemName = tmp.SelectedItem;
            // Text holds the item's second constructor argument, since the mode handler compares
            // it to "Trunk". Here that is the VLAN id, so the id is queued on the switch and also
            // stored on the Interface.
            curSwitch.setIfAccessVLAN(tmp.Name, ((ComboBoxItem)itemName).Text);

            //Select the current item in the interface parameter dictionary
            currIF.setIfAccessVLAN(((ComboBoxItem)itemName).Text);

            // Activate apply Button
            if (curSwitch.bufferModified) buttonApply.Enabled = true;
        }

        /// <summary>
        /// Event when a new item is selected in the interface mode combobox
        /// </summary>
        /// <param name="sender">Object name</param>
        /// <param name="e">Object property</param>
        private void comboIfMode_SelectChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox tmp = sender as System.Windows.Forms.ComboBox;
            System.Windows.Forms.ComboBox comboBoxVLAN = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.ComboBox comboBoxVoiceVLAN = new System.Windows.Forms.ComboBox();

            object itemName = tmp.SelectedItem;

            Interface currIF = curSwitch.dictionaryInterface.Where(itf => itf.Value.getName() == tmp.Name).Single().Value;

            // The VLAN combos are found by their own Name, which populateFromXML set to the
            // interface name, not by dictionary key. Single throws if none or several match. Trunk
            // disables both VLAN combos and any other choice enables them, matching how the grid
            // was drawn.
            if (((ComboBoxItem)itemName).Text == "Trunk")
            {
                //Dissable Access VLAN ComboBox
                comboBoxVLAN = dictionaryAccessVLAN.Where(itf => itf.Value.Name == tmp.Name).Single().Value;
                comboBoxVLAN.Enabled = false;
                //Dissable Voice VLAN ComboBox
                comboBoxVoiceVLAN = dictionaryVoiceVLAN.Where(itf => itf.Value.Name == tmp.Name).Single().Value;
                comboBoxVoiceVLAN.Enabled = false;
            }
            else
            {
                //Enable Access VLAN combobox
                comboBoxVLAN = dictionaryAccessVLAN.Where(itf => itf.Value.Name == tmp.Name).Single().Value;
                comboBoxVLAN.Enabled = true;
                //Enable Voice VLAN Combobox
                comboBoxVoiceVLAN = dictionaryVoiceVLAN.Where(itf => itf.Value.Name == tmp.Name).Single().Value;
                comboBoxVoiceVLAN.Enabled = true;
            }

            //Select the current item in the interface parameter dictionary, in the form the
            //switch reports it ("static access", "dynamic auto", "trunk"), which the grid compares
            currIF.setIfMode(((ComboBoxItem)itemName).Text == "Access" ? "static access" : ((ComboBoxItem)itemName).Text == "Dynamic" ? "dynamic auto" : ((ComboBoxItem)itemName).Text.ToLower());

            // The displayed choice ("Dynamic", "Access" or "Trunk") is what gets queued.
            curSwitch.setIfMode(tmp.Name, ((ComboBoxItem)itemName).Text);

            // Activate apply Button
            if (curSwitch.bufferModified) buttonApply.Enabled = true;
        }

        /// <summary>
        /// Set the Energy Wise Level of interface (automaticaly apply to switch, no work on buffer)
        /// </summary>
        /// <param name="sender">Object name</param>
        /// <param name="e">Object property</param>
        private void comboBoxLevel_SelectChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox tmp = sender as System.Windows.Forms.ComboBox;

            object itemName = tmp.SelectedItem;

            // Single throws unless exactly one EnergyWise entry in dictionaryEnergyWise has the
            // combo's name.
            EnergyWise currEW = curSwitch.dictionaryEnergyWise.Where(itf => itf.Value.getName() == tmp.Name).Single().Value;
            // Only the first space-separated word of the item text is used as the level. For
            // example, a text "10 x" yields "10". That level is set on the EnergyWise entry,
            // passed to changeEWLevel with "Name", and also passed to setIfMode.
            string[] Level = ((ComboBoxItem)itemName).Text.Split(' ');
            currEW.setLevel(Level[0]);
            curSwitch.changeEWLevel(tmp.Name, Level[0], "Name");
            curSwitch.setIfMode(tmp.Name, Level[0]);

            // Activate apply Button
            if (curSwitch.bufferModified) buttonApply.Enabled = true;
        }


        #endregion
    }
}
