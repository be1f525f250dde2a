/*
 * Tests connecting to a switch and reading its state. Quick connect to SW1 over Telnet is checked
 * for model, ports, VLANs, switch-wide settings, the library entry under site qcsite and switch
 * qcswitch, and one saved .cfg revision. A read of SW2 over HTTP in the same Main must show none
 * of SW1's switch-wide values. Three failed connects are checked by the message shown: a refused
 * password, no switch at the address, and an address that does not parse.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace PRILEDOR.Tests
{
    /// <summary>Quick connect and the refresh of a switch over Telnet and over HTTP.</summary>
    public class RefreshTests : UiTest
    {
        [Fact]
        public void QuickConnectOverTelnetLoadsTheSwitch()
        {
            // VLAN 10 leases a /31 address.
            using (Switches switches = new Switches(sw1 => sw1.Replace("10.0.10.50/24", "10.0.10.50/31")))
            using (App app = new App(""))
            {
                Switches.Sw1Telnet(app);
                Switch sw = app.Main.curSwitch;
                Assert.Equal("WS-C2960-24TT-L", sw.GetModel());
                Assert.Equal("12.2(55)SE5", sw.GetVersion());
                // Ports are compared in order, Fast Ethernet ports first and the gigabit uplink
                // last.
                Assert.Equal(new[] { "Fa0/1", "Fa0/2", "Fa0/3", "Fa0/4", "Gi0/1" }, sw.interfaces.Select(i => i.getName()));
                Assert.Equal("10", Switches.Port(app, "Fa0/2").getIfAccessVLAN());
                Assert.Equal("20", Switches.Port(app, "Fa0/2").getIfVoiceVLAN());
                Assert.Equal("bpduguard", Switches.Port(app, "Fa0/3").getErrDisCause());
                Assert.Equal(new[] { "1", "10", "20", "99" }, sw.VLANs.Select(v => v.getVLANId()));
                Assert.Equal("10.0.10.50", sw.dictionaryVLAN["10"].getVLANIP());
                Assert.Equal("255.255.255.254", sw.dictionaryVLAN["10"].getVLANMask());
                Assert.Equal("transparent", sw.GetVTPMode());
                Assert.Equal("10.0.0.1", sw.GetDefaultGateway());
                Assert.True(sw.getDot1xRadius());
                Assert.Contains("SW2", sw.CDP.Select(c => c.getDeviceID()));
                Assert.Equal("LAB", sw.getEnergyWiseDomain());

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(app.Xml());
                // The quick-connect switch is stored in the site qcsite under the name qcswitch.
                XmlNode node = doc.SelectSingleNode("/Library/Sites/Site[@Name='qcsite']/Switches/Switch[@Name='qcswitch']");
                Assert.Equal("127.0.0.2", node["IP"].InnerText);
                // Five Interface nodes, one for each port listed above.
                Assert.Equal(5, node.SelectNodes("Interfaces/Interface").Count);
                // The first refresh writes exactly one revision file.
                Assert.Single(Directory.GetFiles(Path.Combine(app.Data, "Sites/qcsite/qcswitch"), "*.cfg"));
                Assert.Equal("Working on 127.0.0.2", Ui.Get(() => app.Field<System.Windows.Forms.Label>("labelConnectedTo").Text));

                // SW2, read next in the same Main, shows none of SW1's switch-wide values.
                Switches.Sw2Http(app);
                // Both the form controls and the switch object are checked, so neither keeps SW1's
                // settings.
                Assert.False(Ui.Get(() => app.Field<System.Windows.Forms.CheckBox>("checkBoxEnableEnergyWise").Checked));
                Assert.Equal("", Ui.Get(() => app.Field<System.Windows.Forms.TextBox>("textBoxEnergyWiseDomain").Text));
                Assert.False(app.Main.curSwitch.GetSTPPortFastDefault());
                Assert.False(app.Main.curSwitch.getDot1xRadius());
            }
        }

        [Fact]
        public void RefreshOverHttpReadsTheSwitch()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                Switches.Sw2Http(app);
                Switch sw = app.Main.curSwitch;
                Assert.Equal("WS-C2960X-24PS-L", sw.GetModel());
                Assert.Equal(new[] { "Gi1/0/1", "Gi1/0/2", "Gi1/0/3", "Gi1/0/4" }, sw.interfaces.Select(i => i.getName()));
                // The HTTP read also carries link state, and Gi1/0/3 reads as down.
                Assert.False(Switches.Port(app, "Gi1/0/3").getLinkStatus());
                Assert.Equal("10.0.30.2", sw.dictionaryVLAN["30"].getVLANIP());
                Assert.Equal("server", sw.GetVTPMode());
                Assert.Contains("SW1", sw.CDP.Select(c => c.getDeviceID()));
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedAndNothingIsSaved()
        {
            using (Switches switches = new Switches())
            using (App app = new App(""))
            {
                // Only the password is wrong here. The switch refuses the login, and the entry
                // must stay as first created.
                Switches.QuickConnect(app, Switches.Sw1, "admin", "wrong", "en", "Telnet");
                Assert.True(Ui.HasMessage("Switch authentication failed"));
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(app.Xml());
                XmlNode node = doc.SelectSingleNode("/Library/Sites/Site[@Name='qcsite']/Switches/Switch[@Name='qcswitch']");
                // LastRefresh stays 0 and no Interface nodes are written, so nothing from the
                // failed login was stored.
                Assert.Equal("0", node["LastRefresh"].InnerText);
                Assert.Empty(node.SelectNodes("Interfaces/Interface"));
                // Nothing was asked for, so nothing is queued for the next Apply.
                Assert.Null(app.Main.curSwitch.getBuffer());
            }
        }

        [Fact]
        public void NoSwitchAtTheAddressFailsToConnect()
        {
            using (App app = new App(""))
            {
                Switches.QuickConnect(app, "127.0.0.9", "admin", "pw", "en", "Telnet");
                Assert.True(Ui.HasMessage("Switch connection failed"));
            }
        }

        [Fact]
        public void RefreshRefusesABadAddress()
        {
            using (App app = new App(""))
            {
                // 256 is outside the 0 to 255 range of an IPv4 octet. The address is refused and
                // quoted back inside spaced parentheses.
                Switches.QuickConnect(app, "10.0.0.256", "admin", "pw", "en", "Telnet");
                Assert.True(Ui.HasMessage("Invalid switch IP address ( 10.0.0.256 )"));
            }
        }
    }
}
