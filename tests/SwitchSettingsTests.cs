/*
 * Tests that drive the main form's whole-switch tabs (VLAN, Err disable, Routing, Misc) against
 * the two local switch servers that Switches starts on loopback, each with its own copy of a state
 * file. Each test connects through the Quick connect form, then edits controls inside Ui.Run so
 * the steps run in order on the one UI thread. Ui.Call invokes private handlers such as Leave or
 * Click directly, since setting Text does not raise them. Switches.Apply and Switches.Refresh then
 * push the queued commands and reload from the switch, so the asserts on curSwitch read what the
 * switch reports. Message boxes are answered with Ui.Answer, and their texts are kept for
 * Ui.HasMessage.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRILEDOR.Tests
{
    /// <summary>The tabs that change the whole switch: VLAN, Err disable, Routing and Misc.</summary>
    public class SwitchSettingsTests : UiTest
    {
        [Fact]
        public void VlanTabChangesAreAppliedToTheSwitch()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw2Http(app);
                ComboBox vlans = app.Field<ComboBox>("comboBoxSelectVLAN");
                ComboBox mode = app.Field<ComboBox>("comboBoxIPAddressMode");
                // The background thread gives this result to every message box it finds, so any
                // yes/no prompt raised by the steps below is accepted.
                Ui.Answer = DialogResult.Yes;
                Ui.Run(() =>
                {
                    // The commands queued after a removal reach the switch too.
                    Switches.Select(vlans, "40");
                    Ui.Call(app.Main, "buttonRemoveVLAN_Click", app.Main, EventArgs.Empty);
                    app.Field<TextBox>("textBoxNewVLANID").Text = "50";
                    app.Field<TextBox>("textBoxNewVLANName").Text = "TEST";
                    Ui.Call(app.Main, "buttonAddVLAN_Click", app.Main, EventArgs.Empty);
                    // Selecting 50 and then 30 leaves VLAN 30 shown, so the IP, helper, snooping,
                    // inspection and priority edits below land on VLAN 30, as the asserts at 47 to
                    // 52 expect.
                    Switches.Select(vlans, "50");
                    Switches.Select(vlans, "30");
                    app.Field<TextBox>("textBoxIPAddress").Text = "10.0.30.5";
                    // The address is only taken when this handler runs, because setting Text does
                    // not raise Leave.
                    Ui.Call(app.Main, "textBoxIPAddress_Leave", app.Main, EventArgs.Empty);
                    app.Field<TextBox>("textBoxHelperAddress").Text = "10.0.30.250";
                    Ui.Call(app.Main, "textBoxHelperAddress_MouseLeave", app.Main, EventArgs.Empty);
                    app.Field<CheckBox>("checkBoxDHCPSnooping").Checked = true;
                    app.Field<CheckBox>("checkBoxARPInspection").Checked = true;
                    Switches.Select(app.Field<ComboBox>("comboBoxSTPPriority"), "8192");
                    // VLAN 1 is selected before the mode change, so "dhcp" is asserted on VLAN 1
                    // and not on 30.
                    Switches.Select(vlans, "1");
                    Switches.Select(mode, "dhcp");
                });
                // Apply also confirms in the Review form, and Refresh waits for both background
                // workers, so the checks below read the reloaded switch rather than the form's
                // edits.
                Switches.Apply(app);
                Switches.Refresh(app);
                Switch sw = app.Main.curSwitch;
                // The sequence comparison is ordered. The length filter keeps IDs of at most three
                // digits, so "1", "30" and "50" remain and any four-digit ID is left out. This
                // shows that 40 was removed and 50 was added.
                Assert.Equal(new[] { "1", "30", "50" }, sw.VLANs.Where(v => v.getVLANId().Length < 4).Select(v => v.getVLANId()));
                Assert.Equal("TEST", sw.dictionaryVLAN["50"].getVLANName());
                VLAN v30 = sw.dictionaryVLAN["30"];
                Assert.Equal("10.0.30.5", v30.getVLANIP());
                Assert.Equal("10.0.30.250", v30.getVLANIPHelper(0));
                Assert.True(v30.getVLANDHCPSnooping());
                Assert.True(v30.getVLANARPInspection());
                Assert.Equal("8192", v30.getSTPPriority());
                Assert.Equal("dhcp", sw.dictionaryVLAN["1"].getVLANIPMode());
                CheckBox arp = app.Field<CheckBox>("checkBoxARPInspection");
                // Selecting a VLAN and reading the check box happen in one UI call, so the box
                // reflects that VLAN's own setting: checked for 30 and unchecked for 1.
                Assert.True(Ui.Get(() => { Switches.Select(vlans, "30"); return arp.Checked; }));
                Assert.False(Ui.Get(() => { Switches.Select(vlans, "1"); return arp.Checked; }));

                // A second round sets VLAN 1 back to "none" to show that a mode change is applied
                // in both directions.
                Ui.Run(() => Switches.Select(mode, "none"));
                Switches.Apply(app);
                Switches.Refresh(app);
                Assert.Equal("none", app.Main.curSwitch.dictionaryVLAN["1"].getVLANIPMode());
                // Nothing is asserted here. Ui.Run rethrows any exception from the selection
                // handlers after the refresh, which fails the test.
                Ui.Run(() => { Switches.Select(vlans, "30"); Switches.Select(vlans, "1"); });
            }
        }

        [Fact]
        public void VlanTabRefusesBadInput()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw2Http(app);
                Ui.Run(() =>
                {
                    // Only the ID is filled in, so the add is refused with the mandatory-fields
                    // message and VLAN 60 is never created.
                    app.Field<TextBox>("textBoxNewVLANID").Text = "60";
                    Ui.Call(app.Main, "buttonAddVLAN_Click", app.Main, EventArgs.Empty);
                    Switches.Select(app.Field<ComboBox>("comboBoxSelectVLAN"), "30");
                    // The octet 300 is out of range. Below, the netmask has three parts and so
                    // does the helper address.
                    app.Field<TextBox>("textBoxIPAddress").Text = "10.0.30.300";
                    Ui.Call(app.Main, "textBoxIPAddress_Leave", app.Main, EventArgs.Empty);
                    app.Field<TextBox>("textBoxIPAddress").Text = "10.0.30.5";
                    app.Field<TextBox>("textBoxNetmask").Text = "255.255.0";
                    Ui.Call(app.Main, "textBoxIPAddress_Leave", app.Main, EventArgs.Empty);
                    app.Field<TextBox>("textBoxHelperAddress").Text = "10.0.30";
                    Ui.Call(app.Main, "textBoxHelperAddress_MouseLeave", app.Main, EventArgs.Empty);
                });
                Assert.True(Ui.HasMessage("ID and Name of new VLAN are mandatory"));
                // With no Apply, a null buffer shows that none of the refused edits queued a
                // command, and VLAN 30 keeps the address it was loaded with.
                Assert.Null(app.Main.curSwitch.getBuffer());
                Assert.False(app.Main.curSwitch.dictionaryVLAN.ContainsKey("60"));
                Assert.Equal("10.0.30.2", app.Main.curSwitch.dictionaryVLAN["30"].getVLANIP());
            }
        }

        [Fact]
        public void ErrDisableTabChangesAreAppliedAndTheErrDisabledPortsListed()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Telnet(app);
                TableLayoutPanel causes = app.Field<TableLayoutPanel>("TableLayoutPanelErrDisable");
                Ui.Run(() =>
                {
                    // The panel holds one check box per cause in each column, named after the
                    // cause. Column 1 sets detection and column 2 sets recovery, as the asserts at
                    // 115 and 116 show. Single throws unless exactly one box matches.
                    CheckBox detect = causes.Controls.OfType<CheckBox>().Single(c => c.Name == "udld" && causes.GetColumn(c) == 1);
                    CheckBox recovery = causes.Controls.OfType<CheckBox>().Single(c => c.Name == "arp-inspection" && causes.GetColumn(c) == 2);
                    detect.Checked = true;
                    recovery.Checked = true;
                    // The Leave handler takes the interval. The second value below checks that a
                    // bad interval does not replace 120.
                    app.Field<TextBox>("textBoxErrDisInterval").Text = "120";
                    Ui.Call(app.Main, "textBoxErrDisInterval_Leave", app.Main, EventArgs.Empty);
                    // Refused by the switch, so the refresh below still reads 120.
                    app.Field<TextBox>("textBoxErrDisInterval").Text = "abc";
                    Ui.Call(app.Main, "textBoxErrDisInterval_Leave", app.Main, EventArgs.Empty);
                });
                Switches.Apply(app);
                Switches.Refresh(app);
                Assert.Equal("Enabled", app.Main.curSwitch.dictionaryErrDisDet["udld"]);
                Assert.Equal("Enabled", app.Main.curSwitch.dictionaryErrDisRec["arp-inspection"]);
                Assert.Equal("120", app.Main.curSwitch.GetRecoveryInterval());

                Control list = app.Field<Control>("exTableLayoutPanelErrDisActive");
                // The listing is checked over Telnet and then over HTTP. The HTTP round reconnects
                // to SW1 first.
                foreach (string connType in new[] { "Telnet", "HTTP" })
                {
                    if (connType == "HTTP")
                        Switches.Sw1Http(app);
                    // Clearing the list first means the wait below only succeeds on labels from
                    // this round's refresh, not the previous one.
                    Ui.Run(() => list.Controls.Clear());
                    // The refresh button is clicked only once the progress worker is idle.
                    Switches.WaitForProgress(app);
                    app.Click("buttonRefreshErrDis_Click");
                    Ui.WaitFor(() => list.Controls.OfType<Label>().Any(l => l.Text == "bpduguard"));
                    // The port label must appear alongside the cause label that the wait above
                    // found.
                    Assert.True(Ui.Get(() => list.Controls.OfType<Label>().Any(l => l.Text == "FastEthernet0/3")));
                }
            }
        }

        [Fact]
        public void RoutingTabRefusesIpRoutingOnALayer2SwitchAndSetsTheGateway()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Telnet(app);
                CheckBox routing = app.Field<CheckBox>("checkBoxEnableIPRouting");
                // The app rejects routing on this switch with a message, then unchecks and
                // disables the box.
                Ui.Run(() => routing.Checked = true);
                Assert.True(Ui.HasMessage("This device isn't layer3"));
                Assert.False(Ui.Get(() => routing.Checked || routing.Enabled));
                // The app's XML records the switch as not layer 3.
                Assert.Contains("<Layer3>false</Layer3>", app.Xml());

                Ui.Run(() =>
                {
                    // A three-part gateway is refused with a message and leaves nothing to apply.
                    // The full address that follows is the value the refresh reads back.
                    app.Field<TextBox>("textBoxDefaultGateway").Text = "10.0.0";
                    Ui.Call(app.Main, "textBoxDefaultGateway_Leave", app.Main, EventArgs.Empty);
                    app.Field<TextBox>("textBoxDefaultGateway").Text = "10.0.0.254";
                    Ui.Call(app.Main, "textBoxDefaultGateway_Leave", app.Main, EventArgs.Empty);
                });
                Assert.True(Ui.HasMessage("Please enter a valid IP for Default Gateway"));
                Switches.Apply(app);
                Switches.Refresh(app);
                Assert.Equal("10.0.0.254", app.Main.curSwitch.GetDefaultGateway());
            }
        }

        [Fact]
        public void MiscTabChangesAreAppliedToTheSwitch()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Http(app);
                Ui.Run(() =>
                {
                    Switches.Select(app.Field<ComboBox>("comboBoxSTPMode"), "mst");
                    app.Field<CheckBox>("checkBoxPortFastBpdufilter").Checked = true;
                    Switches.Select(app.Field<ComboBox>("comboBoxVTPMode"), "server");
                    app.Field<TextBox>("textBoxVTPDomain").Text = "NEWDOM";
                    Ui.Call(app.Main, "textBoxVTPDomain_MouseLeave", app.Main, EventArgs.Empty);
                    app.Field<TextBox>("textBoxVTPPassword").Text = "newsecret";
                    Ui.Call(app.Main, "textBoxVTPPassword_MouseLeave", app.Main, EventArgs.Empty);
                    // With 802.1x and RADIUS unchecked, the saved running-config checked at 202
                    // must lack both dot1x lines.
                    app.Field<CheckBox>("checkBox8021x").Checked = false;
                    app.Field<CheckBox>("checkBoxdot1xRadius").Checked = false;
                    // The first update, with a three-part address, is refused with "Invalid IP
                    // address". The second, with a full address and a secret, goes through.
                    app.Field<TextBox>("textBoxRadius1IP").Text = "10.0.0";
                    Ui.Call(app.Main, "buttonRadius1Update_Click_1", app.Main, EventArgs.Empty);
                    app.Field<TextBox>("textBoxRadius1IP").Text = "10.0.0.70";
                    app.Field<TextBox>("textBoxRadius1Secret").Text = "radkey70";
                    Ui.Call(app.Main, "buttonRadius1Update_Click_1", app.Main, EventArgs.Empty);
                    // Deleting the second RADIUS server leaves its address empty after the
                    // refresh.
                    Ui.Call(app.Main, "buttonRadius2Delete_Click_1", app.Main, EventArgs.Empty);
                    app.Field<TextBox>("textBoxSNMPCommunity").Text = "lab";
                    // The handler is called directly so the community is taken, and the refresh
                    // then reports it as writeable.
                    Ui.Call(app.Main, "textBoxSNMPCommunity_TextChanged", app.Main, EventArgs.Empty);
                });
                Assert.True(Ui.HasMessage("Invalid IP address"));
                Switches.Apply(app);
                Switches.Refresh(app);
                Switch sw = app.Main.curSwitch;
                Assert.Equal("mst", sw.GetSTPMode());
                Assert.True(sw.GetSTPPortFastBpdufilter());
                Assert.Equal("server", sw.GetVTPMode());
                Assert.Equal("NEWDOM", sw.GetVTPDomain());
                Assert.Equal("newsecret", sw.GetVTPPassword());
                Assert.Equal("10.0.0.70", sw.getRadius1IP());
                Assert.Equal("radkey70", sw.getRadius1Secret());
                Assert.Equal("", sw.getRadius2IP());
                Assert.Equal("lab", sw.getsnmpCommunity());
                Assert.True(sw.getsnmpWriteable());
                // This reads the newest .cfg under the quick connect site's switch folder in the
                // app's data, which is the running-config saved by the refresh above.
                string config = Switches.SavedConfig(app);
                Assert.DoesNotContain("dot1x system-auth-control", config);
                Assert.DoesNotContain("aaa authentication dot1x default group radius", config);
            }
        }
    }
}
