/*
 * Tests Main's CDP neighbor, EnergyWise and Last logs tabs against the switches run by Switches.
 * Each test connects to a switch, clicks a refresh handler, and waits on that handler's
 * BackgroundWorker or its button. It then reads the labels and combo boxes the handler placed in a
 * TableLayoutPanel. Double-clicking a neighbor also adds it to the library, which is checked
 * through App.Xml. Some steps start a switch refresh together with an EnergyWise action, to check
 * that both finish.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRILEDOR.Tests
{
    /// <summary>The Neighbors, EnergyWise and Last logs tabs.</summary>
    public class NeighborTests : UiTest
    {
        /// <summary>
        /// Exact text match among the Labels of the given panel.
        /// </summary>
        private static bool Shows(Control panel, string text)
        {
            return Ui.Get(() => panel.Controls.OfType<Label>().Any(l => l.Text == text));
        }

        private static void RefreshNeighbors(App app, TableLayoutPanel panel)
        {
            // Clearing the panel first means the wait below can only be met by controls from this
            // refresh, not by those left from an earlier one.
            Ui.Run(() => panel.Controls.Clear());
            Switches.WaitForProgress(app);
            app.Click("buttonRefreshNei_Click");
            Ui.WaitFor(() => !app.Field<System.ComponentModel.BackgroundWorker>("backgroundWorkerCDPRefresh").IsBusy && panel.Controls.Count > 0);
        }

        [Fact]
        public void NeighborsAreShownAndANeighborSwitchIsAddedToTheLibrary()
        {
            using (Switches switches = new Switches())
            using (App app = new App(App.Site("lab", App.Sw1)))
            {
                // Behind the licence check: the tree is disabled, its handler is called.
                app.Open("lab", "sw1");
                Switches.WaitForRefresh(app);
                TableLayoutPanel panel = app.Field<TableLayoutPanel>("TableLayoutPanelCDP");
                RefreshNeighbors(app, panel);
                Assert.True(Shows(panel, "SEP001122334455"));
                Label sw2 = Ui.Get(() => panel.Controls.OfType<Label>().Single(l => l.Text == "SW2"));
                // In the neighbor table a neighbor's IP is in column 2 of the same row as its
                // name, so the row is taken from SW2's label.
                Assert.Equal("127.0.0.3", Ui.Get(() => ((Label)panel.GetControlFromPosition(2, panel.GetRow(sw2))).Text));

                // SW2 isn't in the library yet, so the double-click adds it under the open site,
                // with the IP from the table.
                Ui.Run(() => Ui.Call(app.Main, "tmplabelNameCDP_DoubleClick", sw2, EventArgs.Empty));
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(app.Xml());
                Assert.Equal("127.0.0.3", doc.SelectSingleNode("/Library/Sites/Site[@Name='lab']/Switches/Switch[@Name='SW2']/IP").InnerText);
                Assert.Contains("SW2", Main.dictionarySites["lab"].Cast<string>());
                Assert.NotNull(Ui.Get(() => app.Main.deviceTree.Nodes["lab"].Nodes["SW2"]));

                // Opened now, it was never refreshed: it is, with SW1's credentials, which SW2 refuses.
                Ui.Run(() => Ui.Call(app.Main, "tmplabelNameCDP_DoubleClick", sw2, EventArgs.Empty));
                // Waiting for the refresh to end means the authentication message can be checked
                // straight away.
                Switches.WaitForRefresh(app);
                Assert.True(Ui.HasMessage("Switch authentication failed"));
            }
        }

        /// <summary>
        /// sw1 is reached through Quick connect here, so a double-clicked neighbor is written into
        /// the file, while qcsite is still kept out of dictionarySites.
        /// </summary>
        [Fact]
        public void ANeighborDoubleClickedInQuickConnectDoesNotCrash()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Http(app);
                TableLayoutPanel panel = app.Field<TableLayoutPanel>("TableLayoutPanelCDP");
                RefreshNeighbors(app, panel);
                Label sw2 = Ui.Get(() => panel.Controls.OfType<Label>().Single(l => l.Text == "SW2"));
                Ui.Run(() => Ui.Call(app.Main, "tmplabelNameCDP_DoubleClick", sw2, EventArgs.Empty));
                Assert.Contains("<Switch Name=\"SW2\">", app.Xml());
                Assert.False(Main.dictionarySites.ContainsKey("qcsite"));
            }
        }

        /// <summary>
        /// The button being enabled again is what the helper takes as the end of the refresh.
        /// </summary>
        private static void RefreshEnergyWise(App app)
        {
            Switches.WaitForProgress(app);
            app.Click("buttonRefreshEnergyWise_Click");
            Ui.WaitFor(() => app.Field<Button>("buttonRefreshEnergyWise").Enabled);
        }

        /// <summary>
        /// Device combo boxes are named after the device; null when the table has none for it.
        /// </summary>
        private static ComboBox LevelOf(App app, string device)
        {
            TableLayoutPanel table = app.Field<TableLayoutPanel>("TableLayoutPanelEnergyWise");
            return Ui.Get(() => table.Controls.OfType<ComboBox>().SingleOrDefault(c => c.Name == device));
        }

        [Fact]
        public void EnergyWiseDevicesAreShownAndTheirLevelsSet()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Telnet(app);
                RefreshEnergyWise(app);
                ComboBox phone = LevelOf(app, "SEP001122334455");
                // An item shows the level, its name and that level's wattage; the total over all
                // devices is in textBoxTotalWatt.
                Assert.Equal("10 Full (6.3 W)", Ui.Get(() => phone.SelectedItem.ToString()));
                Assert.Equal("54.3 W", Ui.Get(() => app.Field<TextBox>("textBoxTotalWatt").Text));

                // Clicked while a switch refresh runs the progress bar, the EnergyWise refresh runs too.
                Ui.Run(() =>
                {
                    // Both handlers are called back to back, so the EnergyWise refresh starts
                    // while the switch refresh is running; both waits below must then be met.
                    Ui.Call(app.Main, "pictureBoxRefreshConfig_Click", app.Main, EventArgs.Empty);
                    Ui.Call(app.Main, "buttonRefreshEnergyWise_Click", app.Main, EventArgs.Empty);
                });
                Ui.WaitFor(() => app.Field<Button>("buttonRefreshEnergyWise").Enabled);
                Switches.WaitForRefresh(app);

                // Selecting index 5 changes the device's level at once, with no Apply; the refresh
                // after that reads "5" back from the switch.
                Ui.Run(() => phone.SelectedIndex = 5);
                Assert.True(Ui.HasMessage("[DONE] Level changed to 5"));
                RefreshEnergyWise(app);
                Assert.Equal("5", app.Main.curSwitch.EnergyWise.Single(d => d.getName() == "SEP001122334455").getLevel());

                // A query, and the EnergyWise refresh after it, run while a switch refresh runs.
                Ui.Run(() =>
                {
                    // The query names the device and picks "7 Medium"; its message is waited for,
                    // then both refreshes are waited out.
                    Ui.Call(app.Main, "pictureBoxRefreshConfig_Click", app.Main, EventArgs.Empty);
                    Switches.Select(app.Field<ComboBox>("comboBoxQType"), "Name");
                    Switches.Select(app.Field<ComboBox>("comboBoxQObj"), "SEP001122334455");
                    Switches.Select(app.Field<ComboBox>("comboBoxQLevel"), "7 Medium");
                    Ui.Call(app.Main, "buttonSetEWQuery_Click", app.Main, EventArgs.Empty);
                });
                Ui.WaitForMessage("[DONE] Level changed to 7");
                Ui.WaitFor(() => app.Field<Button>("buttonRefreshEnergyWise").Enabled);
                Switches.WaitForRefresh(app);

                // Over HTTP the query picks devices by the keyword "desk" and sets "3 Standby".
                Switches.Sw1Http(app);
                Ui.Run(() =>
                {
                    ComboBox type = app.Field<ComboBox>("comboBoxQType");
                    Switches.Select(type, "Keyword");
                    ComboBox obj = app.Field<ComboBox>("comboBoxQObj");
                    Switches.Select(obj, "desk");
                    ComboBox level = app.Field<ComboBox>("comboBoxQLevel");
                    Switches.Select(level, "3 Standby");
                    Ui.Call(app.Main, "buttonSetEWQuery_Click", app.Main, EventArgs.Empty);
                });
                Ui.WaitForMessage("[DONE] Level changed to 3");
                // LevelOf can return null when the table has no combo box for the device, so it is
                // checked before SelectedIndex is read.
                Ui.WaitFor(() => LevelOf(app, "SEP001122334455") != null && LevelOf(app, "SEP001122334455").SelectedIndex == 3);
            }
        }

        [Fact]
        public void AnEnergyWiseDeviceWithFewLevelValuesIsOfferedTheBareLevels()
        {
            // sw1's state text is rewritten so that the values after |10| shrink from eleven (0.0
            // and ten of 6.3) to three.
            using (Switches switches = new Switches(sw1 => sw1.Replace("|10|0.0 6.3 6.3 6.3 6.3 6.3 6.3 6.3 6.3 6.3 6.3", "|10|0.0 6.3 6.3")))
            using (App app = new App(""))
            {
                Switches.Sw1Telnet(app);
                ComboBox phone = LevelOf(app, "SEP001122334455");
                // With too few values for the named levels, the box still offers eleven levels,
                // each shown as a bare number, as the selected "10" shows.
                Assert.Equal(11, Ui.Get(() => phone.Items.Count));
                Assert.Equal("10", Ui.Get(() => phone.SelectedItem.ToString()));
            }
        }

        [Fact]
        public void TheEnergyWiseDomainIsDisabledAndSetAgain()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Telnet(app);
                CheckBox enable = app.Field<CheckBox>("checkBoxEnableEnergyWise");
                // Unchecking removes the domain; after Apply and a refresh, the saved
                // configuration has no energywise domain line and the box reads unchecked.
                Ui.Run(() => enable.Checked = false);
                Switches.Apply(app);
                Switches.Refresh(app);
                Assert.DoesNotContain("energywise domain", Switches.SavedConfig(app));
                Assert.False(Ui.Get(() => enable.Checked));
                // Domain and secret are typed before the box is checked again, and checking it
                // alone already sets curSwitch's EnergyWise flag before Apply.
                Ui.Run(() =>
                {
                    app.Field<TextBox>("textBoxEnergyWiseDomain").Text = "LAB2";
                    app.Field<TextBox>("textBoxEnergyWiseSecret").Text = "newsecret";
                    enable.Checked = true;
                });
                Assert.True(app.Main.curSwitch.getEnergyWise());
                Switches.Apply(app);
                Switches.Refresh(app);
                Assert.Equal("LAB2", app.Main.curSwitch.getEnergyWiseDomain());
                Assert.True(Ui.Get(() => enable.Checked));
            }
        }

        [Fact]
        public void ASwitchWithoutEnergyWiseShowsNoDevices()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                // sw2 is reached by Quick connect with its own credentials; it reports no
                // EnergyWise.
                Switches.QuickConnect(app, Switches.Sw2, "netadmin", "sw2pw", "sw2en", "Telnet");
                Assert.False(app.Main.curSwitch.getEnergyWise());
                RefreshEnergyWise(app);
                Assert.Empty(app.Main.curSwitch.EnergyWise);
                // With no devices the EnergyWise table keeps just its four controls.
                Assert.Equal(4, Ui.Get(() => app.Field<TableLayoutPanel>("TableLayoutPanelEnergyWise").Controls.Count));
            }
        }

        [Fact]
        public void LogsAreReadOverTelnetAndHttp()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                RichTextBox logs = app.Field<RichTextBox>("richTextBoxLogs");
                // The same steps run once over Telnet and once over HTTP, reconnecting to sw1 each
                // time.
                foreach (bool http in new[] { false, true })
                {
                    if (http)
                        Switches.Sw1Http(app);
                    else
                        Switches.Sw1Telnet(app);
                    Switches.WaitForProgress(app);
                    app.Click("buttonRefreshLogs_Click");
                    // The wait needs both the button enabled again and some text in the log box.
                    Ui.WaitFor(() => app.Field<Button>("buttonRefreshLogs").Enabled && logs.Text != "");
                    Assert.Contains("%LINK-3-UPDOWN: Interface FastEthernet0/1", Ui.Get(() => logs.Text));
                }
            }
        }
    }
}
