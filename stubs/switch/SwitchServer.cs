// Stand-in for a Cisco IOS switch, used to run PRILEDOR against.
// SwitchServer: Telnet (port 23) and HTTP (port 80) on one address, each connection on its
// own thread, all sharing one SwitchState.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInSwitch
{
    public enum Mode
    {
        User, Pass, Exec, Enable, Priv, Config, If, Vlan, TimeRange
    }

    // One vty session: login dialogue, exec and configuration modes.
    public class Session
    {
        public Mode Mode;
        public List<Entry> Blocks;
        public bool Range, Closed;
        public string User = "", Peer = "";
        readonly SwitchState st;
        int fails;

        public Session(SwitchState state, string peer)
        {
            st = state;
            Peer = peer;
            Mode = st.HasUsers ? Mode.User : Mode.Pass;
        }

        public string Greeting()
        {
            return "\r\n\r\nUser Access Verification\r\n\r\n" + (Mode == Mode.User ? "Username: " : "Password: ");
        }

        public string Prompt()
        {
            string[] sub = { "", "-if", "-vlan", "-time-range" };
            if (Mode < Mode.Priv)
            {
                return st.Host + ">";
            }
            return st.Host + (Mode == Mode.Priv ? "" : "(config" + sub[Mode - Mode.Config] + (Mode == Mode.If && Range ? "-range" : "") + ")") + "#";
        }

        // Handles one received line; returns the whole reply (echo, output, prompt).
        public string Line(string raw)
        {
            lock (st.Sync)
            {
                string t = raw.Trim();
                switch (Mode)
                {
                    case Mode.User:
                        User = t;
                        Mode = Mode.Pass;
                        return raw + "\r\nPassword: ";
                    case Mode.Pass:
                        if (st.HasUsers ? st.UserOk(User, raw) : raw == st.VtyPassword)
                        {
                            Mode = Mode.Exec;
                            return "\r\n" + Prompt();
                        }
                        Closed = ++fails >= 3;
                        Mode = st.HasUsers ? Mode.User : Mode.Pass;
                        return "\r\n% Login invalid\r\n" + (Closed ? "" : "\r\n" + (Mode == Mode.User ? "Username: " : "Password: "));
                    case Mode.Enable:
                        Mode = raw == st.EnablePassword ? Mode.Priv : Mode.Exec;
                        return "\r\n" + (Mode == Mode.Exec ? "% Access denied\r\n\r\n" : "") + Prompt();
                }
                string prompt = Prompt(), output = "";
                string[] w = SwitchState.Words(t.ToLowerInvariant());
                try
                {
                    if (Mode >= Mode.Config)
                    {
                        st.Configure(this, raw);
                    }
                    else if (w.Length == 1 && "enable".StartsWith(w[0]) && w[0].Length > 1)
                    {
                        // With no enable password set, enable goes straight to privileged mode in
                        // this stub, whereas IOS on a vty answers "% No password set" and stays in
                        // user mode.
                        Mode = st.EnablePassword == null || Mode == Mode.Priv ? Mode.Priv : Mode.Enable;
                        return raw + "\r\n" + (Mode == Mode.Enable ? "Password: " : Prompt());
                    }
                    else if (w.Length == 1 && w[0] == "exit")
                    {
                        Closed = true;
                        return raw + "\r\n";
                    }
                    else
                    {
                        output = st.Exec(t, Mode == Mode.Priv, this);
                    }
                }
                catch (Bad b)
                {
                    // Caret under the offending word, as IOS prints it.
                    int pos = 0;
                    for (int i = 0; ; i++)
                    {
                        while (pos < raw.Length && raw[pos] == ' ')
                        {
                            pos++;
                        }
                        if (i >= b.Word || pos >= raw.Length)
                        {
                            break;
                        }
                        while (pos < raw.Length && raw[pos] != ' ')
                        {
                            pos++;
                        }
                    }
                    int col = prompt.Length + pos;
                    output = new string(' ', col) + "^\n% Invalid input detected at '^' marker.\n\n";
                }
                // The typed line is echoed once, together with the reply, only after the whole
                // line has arrived, whereas IOS echoes each character as it is typed.
                return raw + "\r\n" + output.Replace("\n", "\r\n") + Prompt();
            }
        }
    }

    public class SwitchServer : IDisposable
    {
        readonly string ip, stateFile;
        SwitchState state;
        TcpListener telnet, http;
        readonly List<TcpClient> clients = new List<TcpClient>();
        volatile bool running;

        public SwitchServer(string ip, string stateFile)
        {
            this.ip = ip;
            this.stateFile = stateFile;
        }

        public void Start()
        {
            state = new SwitchState(stateFile);
            running = true;
            telnet = Listen(23, ServeTelnet);
            http = Listen(80, ServeHttp);
        }

        public void Dispose()
        {
            running = false;
            if (telnet != null)
            {
                telnet.Stop();
            }
            if (http != null)
            {
                http.Stop();
            }
            lock (clients)
            {
                foreach (TcpClient c in clients)
                {
                    c.Close();
                }
                clients.Clear();
            }
        }

        TcpListener Listen(int port, Action<TcpClient> serve)
        {
            // No ReuseAddress: Mono already sets SO_REUSEADDR (so Start works again right after
            // Dispose), and its ReuseAddress adds SO_REUSEPORT, which would let two stand-ins
            // share one address without an error.
            var l = new TcpListener(IPAddress.Parse(ip), port);
            l.Start();
            var t = new Thread(() =>
            {
                while (running)
                {
                    TcpClient c;
                    try
                    {
                        c = l.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    lock (clients)
                    {
                        clients.Add(c);
                    }
                    new Thread(() =>
                    {
                        try
                        {
                            serve(c);
                        }
                        catch (Exception)
                        {
                            // connection dropped
                        }
                        finally
                        {
                            lock (clients)
                            {
                                clients.Remove(c);
                            }
                            c.Close();
                        }
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true };
            t.Start();
            return l;
        }

        static void Send(NetworkStream ns, string s)
        {
            byte[] b = Encoding.ASCII.GetBytes(s);
            try
            {
                ns.Write(b, 0, b.Length);
            }
            catch (Exception)
            {
                // the client went away; keep applying what it sent
            }
        }

        // Telnet without option negotiation. "\r\n", "\r\0", "\n" and "\r" each end a line;
        // option bytes the client sends are skipped. One write per reply.
        void ServeTelnet(TcpClient c)
        {
            NetworkStream ns = c.GetStream();
            var s = new Session(state, ((IPEndPoint)c.Client.RemoteEndPoint).Address.ToString());
            Send(ns, s.Greeting());
            var line = new StringBuilder();
            byte[] buf = new byte[4096];
            bool cr = false;
            int iac = 0, n;
            while (!s.Closed && (n = ns.Read(buf, 0, buf.Length)) > 0)
            {
                for (int i = 0; i < n && !s.Closed; i++)
                {
                    byte b = buf[i];
                    if (iac > 0)
                    {
                        // 1: after IAC, 2: option byte, 3: inside SB, 4: IAC inside SB
                        iac = iac == 1 ? (b == 250 ? 3 : b >= 251 && b != 255 ? 2 : 0) : iac == 2 ? 0 : iac == 3 ? (b == 255 ? 4 : 3) : (b == 240 ? 0 : 3);
                    }
                    else if (b == 255)
                    {
                        iac = 1;
                    }
                    else if (cr && (b == '\n' || b == 0))
                    {
                        cr = false;
                    }
                    else if (b == '\r' || b == '\n')
                    {
                        cr = b == '\r';
                        Send(ns, s.Line(line.ToString()));
                        line.Clear();
                    }
                    else
                    {
                        cr = false;
                        line.Append((char)b);
                    }
                }
            }
            if (line.Length > 0 && !s.Closed)
            {
                s.Line(line.ToString());
            }
        }

        // GET /level/15/exec/<words>; Basic auth by a username line or the enable password.
        void ServeHttp(TcpClient c)
        {
            c.ReceiveTimeout = 10000;
            NetworkStream ns = c.GetStream();
            var head = new StringBuilder();
            int b;
            while (!head.ToString().EndsWith("\r\n\r\n") && head.Length < 16384 && (b = ns.ReadByte()) >= 0)
            {
                head.Append((char)b);
            }
            string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None);
            string[] req = lines[0].Split(' ');
            string path = req.Length > 1 ? req[1] : "/";
            if (path.StartsWith("http://"))
            {
                path = path.Substring(path.IndexOf('/', 7) < 0 ? path.Length : path.IndexOf('/', 7));
            }
            string auth = lines.Where(l => l.StartsWith("Authorization: Basic ", StringComparison.OrdinalIgnoreCase)).Select(l => l.Substring(21).Trim()).FirstOrDefault();
            string user = null, pass = null;
            try
            {
                string[] up = Encoding.ASCII.GetString(Convert.FromBase64String(auth ?? "")).Split(new[] { ':' }, 2);
                user = up[0];
                pass = up.Length > 1 ? up[1] : "";
            }
            catch (FormatException)
            {
            }
            string status = "200 OK", extra = "", body = "";
            lock (state.Sync)
            {
                string host = state.Host;
                if (pass == null || !state.UserOk(user, pass) && pass != state.EnablePassword)
                {
                    status = "401 Unauthorized";
                    extra = "WWW-Authenticate: Basic realm=\"level_15_access\"\r\n";
                    body = "<HTML><BODY>401 Unauthorized</BODY></HTML>\n";
                }
                else
                {
                    // Authorised requests always get 200; paths other than exec give empty output.
                    path = path.StartsWith("/level/15/exec") ? path.Substring(14) : "";
                    List<string> words = path.Split('?')[0].Split('/').Where(x => x != "" && x != "-").Select(Uri.UnescapeDataString).ToList();
                    if (words.Count > 0 && words[words.Count - 1] == "CR")
                    {
                        words.RemoveAt(words.Count - 1);
                    }
                    string output;
                    try
                    {
                        output = state.Exec(string.Join(" ", words), true, null);
                    }
                    catch (Bad)
                    {
                        output = "% Invalid input detected at '^' marker.\n";
                    }
                    body = "<HTML><HEAD><TITLE>" + host + " Home Page</TITLE></HEAD>\n<BODY><H1>" + host + "</H1>\n"
                        + "<FORM METHOD=POST ACTION=\"/level/15/exec/-/CR\">\n" + output.TrimEnd('\n') + "\n</FORM></BODY></HTML>\n";
                }
            }
            // HTTP/1.0, ended by closing the connection: PRILEDOR never closes its WebResponse, and under
            // Mono a reply with Content-Length keeps its connection busy, so the third request to the
            // switch would wait for a free connection and time out.
            byte[] data = Encoding.UTF8.GetBytes(body);
            byte[] all = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\n" + extra + "Content-Type: text/html\r\nConnection: close\r\n\r\n").Concat(data).ToArray();
            ns.Write(all, 0, all.Length);
        }
    }
}
