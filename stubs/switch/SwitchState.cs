// Stand-in for a Cisco IOS switch, used to run PRILEDOR against.
// SwitchState: the state of one switch, loaded from and saved to a plain-text file, and the
// configuration-mode commands that change it.
//
// State file format: sections headed "[name]", one item a line; blank lines and lines starting
// with "#" are ignored. "[config]" comes last and holds the running-config as "sh run" prints
// it ("!" and "end" lines are ignored; indented lines belong to the block above them).
//   [info]         key value: model, serial, version, image, energywise on|off, ew-watts W,
//                  reasons <err-disable reason names>
//   [ports]        short-name up|down (physical link; "shutdown" and err-disable come on top)
//   [errdisabled]  short-name reason
//   [dhcp]         VlanN A.B.C.D/len (address leased by an "ip address dhcp" SVI)
//   [cdp]          device-id|ip|platform|capabilities|local short if|remote port
//   [ewneighbors]  name ip:port
//   [ewchildren]   short if|role|name|usage W|level|11 level wattages (levels 0..10)
//   [mac]          vlan mac DYNAMIC|STATIC short-if
//   [arp]          ip mac|Incomplete age interface
//   [log]          log buffer lines
// Credentials come from the config: "username U ... password 0 P", "enable password E"
// ("line vty" password for the no-username dialogue).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace StandInSwitch
{
    // One running-config entry: a plain line (Sub == null) or a block such as
    // "interface FastEthernet0/1" whose sub-lines are plain entries.
    public class Entry
    {
        public string Text;
        public List<Entry> Sub;

        public Entry(string text, bool block = false)
        {
            Text = text;
            if (block)
            {
                Sub = new List<Entry>();
            }
        }
    }

    // Thrown for a command the switch rejects; Word is the index of the offending word.
    public class Bad : Exception
    {
        public int Word;

        public Bad(int word)
        {
            Word = word;
        }
    }

    public partial class SwitchState
    {
        public readonly object Sync = new object();
        public readonly DateTime Started = DateTime.Now;
        public List<Entry> Config = new List<Entry>();
        readonly string file;
        readonly Dictionary<string, List<string>> sections = new Dictionary<string, List<string>>();

        // Lines whose first words form a key: setting one replaces the line with the same key.
        // "*" matches any word; "$" means the line has exactly these words. Other lines are
        // their own key.
        static readonly string[] Keys =
        {
            "hostname", "enable password", "username *", "spanning-tree mode",
            "spanning-tree vlan *", "vtp mode", "vtp domain", "vtp password", "ip default-gateway",
            "ip route * *", "ip dhcp snooping vlan", "ip arp inspection vlan", "snmp-server community *",
            "radius-server host *", "energywise domain", "energywise management security",
            "energywise endpoint security", "errdisable recovery interval", "errdisable recovery cause *",
            "switchport mode", "switchport access vlan", "switchport voice vlan", "switchport trunk allowed vlan",
            "switchport port-security mac-address", "switchport port-security violation",
            "switchport port-security $", "description", "channel-group",
            "power inline", "energywise name", "energywise keywords", "authentication host-mode",
            "authentication order", "authentication port-control", "authentication event no-response action authorize vlan",
            "dot1x pae", "ip address", "name", "password"
        };

        // Features that are on by default: "no X" is what the config shows.
        static readonly string[] Defaults =
        {
            "energywise $", "snmp trap link-status", "aaa new-model", "errdisable detect cause *"
        };

        // Commands of interface configuration mode (anything else runs globally).
        static readonly string[] IfCommands =
        {
            "switchport", "shutdown", "description", "channel-group", "power inline", "mab", "dot1x pae",
            "authentication", "snmp trap", "ip address", "ip helper-address", "ip dhcp snooping trust",
            "ip arp inspection trust", "energywise level", "energywise name", "energywise keywords", "energywise $",
            "spanning-tree portfast $"
        };

        static readonly string[] GlobalWords =
        {
            "hostname", "enable", "username", "vtp", "spanning-tree", "ip", "errdisable", "monitor",
            "snmp-server", "radius-server", "dot1x", "aaa", "energywise", "logging", "cdp", "mac"
        };

        static readonly string[] LongNames = { "FastEthernet", "GigabitEthernet", "TenGigabitEthernet", "Vlan", "Port-channel" };

        public SwitchState(string path)
        {
            file = path;
            string cur = null;
            Entry last = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string l = raw.TrimEnd();
                if (l.StartsWith("[") && l.EndsWith("]"))
                {
                    cur = l.Substring(1, l.Length - 2);
                    Sec(cur);
                }
                else if (cur == null || l.Trim() == "" || l.StartsWith("#"))
                {
                    continue;
                }
                else if (cur != "config")
                {
                    Sec(cur).Add(l);
                }
                else if (l.StartsWith(" ") && last != null)
                {
                    if (last.Sub == null)
                    {
                        last.Sub = new List<Entry>();
                    }
                    last.Sub.Add(new Entry(Norm(l)));
                }
                else if (l != "!" && l != "end" && !l.StartsWith("Building configuration") && !l.StartsWith("Current configuration"))
                {
                    last = new Entry(Norm(l), Regex.IsMatch(l, @"^(interface |vlan \d|time-range |line )"));
                    Config.Add(last);
                }
            }
            foreach (string p in Ports())
            {
                Block("interface " + Canon(p), true);
            }
        }

        // ---- sections and small helpers ----

        public List<string> Sec(string name)
        {
            List<string> l;
            if (!sections.TryGetValue(name, out l))
            {
                sections[name] = l = new List<string>();
            }
            return l;
        }

        // Rows of a section: split on "|" when the line has one, else on spaces.
        public List<string[]> Rows(string name)
        {
            return Sec(name).Select(l => l.Contains("|") ? l.Split('|').Select(x => x.Trim()).ToArray() : Words(l)).ToList();
        }

        public string Info(string key)
        {
            string[] r = Rows("info").FirstOrDefault(x => x[0] == key);
            return r == null ? "" : string.Join(" ", r.Skip(1));
        }

        public static string[] Words(string s)
        {
            return s.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        static string Norm(string s)
        {
            return string.Join(" ", Words(s));
        }

        public bool Energy
        {
            get { return Info("energywise") == "on"; }
        }

        public string Host
        {
            get
            {
                string h = Global("hostname");
                return h == null ? "Switch" : h;
            }
        }

        // Short names of the physical ports, in order.
        public List<string> Ports()
        {
            return Rows("ports").Select(r => r[0]).ToList();
        }

        // "Fa0/1", "fastethernet 0/1", "vlan10", "Vlan 10", "po1" -> canonical long name, or null.
        public static string Canon(string s)
        {
            Match m = Regex.Match(s.Replace(" ", ""), @"^([A-Za-z-]+)(\d[\d/\.]*)$");
            if (!m.Success)
            {
                return null;
            }
            string t = m.Groups[1].Value.ToLowerInvariant();
            string full = LongNames.FirstOrDefault(n => n.ToLowerInvariant().StartsWith(t));
            return full == null ? null : full + m.Groups[2].Value;
        }

        public static string Short(string longName)
        {
            return Regex.Replace(longName, "^(Fa|Gi|Te|Po)[A-Za-z-]+", "$1").Replace("TenGi", "Te");
        }

        public Entry Block(string head, bool create = false)
        {
            Entry e = Config.FirstOrDefault(x => x.Sub != null && string.Equals(x.Text, head, StringComparison.OrdinalIgnoreCase));
            if (e != null || !create)
            {
                return e;
            }
            e = new Entry(head, true);
            // New blocks go after the last block of their kind, else before the first interface.
            string kind = head.StartsWith("interface Vlan") ? "interface Vlan" : head.Split(' ')[0] + " ";
            int i = Config.FindLastIndex(x => x.Sub != null && x.Text.StartsWith(kind));
            if (i < 0 && kind == "interface Vlan")
            {
                i = Config.FindLastIndex(x => x.Sub != null && x.Text.StartsWith("interface "));
            }
            if (i < 0)
            {
                i = Config.FindIndex(x => x.Sub != null && x.Text.StartsWith("interface ")) - 1;
                if (i < -1)
                {
                    i = Config.Count - 1;
                }
            }
            Config.Insert(i + 1, e);
            return e;
        }

        // The rest of the first plain line starting with key, or null.
        public static string Val(List<Entry> list, string key)
        {
            Entry e = list.FirstOrDefault(x => x.Sub == null && (x.Text == key || x.Text.StartsWith(key + " ")));
            return e == null ? null : e.Text.Substring(key.Length).Trim();
        }

        public string Global(string key)
        {
            return Val(Config, key);
        }

        public List<Entry> IfLines(string shortName)
        {
            Entry b = Block("interface " + Canon(shortName));
            return b == null ? new List<Entry>() : b.Sub;
        }

        public static bool Has(List<Entry> list, string line)
        {
            return list.Any(x => x.Sub == null && x.Text == line);
        }

        // ---- credentials ----

        static string Secret(string[] w)
        {
            int k = Array.FindIndex(w, x => x == "password" || x == "secret");
            if (k < 0 || k + 1 >= w.Length)
            {
                return null;
            }
            return w.Length > k + 2 && Regex.IsMatch(w[k + 1], @"^\d$") ? w[k + 2] : w[k + 1];
        }

        public bool HasUsers
        {
            get { return Config.Any(e => e.Sub == null && e.Text.StartsWith("username ")); }
        }

        public bool UserOk(string user, string pass)
        {
            return Config.Any(e => e.Sub == null && e.Text.StartsWith("username " + user + " ") && Secret(Words(e.Text)) == pass);
        }

        public string EnablePassword
        {
            get
            {
                string s = Global("enable secret") ?? Global("enable password");
                return s == null ? null : Secret(Words("enable password " + s));
            }
        }

        public string VtyPassword
        {
            get
            {
                Entry b = Config.FirstOrDefault(e => e.Sub != null && e.Text.StartsWith("line vty"));
                string p = b == null ? null : Val(b.Sub, "password");
                return p == null ? EnablePassword : Secret(Words("password " + p));
            }
        }

        // ---- saving ----

        public void Save()
        {
            var sb = new StringBuilder("# Stand-in Cisco switch state (format: see stubs/switch/SwitchState.cs)\n");
            foreach (var kv in sections.Where(k => k.Key != "config"))
            {
                sb.Append("[" + kv.Key + "]\n");
                foreach (string l in kv.Value)
                {
                    sb.Append(l + "\n");
                }
            }
            sb.Append("[config]\n");
            foreach (string l in ConfigLines(true))
            {
                sb.Append(l + "\n");
            }
            File.WriteAllText(file, sb.ToString());
        }

        // The running-config; VLAN blocks are only shown in VTP transparent mode, as IOS does.
        public List<string> ConfigLines(bool all)
        {
            var o = new List<string>();
            bool hide = !all && VtpMode() != "transparent";
            foreach (Entry e in Config)
            {
                if (e.Sub == null)
                {
                    o.Add(e.Text);
                    continue;
                }
                if (hide && Regex.IsMatch(e.Text, @"^vlan \d+$"))
                {
                    continue;
                }
                if (o.Count > 0 && o[o.Count - 1] != "!")
                {
                    o.Add("!");
                }
                o.Add(e.Text);
                o.AddRange(e.Sub.Select(x => " " + x.Text));
                o.Add("!");
            }
            o.Add("end");
            return o;
        }

        public void Log(string msg)
        {
            DateTime n = DateTime.Now;
            List<string> log = Sec("log");
            log.Add(string.Format(CultureInfo.InvariantCulture, "{0:MMM} {1,2} {0:HH:mm:ss.fff}: {2}", n, n.Day, msg));
            if (log.Count > 200)
            {
                log.RemoveAt(0);
            }
        }

        // ---- configuration mode ----

        static int KeyLen(string[] w, string pattern)
        {
            string[] p = pattern.Split(' ');
            bool exact = p[p.Length - 1] == "$";
            int n = exact ? p.Length - 1 : p.Length;
            if (w.Length < n || (exact && w.Length != n))
            {
                return -1;
            }
            for (int i = 0; i < n; i++)
            {
                if (p[i] != "*" && p[i] != w[i])
                {
                    return -1;
                }
            }
            return n;
        }

        static bool Matches(string line, string[] patterns)
        {
            string[] w = Words(line);
            return patterns.Any(p => KeyLen(w, p) > 0);
        }

        static string Key(string line)
        {
            string[] w = Words(line);
            foreach (string p in Keys)
            {
                int n = KeyLen(w, p);
                if (n > 0)
                {
                    return string.Join(" ", w.Take(n));
                }
            }
            return line;
        }

        // "X" adds or replaces the line with X's key; "no X" removes it (lines starting with X
        // when none has its key). Default-on features store "no X" instead.
        public static void Apply(List<Entry> list, string x, bool neg)
        {
            x = Norm(x);
            if (Matches(x, Defaults))
            {
                list.RemoveAll(e => e.Sub == null && e.Text == "no " + x);
                if (neg)
                {
                    list.Add(new Entry("no " + x));
                }
                return;
            }
            string k = Key(x);
            int at = list.FindIndex(e => e.Sub == null && Key(e.Text) == k);
            if (at < 0 && Regex.IsMatch(x, @"^energywise level \d+$"))
            {
                // IOS shows the plain level before the recurring ones.
                at = list.FindIndex(e => e.Sub == null && e.Text.StartsWith("energywise level "));
            }
            int removed = list.RemoveAll(e => e.Sub == null && Key(e.Text) == k);
            if (!neg)
            {
                list.Insert(at >= 0 ? at : list.Count, new Entry(x));
            }
            else if (removed == 0)
            {
                list.RemoveAll(e => e.Sub == null && (e.Text == x || e.Text.StartsWith(x + " ")));
            }
        }

        // Applies one line typed in configuration mode. Throws Bad when it is rejected.
        // As on IOS, "exit" in global configuration returns to exec, so buffered commands after
        // it are rejected there.
        public void Configure(Session s, string raw)
        {
            string[] w = Words(raw);
            if (w.Length == 0)
            {
                return;
            }
            string t = string.Join(" ", w);
            if (t == "exit" || t == "end")
            {
                if (s.Mode == Mode.Config || t == "end")
                {
                    s.Mode = Mode.Priv;
                    Log("%SYS-5-CONFIG_I: Configured from console by " + s.User + " on vty0 (" + s.Peer + ")");
                }
                else
                {
                    s.Mode = Mode.Config;
                }
                return;
            }
            bool neg = w[0] == "no";
            string[] b = neg ? w.Skip(1).ToArray() : w;
            string body = string.Join(" ", b);
            int o = neg ? 1 : 0;
            if (b.Length == 0)
            {
                throw new Bad(0);
            }
            if (s.Mode == Mode.If && Matches(body, IfCommands))
            {
                InterfaceCommand(s, body, neg, o);
            }
            else if (s.Mode == Mode.Vlan && b[0] == "name")
            {
                if (b.Length != 2 && !neg)
                {
                    throw new Bad(o + 1);
                }
                Apply(s.Blocks[0].Sub, body, neg);
            }
            else if (s.Mode == Mode.TimeRange && b[0] == "periodic")
            {
                Apply(s.Blocks[0].Sub, body, neg);
            }
            else
            {
                GlobalCommand(s, b, body, neg, o);
            }
        }

        void InterfaceCommand(Session s, string body, bool neg, int o)
        {
            bool svi = s.Blocks[0].Text.StartsWith("interface Vlan");
            bool l3 = body.StartsWith("ip address") || body.StartsWith("ip helper-address");
            if (body.StartsWith("switchport trunk encapsulation") || (!Energy && body.StartsWith("energywise")) || (svi != l3 && body != "shutdown" && !body.StartsWith("description")))
            {
                // A 2960 only does dot1q, has no encapsulation command, and SVIs have no switchport.
                throw new Bad(o + (body.StartsWith("switchport trunk") ? 2 : 0));
            }
            foreach (Entry blk in s.Blocks)
            {
                string name = blk.Text.Substring(10);
                if (body == "shutdown")
                {
                    bool was = Has(blk.Sub, "shutdown");
                    if (!neg && !svi)
                    {
                        // shut recovers an err-disabled port, as on IOS
                        Sec("errdisabled").RemoveAll(l => Words(l)[0] == Short(name));
                    }
                    if (was == neg)
                    {
                        Log("%LINK-5-CHANGED: Interface " + name + ", changed state to " + (neg ? "up" : "administratively down"));
                    }
                }
                Apply(blk.Sub, body, neg);
                if (svi && body.StartsWith("ip address"))
                {
                    // IOS shows an SVI without an address as "no ip address".
                    blk.Sub.RemoveAll(e => e.Text == "no ip address");
                    if (neg)
                    {
                        blk.Sub.Insert(0, new Entry("no ip address"));
                    }
                }
            }
        }

        void GlobalCommand(Session s, string[] b, string body, bool neg, int o)
        {
            string rest = string.Join(" ", b.Skip(1));
            s.Mode = Mode.Config;
            if (b[0] == "interface")
            {
                List<Entry> blocks = new List<Entry>();
                List<string> names = b.Length > 1 && b[1] == "range" ? Range(string.Join(" ", b.Skip(2))) : new List<string> { Canon(rest) };
                foreach (string n in names)
                {
                    bool virt = n != null && (n.StartsWith("Vlan") || n.StartsWith("Port-channel"));
                    if (n == null || !virt && neg || n.StartsWith("Vlan") && !Regex.IsMatch(n, @"^Vlan[1-9]\d{0,3}$"))
                    {
                        throw new Bad(o + 1);
                    }
                    Entry e = Block("interface " + n, virt && !neg);
                    if (e == null && !neg)
                    {
                        throw new Bad(o + 1);
                    }
                    Config.Remove(neg ? e : null);
                    blocks.Add(e);
                }
                if (!neg)
                {
                    s.Blocks = blocks;
                    s.Range = b[1] == "range";
                    s.Mode = Mode.If;
                }
            }
            else if (b[0] == "vlan")
            {
                int id;
                if (b.Length != 2 || !int.TryParse(b[1], out id) || id < 1 || id > 4094)
                {
                    throw new Bad(o + 1);
                }
                if (neg)
                {
                    Config.Remove(Block("vlan " + id));
                    return;
                }
                if (id >= 1002 && id <= 1005)
                {
                    throw new Bad(o + 1);
                }
                s.Blocks = new List<Entry> { id == 1 ? new Entry("vlan 1", true) : Block("vlan " + id, true) };
                s.Mode = Mode.Vlan;
            }
            else if (b[0] == "time-range")
            {
                if (b.Length != 2)
                {
                    throw new Bad(o + 1);
                }
                if (neg)
                {
                    Config.Remove(Block(body));
                    return;
                }
                s.Blocks = new List<Entry> { Block(body, true) };
                s.Mode = Mode.TimeRange;
            }
            else if (body == "ip routing" && !neg || !GlobalWords.Contains(b[0]) || b[0] == "energywise" && !Energy)
            {
                // Layer 2 switch: no "ip routing"; unknown commands are rejected.
                throw new Bad(o + (b[0] == "ip" ? 1 : 0));
            }
            else if (body.StartsWith("errdisable recovery interval") && !neg && !Regex.IsMatch(body, @"^errdisable recovery interval \d+$"))
            {
                throw new Bad(o + 3);
            }
            else if (neg && b[0] == "monitor" && b.Length > 5)
            {
                // "no monitor session N source|destination interface X" removes only X from the session's list.
                string head = string.Join(" ", b.Take(5));
                List<string> gone = Members(string.Join(" ", b.Skip(5)));
                foreach (Entry line in Config.Where(e => e.Sub == null && e.Text.StartsWith(head + " ")).ToList())
                {
                    List<string> left = Members(line.Text.Substring(head.Length)).Except(gone).ToList();
                    if (left.Count == 0)
                    {
                        Config.Remove(line);
                    }
                    else
                    {
                        line.Text = head + " " + string.Join(" , ", left);
                    }
                }
            }
            else
            {
                Apply(Config, body, neg);
            }
        }

        // "Fa0/1 , Gi0/1" -> long names (null for one that does not exist).
        List<string> Range(string spec)
        {
            return spec.Split(',').Select(Canon).Select(n => n != null && Block("interface " + n) != null ? n : null).ToList();
        }

        // A monitor session's port list, "Fa0/1 , Fa0/2 - 3" -> short names Fa0/1, Fa0/2, Fa0/3.
        static List<string> Members(string spec)
        {
            var r = new List<string>();
            foreach (string part in spec.Split(','))
            {
                Match m = Regex.Match(part.Trim(), @"^(.*?)(\d+)\s*-\s*(\d+)$");
                if (!m.Success)
                {
                    r.Add(part.Replace(" ", ""));
                    continue;
                }
                for (int i = int.Parse(m.Groups[2].Value); i <= int.Parse(m.Groups[3].Value); i++)
                {
                    r.Add(m.Groups[1].Value + i);
                }
            }
            return r;
        }

        public string VtpMode()
        {
            string m = Global("vtp mode");
            return m == null ? "server" : m.ToLowerInvariant();
        }
    }
}
