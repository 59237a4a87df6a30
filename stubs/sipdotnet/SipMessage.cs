// Stand-in for the SIP message format: the small SIP-like text message that the sipdotnet
// stand-in engine and the stand-in server (stubs/SipServer, which links this file) exchange,
// one UDP datagram each. See the README.
//
//   request:  "METHOD user SIP/2.0"        response: "SIP/2.0 status reason"
//   then "Name: value" header lines (From, To, Call-ID, CSeq, ...), a blank line and a body.
using System;
using System.Collections.Generic;
using System.Text;

namespace sipdotnet
{
    internal class SipMessage
    {
        public string Method;   // null for a response
        public string Target;   // the user a request is for
        public int Status;
        public string Reason;
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string Body = "";

        public bool IsResponse => Method == null;

        public string this[string name]
        {
            get { return Headers.TryGetValue(name, out var v) ? v : null; }
            set { Headers[name] = value; }
        }

        /// <summary>The method named in CSeq (what a response answers).</summary>
        public string CSeqMethod
        {
            get { var p = (this["CSeq"] ?? "").Split(' '); return p.Length > 1 ? p[1] : ""; }
        }

        public int CSeqNumber
        {
            get { int.TryParse((this["CSeq"] ?? "").Split(' ')[0], out var n); return n; }
        }

        public static SipMessage Request(string method, string target)
        {
            return new SipMessage { Method = method, Target = target };
        }

        /// <summary>A response to request, with its Call-ID, CSeq, From and To.</summary>
        public static SipMessage Response(SipMessage request, int status, string reason)
        {
            var m = new SipMessage { Status = status, Reason = reason };
            foreach (var h in new[] { "From", "To", "Call-ID", "CSeq" })
                if (request[h] != null) m[h] = request[h];
            return m;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(IsResponse ? $"SIP/2.0 {Status} {Reason}" : $"{Method} {Target} SIP/2.0").Append("\r\n");
            foreach (var h in Headers) sb.Append(h.Key).Append(": ").Append(h.Value).Append("\r\n");
            sb.Append("\r\n").Append(Body);
            return sb.ToString();
        }

        public byte[] ToBytes() => Encoding.UTF8.GetBytes(ToString());

        /// <summary>Reads a message; null when the text is not one.</summary>
        public static SipMessage Parse(string text)
        {
            int end = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            string head = end < 0 ? text : text.Substring(0, end);
            var lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
            var first = lines[0].Split(new[] { ' ' }, 3);
            if (first.Length < 3) return null;
            var m = new SipMessage { Body = end < 0 ? "" : text.Substring(end + 4) };
            if (first[0] == "SIP/2.0")
            {
                if (!int.TryParse(first[1], out m.Status)) return null;
                m.Reason = first[2];
            }
            else if (first[2] == "SIP/2.0")
            {
                m.Method = first[0];
                m.Target = first[1];
            }
            else return null;
            for (int i = 1; i < lines.Length; i++)
            {
                int c = lines[i].IndexOf(':');
                if (c > 0) m[lines[i].Substring(0, c).Trim()] = lines[i].Substring(c + 1).Trim();
            }
            return m;
        }

        /// <summary>The user name in "user", "sip:user", "sip:user@host:port" or "&lt;sip:user@host&gt;".</summary>
        public static string UserOf(string uri)
        {
            var s = (uri ?? "").Trim().Trim('<', '>');
            if (s.StartsWith("sip:", StringComparison.OrdinalIgnoreCase)) s = s.Substring(4);
            int at = s.IndexOf('@');
            return (at >= 0 ? s.Substring(0, at) : s).Trim();
        }
    }
}
