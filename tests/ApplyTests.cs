/*
 * Drives Main's Apply and save-to-flash handlers against the switches that Switches starts.
 * Results are checked by reading back curSwitch's command buffer, its refreshed port data, or the
 * write time of a switch's state file. Each test owns its switches and its program, and the nested
 * using blocks dispose the program before the switches.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PRILEDOR.Tests
{
    /// <summary>Apply with the Review preview, and Save to flash.</summary>
    public class ApplyTests : UiTest
    {
        [Fact]
        public void AQueuedChangeReachesTheSwitchThroughReview()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Telnet(app);
                ComboBox access = Switches.Cell<ComboBox>(app, "Fa0/2", 6);
                // Choosing VLAN 20 in column 6 of the Fa0/2 row puts the access-VLAN command into
                // curSwitch's buffer; the Review form later shows it from there.
                Ui.Run(() => Switches.Select(access, "20"));
                Assert.Contains("switchport access vlan 20", app.Main.curSwitch.getBuffer());

                // Cancel leaves the commands queued.
                app.Click("buttonApply_Click");
                Review review = Ui.OpenForm<Review>();
                Assert.Contains("switchport access vlan 20", Ui.Get(() => Ui.Field<RichTextBox>(review, "richTextBoxCommands").Text));
                // Cancel is called on the Review form itself, so the buffer and Main's enabled
                // Apply button are checked right after the form is dismissed.
                Ui.Run(() => Ui.Call(review, "buttonCancel_Click", review, EventArgs.Empty));
                Assert.Contains("switchport access vlan 20", app.Main.curSwitch.getBuffer());
                Assert.True(Ui.Get(() => app.Field<Button>("buttonApply").Enabled));

                // Applying through Review empties the buffer and disables Apply, and the refresh
                // after it proves the VLAN was stored by the switch, not only by the program.
                Switches.Apply(app);
                Assert.False(Ui.Get(() => app.Field<Button>("buttonApply").Enabled));
                Assert.Equal("", app.Main.curSwitch.getBuffer());
                Switches.Refresh(app);
                Assert.Equal("20", Switches.Port(app, "Fa0/2").getIfAccessVLAN());
            }
        }

        [Fact]
        public void SaveWritesTheRunningConfigOverHttpAndTelnet()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw2Http(app);
                DateTime before = File.GetLastWriteTimeUtc(switches.State2);
                // Waiting just over a second lets the save's write time compare as later, even
                // where file times are kept only to the second.
                Thread.Sleep(1100);
                app.Click("pictureBoxSaveConfig_Click");
                Assert.True(Ui.HasMessage("Configuration saved to flash"));
                Assert.True(File.GetLastWriteTimeUtc(switches.State2) > before);

                Switches.Sw1Telnet(app);
                before = File.GetLastWriteTimeUtc(switches.State1);
                // The same handler saves over Telnet on sw1; only State1's write time is checked
                // here, not the message.
                app.Click("pictureBoxSaveConfig_Click");
                Assert.True(File.GetLastWriteTimeUtc(switches.State1) > before);
            }
        }
    }
}
