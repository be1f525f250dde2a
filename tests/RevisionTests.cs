/*
 * Tests saved configuration revisions and the two compare jobs. Revisions are the .cfg files in
 * the qcswitch folder, and tests make new ones by changing Fa0/1's description, applying, and
 * refreshing at least a second later. `Compare` calls TextDiff itself, since both compare buttons
 * stop at the licence message. It returns each Results row as colour name, left text and right
 * text, where Window marks a line both sides share and another colour such as Khaki marks a
 * changed one.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PRILEDOR.Tests
{
    /// <summary>
    /// Saved config revisions and the two compare jobs. Without a licence both compare buttons
    /// refuse; the compare itself is tried behind that check.
    /// </summary>
    public class RevisionTests : UiTest
    {
        private static string[] Revisions(App app)
        {
            return Directory.GetFiles(Path.Combine(app.Data, "Sites/qcsite/qcswitch"), "*.cfg");
        }

        // Two refreshes in one second would write the same file name.
        private static void RefreshLater(App app)
        {
            // 1100 ms rather than 1000 keeps the next refresh clear of the current second even
            // with a little timing slack.
            Thread.Sleep(1100);
            Switches.Refresh(app);
        }

        private static void ChangeDescription(App app, string text)
        {
            // Column 4 is the description cell. The Leave handler is called because setting Text
            // fires no Leave.
            TextBox description = Switches.Cell<TextBox>(app, "Fa0/1", 4);
            Ui.Run(() =>
            {
                description.Text = text;
                Ui.Call(app.Main, "textIfDescription_Leave", description, EventArgs.Empty);
            });
            Switches.Apply(app);
        }

        /// <summary>Runs TextDiff behind the licence check and reads the rows Results shows.</summary>
        private static string[][] Compare(App app, string source, string destination)
        {
            // Post queues the call instead of waiting for it, so the test can go on to wait for
            // the Results form to appear.
            Ui.Post(() => Ui.Call(app.Main, "TextDiff", source, destination));
            Ui.WaitFor(() => Application.OpenForms.OfType<Results>().Any());
            Results results = Ui.OpenForm<Results>();
            // Sub-items 1 and 3 hold the two compared lines, and BackColor.Name gives the row
            // colour as a name such as Khaki or Window.
            string[][] rows = Ui.Get(() => Ui.Field<ListView>(results, "listViewDiff").Items.Cast<ListViewItem>()
                .Select(i => new[] { i.BackColor.Name, i.SubItems[1].Text, i.SubItems[3].Text }).ToArray());
            Ui.Run(() => results.Close());
            return rows;
        }

        [Fact]
        public void RevisionsAreKeptOnceEachAndAtMostMaxSavedConfig()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Http(app);
                RefreshLater(app);
                // A second refresh with nothing changed still leaves one file, so an unchanged
                // config is not stored twice.
                Assert.Single(Revisions(app));

                // With MaxConfig set to 2, the third distinct revision pushes out the oldest one.
                // The unchanged original goes, while first and second stay.
                Main.MaxConfig = 2;
                ChangeDescription(app, "first");
                RefreshLater(app);
                ChangeDescription(app, "second");
                RefreshLater(app);
                string[] kept = Revisions(app);
                Assert.Equal(2, kept.Length);
                Assert.Contains(kept, f => File.ReadAllText(f).Contains("description second"));
                Assert.Contains(kept, f => File.ReadAllText(f).Contains("description first"));
            }
        }

        [Fact]
        public void ASavedRevisionIsShownAndTwoAreComparedBehindTheLicenceCheck()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw1Http(app);
                ChangeDescription(app, "Core-uplink");
                RefreshLater(app);
                TreeView tree = app.Field<TreeView>("treeViewReview");
                // Two nodes: the original revision and the one holding Core-uplink.
                Assert.Equal(2, Ui.Get(() => tree.Nodes.Count));
                Ui.Run(() =>
                {
                    TabControl tabs = app.Field<TabControl>("tabControlSwitch");
                    tabs.SelectedTab = app.Field<TabPage>("tabPage1");
                    // Each node's Name holds its file path, which is read to find the revision
                    // with the new description.
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => File.ReadAllText(n.Name).Contains("Core-uplink"));
                });
                Assert.Contains("description Core-uplink", Ui.Get(() => app.Field<RichTextBox>("richTextBoxSavedConfig").Text));

                Ui.Run(() =>
                {
                    foreach (TreeNode node in tree.Nodes)
                        node.Checked = true;
                    Ui.Call(app.Main, "buttonCompareRev_Click", app.Main, EventArgs.Empty);
                });
                Assert.True(Ui.HasMessage("This function is available only in PRO or trial mode"));

                // Ordering by write time puts the older revision first. The changed row then reads
                // Uplink-core on the left and Core-uplink on the right.
                string[] files = Ui.Get(() => tree.Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(File.GetLastWriteTimeUtc).ToArray());
                // With the Window rows, which are unchanged lines, removed, exactly one row must
                // remain.
                string[][] changed = Compare(app, files[0], files[1]).Where(r => r[0] != "Window").ToArray();
                Assert.Equal(new[] { "Khaki", " description Uplink-core", " description Core-uplink" }, Assert.Single(changed));
            }
        }

        [Fact]
        public void TwoSwitchesLatestConfigsAreComparedBehindTheLicenceCheck()
        {
            using (Switches switches = new Switches())
            using (App app = new App(App.Site("lab", App.Sw1, App.Sw2)))
            {
                app.Open("lab");
                app.Click("buttonRefreshSelected_Click");
                TableLayoutPanel table = app.Field<TableLayoutPanel>("TableLayoutPanelSiteInfo");
                // Waits, with the longer limit of 120, until the site table shows a version label
                // other than SW1's, a sign that both switches were read.
                Ui.WaitFor(() => table.Controls.OfType<Label>().Any(l => l.Text == "15.0(2)EX5"), 120);
                Ui.Run(() =>
                {
                    foreach (CheckBox box in table.Controls.OfType<CheckBox>())
                        box.Checked = true;
                    Ui.Call(app.Main, "button1_Click", app.Main, EventArgs.Empty);
                });
                Assert.True(Ui.HasMessage("This function is available only in PRO or trial mode"));

                // The two paths kept in Main's static fields point at the switches' latest
                // configs.
                string[][] rows = Compare(app, Main.firstSwitchConfigPath, Main.secondSwitchConfigPath);
                Assert.Contains(rows, r => r[1] == "hostname SW1" && r[0] != "Window");
                Assert.Contains(rows, r => r[2] == "hostname SW2" && r[0] != "Window");
                // A line both configs share, such as ip http server, is one Window row with the
                // same text on each side.
                Assert.Contains(rows, r => r[1] == "ip http server" && r[2] == "ip http server" && r[0] == "Window");
            }
        }
    }
}
