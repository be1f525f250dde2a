/*
 * Tests that edits made in the interface grid, in the port Options dialog, in the time-range form
 * and in the interface-range form reach the switch. Each test builds a `Switches` object,
 * sometimes with an edit to SW1's configuration text, then opens the program with `App` and
 * connects to SW1. It changes controls inside `Ui.Run` and calls `Switches.Apply` and then
 * `Switches.Refresh`, so most asserts read ports parsed back from the switch rather than the
 * values just typed. Grid cells are found by port name and column index. Column 8 holds the
 * Options button that `Options` clicks to return the dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRILEDOR.Tests
{
    /// <summary>The interface grid, the port Options dialog, time ranges and interface ranges.</summary>
    public class PortTests : UiTest
    {
        [Fact]
        public void GridChangesAreAppliedToThePorts()
        {
            // Fa0/3 starts in a mode the mode box does not list.
            using (Switches switches = new Switches(sw1 => sw1.Replace("interface FastEthernet0/3\n switchport mode access", "interface FastEthernet0/3\n switchport mode dynamic desirable")))
            using (App app = new App(""))
            {
                // Every cell is fetched before Apply because the Refresh below rebuilds the grid,
                // which leaves these references on disposed controls.
                Switches.Sw1Telnet(app);
                CheckBox enable = Switches.Cell<CheckBox>(app, "Fa0/1", 3);
                TextBox description = Switches.Cell<TextBox>(app, "Fa0/2", 4);
                ComboBox mode = Switches.Cell<ComboBox>(app, "Gi0/1", 5);
                ComboBox fa03Mode = Switches.Cell<ComboBox>(app, "Fa0/3", 5);
                ComboBox access = Switches.Cell<ComboBox>(app, "Fa0/3", 6);
                ComboBox voice = Switches.Cell<ComboBox>(app, "Fa0/2", 7);
                Ui.Run(() =>
                {
                    enable.Checked = false;
                    description.Text = "Desk 7";
                    // Setting Text raises no Leave event, so the handler that takes the
                    // description is called directly.
                    Ui.Call(app.Main, "textIfDescription_Leave", description, EventArgs.Empty);
                    Switches.Select(mode, "Access");
                    // This runs before Fa0/3 is touched, so it sees the mode from the edited
                    // configuration shown as the selected item.
                    Assert.Equal("dynamic desirable", fa03Mode.SelectedItem.ToString());
                    Switches.Select(fa03Mode, "Access");
                    // Fa0/3's mode box then ends on the last entry of its list. No assert below
                    // reads Fa0/3's mode, only its access VLAN.
                    fa03Mode.SelectedIndex = fa03Mode.Items.Count - 1;
                    Switches.Select(access, "20");
                    // Choosing voice VLAN 0 is read back from the switch as none, as asserted
                    // below.
                    Switches.Select(voice, "0");
                });
                Switches.Apply(app);
                Switches.Refresh(app);
                // The grid is built anew and the old one disposed.
                Assert.True(Ui.Get(() => enable.IsDisposed));
                // Each value is read from the port rebuilt by the refresh. Gi0/1, for example, was
                // picked as Access and reads back as static access.
                Assert.False(Switches.Port(app, "Fa0/1").getIfStatus());
                Assert.Equal("Desk 7", Switches.Port(app, "Fa0/2").getIfDescription());
                Assert.Equal("static access", Switches.Port(app, "Gi0/1").getIfMode());
                Assert.Equal("20", Switches.Port(app, "Fa0/3").getIfAccessVLAN());
                Assert.Equal("none", Switches.Port(app, "Fa0/2").getIfVoiceVLAN());

                // A second read of SW1 over HTTP checks the new description along another path.
                Switches.Sw1Http(app);
                Assert.Equal("Desk 7", Switches.Port(app, "Fa0/2").getIfDescription());
            }
        }
    
        /// <summary>
        /// Clicks the Options button in column 8 of the named port's row and returns the
        /// IfOptionForm that the click opens.
        /// </summary>
        private static IfOptionForm Options(App app, string port)
        {
            Button options = Switches.Cell<Button>(app, port, 8);
            Ui.Run(() => Ui.Call(app.Main, "buttonIfOption_click", options, EventArgs.Empty));
            return Ui.OpenForm<IfOptionForm>();
        }

        [Fact]
        public void OptionsDialogChangesAreAppliedToThePort()
        {
            // Fa0/1 allows a range of VLANs.
            using (Switches switches = new Switches(sw1 => sw1.Replace("allowed vlan 1,10,20", "allowed vlan 1,10-20")))
            using (App app = new App(""))
            {
                // Fa0/1 is edited as the trunk port, with allowed VLANs, and Fa0/2 as the access
                // port, with a secure MAC and dot1x.
                Switches.Sw1Telnet(app);
                IfOptionForm trunk = Options(app, "Fa0/1");
                Ui.Run(() =>
                {
                    CheckedListBox allowed = Ui.Field<CheckedListBox>(trunk, "checkedListBoxAllowedVLAN");
                    // With 1,10-20 allowed, unticking 20 and ticking 99 must give 1,10,99 after
                    // the refresh, as asserted below.
                    allowed.SetItemChecked(allowed.FindStringExact("20"), false);
                    allowed.SetItemChecked(allowed.FindStringExact("99"), true);
                    Ui.Field<CheckBox>(trunk, "checkBoxTrustedIf").Checked = false;
                    Switches.Select(Ui.Field<ComboBox>(trunk, "comboBoxChannelGroupId"), "3");
                    Switches.Select(Ui.Field<ComboBox>(trunk, "comboBoxChannelGroupMode"), "on");
                    Switches.Select(Ui.Field<ComboBox>(trunk, "comboBoxDestSession"), "4");
                    // Picking index 0 here is what takes Fa0/1 out of SPAN session 2, as the
                    // asserts after the refresh show.
                    Ui.Field<ComboBox>(trunk, "comboBoxSourceSession").SelectedIndex = 0;
                    Ui.Call(trunk, "buttonUpdateIf_Click", trunk, EventArgs.Empty);
                });

                IfOptionForm access = Options(app, "Fa0/2");
                // The MAC fetch runs in the background. The wait needs both the three addresses in
                // the box and the fetch button enabled again before one is chosen.
                Ui.Run(() => Ui.Call(access, "buttonGetCurrentMAC_Click", access, EventArgs.Empty));
                ComboBox macs = Ui.Field<ComboBox>(access, "comboBoxSecureMAC");
                Ui.WaitFor(() => macs.Items.Count == 3 && Ui.Field<Button>(access, "buttonGetCurrentMAC").Enabled);
                Ui.Run(() =>
                {
                    Switches.Select(macs, "0011.2233.4477");
                    Switches.Select(Ui.Field<ComboBox>(access, "comboBoxHostMode"), "single-host");
                    Switches.Select(Ui.Field<ComboBox>(access, "comboBoxguestVLAN"), "10");
                    Switches.Select(Ui.Field<ComboBox>(access, "comboBoxAuthOrder"), "dot1x,mab");
                    Ui.Field<CheckBox>(access, "checkBoxMAB").Checked = false;
                    Ui.Field<CheckBox>(access, "checkBoxDisablePOE").Checked = true;
                    Ui.Field<CheckBox>(access, "checkBoxNoLinkTrap").Checked = false;
                    Ui.Field<TextBox>(access, "textBoxEnergyWiseName").Text = "PHONE7";
                    Switches.Select(Ui.Field<ComboBox>(access, "comboBoxEnergyWiseLevel"), "8");
                    Ui.Call(access, "buttonUpdateIf_Click", access, EventArgs.Empty);
                });
                // This runs before Apply, so it reads the port as the Update click left it in the
                // program.
                Assert.Equal("0011.2233.4477", Switches.Port(app, "Fa0/2").getSecureMAC());
                // Opened again, the form shows the auth order just chosen.
                IfOptionForm again = Options(app, "Fa0/2");
                // `?.` turns a missing selection into null, so the assert fails rather than
                // throwing.
                Assert.Equal("dot1x,mab", Ui.Get(() => Ui.Field<ComboBox>(again, "comboBoxAuthOrder").SelectedItem?.ToString()));
                Ui.Run(() => again.Close());

                Switches.Apply(app);
                Switches.Refresh(app);
                Interface fa01 = Switches.Port(app, "Fa0/1"), fa02 = Switches.Port(app, "Fa0/2");
                Assert.Equal("1,10,99", fa01.getVLANAllowed());
                Assert.False(fa01.getIfTrusted());
                Assert.Equal("3", fa01.getChannelGroupID());
                Assert.Equal("on", fa01.getChannelGroupMode());
                Assert.Equal("4", fa01.getDestSession());
                // Fa0/1 leaves SPAN session 2, whose other sources stay.
                Assert.NotEqual("2", fa01.getSourceSession());
                Assert.Equal("2", fa02.getSourceSession());
                Assert.Equal("0011.2233.4477", fa02.getSecureMAC());
                Assert.Equal("single-host", fa02.getHostMode());
                Assert.Equal("10", fa02.getdot1xguestvlan());
                Assert.Equal("dot1x,mab", fa02.getAuthOrder());
                Assert.False(fa02.getMab());
                Assert.True(fa02.getdisablePOE());
                Assert.False(fa02.getnoLinkTrap());
                Assert.Equal("PHONE7", fa02.getEWName());
                Assert.Equal("8", fa02.getIfEWLevel());
            }
        }
    
        [Fact]
        public void ATimeRangeMadeFromTheOptionsIsOnTheSwitch()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Telnet(app);
                IfOptionForm options = Options(app, "Fa0/2");
                // The pictureBox1 click on the Options dialog opens TimeRangeForm for a new range.
                Ui.Run(() => Ui.Call(options, "pictureBox1_Click", options, EventArgs.Empty));
                TimeRangeForm form = Ui.OpenForm<TimeRangeForm>();
                Ui.Run(() =>
                {
                    Ui.Field<TextBox>(form, "textBoxName").Text = "NIGHT";
                    Ui.Field<TextBox>(form, "textBoxStart").Text = "22:00";
                    Switches.Select(Ui.Field<ComboBox>(form, "comboBoxDays"), "daily");
                    Ui.Field<TextBox>(form, "textBoxEnd").Text = "23:30";
                    Ui.Call(form, "buttonSave_Click", form, EventArgs.Empty);
                });
                // Save closes the form, and the new range is then offered in the dialog's
                // time-range boxes.
                Assert.True(Ui.Get(() => form.IsDisposed));
                Assert.Equal("NIGHT", Ui.Get(() => Ui.Field<ComboBox>(options, "comboBoxTimeRange1").SelectedItem.ToString()));
                Assert.True(Ui.Get(() => Ui.Field<ComboBox>(options, "comboBoxTimeRange3").FindStringExact("NIGHT") >= 0));
                // Apply is enabled after the save, so the range waits to be sent. The refresh then
                // finds it in the switch's time-range dictionary, keyed by name.
                Assert.True(Ui.Get(() => app.Field<Button>("buttonApply").Enabled));

                Switches.Apply(app);
                Switches.Refresh(app);
                TimeRange night = app.Main.curSwitch.dictionaryTimeRange["NIGHT"];
                Assert.True(night.getDays("daily"));
                Assert.Equal("22:00", night.getStartTime());
                Assert.Equal("23:30", night.getEndTime());
            }
        }

        [Fact]
        public void AnInterfaceRangeIsCreatedAndDeleted()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Telnet(app);
                // With no port ticked, Create is refused and the form stays open.
                app.Click("buttonIfGroup_Click");
                FormIfGroup none = Ui.OpenForm<FormIfGroup>();
                Ui.Run(() => Ui.Call(none, "buttonCreate_Click", none, EventArgs.Empty));
                Assert.True(Ui.HasMessage("Tick at least one port"));
                Ui.Run(() => none.Close());

                // Column 0 holds each row's tick box, which chooses the ports that go into a
                // range.
                CheckBox fa03 = Switches.Cell<CheckBox>(app, "Fa0/3", 0);
                CheckBox fa04 = Switches.Cell<CheckBox>(app, "Fa0/4", 0);
                Ui.Run(() => { fa03.Checked = true; fa04.Checked = true; });
                app.Click("buttonIfGroup_Click");
                FormIfGroup group = Ui.OpenForm<FormIfGroup>();
                Ui.Run(() =>
                {
                    Ui.Field<TextBox>(group, "textBoxName").Text = "Desks";
                    Ui.Call(group, "buttonCreate_Click", group, EventArgs.Empty);
                });
                // The range shows up as a port named after its members, Fa0/3 and Fa0/4 here, and
                // is saved to the library XML under that Name.
                string range = "range Fa0/3 , Fa0/4";
                TableLayoutPanel grid = app.Field<TableLayoutPanel>("tableLayoutPanelInterfaces");
                // The name typed in the form, Desks, appears as a label in the grid, while the
                // port itself carries the range name.
                Assert.True(Ui.Get(() => grid.Controls.OfType<Label>().Any(l => l.Text == "Desks")));
                Assert.Equal("Range", Switches.Port(app, range).getIfType());
                Assert.Contains("Name=\"" + range + "\"", app.Xml());

                // A Telnet refresh reads the ports again and keeps the range.
                Switches.Refresh(app);
                Assert.Equal("Range", Switches.Port(app, range).getIfType());
                Assert.Contains("Name=\"" + range + "\"", app.Xml());

                // The range row has an Options button like any port. Its Delete drops the entry
                // from the XML without an Apply.
                IfOptionForm options = Options(app, range);
                Ui.Run(() => Ui.Call(options, "buttonDeleteRange_Click", options, EventArgs.Empty));
                Assert.DoesNotContain("Name=\"" + range + "\"", app.Xml());
            }
        }
    }
}
