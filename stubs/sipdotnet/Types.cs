// Stand-in for the sipdotnet wrapper of the liblinphone SIP engine, which no package registry
// serves. It holds only what the phone's own code calls. See the README.
using System;
using LinphoneWrapper.Enums;

namespace sipdotnet
{
    /// <summary>
    /// The languages of the phone's string tables, in the order of frmTelephone.Language.
    /// </summary>
    public class Resources
    {
        public enum Languages { english = 0, spanish = 1, portuguese = 2 }
    }

    /// <summary>
    /// A SIP account: user, password and the server, given as "host" or "host:port" (5060 when
    /// no port is given).
    /// </summary>
    public class Account
    {
        public string Login { get; }
        public string Password { get; }
        public string Host { get; }
        public int Port { get; }

        public Account(string login, string password, string server)
        {
            Login = login;
            Password = password;
            var s = (server ?? "").Trim();
            int port = 5060, colon = s.LastIndexOf(':');
            if (colon >= 0)
            {
                if (int.TryParse(s.Substring(colon + 1), out var p) && p > 0 && p < 65536) port = p;
                s = s.Substring(0, colon);
            }
            Host = s;
            Port = port;
        }
    }

    /// <summary>
    /// An audio device of the engine. The stand-in's devices are named stand-ins.
    /// </summary>
    public class Devices
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public override string ToString() => Name;
    }

    /// <summary>
    /// One entry of the call history: every ended call becomes one.
    /// </summary>
    public class CallLog
    {
        public string UserNameLocal { get; set; }
        public string UserNameRemote { get; set; }
        public LinphoneCallDir Direction { get; set; }
        public LinphoneCallStatus StatusCall { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}

namespace LinphoneWrapper.Enums
{
    public enum LinphoneCallDir { LinphoneCallOutgoing, LinphoneCallIncoming }

    /// <summary>
    /// Success: the call was answered. Aborted: an outgoing call ended before an answer (hung up,
    /// failed, unknown user). Missed: an incoming call ended unanswered. Declined: an incoming
    /// call that the callee rejected, or an outgoing one that the callee rejected.
    /// </summary>
    public enum LinphoneCallStatus { LinphoneCallSuccess, LinphoneCallAborted, LinphoneCallMissed, LinphoneCallDeclined }
}
