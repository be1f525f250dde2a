using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PRILEDOR
{
    /// <summary>
    /// One Telnet session to a switch's vty. The constructor connects and never throws: a failed
    /// connection leaves IsConnected false. Every read returns the text received since the last
    /// read, with the Telnet option bytes taken out, and never null.
    /// </summary>
    public class TelnetConnection
    {
        private const byte IAC = 255, DONT = 254, DO = 253, WONT = 252, WILL = 251, SB = 250, SE = 240;
        private const byte ECHO = 1, SGA = 3;

        private TcpClient client;
        private int timeoutMs = 150;

        public bool IsConnected
        {
            get { return client != null && client.Connected; }
        }

        public TelnetConnection(string host, int port)
        {
            try
            {
                client = new TcpClient(host, port);
            }
            catch
            {
                client = null;
            }
        }

        /// <summary>
        /// Answers the username, password and enable prompts the switch gives, and turns paging
        /// off. True once the privileged "#" prompt is reached.
        /// </summary>
        public bool Login(string username, string password, string enablePassword, int timeoutMs)
        {
            this.timeoutMs = timeoutMs;
            if (!IsConnected)
                return false;
            string s = ReadPrompt();
            if (s.EndsWith("Username:"))
            {
                WriteLine(username);
                s = ReadPrompt();
            }
            if (s.EndsWith("Password:"))
            {
                WriteLine(password);
                s = ReadPrompt();
            }
            if (s.EndsWith(">"))
            {
                WriteLine("enable");
                s = ReadPrompt();
                if (s.EndsWith("Password:"))
                {
                    WriteLine(enablePassword);
                    s = ReadPrompt();
                }
            }
            if (!s.EndsWith("#"))
                return false;
            WriteLine("terminal length 0");
            return ReadPrompt().EndsWith("#");
        }

        public void WriteLine(string cmd)
        {
            if (!IsConnected)
                return;
            byte[] line = Encoding.ASCII.GetBytes(cmd + "\r\n");
            client.GetStream().Write(line, 0, line.Length);
        }

        public string Read()
        {
            return MyRead(timeoutMs);
        }

        /// <summary>
        /// Collects what arrives for ms milliseconds; returns sooner when the text ends with a
        /// prompt and nothing more came for a short while.
        /// </summary>
        public string MyRead(int ms)
        {
            StringBuilder sb = new StringBuilder();
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            DateTime quiet = DateTime.Now;
            int gap = Math.Min(ms, 150);
            while (IsConnected && DateTime.Now < end)
            {
                if (client.Available > 0)
                {
                    ReadAvailable(sb);
                    quiet = DateTime.Now;
                }
                else if (sb.ToString().TrimEnd().EndsWith("#") && (DateTime.Now - quiet).TotalMilliseconds >= gap)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
            return sb.ToString();
        }

        // Reads up to a login or exec prompt, or until the login timeout passes with no prompt.
        private string ReadPrompt()
        {
            StringBuilder sb = new StringBuilder();
            DateTime end = DateTime.Now.AddMilliseconds(Math.Max(timeoutMs, 100) * 10);
            while (IsConnected && DateTime.Now < end)
            {
                if (client.Available > 0)
                {
                    ReadAvailable(sb);
                    string s = sb.ToString().TrimEnd();
                    if (s.EndsWith(":") || s.EndsWith(">") || s.EndsWith("#"))
                    {
                        Thread.Sleep(timeoutMs / 5);
                        if (client.Available == 0)
                            return s;
                    }
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
            return sb.ToString().TrimEnd();
        }

        // Appends the text that has arrived, answering and dropping the Telnet option requests.
        private void ReadAvailable(StringBuilder sb)
        {
            NetworkStream stream = client.GetStream();
            while (client.Available > 0)
            {
                int b = stream.ReadByte();
                if (b == IAC)
                {
                    int verb = stream.ReadByte();
                    if (verb == DO || verb == DONT || verb == WILL || verb == WONT)
                    {
                        int option = stream.ReadByte();
                        byte answer;
                        if (verb == WILL)
                            answer = (option == ECHO || option == SGA) ? DO : DONT;
                        else if (verb == DO)
                            answer = option == SGA ? WILL : WONT;
                        else
                            continue;
                        stream.Write(new byte[] { IAC, answer, (byte)option }, 0, 3);
                    }
                    else if (verb == SB)
                    {
                        int prev = 0, cur;
                        while ((cur = stream.ReadByte()) != -1 && !(prev == IAC && cur == SE))
                            prev = cur;
                    }
                    else if (verb == IAC)
                    {
                        sb.Append((char)IAC);
                    }
                }
                else if (b >= 0)
                {
                    sb.Append((char)b);
                }
            }
        }

        public void CloseConnection()
        {
            if (client != null)
                client.Close();
        }
    }
}
