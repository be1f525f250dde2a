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
