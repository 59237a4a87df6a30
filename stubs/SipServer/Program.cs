// Stand-in for a SIP server for the sipdotnet stand-in engine (see Server.cs and the README).
// Usage: mono SipServer.exe [port]   (default 5060)
using System;
using System.Threading;

namespace SipServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 5060;
            if (args.Length > 0 && (!int.TryParse(args[0], out port) || port < 0 || port > 65535))
            {
                Console.Error.WriteLine("usage: SipServer.exe [port]");
                return 2;
            }
            var server = new Server(port);
            try { server.Start(); }
            catch (Exception e)
            {
                Console.Error.WriteLine($"SipServer: cannot listen on UDP port {port}: {e.Message}");
                return 1;
            }
            Console.WriteLine($"SipServer (stand-in) listening on UDP port {server.Port}; Ctrl+C stops it.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
