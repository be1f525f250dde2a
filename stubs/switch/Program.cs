// Stand-in for a Cisco IOS switch, used to run PRILEDOR against.
// Usage: mono StandInSwitch.exe <ip> <statefile>   (serves Telnet on ip:23 and HTTP on ip:80)
using System;
using System.Threading;

namespace StandInSwitch
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: StandInSwitch.exe <ip> <statefile>");
                return 2;
            }
            var server = new SwitchServer(args[0], args[1]);
            server.Start();
            Console.WriteLine("stand-in switch on " + args[0] + " (telnet 23, http 80), state " + args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
