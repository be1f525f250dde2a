using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StandInSwitch;

namespace PRILEDOR.Tests
{
    /// <summary>
    /// The two stand-in switches of stubs/switch, SW1 on 127.0.0.2 and SW2 on 127.0.0.3, each on
    /// its own copy of its state file; sw1, when given, changes SW1's state text before it starts.
    /// </summary>
    public class Switches : IDisposable
    {
        public const string Sw1 = "127.0.0.2", Sw2 = "127.0.0.3";
        public string State1, State2;
        private SwitchServer server1, server2;

        public Switches(Func<string, string> sw1 = null)
        {
            string dir = Ui.TempDir();
            string outputDir = AppDomain.CurrentDomain.BaseDirectory;
            State1 = Path.Combine(dir, "sw1.txt");
            State2 = Path.Combine(dir, "sw2.txt");
            File.Copy(Path.Combine(outputDir, "sw1.txt"), State1);
            File.Copy(Path.Combine(outputDir, "sw2.txt"), State2);
            if (sw1 != null)
                File.WriteAllText(State1, sw1(File.ReadAllText(State1)));
            server1 = new SwitchServer(Sw1, State1);
            server2 = new SwitchServer(Sw2, State2);
            server1.Start();
            server2.Start();
        }

        public void Dispose()
        {
            server1.Dispose();
            server2.Dispose();
        }

        /// <summary>
        /// Connects with the Quick connect form's own fields and button, then waits for the
        /// refresh that Main starts when the form closes.
        /// </summary>
        public static void QuickConnect(App app, string ip, string user, string password, string enable, string connType)
        {
            // The one Main opened at start, else the quick connect button's.
            Quick_connect qc = Ui.OpenForm<Quick_connect>();
            if (qc == null)
            {
                app.Click("buttonQuickConnect_Click");
                qc = Ui.OpenForm<Quick_connect>();
            }
            Ui.Run(() =>
            {
                Ui.Field<TextBox>(qc, "textBoxIP").Text = ip;
                Ui.Field<TextBox>(qc, "textBoxUsername").Text = user;
                Ui.Field<TextBox>(qc, "textBoxPassword").Text = password;
                Ui.Field<TextBox>(qc, "textBoxEnablePassword").Text = enable;
                ComboBox type = Ui.Field<ComboBox>(qc, "comboBoxConnType");
                Select(type, connType);
                Ui.Call(qc, "buttonConnect_Click", qc, EventArgs.Empty);
            });
            WaitForRefresh(app);
        }

        public static void Sw1Telnet(App app)
        {
            QuickConnect(app, Sw1, "admin", "pw", "en", "Telnet");
        }

        public static void Sw1Http(App app)
        {
            QuickConnect(app, Sw1, "admin", "pw", "en", "HTTP");
        }

        public static void Sw2Http(App app)
        {
            QuickConnect(app, Sw2, "netadmin", "sw2pw", "sw2en", "HTTP");
        }

        public static void Select(ComboBox combo, string text)
        {
            combo.SelectedIndex = combo.FindStringExact(text);
        }

        /// <summary>
        /// Waits for the refresh and for the progress bar's worker.
        /// </summary>
        public static void WaitForRefresh(App app)
        {
            Ui.WaitFor(() => !app.Field<System.ComponentModel.BackgroundWorker>("backgroundWorkerGetSwitchData").IsBusy && app.Field<Button>("buttonRefresh").Enabled, 120);
            WaitForProgress(app);
        }

        public static void WaitForProgress(App app)
        {
            Ui.WaitFor(() => !app.Field<System.ComponentModel.BackgroundWorker>("backgroundWorkerProgress").IsBusy);
        }

        /// <summary>The refresh icon, as the user clicks it.</summary>
        public static void Refresh(App app)
        {
            app.Click("pictureBoxRefreshConfig_Click");
            WaitForRefresh(app);
        }

        /// <summary>Apply, and Apply again in the Review preview.</summary>
        public static void Apply(App app)
        {
            app.Click("buttonApply_Click");
            Review review = Ui.OpenForm<Review>();
            Ui.Run(() => Ui.Call(review, "buttonApply_Click", review, EventArgs.Empty));
        }

        /// <summary>The newest running-config a refresh saved for the quick connect switch.</summary>
        public static string SavedConfig(App app)
        {
            return File.ReadAllText(new DirectoryInfo(Path.Combine(app.Data, "Sites/qcsite/qcswitch")).GetFiles("*.cfg").OrderByDescending(f => f.LastWriteTimeUtc).First().FullName);
        }

        public static Interface Port(App app, string name)
        {
            return app.Main.curSwitch.dictionaryInterface[name];
        }

        /// <summary>The control of a grid row, named after its port, in the given column.</summary>
        public static T Cell<T>(App app, string port, int column) where T : Control
        {
            TableLayoutPanel grid = app.Field<TableLayoutPanel>("tableLayoutPanelInterfaces");
            return Ui.Get(() => grid.Controls.OfType<T>().Single(c => c.Name == port && grid.GetColumn(c) == column));
        }
    }
}
