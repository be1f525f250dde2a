/*
 * Tests the library of sites and switches, the site overview table, refreshing it, and the IP/MAC
 * search. Library changes are checked three ways: the XML that App.Xml reads back,
 * Main.dictionarySites, and the deviceTree nodes. Forms are opened through Main's button handlers,
 * filled through their private fields, and driven by calling their handlers by name. Searches go
 * past the licence refusal by calling the search worker's DoWork and RunWorkerCompleted handlers
 * directly.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace PRILEDOR.Tests
{
    /// <summary>
    /// Sites, switches, the site overview, refresh all and IP/MAC search. Without a licence the
    /// start disables the tree and the Sites/Switches buttons: these tests call the handlers
    /// behind that check.
    /// </summary>
    public class LibraryTests : UiTest
    {
        /// <summary>
        /// Parses the library that Main holds open in its file stream, so each query sees the file
        /// as the last handler left it.
        /// </summary>
        private static XmlDocument Library(App app)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(app.Xml());
            return doc;
        }

        [Fact]
        public void SitesAreAddedRenamedAndDeleted()
        {
            using (App app = new App(""))
            {
                Assert.False(Ui.Get(() => app.Field<Button>("buttonAddSite").Enabled));
                app.Click("buttonAddSite_Click");
                SiteForm form = Ui.OpenForm<SiteForm>();
                TextBox name = Ui.Field<TextBox>(form, "textBoxSiteName");
                // Each step types one site name into textBoxSiteName and then presses one button
                // of the Site form.
                Action<string, string> click = (text, button) => Ui.Run(() =>
                {
                    name.Text = text;
                    Ui.Call(form, button, form, EventArgs.Empty);
                });
                click("lab", "buttonAdd_Click");
                Assert.NotNull(Library(app).SelectSingleNode("/Library/Sites/Site[@Name='lab']/Switches"));
                Assert.True(Main.dictionarySites.ContainsKey("lab"));
                Assert.Equal("lab", Ui.Get(() => app.Main.deviceTree.Nodes["lab"].Text));

                // App writes a qcsite site into every new library, so the count of sites other
                // than qcsite must stay at one after the duplicate is refused.
                click("lab", "buttonAdd_Click");
                Assert.True(Ui.HasMessage("The site lab already exists"));
                Assert.Single(Library(app).SelectNodes("/Library/Sites/Site[@Name!='qcsite']"));

                // Rename acts on the site selected in listBoxSites; the typed name becomes its new
                // name.
                Ui.Run(() => Ui.Field<ListBox>(form, "listBoxSites").SelectedItem = "lab");
                click("core", "buttonRename_Click");
                Assert.NotNull(Library(app).SelectSingleNode("/Library/Sites/Site[@Name='core']"));
                Assert.True(Main.dictionarySites.ContainsKey("core") && !Main.dictionarySites.ContainsKey("lab"));
                Assert.Equal("core", Ui.Get(() => app.Main.deviceTree.Nodes["core"].Text));

                // A name with an apostrophe is renamed from and deleted like any other.
                click("Bob's lab", "buttonRename_Click");
                // The asserts that follow use double-quoted XPath literals, because a
                // single-quoted literal can't hold the apostrophe.
                click("Bob's core", "buttonRename_Click");
                Assert.NotNull(Library(app).SelectSingleNode("/Library/Sites/Site[@Name=\"Bob's core\"]"));
                Ui.Run(() => Ui.Call(form, "buttonDelete_Click", form, EventArgs.Empty));
                Assert.Null(Library(app).SelectSingleNode("/Library/Sites/Site[@Name=\"Bob's core\"]"));
                Assert.False(Main.dictionarySites.ContainsKey("Bob's core"));
                // The tree ends empty while qcsite is still in the file, so qcsite is not listed
                // as a tree node.
                Assert.Equal(0, Ui.Get(() => app.Main.deviceTree.Nodes.Count));
            }
        }

        [Fact]
        public void SwitchesAreAddedEditedAndDeleted()
        {
            // The site starts with no switches, so each later count is the switches that this test
            // added.
            using (App app = new App(App.Site("lab")))
            {
                app.Click("buttonAddSwitch_Click");
                SwitchForm form = Ui.OpenForm<SwitchForm>();
                // Name and IP vary between steps; the username and both passwords are the same for
                // every switch.
                Action<string, string, string> click = (text, ip, button) => Ui.Run(() =>
                {
                    Ui.Field<TextBox>(form, "textBoxName").Text = text;
                    Ui.Field<TextBox>(form, "textBoxIP").Text = ip;
                    Ui.Field<TextBox>(form, "textBoxUsername").Text = "admin";
                    Ui.Field<TextBox>(form, "textBoxPassword").Text = "pw";
                    Ui.Field<TextBox>(form, "textBoxEnablePassword").Text = "en";
                    Ui.Call(form, button, form, EventArgs.Empty);
                });
                click("sw1", "127.0.0.2", "buttonAdd_Click");
                XmlNode sw = Library(app).SelectSingleNode("/Library/Sites/Site[@Name='lab']/Switches/Switch[@Name='sw1']");
                Assert.Equal("127.0.0.2", sw["IP"].InnerText);
                Assert.Equal("Telnet", sw["ConnType"].InnerText);
                Assert.Equal(new[] { "sw1" }, Main.dictionarySites["lab"].Cast<string>());
                Assert.NotNull(Ui.Get(() => app.Main.deviceTree.Nodes["lab"].Nodes["sw1"]));

                // Both adds are refused, one for the empty name and one for the name already in
                // the site, so the file still holds just sw1.
                click("", "127.0.0.3", "buttonAdd_Click");
                click("sw1", "127.0.0.3", "buttonAdd_Click");
                Assert.True(Ui.HasMessage("The switch name is mandatory"));
                Assert.True(Ui.HasMessage("The switch sw1 already exists in this site"));
                Assert.Single(Library(app).SelectNodes("//Site[@Name='lab']/Switches/Switch"));

                // Selecting the switch fills the form's fields from the library, as the IP check
                // shows; Update then renames and readdresses that selected entry.
                Ui.Run(() => Ui.Field<ListBox>(form, "listBoxSwitches").SelectedItem = "sw1");
                Assert.Equal("127.0.0.2", Ui.Get(() => Ui.Field<TextBox>(form, "textBoxIP").Text));
                click("core1", "127.0.0.3", "buttonUpdate_Click");
                sw = Library(app).SelectSingleNode("/Library/Sites/Site[@Name='lab']/Switches/Switch[@Name='core1']");
                Assert.Equal("127.0.0.3", sw["IP"].InnerText);
                Assert.Equal(new[] { "core1" }, Main.dictionarySites["lab"].Cast<string>());
                Assert.NotNull(Ui.Get(() => app.Main.deviceTree.Nodes["lab"].Nodes["core1"]));

                // Delete removes the selected switch from the file, the dictionary and the tree,
                // but keeps the lab site and its tree node.
                Ui.Run(() => Ui.Call(form, "buttonDelete_Click", form, EventArgs.Empty));
                Assert.Empty(Library(app).SelectNodes("//Site[@Name='lab']/Switches/Switch"));
                Assert.Empty(Main.dictionarySites["lab"]);
                Assert.Equal(0, Ui.Get(() => app.Main.deviceTree.Nodes["lab"].Nodes.Count));
            }
        }

        /// <summary>
        /// Exact match on a Label's text in the site overview table, so a label that only contains
        /// the text doesn't count.
        /// </summary>
        private static bool Shows(App app, string text)
        {
            TableLayoutPanel table = app.Field<TableLayoutPanel>("TableLayoutPanelSiteInfo");
            return Ui.Get(() => table.Controls.OfType<Label>().Any(l => l.Text == text));
        }

        /// <summary>
        /// Opening the site shows the names and IPs from the library at once; models, versions and
        /// power appear only after a refresh reads them from the switches.
        /// </summary>
        [Fact]
        public void TheSiteOverviewIsRefreshedAndFilteredAndOpensASwitch()
        {
            using (Switches switches = new Switches())
            using (App app = new App(App.Site("lab", App.Sw1, App.Sw2)))
            {
                app.Open("lab");
                Assert.True(Shows(app, "sw1") && Shows(app, "127.0.0.3"));
                Assert.False(Shows(app, "WS-C2960-24TT-L"));

                // A second click while the first refresh runs is not a second refresh.
                Ui.Run(() =>
                {
                    Ui.Call(app.Main, "buttonRefreshSelected_Click", app.Main, EventArgs.Empty);
                    Ui.Call(app.Main, "buttonRefreshSelected_Click", app.Main, EventArgs.Empty);
                });
                // Waits until sw1's model and version have both arrived, then checks sw2's model
                // and power total, which the same refresh fills.
                Ui.WaitFor(() => Shows(app, "WS-C2960-24TT-L") && Shows(app, "15.0(2)EX5"), 120);
                Assert.True(Shows(app, "WS-C2960X-24PS-L"));
                Assert.True(Shows(app, "54.3 Watt"));

                // Choosing sw2's model filters the overview to switches of that model, so sw1's
                // row goes away.
                Ui.Run(() =>
                {
                    ComboBox model = app.Field<ComboBox>("comboBoxSelectModel");
                    Switches.Select(model, "WS-C2960X-24PS-L");
                });
                Assert.True(Shows(app, "sw2"));
                Assert.False(Shows(app, "sw1"));

                // A key typed into the model box leaves it with no selection, as Mono's ComboBox
                // handles the key; refresh selected then lists the whole site again.
                ComboBox typed = app.Field<ComboBox>("comboBoxSelectModel");
                Ui.Run(() => Ui.Call(typed, "OnTextKeyPress", Ui.Field<Control>(typed, "textbox_ctrl"), new KeyPressEventArgs('C')));
                Assert.Null(Ui.Get(() => typed.SelectedItem));
                app.Click("buttonRefreshSelected_Click");
                // The wait needs the worker to be idle, not only sw1 to be shown, so the model is
                // chosen again only after that refresh has finished.
                Ui.WaitFor(() => !app.Field<System.ComponentModel.BackgroundWorker>("backgroundWorkerRefreshSelected").IsBusy && Shows(app, "sw1"), 120);
                Ui.Run(() => Switches.Select(app.Field<ComboBox>("comboBoxSelectModel"), "WS-C2960X-24PS-L"));

                TableLayoutPanel table = app.Field<TableLayoutPanel>("TableLayoutPanelSiteInfo");
                Label sw2 = Ui.Get(() => table.Controls.OfType<Label>().Single(l => l.Text == "sw2"));
                // Double-clicking sw2's label makes it curSwitch, and it is read with sw2's model
                // and its four interfaces.
                Ui.Run(() => Ui.Call(app.Main, "tmplabelName_DoubleClick", sw2, EventArgs.Empty));
                Assert.Equal("WS-C2960X-24PS-L", app.Main.curSwitch.GetModel());
                Assert.Equal(4, app.Main.curSwitch.interfaces.Count);
            }
        }

        [Fact]
        public void ASwitchOpensFromTheTree()
        {
            // Opening a switch node sets the static curSwitchName; the label shows the name
            // followed by the IP in brackets.
            using (Switches switches = new Switches())
            using (App app = new App(App.Site("lab", App.Sw1)))
            {
                app.Open("lab", "sw1");
                Switches.WaitForRefresh(app);
                Assert.Equal("sw1", Main.curSwitchName);
                Assert.Equal("WS-C2960-24TT-L", app.Main.curSwitch.GetModel());
                Assert.Equal("Working on sw1 (127.0.0.2)", Ui.Get(() => app.Field<Label>("labelConnectedTo").Text));
            }
        }

        /// <summary>
        /// Fills in the search fields and presses Start, expecting the licence refusal, then runs
        /// the search that the handler would have started.
        /// </summary>
        private static void Search(App app, string value, string scope)
        {
            Ui.Run(() =>
            {
                app.Field<TextBox>("textBoxIPMAC").Text = value;
                ComboBox type = app.Field<ComboBox>("comboBoxSearchFor");
                Switches.Select(type, value.Contains(":") || value.Count(c => c == '.') == 2 ? "MAC address" : "IP address");
                ComboBox where = app.Field<ComboBox>("comboBoxScope");
                Switches.Select(where, scope);
                Ui.Call(app.Main, "buttonStartSearch_Click", app.Main, EventArgs.Empty);
            });
            Assert.True(Ui.HasMessage("This function is available only in PRO or trial mode"));
            // Behind the check: the search the handler would have started.
            Ui.Run(() =>
            {
                // DoWork gets null event args, and the completion handler gets no result, no error
                // and not cancelled.
                Ui.Call(app.Main, "backgroundWorkerSearchIPMAC_DoWork", app.Main, null);
                Ui.Call(app.Main, "backgroundWorkerSearchIPMAC_RunWorkerCompleted", app.Main, new System.ComponentModel.RunWorkerCompletedEventArgs(null, null, false));
            });
        }

        [Fact]
        public void AddressesAreFoundOnTheSwitchAndOnTheWholeSite()
        {
            using (Switches switches = new Switches())
            using (App app = new App(App.Site("lab", App.Sw1, App.Sw2)))
            {
                app.Open("lab", "sw1");
                Switches.WaitForRefresh(app);
                Label results = app.Field<Label>("labelSearchIPMACResults");
                // An empty box is refused before the licence check, so no search would start.
                Ui.ClearMessages();
                // Messages are cleared first, so both checks see only what this click shows.
                Ui.Run(() => Ui.Call(app.Main, "buttonStartSearch_Click", app.Main, EventArgs.Empty));
                Assert.True(Ui.HasMessage("Empty textbox?"));
                Assert.False(Ui.HasMessage("This function is available only in PRO or trial mode"));
                // On the current switch the result names the MAC, the interface and the switch.
                Search(app, "0011.2233.4466", "Current switch");
                Assert.Equal("Found MAC address: 0011.2233.4466 on interface: Fa0/2 of switch: sw1", Ui.Get(() => results.Text));
                Search(app, "10.0.30.25", "Whole site");
                // The whole-site result begins with a newline before the same kind of text.
                Assert.Equal("\nFound IP address: 10.0.30.25 on interface: Gi1/0/2 of switch: sw2", Ui.Get(() => results.Text));
                // An IP on no switch of the site ends in the not-found message.
                Search(app, "10.9.9.9", "Whole site");
                Assert.True(Ui.HasMessage("Can't find the IP on this site"));
            }
        }
    }
}
