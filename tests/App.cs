using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRILEDOR.Tests
{
    /// <summary>
    /// The program started on its own data folder, as Program.Main starts it: Main is created and
    /// shown, so Form1_Load runs, with no licence.
    /// </summary>
    public class App : IDisposable
    {
        public Main Main;
        public string Data;

        public const string Settings = "<Debug>False</Debug><PreviewCMD>True</PreviewCMD><TimeoutMs>150</TimeoutMs><KeepConfig>True</KeepConfig><MaxSavedConfig>20</MaxSavedConfig><InstallID>Windows</InstallID><VerPRO>false</VerPRO><VerDemo>false</VerDemo>";

        /// <param name="sites">Site elements for a new library; null starts on an empty folder.</param>
        /// <param name="data">The data folder of an earlier start, to start again on it.</param>
        public App(string sites = null, string settings = Settings, string data = null)
        {
            Data = data ?? Ui.TempDir();
            if (sites != null)
                File.WriteAllText(Path.Combine(Data, "PRILEDOR.xml"), "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Library><Sites><Site Name=\"qcsite\"><Switches /></Site>" + sites + "</Sites>" + settings + "</Library>");
            Ui.ClearMessages();
            Ui.Answer = DialogResult.OK;
            Main = Ui.Get(() =>
            {
                // Main's statics are first touched here, on the UI thread, as in the program.
                Main.path = Data;
                // Statics the program fills once per process.
                Main.dictionaryBitToMask.Clear();
                Main.IfSel.Clear();
                Main.curSiteName = null;
                Main.curSwitchName = null;
                Main.firstSwitchConfigPath = null;
                Main.secondSwitchConfigPath = null;
                Main m = new Main();
                m.Show();
                return m;
            });
        }

        /// <summary>A library site's XML, holding switches given as name, IP, username, password, enable password.</summary>
        public static string Site(string name, params string[][] switches)
        {
            string xml = "<Site Name=\"" + name + "\"><Switches>";
            foreach (string[] sw in switches)
                xml += "<Switch Name=\"" + sw[0] + "\"><IP>" + sw[1] + "</IP><Username>" + sw[2] + "</Username><Password>" + sw[3] + "</Password><EnablePassword>" + sw[4] + "</EnablePassword><ConnType>Telnet</ConnType><LastRefresh>0</LastRefresh></Switch>";
            return xml + "</Switches></Site>";
        }

        public static readonly string[] Sw1 = { "sw1", Switches.Sw1, "admin", "pw", "en" };
        public static readonly string[] Sw2 = { "sw2", Switches.Sw2, "netadmin", "sw2pw", "sw2en" };

        /// <summary>Double-clicks a node of the library tree, as deviceTree_DoubleClick takes it.</summary>
        public void Open(string site, string sw = null)
        {
            Ui.Run(() =>
            {
                TreeNode node = Main.deviceTree.Nodes[site];
                Main.deviceTree.SelectedNode = sw == null ? node : node.Nodes[sw];
                Ui.Call(Main, "deviceTree_DoubleClick", Main.deviceTree, EventArgs.Empty);
            });
        }

        public T Field<T>(string name)
        {
            return Ui.Field<T>(Main, name);
        }

        /// <summary>Calls one of Main's handlers on the UI thread.</summary>
        public void Call(string method, params object[] args)
        {
            Ui.Run(() => Ui.Call(Main, method, args));
        }

        public void Click(string handler)
        {
            Call(handler, Main, EventArgs.Empty);
        }

        public string Xml()
        {
            return Ui.Get(() => { Main.fs.Position = 0; return new StreamReader(Main.fs).ReadToEnd(); });
        }

        /// <summary>
        /// Disposes the other forms without their closing events (Quick connect's would load the
        /// switch again), then closes Main, which closes its files.
        /// </summary>
        public void Dispose()
        {
            Ui.Run(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Main).ToList())
                    form.Dispose();
                Main.Close();
            });
            lock (Ui.Messages)
                Assert.True(Ui.Errors.Count == 0, "The program threw: " + String.Join(" | ", Ui.Errors));
        }
    }
}
