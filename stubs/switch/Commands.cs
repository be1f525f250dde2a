// Stand-in for a Cisco IOS switch, used to run PRILEDOR against.
// Exec commands: every reply is built from the state, in the shapes PRILEDOR's parsers read.
// Output lines end with "\n".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace StandInSwitch
{
    public partial class SwitchState
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // IOS abbreviation: word i is a prefix of keyword kw.
        static bool M(string[] w, int i, string kw)
        {
            return i < w.Length && kw.StartsWith(w[i].ToLowerInvariant());
        }

        // Runs an exec command, with an optional "| include regex" filter.
        public string Exec(string line, bool priv, Session s)
        {
            int bar = line.IndexOf('|');
            string filter = bar < 0 ? null : line.Substring(bar + 1).Trim();
            string[] w = Words(bar < 0 ? line : line.Substring(0, bar));
            string o = Run(w, priv, s);
            if (filter == null)
            {
                return o;
            }
            string[] f = filter.Split(new[] { ' ' }, 2);
            Regex re;
            try
            {
                re = new Regex(f.Length > 1 ? f[1].Trim() : "");
            }
            catch (ArgumentException)
            {
                throw new Bad(w.Length + 1);
            }
            // Only the include filter is accepted here; IOS also takes exclude, begin and section
            // after the bar, and this stub reports those as invalid input.
            if (!M(f, 0, "include") || f[0] == "")
            {
                throw new Bad(w.Length);
            }
            string[] lines = o.Split('\n');
            return string.Concat(lines.Take(lines.Length - 1).Where(l => re.IsMatch(l)).Select(l => l + "\n"));
        }

        string Run(string[] w, bool priv, Session s)
        {
            if (w.Length == 0)
            {
                return "";
            }
            if (M(w, 0, "show") && w.Length > 1)
            {
                return Show(w);
            }
            if (M(w, 0, "ping") && w.Length > 1)
            {
                return Ping(w);
            }
            // Any terminal command is accepted and ignored, and no output is ever paged, whereas
            // IOS pages long output until terminal length 0 is set.
            if (M(w, 0, "terminal") && w.Length > 1)
            {
                return "";
            }
            if (!priv)
            {
                throw new Bad(0);
            }
            if (M(w, 0, "write") && (w.Length == 1 || M(w, 1, "memory")))
            {
                Save();
                return "Building configuration...\n[OK]\n";
            }
            if (M(w, 0, "configure") && w[0].Length > 3 && s != null && (w.Length == 1 || M(w, 1, "terminal")))
            {
                s.Mode = Mode.Config;
                return "Enter configuration commands, one per line.  End with CNTL/Z.\n";
            }
            if (M(w, 0, "energywise") && M(w, 1, "query") && Energy)
            {
                return Query(w);
            }
            throw new Bad(0);
        }

        string Show(string[] w)
        {
            if (M(w, 1, "version"))
            {
                return Version();
            }
            if (M(w, 1, "running-config"))
            {
                string body = string.Concat(ConfigLines(false).Select(l => l + "\n"));
                return "Building configuration...\n\nCurrent configuration : " + body.Length + " bytes\n" + body;
            }
            if (M(w, 1, "interfaces") && w.Length > 2)
            {
                if (M(w, 2, "status") && M(w, 3, "err-disabled"))
                {
                    return ErrDisabledPorts();
                }
                if (M(w, 2, "switchport"))
                {
                    return string.Concat(Ports().Select(Switchport));
                }
                return Interface(Canon(string.Join("", w.Skip(2))));
            }
            if (M(w, 1, "vlan") && (w.Length == 2 || M(w, 2, "brief")))
            {
                return VlanBrief();
            }
            if (M(w, 1, "vtp") && M(w, 2, "status"))
            {
                return VtpStatus();
            }
            if (M(w, 1, "vtp") && M(w, 2, "password"))
            {
                return "VTP Password: " + (Global("vtp password") ?? "") + "\n";
            }
            if (M(w, 1, "ip") && (M(w, 2, "route") || M(w, 2, "redirects")))
            {
                string gw = Global("ip default-gateway");
                return "Default gateway is " + (gw ?? "not set") + "\n\nHost               Gateway           Last Use    Total Uses  Interface\nICMP redirect cache is empty\n";
            }
            if (M(w, 1, "ip") && M(w, 2, "arp"))
            {
                return Arp(w.Length > 3 ? w[3] : null);
            }
            if (M(w, 1, "errdisable") && M(w, 2, "detect"))
            {
                return ErrTable(false);
            }
            if (M(w, 1, "errdisable") && M(w, 2, "recovery"))
            {
                return ErrTable(true);
            }
            if (M(w, 1, "energywise") && Energy)
            {
                if (M(w, 2, "version"))
                {
                    // Enabled only while a domain is configured, as IOS reports it.
                    return "EnergyWise is " + (Global("energywise domain") == null ? "Disabled" : "Enabled") + "\nIOS Version: " + Info("version") + "\nEnergyWise Specification: (fcs) 2.8\n";
                }
                if (M(w, 2, "neighbors"))
                {
                    return EwNeighbors();
                }
                if (M(w, 2, "children"))
                {
                    return EwChildren();
                }
                if (M(w, 2, "level") && M(w, 3, "children"))
                {
                    return EwLevels();
                }
                throw new Bad(2);
            }
            if (M(w, 1, "cdp") && M(w, 2, "neighbors"))
            {
                return Cdp();
            }
            if (M(w, 1, "logging"))
            {
                int n = Sec("log").Count;
                return "Syslog logging: enabled (0 messages dropped, 0 messages rate-limited, 0 flushes, 0 overruns, xml disabled, filtering disabled)\n"
                    + "    Console logging: level debugging, " + n + " messages logged, xml disabled,\n"
                    + "    Monitor logging: level debugging, 0 messages logged, xml disabled,\n"
                    + "    Buffer logging:  level debugging, " + n + " messages logged, xml disabled,\n"
                    + "    Trap logging: level informational, " + n + " message lines logged\n\n"
                    + "Log Buffer (4096 bytes):\n\n" + string.Concat(Sec("log").Select(l => l + "\n"));
            }
            if (M(w, 1, "mac-address-table") && w[1].Length > 3)
            {
                return Mac(w, 2);
            }
            if (M(w, 1, "mac") && M(w, 2, "address-table"))
            {
                return Mac(w, 3);
            }
            throw new Bad(1);
        }

        string Version()
        {
            string image = Info("image");
            string family = image.Split('-')[0];
            return string.Format(Inv,
                "Cisco IOS Software, {0} Software ({1}), Version {2}, RELEASE SOFTWARE (fc1)\n"
                + "Technical Support: http://www.cisco.com/techsupport\nCopyright (c) 1986-2014 by Cisco Systems, Inc.\n\n"
                + "ROM: Bootstrap program is {0} boot loader\n\n"
                + "System returned to ROM by power-on\nSystem image file is \"flash:/{3}.bin\"\n\n"
                + "Model number                    : {4}\nSystem serial number            : {5}\n",
                family, image, Info("version"), image.ToLowerInvariant(), Info("model"), Info("serial"));
        }

        // ---- interfaces ----

        string LinkState(string port, out bool down)
        {
            List<Entry> c = IfLines(port);
            string[] row = Rows("ports").First(r => r[0] == port);
            down = true;
            if (Has(c, "shutdown"))
            {
                return "disabled";
            }
            if (Rows("errdisabled").Any(r => r[0] == port))
            {
                return "err-disabled";
            }
            down = row.Length < 2 || row[1] != "up";
            return down ? "notconnect" : "connected";
        }

        string ErrDisabledPorts()
        {
            var sb = new StringBuilder("\nPort      Name               Status       Reason               Err-disabled Vlans\n");
            foreach (string[] r in Rows("errdisabled"))
            {
                string d = Val(IfLines(r[0]), "description") ?? "";
                sb.AppendFormat("{0,-10}{1,-19}err-disabled {2}\n", r[0], d.Length > 18 ? d.Substring(0, 18) : d, r[1]);
            }
            return sb.ToString();
        }

        string VlanLabel(string id)
        {
            int n;
            string name = int.TryParse(id, out n) ? VlanName(n) : null;
            return id + " (" + (name ?? "Inactive") + ")";
        }

        string Switchport(string port)
        {
            List<Entry> c = IfLines(port);
            bool down;
            LinkState(port, out down);
            string mode = Val(c, "switchport mode");
            string adm = mode == "trunk" ? "trunk" : mode == "access" ? "static access" : mode == "dynamic desirable" ? mode : "dynamic auto";
            string voice = Val(c, "switchport voice vlan");
            // The native VLAN and the pruning list are fixed text here, so a configured native
            // VLAN never shows, unlike IOS, which reports the configured value.
            return "Name: " + port + "\nSwitchport: " + (Has(c, "shutdown") ? "Disabled" : "Enabled")
                + "\nAdministrative Mode: " + adm + "\nOperational Mode: " + (down ? "down" : adm == "trunk" ? "trunk" : "static access")
                + "\nAdministrative Trunking Encapsulation: dot1q\nNegotiation of Trunking: " + (adm == "trunk" ? "On" : "Off")
                + "\nAccess Mode VLAN: " + VlanLabel(Val(c, "switchport access vlan") ?? "1")
                + "\nTrunking Native Mode VLAN: 1 (default)\nVoice VLAN: " + (voice == null ? "none" : VlanLabel(voice))
                + "\nTrunking VLANs Enabled: " + (Val(c, "switchport trunk allowed vlan") ?? "ALL")
                + "\nPruning VLANs Enabled: 2-1001\n\nProtected: false\nAppliance trust: none\n\n";
        }

        string Interface(string name)
        {
            if (name == null)
            {
                throw new Bad(2);
            }
            Entry b = Block("interface " + name);
            if (b == null || name.Contains("/") && !Ports().Contains(Short(name)))
            {
                throw new Bad(2);
            }
            string status, addr = "";
            if (name.StartsWith("Vlan"))
            {
                status = Has(b.Sub, "shutdown") ? "administratively down, line protocol is down" : "up, line protocol is up";
                string ip = Val(b.Sub, "ip address");
                string[] dhcp = Rows("dhcp").FirstOrDefault(r => r[0] == name);
                if (ip == "dhcp")
                {
                    addr = dhcp == null ? "  Internet address will be negotiated using DHCP\n" : "  Internet address is " + dhcp[1] + "\n";
                }
                else if (ip != null && Words(ip).Length == 2)
                {
                    int bits = Words(ip)[1].Split('.').Sum(o => Convert.ToString(int.Parse(o), 2).Count(ch => ch == '1'));
                    addr = "  Internet address is " + Words(ip)[0] + "/" + bits + "\n";
                }
                // Every SVI reports the same fixed MAC address, where IOS shows the switch's own
                // hardware address.
                status += "\n  Hardware is EtherSVI, address is 0011.2233.4400 (bia 0011.2233.4400)";
            }
            else
            {
                bool down;
                string st = LinkState(Short(name), out down);
                status = (st == "disabled" ? "administratively down" : down ? "down" : "up") + ", line protocol is "
                    + (down ? "down" : "up") + " (" + st + ")\n  Hardware is " + (name.StartsWith("Fa") ? "Fast Ethernet" : "Gigabit Ethernet");
                string d = Val(b.Sub, "description");
                addr = d == null ? "" : "  Description: " + d + "\n";
            }
            // MTU, bandwidth and delay are the same fixed values for every interface, Gigabit
            // ports included, whereas IOS reports each interface's own, such as 1000000 Kbit/sec
            // for a Gigabit port.
            return name + " is " + status + "\n" + addr + "  MTU 1500 bytes, BW 100000 Kbit/sec, DLY 100 usec,\n  Encapsulation ARPA, loopback not set\n";
        }

        // ---- VLANs, VTP, err-disable ----

        public string VlanName(int id)
        {
            string[] fixedNames = { "fddi-default", "token-ring-default", "fddinet-default", "trnet-default" };
            if (id == 1 || id >= 1002 && id <= 1005)
            {
                return id == 1 ? "default" : fixedNames[id - 1002];
            }
            Entry b = Block("vlan " + id);
            return b == null ? null : Val(b.Sub, "name") ?? "VLAN" + id.ToString("D4");
        }

        public List<int> VlanIds()
        {
            var ids = new List<int> { 1, 1002, 1003, 1004, 1005 };
            ids.AddRange(Config.Where(e => e.Sub != null && Regex.IsMatch(e.Text, @"^vlan \d+$")).Select(e => int.Parse(e.Text.Substring(5))));
            return ids.Distinct().OrderBy(i => i).ToList();
        }

        string VlanBrief()
        {
            var sb = new StringBuilder("VLAN Name                             Status    Ports\n---- -------------------------------- --------- -------------------------------\n");
            foreach (int id in VlanIds())
            {
                // Access ports (and voice VLAN ports) are listed; trunks and bundle members are not.
                List<string> ports = Ports().Where(p =>
                {
                    List<Entry> c = IfLines(p);
                    return Val(c, "switchport mode") != "trunk" && Val(c, "channel-group") == null
                        && ((Val(c, "switchport access vlan") ?? "1") == id.ToString() || Val(c, "switchport voice vlan") == id.ToString());
                }).ToList();
                string head = string.Format("{0,-4} {1,-32} {2,-9} ", id, VlanName(id), id >= 1002 && id <= 1005 ? "act/unsup" : "active");
                sb.Append(ports.Count == 0 ? head.TrimEnd() + "\n" : "");
                for (int i = 0; i < ports.Count; i += 4)
                {
                    sb.Append((i > 0 ? new string(' ', 48) : head) + string.Join(", ", ports.Skip(i).Take(4)) + (i + 4 < ports.Count ? "," : "") + "\n");
                }
            }
            return sb.ToString();
        }

        string VtpStatus()
        {
            string mode = VtpMode();
            return "VTP Version                     : running VTP1 (VTP2 capable)\nConfiguration Revision          : " + (mode == "transparent" ? 0 : 1)
                + "\nMaximum VLANs supported locally : 255\nNumber of existing VLANs        : " + VlanIds().Count
                + "\nVTP Operating Mode              : " + char.ToUpper(mode[0]) + mode.Substring(1)
                + "\nVTP Domain Name                 : " + (Global("vtp domain") ?? "")
                + "\nVTP Pruning Mode                : Disabled\nVTP V2 Mode                     : Disabled\nVTP Traps Generation            : Disabled\n";
        }

        string ErrTable(bool recovery)
        {
            var sb = new StringBuilder(recovery ? "ErrDisable Reason            Timer Status\n-----------------            --------------\n"
                : "ErrDisable Reason            Detection    Mode\n-----------------            ---------    ----\n");
            string[] reasons = Words(Info("reasons"));
            foreach (string r in reasons)
            {
                bool on = recovery ? Has(Config, "errdisable recovery cause " + r) : !Has(Config, "no errdisable detect cause " + r);
                sb.Append(r.PadRight(29) + (recovery ? (on ? "Enabled" : "Disabled") : (on ? "Enabled" : "Disabled").PadRight(13) + "port") + "\n");
            }
            if (recovery)
            {
                int iv = int.Parse(Global("errdisable recovery interval") ?? "300");
                sb.Append("\nTimer interval: " + iv + " seconds\n\nInterfaces that will be enabled at the next timeout:\n\n"
                    + "Interface       Errdisable reason       Time left(sec)\n---------       -----------------       --------------\n");
                foreach (string[] r in Rows("errdisabled").Where(r => Has(Config, "errdisable recovery cause " + r[1])))
                {
                    sb.AppendFormat("{0,-16}{1,-24}{2}\n", r[0], r[1], iv - (int)(DateTime.Now - Started).TotalSeconds % iv);
                }
            }
            return sb.ToString();
        }

        // ---- CDP and EnergyWise ----

        string Cdp()
        {
            var sb = new StringBuilder();
            foreach (string[] r in Rows("cdp"))
            {
                sb.Append("-------------------------\nDevice ID: " + r[0] + "\nEntry address(es): \n  IP address: " + r[1]
                    + "\nPlatform: " + r[2] + ",  Capabilities: " + r[3] + " \nInterface: " + Canon(r[4])
                    + ",  Port ID (outgoing port): " + r[5] + "\nHoldtime : 150 sec\n\nadvertisement version: 2\n\n");
            }
            return sb + "\nTotal cdp entries displayed : " + Rows("cdp").Count + "\n";
        }

        string EwNeighbors()
        {
            var sb = new StringBuilder("Id   Neighbor Name                 Ip:Port                  Prot   Capability\n--   -------------                 -------                  ----   ----------\n");
            int i = 1;
            foreach (string[] r in Rows("ewneighbors"))
            {
                sb.AppendFormat("{0,-5}{1,-30}{2,-25}udp    S I\n", i++, r[0], r[1]);
            }
            return sb.ToString();
        }

        string EwChildren()
        {
            double parent = double.Parse(Info("ew-watts"), Inv), total = parent;
            var sb = new StringBuilder("Interface   Role              Name                 Usage       Lvl  Imp  Type\n---------   ----              ----                 -----       ---  ---  ----\n");
            sb.AppendFormat(Inv, "{0,-12}{1,-18}{2} {3:0.0}  (W)  10   1    parent\n", "", "parent", Host.PadRight(20), parent);
            foreach (string[] r in Rows("ewchildren"))
            {
                total += double.Parse(r[3], Inv);
                sb.AppendFormat("{0,-12}{1,-18}{2} {3}  (W)  {4,-4} 1    PoE\n", r[0], r[1], r[2].PadRight(20), r[3], r[4]);
            }
            return sb.AppendFormat(Inv, "\nTotal Displayed: {0}    Usage: {1:0.0}\n", Rows("ewchildren").Count + 1, total).ToString();
        }

        string EwLevels()
        {
            var sb = new StringBuilder("Levels (Watts)\nInterface   Name                 0     1     2     3     4     5     6     7     8     9     10\n");
            foreach (string[] r in Rows("ewchildren"))
            {
                sb.Append((r[0].PadRight(12) + r[2].PadRight(20) + " " + string.Concat(Words(r[5]).Select(x => x.PadRight(6)))).TrimEnd() + "\n");
            }
            return sb.ToString();
        }

        // energywise query importance 100 name|keywords X set level N
        string Query(string[] w)
        {
            int level;
            if (!M(w, 2, "importance") || w.Length < 4 || !Regex.IsMatch(w[3], @"^\d+$"))
            {
                throw new Bad(w.Length < 4 ? 2 : 3);
            }
            bool byName = M(w, 4, "name");
            if (!byName && !M(w, 4, "keywords") || w.Length < 6)
            {
                throw new Bad(4);
            }
            if (!M(w, 6, "set") || !M(w, 7, "level") || w.Length != 9 || !int.TryParse(w[8], out level) || level < 0 || level > 10)
            {
                throw new Bad(Math.Min(w.Length - 1, 8));
            }
            List<string> children = Sec("ewchildren");
            int k = 0;
            for (int i = 0; i < children.Count; i++)
            {
                string[] r = children[i].Split('|').Select(x => x.Trim()).ToArray();
                List<Entry> c = IfLines(r[0]);
                bool hit = byName ? r[2] == w[5] || Val(c, "energywise name") == w[5]
                    : (Val(c, "energywise keywords") ?? "").Split(',').Contains(w[5]);
                if (hit && !Has(c, "no energywise"))
                {
                    r[4] = level.ToString();
                    children[i] = string.Join("|", r);
                    k++;
                }
            }
            return "EnergyWise query, timeout is 6 seconds:\n" + new string('!', k) + "\nSuccess rate is (" + k + "/" + k + ") setting entities\n";
        }

        // ---- MAC, ARP, ping ----

        string Mac(string[] w, int i)
        {
            IEnumerable<string[]> rows = Rows("mac");
            if (M(w, i, "address"))
            {
                if (w.Length <= i + 1)
                {
                    // An address keyword with no MAC after it gives empty output in this stub,
                    // where IOS answers "% Incomplete command.".
                    return "";
                }
                if (!Regex.IsMatch(w[i + 1], @"^[0-9a-fA-F]{4}\.[0-9a-fA-F]{4}\.[0-9a-fA-F]{4}$"))
                {
                    throw new Bad(i + 1);
                }
                rows = rows.Where(r => string.Equals(r[1], w[i + 1], StringComparison.OrdinalIgnoreCase));
            }
            else if (M(w, i, "interface"))
            {
                string n = Canon(string.Join("", w.Skip(i + 1)));
                if (n == null)
                {
                    throw new Bad(i + 1);
                }
                rows = rows.Where(r => r[3] == Short(n));
            }
            var sb = new StringBuilder("          Mac Address Table\n-------------------------------------------\n\nVlan    Mac Address       Type        Ports\n----    -----------       --------    -----\n");
            List<string[]> list = rows.ToList();
            foreach (string[] r in list)
            {
                sb.AppendFormat("{0,4}    {1}    {2,-12}{3}\n", r[0], r[1].ToLowerInvariant(), r[2], r[3]);
            }
            return sb + "Total Mac Addresses for this criterion: " + list.Count + "\n";
        }

        string Arp(string ip)
        {
            List<string[]> rows = Rows("arp").Where(r => ip == null || r[0] == ip).ToList();
            if (rows.Count == 0)
            {
                return "";
            }
            var sb = new StringBuilder("Protocol  Address          Age (min)  Hardware Addr   Type   Interface\n");
            foreach (string[] r in rows)
            {
                sb.Append(string.Format("Internet  {0,-16}{1,8}   {2,-14}  ARPA   {3}", r[0], r[2], r[1], r.Length > 3 && r[1] != "Incomplete" ? r[3] : "").TrimEnd() + "\n");
            }
            return sb.ToString();
        }

        string Ping(string[] w)
        {
            int i = M(w, 1, "ip") && w.Length > 2 ? 2 : 1;
            System.Net.IPAddress a;
            if (!System.Net.IPAddress.TryParse(w[i], out a) || w[i].Split('.').Length != 4)
            {
                throw new Bad(i);
            }
            int n = M(w, i + 1, "repeat") && w.Length > i + 2 ? int.Parse(w[i + 2]) : 5;
            // No packets are sent. The ping succeeds only when the address has an ARP row that is
            // not Incomplete or is a CDP neighbour address, and then every echo succeeds. IOS
            // instead sends real ICMP echoes.
            bool ok = Rows("arp").Any(r => r[0] == w[i] && r[1] != "Incomplete") || Rows("cdp").Any(r => r[1] == w[i]);
            return "Type escape sequence to abort.\nSending " + n + ", 100-byte ICMP Echos to " + w[i] + ", timeout is 2 seconds:\n"
                + new string(ok ? '!' : '.', n) + "\nSuccess rate is " + (ok ? 100 : 0) + " percent (" + (ok ? n : 0) + "/" + n + ")"
                + (ok ? ", round-trip min/avg/max = 1/1/1 ms" : "") + "\n";
        }
    }
}
