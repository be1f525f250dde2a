/*
 * Tests the Settings form, licence activation and the version check. Settings are changed through
 * the form's update handler. They are checked once in Main's static fields and again after a new
 * App reads the same data folder. The licence and version tests start a local WebServer on a fixed
 * port and route the program's web requests to it by setting the default proxy. The version string
 * given to each server decides the answer the version check reports.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using StandInWeb;
using Xunit;

namespace PRILEDOR.Tests
{
    /// <summary>
    /// Settings, licence activation and the version check. The outside web services are the
    /// stand-in of stubs/web, reached as the program's HTTP proxy.
    /// </summary>
    public class SettingsTests : UiTest
    {
        private static void UseWebStandIn(int port)
        {
            // The default proxy is process-wide, so later web requests from the program go to the
            // local server. The second argument, bypassOnLocal, leaves requests to local addresses
            // unproxied.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port, true);
        }

        private static Settings OpenSettings(App app)
        {
            // The pictureBox1 click on the main form opens the Settings form.
            app.Click("pictureBox1_Click");
            return Ui.OpenForm<Settings>();
        }

        [Fact]
        public void SettingsAreSavedAndReadAtTheNextStart()
        {
            string data;
            using (App app = new App(""))
            {
                data = app.Data;
                Settings settings = OpenSettings(app);
                Ui.Run(() =>
                {
                    Ui.Field<CheckBox>(settings, "checkBoxPreviewCommands").Checked = false;
                    Ui.Field<CheckBox>(settings, "checkBoxKeepConfig").Checked = false;
                    Ui.Field<TextBox>(settings, "textBoxTimeout").Text = "300";
                    // Not a number: the code keeps 0 for it.
                    Ui.Field<TextBox>(settings, "textBoxMaxSavedConfig").Text = "many";
                    Ui.Call(settings, "buttonSettingUpdate_Click", settings, EventArgs.Empty);
                });
                // The update takes effect at once in Main's static fields.
                Assert.False(Main.previewCMD);
                Assert.Equal(0, Main.MaxConfig);
            }
            // Main's fields are set to other values first, so the asserts below prove that the
            // second App read them from the saved file.
            Main.previewCMD = true;
            Main.timeoutMS = 150;
            using (App app = new App(null, null, data))
            {
                Assert.False(Main.previewCMD);
                Assert.False(Main.KeepConfig);
                Assert.Equal(300, Main.timeoutMS);
                // After the restart MaxConfig reads 20, although 0 was kept in the running program
                // before.
                Assert.Equal(20, Main.MaxConfig);
            }
        }

        [Fact]
        public void TrialAndProActivationAreRefusedByTheLicenceServer()
        {
            using (WebServer web = new WebServer("127.0.0.1", 18081, "0.9"))
            using (App app = new App(""))
            {
                web.Start();
                UseWebStandIn(18081);
                Settings settings = OpenSettings(app);
                Ui.Run(() =>
                {
                    Ui.Field<TextBox>(settings, "textBoxEmail").Text = "admin@example.com";
                    Ui.Field<TextBox>(settings, "textBoxLicenseKEY").Text = "AAAA-BBBB-CCCC";
                    Ui.Call(settings, "buttonEnableTrial_Click", settings, EventArgs.Empty);
                });
                // Both the trial and the key validation get the invalid-licence reply. Messages
                // are cleared in between so the second wait sees a new one.
                Ui.WaitForMessage("Invalid license.");
                Ui.ClearMessages();
                Ui.Run(() => Ui.Call(settings, "buttonValidateLicense_Click", settings, EventArgs.Empty));
                Ui.WaitForMessage("Invalid license.");
                Assert.False(Main.ver_demo || Main.ver_pro);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(app.Xml());
                Assert.Equal("false", doc.SelectSingleNode("/Library/VerPRO").InnerText);
                // The install ID written to the library must not read Linux.
                Assert.NotEqual("Linux", doc.SelectSingleNode("/Library/InstallID").InnerText);
            }
        }

        [Fact]
        public void ActivationWithoutAValidEmailIsRefused()
        {
            using (App app = new App(""))
            {
                Settings settings = OpenSettings(app);
                Ui.Run(() =>
                {
                    // The address has no domain part. No web server is started here, so the email
                    // check alone produces the message.
                    Ui.Field<TextBox>(settings, "textBoxEmail").Text = "admin@";
                    Ui.Call(settings, "buttonEnableTrial_Click", settings, EventArgs.Empty);
                });
                Ui.WaitForMessage("A valid email is mandatory");
            }
        }

        [Fact]
        public void VersionCheckTellsCurrentFromNewer()
        {
            using (WebServer current = new WebServer("127.0.0.1", 18082, "0.9"))
            using (WebServer newer = new WebServer("127.0.0.1", 18083, "1.0"))
            using (App app = new App(""))
            {
                current.Start();
                newer.Start();
                // The server on 18082, given 0.9, is reported as the latest version. The one on
                // 18083, given 1.0, is reported as a newer version.
                UseWebStandIn(18082);
                app.Click("buttonCheckUpgrade_Click");
                Ui.WaitForMessage("You got the last version of PRILEDOR");
                UseWebStandIn(18083);
                // The second click waits for the check button to be enabled again after the first
                // check.
                Ui.WaitFor(() => app.Field<Button>("buttonCheckUpgrade").Enabled);
                app.Click("buttonCheckUpgrade_Click");
                Ui.WaitForMessage("Version 1.0 of PRILEDOR available");
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(app.Xml());
                Assert.NotEqual("Linux", doc.SelectSingleNode("/Library/InstallID").InnerText);
            }
        }
    }
}
