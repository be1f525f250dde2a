/*
 * Lets the user edit the settings of one switch interface and pushes each changed value to the
 * switch model. The constructor fills every list from curSwitch (VLANs, time ranges) and fixed
 * values, then selects the current values read from curIF. The Update button compares each control
 * with curIF; for each difference it calls the matching curSwitch setter and then the curIF
 * setter, so the two stay in step, and finally closes the form. Loading the MAC addresses seen on
 * the port runs on a BackgroundWorker that changes controls only through Invoke and the three
 * delegates. The plus icons open a TimeRangeForm wired to the three time-range lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Linq;

namespace PRILEDOR
{
    public partial class IfOptionForm : Form
    {
        /// <summary>
        /// The three delegates let backgroundWorkerLoadMAC_DoWork run addItem, enableCombo and
        /// expandCombo on the UI thread through Invoke.
        /// </summary>
        public delegate void aggiungiItem(ComboBoxItem item, ComboBox comboBox);
        public delegate void abilitaCombo(bool enable, ComboBox comboBox);
        /// <summary>
        /// Same signature as abilitaCombo; here the bool is passed on to DroppedDown by
        /// expandCombo.
        /// </summary>
        public delegate void apriCombo(bool enable, ComboBox comboBox);
        /// <summary>
        /// The interface being edited: read to preset the controls and written back by the Update
        /// button after each switch call.
        /// </summary>
        public Interface curIF;
        /// <summary>
        /// Supplies the VLANs, time ranges and MAC lookup, and receives every change through its
        /// setter methods.
        /// </summary>
        public Switch curSwitch;
        /// <summary>
        /// Assigned by the caller after construction. Update enables it only for allowed-VLAN,
        /// trust, channel-group and secure-MAC changes, so it must be set before those branches
        /// run.
        /// </summary>
        public Button Form1ApplyButton;

        /// <summary>
        /// InitializeComponent has to run first, because everything below fills controls it
        /// creates.
        /// </summary>
        public IfOptionForm(Interface curIF, Switch curSwitch)
        {
            InitializeComponent();
            this.curIF = curIF;
            this.curSwitch = curSwitch;

            // A blank entry followed by sessions 1 to 10. FindStringExact returns -1 when curIF's
            // session is not listed, which leaves the box with no selection.
            comboBoxSourceSession.Items.Clear();
            comboBoxSourceSession.Items.Add(new ComboBoxItem("", ""));
            for (int i = 1; i<=10; i++)
            {
                comboBoxSourceSession.Items.Add(new ComboBoxItem("", i.ToString()));
            }
            comboBoxSourceSession.SelectedIndex = comboBoxSourceSession.FindStringExact(curIF.getSourceSession());

            comboBoxDestSession.Items.Clear();
            comboBoxDestSession.Items.Add(new ComboBoxItem("", ""));
            for (int i = 1; i <= 10; i++)
            {
                comboBoxDestSession.Items.Add(new ComboBoxItem("", i.ToString()));
            }
            comboBoxDestSession.SelectedIndex = comboBoxDestSession.FindStringExact(curIF.getDestSession());

            // "--" stands for no channel group. Update treats "--" in both boxes as a request to
            // remove the group.
            comboBoxChannelGroupId.Items.Add(new ComboBoxItem("", "--"));
            for (int i = 1; i <= 30; i++)
            {
                comboBoxChannelGroupId.Items.Add(new ComboBoxItem("", i.ToString()));
            }
            comboBoxChannelGroupMode.Items.Add(new ComboBoxItem("", "--"));
            comboBoxChannelGroupMode.Items.Add(new ComboBoxItem("", "on"));
            comboBoxChannelGroupMode.Items.Add(new ComboBoxItem("", "active"));
            comboBoxChannelGroupMode.Items.Add(new ComboBoxItem("", "auto"));
            comboBoxChannelGroupMode.Items.Add(new ComboBoxItem("", "desirable"));
            comboBoxChannelGroupMode.Items.Add(new ComboBoxItem("", "passive"));
            // An interface with a group id gets its id and mode selected. Otherwise both boxes
            // show "--", so the Update button always finds a selected item to cast.
            if (curIF.getChannelGroupID()!="" && curIF.getChannelGroupID()!=null)
            {
                comboBoxChannelGroupId.SelectedIndex = comboBoxChannelGroupId.FindStringExact(curIF.getChannelGroupID());
                comboBoxChannelGroupMode.SelectedIndex = comboBoxChannelGroupMode.FindStringExact(curIF.getChannelGroupMode());
            }
            else
            {
                comboBoxChannelGroupId.SelectedIndex = comboBoxChannelGroupId.FindStringExact("--");
                comboBoxChannelGroupMode.SelectedIndex = comboBoxChannelGroupMode.FindStringExact("--");
            }

            // The allowed-VLAN list is filled and enabled only for a trunk port outside any
            // channel group. In every other case it stays empty, so Update builds an empty string
            // and skips the allowed-VLAN step.
            if (curIF.getIfMode()=="trunk" && ((curIF.getChannelGroupID()=="" || curIF.getChannelGroupID()=="--") || curIF.getChannelGroupID()==null) )
            {
                checkedListBoxAllowedVLAN.Enabled = true;
                labelAllowedVLANs.Enabled = true;
                if (curIF.getVLANAllowed() != null)
                {
                    // Ids are matched as exact strings after splitting on commas, a range giving each
                    // id in it. For example, "1,5-7" checks the VLANs with ids "1", "5", "6" and "7".
                    String[] allowedVLANs = curIF.getVLANAllowed().Split(new char[] { ',' })
                        .SelectMany(r =>
                        {
                            // A token with no '-', such as "ALL", is returned as one token. A
                            // range whose end is below its start gives Enumerable.Range a negative
                            // count, which throws ArgumentOutOfRangeException.
                            string[] ends = r.Split('-');
                            if (ends.Length == 1)
                                return new[] { r };
                            int first = Int32.Parse(ends[0]);
                            return Enumerable.Range(first, Int32.Parse(ends[1]) - first + 1).Select(id => id.ToString());
                        })
                        .ToArray();
                    // i is the index of the item just added, so SetItemCheckState checks that row.
                    // It must advance for every VLAN, checked or not, or later check marks land on
                    // the wrong row.
                    int i = 0;
                    foreach (VLAN vlan in curSwitch.VLANs)
                    {
                        checkedListBoxAllowedVLAN.Items.Add(new ComboBoxItem(vlan.getVLANName(), vlan.getVLANId()));
                        if (allowedVLANs.Contains(vlan.getVLANId()))
                        {
                            checkedListBoxAllowedVLAN.SetItemCheckState(i, CheckState.Checked);
                        }
                        i++;
                    }
                }

                else
                {
                    // With no stored allowed list, every switch VLAN is listed unchecked.
                    int i = 0; 
                    foreach (VLAN vlan in curSwitch.VLANs)
                    {
                        checkedListBoxAllowedVLAN.Items.Add(new ComboBoxItem(vlan.getVLANName(), vlan.getVLANId()));
                        i++;
                    }


                }
            }
            else
            {
                checkedListBoxAllowedVLAN.Enabled = false;
                labelAllowedVLANs.Enabled = false;
            }
            // The selection is left at -1 when curIF's host mode is not one of these four.
            comboBoxHostMode.Items.Add(new ComboBoxItem("", "multi-auth"));
            comboBoxHostMode.Items.Add(new ComboBoxItem("", "multi-domain"));
            comboBoxHostMode.Items.Add(new ComboBoxItem("", "multi-host"));
            comboBoxHostMode.Items.Add(new ComboBoxItem("", "single-host"));
            comboBoxHostMode.SelectedIndex = comboBoxHostMode.FindStringExact(curIF.getHostMode());

            comboBoxAuthOrder.Items.Add(new ComboBoxItem("", "webauth"));
            comboBoxAuthOrder.Items.Add(new ComboBoxItem("", "dot1x"));
            comboBoxAuthOrder.Items.Add(new ComboBoxItem("", "dot1x,mab"));
            comboBoxAuthOrder.Items.Add(new ComboBoxItem("", "dot1x,mab,webauth"));
            comboBoxAuthOrder.Items.Add(new ComboBoxItem("", "mab"));
            comboBoxAuthOrder.Items.Add(new ComboBoxItem("", "mab,dot1x"));
            comboBoxAuthOrder.Items.Add(new ComboBoxItem("", "mab,dot1x,webauth"));
            // curIF stores the order with spaces and the list uses commas, so "dot1x mab" is
            // looked up as "dot1x,mab". Update converts back with the reverse Replace.
            if (curIF.getAuthOrder() != "" && curIF.getAuthOrder() != null) comboBoxAuthOrder.SelectedIndex = comboBoxAuthOrder.FindStringExact(curIF.getAuthOrder().Replace(' ', ','));

            // "no-guest-vlan" is the first entry, followed by the id of every VLAN on the switch.
            comboBoxguestVLAN.Items.Add(new ComboBoxItem("", "no-guest-vlan"));
             foreach (VLAN vlan in curSwitch.VLANs)
             {
                    comboBoxguestVLAN.Items.Add(new ComboBoxItem("", vlan.getVLANId()));					
             }
            if (curIF.getdot1xguestvlan() != "") comboBoxguestVLAN.SelectedIndex = comboBoxguestVLAN.FindStringExact(curIF.getdot1xguestvlan());


            if (curIF.getDot1x()) checkBox8021x.Checked = true;
            else checkBox8021x.Checked=false;

            if (curIF.getMab())  checkBoxMAB.Checked = true;
            else checkBoxMAB.Checked = false;

            if (curIF.getnoLinkTrap()) checkBoxNoLinkTrap.Checked = true;
            else checkBoxNoLinkTrap.Checked = false;

            if (curIF.getdisablePOE()) checkBoxDisablePOE.Checked = true;
            else checkBoxDisablePOE.Checked = false;

            if (curIF.getdisableEW()) checkBoxDisableEnergyWise.Checked = true;
            else checkBoxDisableEnergyWise.Checked = false;

            textBoxEnergyWiseName.Text = curIF.getEWName();

            textBoxEnergyWiseKey.Text = curIF.getEWKeywords();

            // energyWiseLevel is filled here, but the level boxes below are filled with the
            // numbers 0 to 10.
            ArrayList energyWiseLevel = new ArrayList();
            energyWiseLevel.Add("Shut");
            energyWiseLevel.Add("Hibernate");
            energyWiseLevel.Add("Sleep");
            energyWiseLevel.Add("Standby");
            energyWiseLevel.Add("Ready");
            energyWiseLevel.Add("Low");
            energyWiseLevel.Add("Frugal");
            energyWiseLevel.Add("Medium");
            energyWiseLevel.Add("Reduced");
            energyWiseLevel.Add("High");
            energyWiseLevel.Add("Full");
            // Each of the three level boxes gets a blank entry followed by levels 0 to 10, twelve
            // items in all.
            comboBoxEnergyWiseLevel.Items.Add(new ComboBoxItem("", ""));
            comboBoxEnergyWiseLevel2.Items.Add(new ComboBoxItem("", ""));
            comboBoxEnergyWiseLevel3.Items.Add(new ComboBoxItem("", ""));

            for (int i = 0; i <= 10; i++)
            {
                comboBoxEnergyWiseLevel.Items.Add(new ComboBoxItem("", i.ToString()));
                comboBoxEnergyWiseLevel2.Items.Add(new ComboBoxItem("", i.ToString()));
                comboBoxEnergyWiseLevel3.Items.Add(new ComboBoxItem("", i.ToString()));
            }

         

            // No item reads "n/a", so an empty stored level leaves the box at -1. Update skips a
            // box at -1 through its SelectedIndex >= 0 test.
            if (curIF.getIfEWLevel() != "")
                comboBoxEnergyWiseLevel.SelectedIndex = comboBoxEnergyWiseLevel.FindStringExact(curIF.getIfEWLevel());
            else comboBoxEnergyWiseLevel.SelectedIndex = comboBoxEnergyWiseLevel.FindStringExact("n/a");
            if (curIF.getIfEWLevel2() != "")
                comboBoxEnergyWiseLevel2.SelectedIndex = comboBoxEnergyWiseLevel2.FindStringExact(curIF.getIfEWLevel2());
            else comboBoxEnergyWiseLevel2.SelectedIndex = comboBoxEnergyWiseLevel2.FindStringExact("n/a");
            if (curIF.getIfEWLevel3() != "")
                comboBoxEnergyWiseLevel3.SelectedIndex = comboBoxEnergyWiseLevel3.FindStringExact(curIF.getIfEWLevel3());
            else comboBoxEnergyWiseLevel3.SelectedIndex = comboBoxEnergyWiseLevel3.FindStringExact("n/a");

            // The secure-MAC controls and the whole 802.1X group are usable only when the mode is
            // exactly "static access".
            if (curIF.getIfMode() == "static access")
            {
                textBoxSecureMAC.Enabled = true;
                comboBoxSecureMAC.Enabled = true;
                buttonGetCurrentMAC.Enabled = true;
                groupBox8021x.Enabled = true;
            }
            else
            {
                textBoxSecureMAC.Enabled = false;
                comboBoxSecureMAC.Enabled = false;
                buttonGetCurrentMAC.Enabled = false;
                groupBox8021x.Enabled = false;
            }
            
            // Only the checked state is set here; otherwise the box keeps the unchecked state it
            // has after InitializeComponent.
            if (curIF.getIfTrusted())
            {
                checkBoxTrustedIf.CheckState = CheckState.Checked;
            }
            if (curIF.getSecureMAC()!="") textBoxSecureMAC.Text = curIF.getSecureMAC();

            // All three time-range boxes get the same list: a blank entry, then each key of
            // curSwitch.dictionaryTimeRange.
            comboBoxTimeRange1.Items.Add(new ComboBoxItem("", ""));
            comboBoxTimeRange2.Items.Add(new ComboBoxItem("", ""));
            comboBoxTimeRange3.Items.Add(new ComboBoxItem("", ""));

            
            foreach (String range in curSwitch.dictionaryTimeRange.Keys)
            {
                comboBoxTimeRange1.Items.Add(new ComboBoxItem("", range));
                comboBoxTimeRange2.Items.Add(new ComboBoxItem("", range));
                comboBoxTimeRange3.Items.Add(new ComboBoxItem("", range));
            }
            // As with the levels, "n/a" matches no entry, so an empty stored range leaves the box
            // unselected.
            if (curIF.getIfEWLevelTR()=="") comboBoxTimeRange1.SelectedIndex = comboBoxTimeRange1.FindStringExact("n/a");
            else comboBoxTimeRange1.SelectedIndex = comboBoxTimeRange1.FindStringExact(curIF.getIfEWLevelTR());

            if (curIF.getIfEWLevelTR2() == "") comboBoxTimeRange2.SelectedIndex = comboBoxTimeRange2.FindStringExact("n/a");
            else comboBoxTimeRange2.SelectedIndex = comboBoxTimeRange2.FindStringExact(curIF.getIfEWLevelTR2());

            if (curIF.getIfEWLevelTR3() == "") comboBoxTimeRange3.SelectedIndex = comboBoxTimeRange3.FindStringExact("n/a");
            else comboBoxTimeRange3.SelectedIndex = comboBoxTimeRange3.FindStringExact(curIF.getIfEWLevelTR3());

        }

        /// <summary>
        /// The settings are handled one after another, each compared with curIF, so only real
        /// differences reach curSwitch. The form closes at the end whichever branches ran.
        /// </summary>
        private void buttonUpdateIf_Click(object sender, EventArgs e)
        {
            // Joins the Text of the checked items with commas. For example, VLANs 10, 20 and 30
            // checked gives "10,20,30"; ranges are not rebuilt, so "5-7" comes back as "5,6,7".
            string allowedVlansString = "";
            foreach (Object item in checkedListBoxAllowedVLAN.CheckedItems)
            {
                ComboBoxItem checkedVLAN = item as ComboBoxItem;
                if (allowedVlansString != "") allowedVlansString += ",";
                allowedVlansString += checkedVLAN.Text;

            }
            // Nothing is pushed when no VLAN is checked, when the list is unchanged, or when the
            // interface currently allows "ALL".
            if (allowedVlansString != curIF.getVLANAllowed() && curIF.getVLANAllowed()!="ALL" && allowedVlansString!="")
            {
                
                curSwitch.setIfAllowedVLAN(curIF.getName(), allowedVlansString);
                curIF.setIfVLANAllowed(allowedVlansString);
                Form1ApplyButton.Enabled= true;

            }

            // Only a change of state calls changeIfTrusted, in either direction.
            if (checkBoxTrustedIf.Checked && !curIF.getIfTrusted())
            {
                curSwitch.changeIfTrusted(curIF.getName(), true);
                curIF.setIfTrusted(true);
                Form1ApplyButton.Enabled = true;

            }
            else if (!checkBoxTrustedIf.Checked && curIF.getIfTrusted())
            {

                curSwitch.changeIfTrusted(curIF.getName(), false);
                curIF.setIfTrusted(false);
                Form1ApplyButton.Enabled = true;
            }
            // Both boxes set means assign or change the group if the id or the mode differs. Both
            // "--" means clear the group. A mix of "--" and a value changes nothing.
            if (((ComboBoxItem)comboBoxChannelGroupId.SelectedItem).Text != "--" && ((ComboBoxItem)comboBoxChannelGroupMode.SelectedItem).Text != "--")
            {
                if (curIF.getChannelGroupID() != ((ComboBoxItem)comboBoxChannelGroupId.SelectedItem).Text || curIF.getChannelGroupMode() != ((ComboBoxItem)comboBoxChannelGroupMode.SelectedItem).Text)
                {

                    curSwitch.changeChannelGroup(curIF.getName(), ((ComboBoxItem)comboBoxChannelGroupId.SelectedItem).Text, ((ComboBoxItem)comboBoxChannelGroupMode.SelectedItem).Text);
                    curIF.setChannelGroupId(((ComboBoxItem)comboBoxChannelGroupId.SelectedItem).Text);
                    curIF.setChannelGroupMode(((ComboBoxItem)comboBoxChannelGroupMode.SelectedItem).Text);
                    Form1ApplyButton.Enabled = true;
                }
            }
            else if (((ComboBoxItem)comboBoxChannelGroupId.SelectedItem).Text == "--" && ((ComboBoxItem)comboBoxChannelGroupMode.SelectedItem).Text == "--")
            {
                if (curIF.getChannelGroupID() != ((ComboBoxItem)comboBoxChannelGroupId.SelectedItem).Text || curIF.getChannelGroupMode() != ((ComboBoxItem)comboBoxChannelGroupMode.SelectedItem).Text)
                {

                    // Clearing sends empty strings for both id and mode, not "--", and stores them
                    // that way on curIF.
                    curSwitch.changeChannelGroup(curIF.getName(), "", "");
                    curIF.setChannelGroupId("");
                    curIF.setChannelGroupMode("");
                    Form1ApplyButton.Enabled = true;
                }


            }

            // Text that is blank after Trim clears the secure MAC with ""; any other text is sent
            // unchanged, including outer spaces.
            if (curIF.getSecureMAC() != textBoxSecureMAC.Text)
            {
                if (textBoxSecureMAC.Text.Trim() != "")
                {
                    curSwitch.changeIfSecureMAC(curIF.getName(), textBoxSecureMAC.Text);
                    curIF.setSecureMAC(textBoxSecureMAC.Text);
                }
                else
                {
                    curSwitch.changeIfSecureMAC(curIF.getName(), "");
                    curIF.setSecureMAC("");
                }
                Form1ApplyButton.Enabled = true;

            }

            // From here on, changed settings are pushed without enabling Form1ApplyButton.
            if (curIF.getnoLinkTrap() != checkBoxNoLinkTrap.Checked)
            {
                curSwitch.setNoLinkTrap(curIF.getName(), checkBoxNoLinkTrap.Checked);
                curIF.setnoLinkTrap(checkBoxNoLinkTrap.Checked);
            }

            if (curIF.getdisablePOE() != checkBoxDisablePOE.Checked)
            {
                curSwitch.setdisablePOE(curIF.getName(), checkBoxDisablePOE.Checked);
                curIF.setdisablePOE(checkBoxDisablePOE.Checked);
            }
            if (curIF.getdisableEW() != checkBoxDisableEnergyWise.Checked) {
                curSwitch.setdisableEW(curIF.getName(), checkBoxDisableEnergyWise.Checked);
                curIF.setdisableEW(checkBoxDisableEnergyWise.Checked);
            }

            if (curIF.getEWName() != textBoxEnergyWiseName.Text)
            {
                curSwitch.setEWName(curIF.getName(), textBoxEnergyWiseName.Text);
                curIF.setEWName(textBoxEnergyWiseName.Text);
            }
            // Keywords are compared and stored with all spaces removed, so "a, b" becomes "a,b".
            if (curIF.getEWKeywords() != textBoxEnergyWiseKey.Text.Replace(" ", ""))
            {
                curSwitch.setEWKeywords(curIF.getName(), textBoxEnergyWiseKey.Text.Replace(" ", ""));
                curIF.setEWKeywords(textBoxEnergyWiseKey.Text.Replace(" ", ""));
            }
            // setEWLevel gets the new level and range, then the old level and old range read from
            // curIF. Those old values must be read before the curIF setters below overwrite them.
            // With no range chosen it sends "" and leaves curIF's stored range untouched.
            if (comboBoxEnergyWiseLevel.SelectedIndex >= 0 && curIF.getIfEWLevel() != ((ComboBoxItem)comboBoxEnergyWiseLevel.SelectedItem).Text)
            {
                
                if (comboBoxTimeRange1.SelectedIndex >= 0 && ((ComboBoxItem)comboBoxTimeRange1.SelectedItem).Text != "")
                {
                    curSwitch.setEWLevel(curIF.getName(), ((ComboBoxItem)comboBoxEnergyWiseLevel.SelectedItem).Text, ((ComboBoxItem)comboBoxTimeRange1.SelectedItem).Text, curIF.getIfEWLevel(), curIF.getIfEWLevelTR());                    
                    curIF.setIfEWLevel(((ComboBoxItem)comboBoxEnergyWiseLevel.SelectedItem).Text);
                    curIF.setIfEWLevelTR(((ComboBoxItem)comboBoxTimeRange1.SelectedItem).Text);
                }

                else
                {
                    curSwitch.setEWLevel(curIF.getName(), ((ComboBoxItem)comboBoxEnergyWiseLevel.SelectedItem).Text, "", curIF.getIfEWLevel(), curIF.getIfEWLevelTR());                    
                    curIF.setIfEWLevel(((ComboBoxItem)comboBoxEnergyWiseLevel.SelectedItem).Text);
                }

            }
            // Second level slot, with the same steps as the first, using level 2 and time range 2.
            if (comboBoxEnergyWiseLevel2.SelectedIndex >= 0 && curIF.getIfEWLevel2() != ((ComboBoxItem)comboBoxEnergyWiseLevel2.SelectedItem).Text)
            {

                if (comboBoxTimeRange2.SelectedIndex >= 0 && ((ComboBoxItem)comboBoxTimeRange2.SelectedItem).Text != "")
                {
                    curSwitch.setEWLevel(curIF.getName(), ((ComboBoxItem)comboBoxEnergyWiseLevel2.SelectedItem).Text, ((ComboBoxItem)comboBoxTimeRange2.SelectedItem).Text, curIF.getIfEWLevel2(), curIF.getIfEWLevelTR2());
                    curIF.setIfEWLevel2(((ComboBoxItem)comboBoxEnergyWiseLevel2.SelectedItem).Text);
                    curIF.setIfEWLevelTR2(((ComboBoxItem)comboBoxTimeRange2.SelectedItem).Text);
                }

                else
                {
                    curSwitch.setEWLevel(curIF.getName(), ((ComboBoxItem)comboBoxEnergyWiseLevel2.SelectedItem).Text, "", curIF.getIfEWLevel2(), curIF.getIfEWLevelTR2());
                    curIF.setIfEWLevel2(((ComboBoxItem)comboBoxEnergyWiseLevel2.SelectedItem).Text);
                }

            }
            // Third level slot, with the same steps again.
            if (comboBoxEnergyWiseLevel3.SelectedIndex >= 0 && curIF.getIfEWLevel3() != ((ComboBoxItem)comboBoxEnergyWiseLevel3.SelectedItem).Text)
            {

                if (comboBoxTimeRange3.SelectedIndex >= 0 && ((ComboBoxItem)comboBoxTimeRange3.SelectedItem).Text != "")
                {
                    curSwitch.setEWLevel(curIF.getName(), ((ComboBoxItem)comboBoxEnergyWiseLevel3.SelectedItem).Text, ((ComboBoxItem)comboBoxTimeRange3.SelectedItem).Text, curIF.getIfEWLevel3(), curIF.getIfEWLevelTR3());
                    curIF.setIfEWLevel3(((ComboBoxItem)comboBoxEnergyWiseLevel3.SelectedItem).Text);
                    curIF.setIfEWLevelTR3(((ComboBoxItem)comboBoxTimeRange3.SelectedItem).Text);
                }

                else
                {
                    curSwitch.setEWLevel(curIF.getName(), ((ComboBoxItem)comboBoxEnergyWiseLevel3.SelectedItem).Text, "", curIF.getIfEWLevel3(), curIF.getIfEWLevelTR3());
                    curIF.setIfEWLevel3(((ComboBoxItem)comboBoxEnergyWiseLevel3.SelectedItem).Text);
                }
            }

            if (curIF.getDot1x() != checkBox8021x.Checked)
            {

                    curSwitch.setifDot1x(curIF.getName(), checkBox8021x.Checked);
                    curIF.setDot1x(checkBox8021x.Checked);
            }

            if (curIF.getMab() != checkBoxMAB.Checked)
            {

                curSwitch.setifmab(curIF.getName(),  checkBoxMAB.Checked );
                curIF.setMab(checkBoxMAB.Checked);
            }

            if (comboBoxHostMode.SelectedIndex >= 0 && curIF.getHostMode() != ((ComboBoxItem)comboBoxHostMode.SelectedItem).Text)
            {

                curSwitch.setifhostmode(curIF.getName(), ((ComboBoxItem)comboBoxHostMode.SelectedItem).Text);
                curIF.setHostMode(((ComboBoxItem)comboBoxHostMode.SelectedItem).Text);
            }
            // The list shows commas and the switch and curIF get spaces. For example, "mab,dot1x"
            // is sent as "mab dot1x".
            if (comboBoxAuthOrder.SelectedIndex >= 0 && curIF.getAuthOrder() != ((ComboBoxItem)comboBoxAuthOrder.SelectedItem).Text)
            {

                curSwitch.setifauthorder(curIF.getName(), ((ComboBoxItem)comboBoxAuthOrder.SelectedItem).Text.Replace(',',' '));
                curIF.setAuthOrder(((ComboBoxItem)comboBoxAuthOrder.SelectedItem).Text.Replace(',', ' '));
            }

            if (comboBoxguestVLAN.SelectedIndex >= 0 && curIF.getdot1xguestvlan() != ((ComboBoxItem)comboBoxguestVLAN.SelectedItem).Text)
            {

                curSwitch.setifdot1xguestvlan(curIF.getName(), ((ComboBoxItem)comboBoxguestVLAN.SelectedItem).Text);
                curIF.setdot1xguestvlan(((ComboBoxItem)comboBoxguestVLAN.SelectedItem).Text);
            }



			// && binds tighter than ||. An existing session is removed first when the new choice
			// is blank or curIF already has one. A non-blank choice is then added, so moving from
			// session 2 to 5 removes 2 and then adds 5.
			if (comboBoxSourceSession.SelectedIndex >= 0 && curIF.getSourceSession() != ((ComboBoxItem)comboBoxSourceSession.SelectedItem).Text)
			{
				if (((ComboBoxItem)comboBoxSourceSession.SelectedItem).Text == "" || curIF.getSourceSession() != "" && curIF.getSourceSession() != null)
				{
					curSwitch.setSourceSessionM(curIF.getName(), "", curIF.getSourceSession());
					curIF.setSourceSession("");
					
				}

				if (((ComboBoxItem)comboBoxSourceSession.SelectedItem).Text != "")
				{

					curIF.setSourceSession(((ComboBoxItem)comboBoxSourceSession.SelectedItem).Text);
					curSwitch.setSourceSessionM(curIF.getName(), ((ComboBoxItem)comboBoxSourceSession.SelectedItem).Text, "");
				}

			}
			// Destination session follows the same remove-then-add sequence as the source session.
			if (comboBoxDestSession.SelectedIndex >= 0 && curIF.getDestSession() != ((ComboBoxItem)comboBoxDestSession.SelectedItem).Text)
			{
				if (((ComboBoxItem)comboBoxDestSession.SelectedItem).Text == "" || curIF.getDestSession() != "" && curIF.getDestSession() != null)
				{
					curSwitch.setDestSessionM(curIF.getName(), "", curIF.getDestSession());
					curIF.setDestSession("");
					
				}

				if (((ComboBoxItem)comboBoxDestSession.SelectedItem).Text != "")
				{

					curIF.setDestSession(((ComboBoxItem)comboBoxDestSession.SelectedItem).Text);
					curSwitch.setDestSessionM(curIF.getName(), ((ComboBoxItem)comboBoxDestSession.SelectedItem).Text, "");
				}
			}


			Close();
        }

        /// <summary>
        /// The IsBusy guard stops a second run while one is active. The button stays disabled with
        /// "Loading..." until RunWorkerCompleted restores it, and old entries are cleared on the UI
        /// thread before the worker starts.
        /// </summary>
        private void buttonGetCurrentMAC_Click(object sender, EventArgs e)
        {
            if(!backgroundWorkerLoadMAC.IsBusy)
            {
                buttonGetCurrentMAC.Text = "Loading...";
                buttonGetCurrentMAC.Enabled = false;
                comboBoxSecureMAC.Items.Clear();
                backgroundWorkerLoadMAC.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Choosing the "Empty mac" entry clears the text box; any other entry copies its Text into
        /// it.
        /// </summary>
        private void comboBoxSecureMAC_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox sendingComboBox = sender as ComboBox;
            object selected = sendingComboBox.SelectedItem;
            if(((ComboBoxItem)selected).Text == "Empty mac" )textBoxSecureMAC.Text = "";
            else textBoxSecureMAC.Text = ((ComboBoxItem)selected).Text;
        }

        /// <summary>
        /// Each hover sets the same text on all four secure-MAC controls through the shared
        /// Main.ToolTip.
        /// </summary>
        private void labelSecureMAC_MouseHover(object sender, EventArgs e)
        {
           Main.ToolTip.SetToolTip(labelSecureMAC, "Permit to a single MAC address to forward traffic on this interface. \n The port must be in access mode.");
            Main.ToolTip.SetToolTip(textBoxSecureMAC, "Permit to a single MAC address to forward traffic on this interface. \n The port must be in access mode.");
            Main.ToolTip.SetToolTip(comboBoxSecureMAC, "Permit to a single MAC address to forward traffic on this interface. \n The port must be in access mode.");
            Main.ToolTip.SetToolTip(buttonGetCurrentMAC, "Permit to a single MAC address to forward traffic on this interface. \n The port must be in access mode.");

        }

        private void labelTrustedIf_MouseHover(object sender, EventArgs e)
        {

            Main.ToolTip.SetToolTip(labelTrustedIf, "Set this interface as trusted. \n When DHCP snooping is enabled replies of DHCP requests can only come from trusted interface.");
            Main.ToolTip.SetToolTip(checkBoxTrustedIf, "Set this interface as trusted. \n When DHCP snooping is enabled replies of DHCP requests can only come from trusted interface.");

        }

        private void labelAllowedVLANs_MouseHover(object sender, EventArgs e)
        {
             Main.ToolTip.SetToolTip(labelAllowedVLANs, "Enable only selected VLANs to be forwarded on this trunk interface");
             Main.ToolTip.SetToolTip(checkedListBoxAllowedVLAN, "Enable only selected VLANs to be forwarded on this trunk interface");

        }

        /// <summary>
        /// Runs on a worker thread, so each control change goes through Invoke, which waits until
        /// the UI thread has run it. GetMACFromIF runs off the UI thread and its list is kept on
        /// curIF.macs. The "Empty mac" entry is always added first, then the found addresses, then
        /// the box is enabled and opened.
        /// </summary>
        private void backgroundWorkerLoadMAC_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            abilitaCombo d = new abilitaCombo(this.enableCombo);
            this.Invoke(d, new object[] { false, comboBoxSecureMAC });
           
            curIF.macs = curSwitch.GetMACFromIF(curIF.getName());
           
            aggiungiItem a = new aggiungiItem(this.addItem);
            this.Invoke(a, new Object[] { new ComboBoxItem("", "Empty mac"), comboBoxSecureMAC });
            foreach (String mac in curIF.macs)
            {

                aggiungiItem a1 = new aggiungiItem(this.addItem);
                this.Invoke(a1, new Object[] { new ComboBoxItem("", mac), comboBoxSecureMAC });

            }
            abilitaCombo c = new abilitaCombo(this.enableCombo);
            this.Invoke(c, new object[] { true, comboBoxSecureMAC});
            apriCombo p = new apriCombo(this.expandCombo);
            this.Invoke(p, new object[] { true, comboBoxSecureMAC });
        }


        /// <summary>
        /// Runs on the UI thread after DoWork ends, also when DoWork threw. The button is therefore
        /// restored even if the MAC lookup fails.
        /// </summary>
        private void backgroundWorkerLoadMAC_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            comboBoxSecureMAC.Enabled=true;
            comboBoxSecureMAC.DroppedDown = true;
            buttonGetCurrentMAC.Text = "Load current MAC";
            buttonGetCurrentMAC.Enabled = true;
        }

        /// <summary>
        /// Invoke targets for the worker; each one changes one control on the UI thread.
        /// </summary>
        public void addItem(ComboBoxItem item, ComboBox comboBox)
        {
            comboBox.Items.Add(item);
        }
        public void enableCombo(bool enable, ComboBox comboBox)
        {
            comboBox.Enabled = enable;
        }
        public void expandCombo(bool enable, ComboBox comboBox)
        {
            comboBox.DroppedDown = enable;
        }

        /// <summary>
        /// The delete-range button appears only for "Range" interfaces; any other type keeps it
        /// hidden as set in InitializeComponent.
        /// </summary>
        private void IfOptionForm_Load(object sender, EventArgs e)
        {
            if (curIF.getIfType() == "Normal")
                buttonDeleteRange.Visible = false;
            else if (curIF.getIfType() == "Range")
                buttonDeleteRange.Visible = true;
        }

        /// <summary>
        /// Removes the range entry, keyed by display name, and the interface object, then writes
        /// the switch to XML. The list only updates after the refresh the message asks for.
        /// </summary>
        private void buttonDeleteRange_Click(object sender, EventArgs e)
        {
            curSwitch.dictionaryIfRange.Remove(curIF.getDisplayName());
            curSwitch.interfaces.Remove(curIF);
            curSwitch.SwitchObjToXML();
            MessageBox.Show("Please refresh the switch to remove the range.");
            Close();
        }

        /// <summary>
        /// Opens a non-modal TimeRangeForm. The clicked row's time-range box is passed as
        /// selectTimeRangeCombo, and the other two boxes as the second and third.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            TimeRangeForm timeForm = new TimeRangeForm(curSwitch);
            timeForm.selectTimeRangeCombo = comboBoxTimeRange1;
			timeForm.selectTimeRangeCombo2 = comboBoxTimeRange2;
			timeForm.selectTimeRangeCombo3 = comboBoxTimeRange3;
			timeForm.Form1ApplyButton = Form1ApplyButton;
            timeForm.Show();
        }

		/// <summary>
		/// Same as pictureBox1_Click, but with row 2 first. It also sets curSwitch again after
		/// construction.
		/// </summary>
		private void pictureBox2_Click(object sender, EventArgs e)
		{
			TimeRangeForm timeForm = new TimeRangeForm(curSwitch);
			timeForm.curSwitch = curSwitch;
			timeForm.selectTimeRangeCombo = comboBoxTimeRange2;
			timeForm.selectTimeRangeCombo2 = comboBoxTimeRange1;
			timeForm.selectTimeRangeCombo3 = comboBoxTimeRange3;
			timeForm.Form1ApplyButton = Form1ApplyButton;
			timeForm.Show();
		}

		/// <summary>
		/// Same again with row 3 first and row 1 passed last.
		/// </summary>
		private void pictureBox3_Click(object sender, EventArgs e)
		{
			TimeRangeForm timeForm = new TimeRangeForm(curSwitch);
			timeForm.curSwitch = curSwitch;
			timeForm.selectTimeRangeCombo = comboBoxTimeRange3;
			timeForm.selectTimeRangeCombo2 = comboBoxTimeRange2;
			timeForm.selectTimeRangeCombo3 = comboBoxTimeRange1;
			timeForm.Form1ApplyButton = Form1ApplyButton;
			timeForm.Show();
		}

	}
}
