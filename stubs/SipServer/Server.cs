// Stand-in for a SIP server (registrar and proxy) that the sipdotnet stand-in engine talks to
// over UDP, so that phones on this machine can call each other. See the README.
//
// REGISTER: the first one of a user name in a run sets its password; another password is refused
// (403); a registration not refreshed within 10 s expires. Other requests go to the registered
// user named in To (404 when none); responses go back to the user named in From. Calls to a user
// that are cancelled before an answer count as missed (voice mail): the count goes in the 200 to
// each REGISTER and in a NOTIFY when it changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using sipdotnet;

namespace SipServer
{
    public class Server
    {
        class Registration { public IPEndPoint Address; public DateTime Expires; }

        const int MaxExpires = 10;

        readonly Dictionary<string, Registration> registrations = new Dictionary<string, Registration>();
        readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        readonly Dictionary<string, int> missed = new Dictionary<string, int>();
        readonly Dictionary<string, string> ringing = new Dictionary<string, string>();  // Call-ID -> callee
        readonly Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        Thread thread;
        volatile bool stopped;
        int notifySeq;

        /// <summary>port 0 picks a free one (see Port after Start).</summary>
        public Server(int port)
        {
            Port = port;
        }

        public int Port { get; private set; }
        /// <summary>Where the one line per message goes; Console.Out by default.</summary>
        public TextWriter Output { get; set; } = Console.Out;

        public void Start()
        {
            socket.Bind(new IPEndPoint(IPAddress.Any, Port));
            Port = ((IPEndPoint)socket.LocalEndPoint).Port;
            thread = new Thread(Loop) { IsBackground = true, Name = "SipServer" };
            thread.Start();
        }

        public void Stop()
        {
            stopped = true;
            socket.Close();
            thread?.Join(1000);
        }

        void Loop()
        {
            var buffer = new byte[65536];
            while (true)
            {
                try
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int n = socket.ReceiveFrom(buffer, ref from);
                    var m = SipMessage.Parse(Encoding.UTF8.GetString(buffer, 0, n));
                    if (m != null) Handle(m, (IPEndPoint)from);
                }
                catch (SocketException) { if (stopped) return; }
                catch (ObjectDisposedException) { return; }
            }
        }

        void Handle(SipMessage m, IPEndPoint from)
        {
            var fromUser = SipMessage.UserOf(m["From"]);
            var toUser = SipMessage.UserOf(m["To"]);
            var callId = m["Call-ID"] ?? "";
            if (m.IsResponse)
            {
                if (m.CSeqMethod == "INVITE" && m.Status >= 200) ringing.Remove(callId);
                Forward(m, fromUser, $"{m.Status} {m.CSeqMethod} {toUser} -> {fromUser}");
                return;
            }
            if (m.Method == "REGISTER")
            {
                Register(m, fromUser, from);
                return;
            }
            if (Lookup(toUser) == null)
            {
                Reply(m, 404, "Not Found", from);
                Print($"{m.Method} {fromUser} -> {toUser}: 404 not registered");
                return;
            }
            if (m.Method == "INVITE") ringing[callId] = toUser;
            Forward(m, toUser, $"{m.Method} {fromUser} -> {toUser}");
            if (m.Method == "CANCEL" && ringing.Remove(callId))
            {
                missed[toUser] = Missed(toUser) + 1;
                var notify = SipMessage.Request("NOTIFY", toUser);
                notify["From"] = "server";
                notify["To"] = toUser;
                notify["Call-ID"] = "mwi-" + toUser;
                notify["CSeq"] = ++notifySeq + " NOTIFY";
                notify["Messages"] = Missed(toUser).ToString();
                Forward(notify, toUser, $"NOTIFY -> {toUser}: {Missed(toUser)} missed");
            }
        }

        void Register(SipMessage m, string user, IPEndPoint from)
        {
            var password = m["Auth"] ?? "";
            if (user == "" || passwords.TryGetValue(user, out var known) && known != password)
            {
                Reply(m, 403, "Forbidden", from);
                Print($"REGISTER {user} from {from}: 403 wrong password");
                return;
            }
            passwords[user] = password;
            int.TryParse(m["Expires"], out var expires);
            bool was = Lookup(user) != null;
            if (expires <= 0) registrations.Remove(user);
            else registrations[user] = new Registration { Address = from, Expires = DateTime.UtcNow.AddSeconds(Math.Min(expires, MaxExpires)) };
            Reply(m, 200, "OK", from, r => r["Messages"] = Missed(user).ToString());
            if (expires <= 0) Print($"REGISTER {user} from {from}: unregistered");
            else if (!was) Print($"REGISTER {user} from {from}: registered");
            else Print($"REGISTER {user} from {from}: refreshed");
        }

        IPEndPoint Lookup(string user)
        {
            if (!registrations.TryGetValue(user ?? "", out var r)) return null;
            if (r.Expires >= DateTime.UtcNow) return r.Address;
            registrations.Remove(user);
            return null;
        }

        int Missed(string user) => missed.TryGetValue(user, out var n) ? n : 0;

        void Forward(SipMessage m, string user, string line)
        {
            var to = Lookup(user);
            if (to == null)
            {
                Print(line + " (dropped: not registered)");
                return;
            }
            Send(m, to);
            Print($"{line} ({to})");
        }

        SipMessage Reply(SipMessage request, int status, string reason, IPEndPoint to, Action<SipMessage> fill = null)
        {
            var r = SipMessage.Response(request, status, reason);
            fill?.Invoke(r);
            Send(r, to);
            return r;
        }

        void Send(SipMessage m, IPEndPoint to)
        {
            try { socket.SendTo(m.ToBytes(), to); }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException) { }
        }

        void Print(string line)
        {
            try { Output?.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {line}"); }
            catch (Exception) { }
        }
    }
}
