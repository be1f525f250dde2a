using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRILEDOR.Tests
{
    /// <summary>The interface grid, the port Options dialog, time ranges and interface ranges.</summary>
    public class PortTests
    {
        [Fact]
        public void GridChangesAreAppliedToThePorts()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Telnet(app);
                CheckBox enable = Switches.Cell<CheckBox>(app, "Fa0/1", 3);
                TextBox description = Switches.Cell<TextBox>(app, "Fa0/2", 4);
                ComboBox mode = Switches.Cell<ComboBox>(app, "Gi0/1", 5);
                ComboBox access = Switches.Cell<ComboBox>(app, "Fa0/3", 6);
                ComboBox voice = Switches.Cell<ComboBox>(app, "Fa0/2", 7);
                Ui.Run(() =>
                {
                    enable.Checked = false;
                    description.Text = "Desk-7";
                    Ui.Call(app.Main, "textIfDescription_Leave", description, EventArgs.Empty);
                    mode.SelectedIndex = mode.FindStringExact("Access");
                    access.SelectedIndex = access.FindStringExact("20");
                    voice.SelectedIndex = voice.FindStringExact("0");
                });
                Switches.Apply(app);
                Switches.Refresh(app);
                Assert.False(Switches.Port(app, "Fa0/1").getIfStatus());
                Assert.Equal("Desk-7", Switches.Port(app, "Fa0/2").getIfDescription());
                Assert.Equal("static access", Switches.Port(app, "Gi0/1").getIfMode());
                Assert.Equal("20", Switches.Port(app, "Fa0/3").getIfAccessVLAN());
                Assert.Equal("none", Switches.Port(app, "Fa0/2").getIfVoiceVLAN());
            }
        }
    
        private static IfOptionForm Options(App app, string port)
        {
            Button options = Switches.Cell<Button>(app, port, 8);
            Ui.Run(() => Ui.Call(app.Main, "buttonIfOption_click", options, EventArgs.Empty));
            return Ui.OpenForm<IfOptionForm>();
        }

        private static void Select(ComboBox combo, string text)
        {
            combo.SelectedIndex = combo.FindStringExact(text);
        }

        [Fact]
        public void OptionsDialogChangesAreAppliedToThePort()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Telnet(app);
                IfOptionForm trunk = Options(app, "Fa0/1");
                Ui.Run(() =>
                {
                    CheckedListBox allowed = Ui.Field<CheckedListBox>(trunk, "checkedListBoxAllowedVLAN");
                    allowed.SetItemChecked(allowed.FindStringExact("20"), false);
                    allowed.SetItemChecked(allowed.FindStringExact("99"), true);
                    Ui.Field<CheckBox>(trunk, "checkBoxTrustedIf").Checked = false;
                    Select(Ui.Field<ComboBox>(trunk, "comboBoxChannelGroupId"), "3");
                    Select(Ui.Field<ComboBox>(trunk, "comboBoxChannelGroupMode"), "on");
                    Select(Ui.Field<ComboBox>(trunk, "comboBoxDestSession"), "4");
                    Ui.Call(trunk, "buttonUpdateIf_Click", trunk, EventArgs.Empty);
                });

                IfOptionForm access = Options(app, "Fa0/2");
                Ui.Run(() => Ui.Call(access, "buttonGetCurrentMAC_Click", access, EventArgs.Empty));
                ComboBox macs = Ui.Field<ComboBox>(access, "comboBoxSecureMAC");
                Ui.WaitFor(() => macs.Items.Count == 3 && Ui.Field<Button>(access, "buttonGetCurrentMAC").Enabled);
                Ui.Run(() =>
                {
                    Select(macs, "0011.2233.4477");
                    Select(Ui.Field<ComboBox>(access, "comboBoxHostMode"), "single-host");
                    Select(Ui.Field<ComboBox>(access, "comboBoxguestVLAN"), "10");
                    Select(Ui.Field<ComboBox>(access, "comboBoxAuthOrder"), "dot1x,mab");
                    Ui.Field<CheckBox>(access, "checkBoxMAB").Checked = false;
                    Ui.Field<CheckBox>(access, "checkBoxDisablePOE").Checked = true;
                    Ui.Field<CheckBox>(access, "checkBoxNoLinkTrap").Checked = false;
                    Ui.Field<TextBox>(access, "textBoxEnergyWiseName").Text = "PHONE7";
                    Select(Ui.Field<ComboBox>(access, "comboBoxEnergyWiseLevel"), "8");
                    Ui.Call(access, "buttonUpdateIf_Click", access, EventArgs.Empty);
                });
                Assert.Equal("0011.2233.4477", Switches.Port(app, "Fa0/2").getSecureMAC());

                Switches.Apply(app);
                Switches.Refresh(app);
                Interface fa01 = Switches.Port(app, "Fa0/1"), fa02 = Switches.Port(app, "Fa0/2");
                Assert.Equal("1,10,99", fa01.getVLANAllowed());
                Assert.False(fa01.getIfTrusted());
                Assert.Equal("3", fa01.getChannelGroupID());
                Assert.Equal("on", fa01.getChannelGroupMode());
                Assert.Equal("4", fa01.getDestSession());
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
    }
}
