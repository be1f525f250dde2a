// Stand-in for the two outside web services PRILEDOR calls at fixed addresses, reached as an HTTP
// proxy (http_proxy points at it): the licence server, /license/validate.php, which refuses every
// request ("0"), and the version service, /license/lastversion.php, which answers the latest
// version this stand-in was started with.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInWeb
{
    public class WebServer : IDisposable
    {
        private TcpListener listener;
        private string lastVersion;

        public WebServer(string ip, int port, string lastVersion)
        {
            listener = new TcpListener(IPAddress.Parse(ip), port);
            this.lastVersion = lastVersion;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string request = reader.ReadLine() ?? "";
                while (!String.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                // A proxied request names the whole address: GET http://host/path?query HTTP/1.1
                string[] parts = request.Split(' ');
                string target = parts.Length > 1 ? parts[1] : "/";
                string path = target.StartsWith("/") ? target : new Uri(target).AbsolutePath;
                path = path.Split('?')[0];
                string status = "200 OK", body;
                if (path == "/license/validate.php")
                    body = "0";
                else if (path == "/license/lastversion.php")
                    body = lastVersion;
                else
                {
                    status = "404 Not Found";
                    body = "not found";
                }
                byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
                stream.Write(reply, 0, reply.Length);
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }

        // StandInWeb.exe <port> <latest version>: listens on 127.0.0.1 until killed.
        public static void Main(string[] args)
        {
            new WebServer("127.0.0.1", int.Parse(args[0]), args[1]).Start();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
