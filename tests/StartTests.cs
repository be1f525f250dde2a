/*
 * Checks the first start with no library file and with a truncated one. Each time a new library is
 * written with PreviewCMD True, TimeoutMs 150 and VerPRO false, the licence stays off, the device
 * tree is disabled, and the Quick connect and Settings forms open with the defaults shown.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace PRILEDOR.Tests
{
    public class StartTests : UiTest
    {
        [Theory]
        [InlineData(null)]
        // A library cut short: it is replaced by a new one.
        [InlineData("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Library><Sites><Site Name=\"lab\">")]
        public void FirstStartCreatesTheLibraryAndKeepsTheLicenceOff(string library)
        {
            // As in a new process, before the options are read.
            Ui.Run(() => { Main.timeoutMS = 0; Main.previewCMD = false; });
            // A new empty data folder, so no library from another test is read.
            string data = Ui.TempDir();
            if (library != null)
                File.WriteAllText(Path.Combine(data, "PRILEDOR.xml"), library);
            // Only the data folder is passed by name, and the other App parameters keep their
            // defaults.
            using (App app = new App(data: data))
            {
                Ui.WaitForMessage("This is the first time you open PRILEDOR");
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(app.Data, "PRILEDOR.xml"));
                Assert.NotNull(doc.SelectSingleNode("/Library/Sites/Site[@Name='qcsite']/Switches"));
                Assert.Equal("True", doc.SelectSingleNode("/Library/PreviewCMD").InnerText);
                Assert.Equal("150", doc.SelectSingleNode("/Library/TimeoutMs").InnerText);
                Assert.Equal("false", doc.SelectSingleNode("/Library/VerPRO").InnerText);
                Assert.NotEqual("Linux", Main.installID);
                Assert.False(Main.ver_pro || Main.ver_demo);
                Assert.False(Ui.Get(() => app.Main.deviceTree.Enabled));
                Assert.NotNull(Ui.OpenForm<Quick_connect>());
                Settings settings = Ui.OpenForm<Settings>();
                Assert.Equal("150", Ui.Get(() => Ui.Field<System.Windows.Forms.TextBox>(settings, "textBoxTimeout").Text));
                Assert.True(Ui.Get(() => Ui.Field<System.Windows.Forms.CheckBox>(settings, "checkBoxPreviewCommands").Checked));
            }
        }
    }
}
