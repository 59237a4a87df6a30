// Stand-in for the sipdotnet wrapper of the liblinphone SIP engine (see Types.cs). It does the
// signalling only, over UDP with the stand-in server in stubs/SipServer; there is no media.
//
// Protocol (SipMessage.cs): REGISTER (Auth, Expires) to the server; INVITE with an offer body
// ("audio c1 c2", "video v1", "crypto SRTP"), answered 180 / 200 (answer body) / 603 / 488;
// CANCEL, BYE, UPDATE (Hold: 0|1, video line), INFO (Signal: tone), REFER (Refer-To, Replaces),
// OPTIONS (round-trip ping), all within a call and relayed by the server; NOTIFY (Messages: n)
// from the server.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using LinphoneWrapper.Enums;

namespace sipdotnet
{
    /// <summary>
    /// The SIP engine of one signed-in account. Events come from the engine's own threads.
    /// </summary>
    public class Phone
    {
        public delegate void OnPhoneConnected();
        public delegate void OnPhoneDisconnected();
        public delegate void OnCallEvent(Call call);
        public delegate void OnError(Call call, string message);
        public delegate void OnRefer(Call call, string uri);
        public delegate void OnDtmf(Call call, char tone);
        public delegate void OnMessageWaiting(int count);

        /// <summary>The server accepted the registration (also after it came back).</summary>
        public event OnPhoneConnected ConnectedEvent;
        /// <summary>The registration was refused, not answered within a few seconds, or lost.</summary>
        public event OnPhoneDisconnected DisconnectedEvent;
        /// <summary>A call arrives; it is ringing here until ReceiveCall or TerminateCall.</summary>
        public event OnCallEvent IncomingCallEvent;
        /// <summary>An outgoing call rings at the callee.</summary>
        public event OnCallEvent RingingEvent;
        /// <summary>A call was answered, or resumed by either side.</summary>
        public event OnCallEvent CallActiveEvent;
        /// <summary>A call was paused by either side.</summary>
        public event OnCallEvent CallPausedEvent;
        /// <summary>A call ended: hung up by either side, declined, cancelled or failed.</summary>
        public event OnCallEvent CallCompletedEvent;
        /// <summary>A call failed (unknown user, no common codec, ...), just before it completes.</summary>
        public event OnError ErrorEvent;
        /// <summary>The peer asks this phone to call uri instead (a transfer).</summary>
        public event OnRefer ReferReceivedEvent;
        /// <summary>A touch tone from the peer.</summary>
        public event OnDtmf DtmfReceivedEvent;
        /// <summary>The voice-mail count that the server keeps for this user.</summary>
        public event OnMessageWaiting MessageWaitingEvent;

        static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sipdotnet");
        static readonly string CallLogFile = Path.Combine(Folder, "calllog.txt");
        static readonly object fileLock = new object();

        /// <summary>
        /// Each list holds two fixed named entries, where liblinphone reports the sound cards it
        /// finds on the machine.
        /// </summary>
        static readonly Devices[] Playback = { new Devices { Id = "speakers", Name = "Stand-in speakers" }, new Devices { Id = "headset", Name = "Stand-in headset" } };
        static readonly Devices[] Capture = { new Devices { Id = "microphone", Name = "Stand-in microphone" }, new Devices { Id = "headset-mic", Name = "Stand-in headset microphone" } };

        const int RegisterEvery = 3, RegisterExpires = 10, AnswerWait = 3, InviteWait = 5, PongWait = 10;

        readonly object sync = new object();
        readonly Dictionary<string, Call> calls = new Dictionary<string, Call>();
        readonly Dictionary<string, string> pendingReplaces = new Dictionary<string, string>();  // user -> Call-ID
        readonly ConcurrentQueue<Action> events = new ConcurrentQueue<Action>();
        Socket socket;
        IPEndPoint server;
        Thread thread;
        volatile bool running;
        bool logs, mic = true;
        int cseq, regState, mwi = -1, encryption;  // regState: 0 unknown, 1 registered, 2 not
        DateTime nextRegister;
        DateTime? regPendingSince;
        Devices playback = Playback[0], capture = Capture[0], ringer = Playback[0];

        public Phone(Account account)
        {
            Account = account ?? throw new ArgumentNullException(nameof(account));
        }

        public Account Account { get; }
        public bool IsRegistered { get; private set; }
        /// <summary>The file the engine writes its signalling to while logs are enabled.</summary>
        public static string LogFile { get; } = Path.Combine(Folder, "sipdotnet.log");

        /// <summary>Registers, and refreshes the registration every few seconds until Disconnect.</summary>
        public void Connect(bool enableLogs)
        {
            lock (sync)
            {
                if (socket != null) return;
                logs = enableLogs;
                try
                {
                    if (!IPAddress.TryParse(Account.Host, out var ip))
                    {
                        var all = Dns.GetHostAddresses(Account.Host);
                        ip = all.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? all.First();
                    }
                    server = new IPEndPoint(ip, Account.Port);
                    socket = new Socket(ip.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
                    socket.Bind(new IPEndPoint(ip.AddressFamily == AddressFamily.InterNetwork ? IPAddress.Any : IPAddress.IPv6Any, 0));
                }
                catch (Exception)
                {
                    socket = null;
                    Post(() => DisconnectedEvent?.Invoke());
                    return;
                }
                regState = 0;
                mwi = -1;
                regPendingSince = null;
                nextRegister = DateTime.UtcNow;
                running = true;
                thread = new Thread(Loop) { IsBackground = true, Name = "sipdotnet " + Account.Login };
                thread.Start();
            }
        }

        public void Disconnect()
        {
            Socket s;
            Thread t;
            lock (sync)
            {
                if (socket == null) return;
                running = false;  // the events of what follows are not raised
                foreach (var c in calls.Values.ToList()) Hangup(c);
                SendRegister(0);
                s = socket;
                t = thread;
                socket = null;
                thread = null;
                IsRegistered = false;
            }
            s.Close();
            if (t != null && t != Thread.CurrentThread) t.Join(1000);
            while (events.TryDequeue(out _)) { }
        }

        /// <summary>
        /// Calls uri ("user", "sip:user" or "sip:user@host"). Codec arrays: a 1 marks an enabled
        /// codec, in the index order of AudioCodecs and VideoCodecs.
        /// </summary>
        public Call MakeCall(string uri, int[] audioCodecs, int[] videoCodecs, bool enableVideo, IntPtr videoSource, IntPtr videoDestination)
        {
            var user = SipMessage.UserOf(uri);
            var c = new Call(Guid.NewGuid().ToString("N"), user, UriOf(user), Call.CallType.Outcoming)
            {
                LocalAudio = Enabled(audioCodecs, AudioCodecs),
                LocalVideo = Enabled(videoCodecs, VideoCodecs),
                Camera = enableVideo,
            };
            lock (sync)
            {
                calls[c.Id] = c;
                if (socket == null || user == "") { End(c, socket == null ? "Not connected" : "Invalid address"); return c; }
                var m = NewRequest("INVITE", c);
                m["Display"] = Account.Login;
                if (pendingReplaces.TryGetValue(user, out var replaces))
                {
                    m["Replaces"] = replaces;
                    pendingReplaces.Remove(user);
                }
                var body = "audio " + string.Join(" ", c.LocalAudio) + "\r\n";
                if (enableVideo && c.LocalVideo.Count > 0) body += "video " + string.Join(" ", c.LocalVideo) + "\r\n";
                if (encryption == 1) body += "crypto SRTP\r\n";
                m.Body = body;
                Send(m);
            }
            return c;
        }

        /// <summary>Answers an incoming call; the first offered codec that this side enabled is chosen.</summary>
        public void ReceiveCall(Call call, int[] audioCodecs, int[] videoCodecs, bool enableVideo, IntPtr videoSource, IntPtr videoDestination)
        {
            lock (sync)
            {
                if (!Live(call) || call.Type != Call.CallType.Incoming || call.Answered) return;
                call.LocalAudio = Enabled(audioCodecs, AudioCodecs);
                call.LocalVideo = Enabled(videoCodecs, VideoCodecs);
                call.Camera = enableVideo;
                Answer(call, enableVideo);
            }
        }

        /// <summary>Ends a call in any state: cancels, declines or hangs up.</summary>
        public void TerminateCall(Call call)
        {
            lock (sync)
            {
                if (Live(call)) Hangup(call);
            }
        }

        public void PauseCall(Call call) { SetHold(call, true); }
        public void ResumeCall(Call call) { SetHold(call, false); }

        /// <summary>Asks the peer of call to call uri instead; the call ends when the peer leaves it.</summary>
        public void RedirectCall(Call call, string uri)
        {
            Refer(call, UriOf(SipMessage.UserOf(uri)), null);
        }

        /// <summary>Asks the peer of call to call the peer of destination, which replaces destination.</summary>
        public void TransferToAnother(Call call, Call destination)
        {
            if (destination?.PeerUri != null) Refer(call, destination.PeerUri, destination.Id);
        }

        public void SendDTMF(Call call, char tone)
        {
            lock (sync)
            {
                if (!Live(call) || !call.Answered) return;
                var m = NewRequest("INFO", call);
                m["Signal"] = tone.ToString();
                Send(m);
            }
        }

        public void EnableMic(bool enable) { mic = enable; }
        public bool IsMicEnabled() => mic;
        /// <summary>0 none, 1 SRTP, for the calls that follow.</summary>
        public void SetMediaEncryption(int type) { encryption = type == 1 ? 1 : 0; }

        public void EnableVideo(Call call, bool enable, IntPtr videoSource, IntPtr videoDestination)
        {
            lock (sync)
            {
                if (!Live(call) || !call.Answered || call.Video == enable) return;
                call.Video = enable;
                call.Camera = enable;
                if (enable && call.VideoCodec == null) call.VideoCodec = call.LocalVideo?.FirstOrDefault() ?? VideoCodecs[0];
                SendUpdate(call);
                UpdateState(call, true);
            }
        }

        public void OpenCamera(Call call, IntPtr videoSource, IntPtr videoDestination) { if (call != null) call.Camera = true; }
        public void CloseCamera(Call call) { if (call != null) call.Camera = false; }
        public bool IsCameraEnabled(Call call) => call != null && call.Camera;

        /// <summary>Joins the call to the conference; every member is active and IsConference().</summary>
        public void AddToConference(Call call)
        {
            lock (sync)
            {
                if (!Live(call) || !call.Answered) return;
                call.Conference = true;
            }
            SetHold(call, false);
        }

        /// <summary>Ends every call of the conference.</summary>
        public void TerminateConference()
        {
            lock (sync)
            {
                foreach (var c in calls.Values.Where(c => c.Conference).ToList()) Hangup(c);
            }
        }

        /// <summary>0 to 5, from the measured round trip of the engine's own messages.</summary>
        public float GetCallQuality(Call call)
        {
            double rtt = call?.Rtt ?? -1;
            if (rtt < 50) return 5;
            if (rtt < 100) return 4;
            if (rtt < 200) return 3;
            if (rtt < 400) return 2;
            if (rtt < 800) return 1;
            return 0;
        }

        public List<Devices> GetPlaybackDevices() => Playback.ToList();
        public List<Devices> GetCaptureDevices() => Capture.ToList();
        public void SetPlaybackDevice(string id) { playback = Playback.FirstOrDefault(d => d.Id == id) ?? playback; }
        public void SetCaptureDevice(string id) { capture = Capture.FirstOrDefault(d => d.Id == id) ?? capture; }
        public void SetRingerDevice(string id) { ringer = Playback.FirstOrDefault(d => d.Id == id) ?? ringer; }
        public Devices GetPlaybackDevice() => playback;
        public Devices GetCaptureDevice() => capture;
        public Devices GetRingerDevice() => ringer;

        /// <summary>The history of the calls ended on this machine, oldest first.</summary>
        public List<CallLog> GetCallLogs()
        {
            var list = new List<CallLog>();
            lock (fileLock)
            {
                if (!File.Exists(CallLogFile)) return list;
                foreach (var line in File.ReadAllLines(CallLogFile))
                {
                    var f = line.Split('\t');
                    if (f.Length < 6
                        || !Enum.TryParse(f[2], out LinphoneCallDir dir)
                        || !Enum.TryParse(f[3], out LinphoneCallStatus status)
                        || !DateTime.TryParse(f[4], null, System.Globalization.DateTimeStyles.RoundtripKind, out var start)
                        || !DateTime.TryParse(f[5], null, System.Globalization.DateTimeStyles.RoundtripKind, out var end)) continue;
                    list.Add(new CallLog { UserNameLocal = f[0], UserNameRemote = f[1], Direction = dir, StatusCall = status, StartTime = start, EndTime = end });
                }
            }
            return list;
        }

        /// <summary>Audio codec names in the index order of the codec arrays.</summary>
        public static readonly string[] AudioCodecs = { "opus", "SILK", "speex/16000", "speex/8000", "PCMU", "PCMA", "GSM", "G722", "iLBC", "G729" };
        public static readonly string[] VideoCodecs = { "VP8", "H264" };

        // ---- the engine thread: receives, keeps timers and raises the events ----

        void Loop()
        {
            var buffer = new byte[65536];
            var s = socket;
            while (running)
            {
                try
                {
                    if (s.Poll(50000, SelectMode.SelectRead))
                    {
                        EndPoint from = new IPEndPoint(s.AddressFamily == AddressFamily.InterNetwork ? IPAddress.Any : IPAddress.IPv6Any, 0);
                        int n = s.ReceiveFrom(buffer, ref from);
                        if (from.Equals(server)) Receive(Encoding.UTF8.GetString(buffer, 0, n));
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { break; }
                Tick();
                while (running && events.TryDequeue(out var raise)) Raise(raise);
            }
        }

        void Raise(Action raise)
        {
            try { raise(); }
            catch (Exception e) { Console.Error.WriteLine("sipdotnet: an event handler failed: " + e); }
        }

        /// <summary>Queues an event for the engine thread (a pool thread when it does not run).</summary>
        void Post(Action raise)
        {
            if (thread != null) events.Enqueue(raise);
            else ThreadPool.QueueUserWorkItem(_ => Raise(raise));
        }

        void Tick()
        {
            var now = DateTime.UtcNow;
            lock (sync)
            {
                if (!running) return;
                if (now >= nextRegister)
                {
                    nextRegister = now.AddSeconds(RegisterEvery);
                    if (regPendingSince == null) regPendingSince = now;
                    SendRegister(RegisterExpires);
                }
                if (regPendingSince != null && (now - regPendingSince.Value).TotalSeconds > AnswerWait) SetRegistered(false);
                foreach (var c in calls.Values.ToList())
                {
                    if (!c.Established)
                    {
                        if ((now - c.CreatedUtc).TotalSeconds > InviteWait) End(c, "No answer");
                    }
                    else if ((now - c.LastPong).TotalSeconds > PongWait) End(c, "Connection lost");
                    else if ((now - c.PingSent).TotalSeconds >= 1)
                    {
                        var m = NewRequest("OPTIONS", c);
                        c.PingCSeq = m.CSeqNumber;
                        c.PingSent = now;
                        Send(m);
                    }
                }
            }
        }

        void Receive(string text)
        {
            Log("<-", text);
            var m = SipMessage.Parse(text);
            if (m == null) return;
            lock (sync)
            {
                if (!running) return;
                if (m.IsResponse) OnResponse(m);
                else if (m.Method == "NOTIFY")
                {
                    if (int.TryParse(m["Messages"], out var n)) SetMessages(n, true);
                }
                else if (m.Method == "INVITE") OnInvite(m);
                else OnRequest(m);
            }
        }

        void OnResponse(SipMessage m)
        {
            if (m.CSeqMethod == "REGISTER")
            {
                if (m.Status < 200) return;
                regPendingSince = null;
                bool was = regState == 1;
                SetRegistered(m.Status == 200);
                if (m.Status == 200 && int.TryParse(m["Messages"], out var n)) SetMessages(n, !was);
                return;
            }
            calls.TryGetValue(m["Call-ID"] ?? "", out var c);
            if (c == null)
            {
                // an answer that crossed our CANCEL: leave that call at once
                if (m.CSeqMethod == "INVITE" && m.Status == 200)
                {
                    var bye = SipMessage.Request("BYE", SipMessage.UserOf(m["To"]));
                    bye["From"] = Account.Login;
                    bye["To"] = m["To"];
                    bye["Call-ID"] = m["Call-ID"];
                    bye["CSeq"] = ++cseq + " BYE";
                    Send(bye);
                }
                return;
            }
            if (m.CSeqMethod == "INVITE")
            {
                if (m.Status == 180 && c.State == Call.CallState.Loading)
                {
                    c.State = Call.CallState.Calling;
                    c.PeerDisplay = m["Display"];
                    Establish(c);
                    Post(() => RingingEvent?.Invoke(c));
                }
                else if (m.Status == 200 && !c.Answered)
                {
                    var answer = ReadBody(m.Body);
                    c.PeerDisplay = m["Display"] ?? c.PeerDisplay;
                    c.AudioCodec = answer.TryGetValue("audio", out var a) ? a.FirstOrDefault() : null;
                    c.VideoCodec = answer.TryGetValue("video", out var v) ? v.FirstOrDefault() : null;
                    c.Video = c.VideoCodec != null;
                    c.Encryption = answer.ContainsKey("crypto") ? 1 : 0;
                    Establish(c);
                    Activate(c);
                }
                else if (m.Status >= 300)
                {
                    c.DeclinedByPeer = m.Status == 603;
                    End(c, m.Status == 603 ? null : m.Status == 404 ? "User not found" : m.Status == 488 ? "No common codec" : m.Reason);
                }
            }
            else if (m.CSeqMethod == "OPTIONS" && m.Status == 200)
            {
                c.LastPong = DateTime.UtcNow;
                if (m.CSeqNumber == c.PingCSeq) c.Rtt = (c.LastPong - c.PingSent).TotalMilliseconds;
            }
            else if (m.Status == 481) End(c, "Call lost");
        }

        void OnInvite(SipMessage m)
        {
            var id = m["Call-ID"] ?? "";
            if (calls.ContainsKey(id) || id == "")
            {
                Send(SipMessage.Response(m, 482, "Loop Detected"));
                return;
            }
            var user = m["From"] ?? "";
            var c = new Call(id, user, UriOf(user), Call.CallType.Incoming) { PeerDisplay = m["Display"], Invite = m };
            Establish(c);
            calls[id] = c;
            var replaced = m["Replaces"] != null && calls.TryGetValue(m["Replaces"], out var r) ? r : null;
            if (replaced == null)
            {
                var ringing = SipMessage.Response(m, 180, "Ringing");
                ringing["Display"] = Account.Login;
                Send(ringing);
                Post(() => IncomingCallEvent?.Invoke(c));
                return;
            }
            // a transfer: this call takes the place of replaced, answered at once with its codecs
            c.LocalAudio = replaced.LocalAudio;
            c.LocalVideo = replaced.LocalVideo;
            c.Camera = replaced.Camera;
            Hangup(replaced);
            Post(() => IncomingCallEvent?.Invoke(c));
            Answer(c, replaced.Video);
        }

        void OnRequest(SipMessage m)
        {
            calls.TryGetValue(m["Call-ID"] ?? "", out var c);
            Send(SipMessage.Response(m, c == null ? 481 : 200, c == null ? "Call Does Not Exist" : "OK"));
            if (c == null) return;
            switch (m.Method)
            {
                case "CANCEL":
                    if (!c.Answered) End(c, null);
                    break;
                case "BYE":
                    End(c, null);
                    break;
                case "UPDATE":
                    var offer = ReadBody(m.Body);
                    var video = offer.TryGetValue("video", out var v) ? v.FirstOrDefault() : null;
                    bool changed = (video != null) != c.Video;
                    c.Video = video != null;
                    if (video != null) c.VideoCodec = video;
                    c.RemoteHold = m["Hold"] == "1";
                    UpdateState(c, changed);
                    break;
                case "INFO":
                    var tone = (m["Signal"] ?? "").FirstOrDefault();
                    if (tone != '\0') Post(() => DtmfReceivedEvent?.Invoke(c, tone));
                    break;
                case "REFER":
                    var uri = m["Refer-To"];
                    if (uri == null) break;
                    if (m["Replaces"] != null) pendingReplaces[SipMessage.UserOf(uri)] = m["Replaces"];
                    Post(() => ReferReceivedEvent?.Invoke(c, uri));
                    break;
            }
        }

        // ---- call steps, all under the lock ----

        bool Live(Call c) => c != null && !c.Ended && c.Id != null && calls.TryGetValue(c.Id, out var known) && known == c;

        /// <summary>Answers an incoming call with the codecs of c.LocalAudio/LocalVideo, or fails it.</summary>
        void Answer(Call c, bool enableVideo)
        {
            var offer = ReadBody(c.Invite.Body);
            var audio = offer.TryGetValue("audio", out var a) ? a : new List<string>();
            c.AudioCodec = audio.FirstOrDefault(x => c.LocalAudio.Contains(x));
            if (c.AudioCodec == null)
            {
                Send(SipMessage.Response(c.Invite, 488, "Not Acceptable Here"));
                End(c, "No common codec");
                return;
            }
            c.VideoCodec = enableVideo && offer.TryGetValue("video", out var v) ? v.FirstOrDefault(x => c.LocalVideo.Contains(x)) : null;
            c.Video = c.VideoCodec != null;
            c.Encryption = offer.ContainsKey("crypto") && encryption == 1 ? 1 : 0;
            var ok = SipMessage.Response(c.Invite, 200, "OK");
            ok["Display"] = Account.Login;
            ok.Body = "audio " + c.AudioCodec + "\r\n" + (c.Video ? "video " + c.VideoCodec + "\r\n" : "") + (c.Encryption == 1 ? "crypto SRTP\r\n" : "");
            Send(ok);
            Activate(c);
        }

        void Activate(Call c)
        {
            c.Answered = true;
            c.ActiveSince = DateTime.Now;
            c.State = c.LocalHold || c.RemoteHold ? Call.CallState.Paused : Call.CallState.Active;
            Post(() => CallActiveEvent?.Invoke(c));
        }

        void Establish(Call c)
        {
            c.Established = true;
            c.LastPong = c.PingSent = DateTime.UtcNow;
        }

        /// <summary>Cancels, declines or hangs up, then ends the call here.</summary>
        void Hangup(Call c)
        {
            if (c.Answered) Send(NewRequest("BYE", c));
            else if (c.Type == Call.CallType.Outcoming) Send(NewRequest("CANCEL", c));
            else
            {
                c.DeclinedByUs = true;
                Send(SipMessage.Response(c.Invite, 603, "Decline"));
            }
            End(c, null);
        }

        void SetHold(Call call, bool hold)
        {
            lock (sync)
            {
                if (!Live(call) || !call.Answered || call.LocalHold == hold) return;
                call.LocalHold = hold;
                SendUpdate(call);
                UpdateState(call, false);
            }
        }

        void SendUpdate(Call c)
        {
            var m = NewRequest("UPDATE", c);
            m["Hold"] = c.LocalHold ? "1" : "0";
            if (c.Video) m.Body = "video " + c.VideoCodec + "\r\n";
            Send(m);
        }

        void UpdateState(Call c, bool videoChanged)
        {
            var state = c.LocalHold || c.RemoteHold ? Call.CallState.Paused : Call.CallState.Active;
            if (state == c.State && !(videoChanged && state == Call.CallState.Active)) return;
            c.State = state;
            if (state == Call.CallState.Paused) Post(() => CallPausedEvent?.Invoke(c));
            else Post(() => CallActiveEvent?.Invoke(c));
        }

        void Refer(Call call, string uri, string replaces)
        {
            lock (sync)
            {
                if (!Live(call) || !call.Answered) return;
                var m = NewRequest("REFER", call);
                m["Refer-To"] = uri;
                if (replaces != null) m["Replaces"] = replaces;
                Send(m);
            }
        }

        /// <summary>Ends the call here: error (or null), completed, and a call-log entry.</summary>
        void End(Call c, string error)
        {
            if (c.Ended) return;
            c.Ended = true;
            c.EndTime = DateTime.Now;
            c.State = error == null ? Call.CallState.Completed : Call.CallState.Error;
            calls.Remove(c.Id);
            if (error != null) Post(() => ErrorEvent?.Invoke(c, error));
            Post(() => CallCompletedEvent?.Invoke(c));
            var status = c.Answered ? LinphoneCallStatus.LinphoneCallSuccess
                : c.Type == Call.CallType.Outcoming ? (c.DeclinedByPeer ? LinphoneCallStatus.LinphoneCallDeclined : LinphoneCallStatus.LinphoneCallAborted)
                : (c.DeclinedByUs ? LinphoneCallStatus.LinphoneCallDeclined : LinphoneCallStatus.LinphoneCallMissed);
            var dir = c.Type == Call.CallType.Incoming ? LinphoneCallDir.LinphoneCallIncoming : LinphoneCallDir.LinphoneCallOutgoing;
            var line = string.Join("\t", Clean(Account.Login), Clean(c.Peer), dir, status, c.Created.ToString("o"), c.EndTime.ToString("o"));
            WriteFile(CallLogFile, line + Environment.NewLine);
        }

        // ---- registration and messages ----

        void SendRegister(int expires)
        {
            var m = SipMessage.Request("REGISTER", Account.Login);
            m["From"] = Account.Login;
            m["To"] = Account.Login;
            m["Call-ID"] = "reg-" + Account.Login;
            m["CSeq"] = ++cseq + " REGISTER";
            m["Auth"] = Account.Password ?? "";
            m["Expires"] = expires.ToString();
            Send(m);
        }

        void SetRegistered(bool up)
        {
            int state = up ? 1 : 2;
            if (regState == state) return;
            regState = state;
            IsRegistered = up;
            if (up) Post(() => ConnectedEvent?.Invoke());
            else Post(() => DisconnectedEvent?.Invoke());
        }

        void SetMessages(int count, bool always)
        {
            if (!always && count == mwi) return;
            mwi = count;
            Post(() => MessageWaitingEvent?.Invoke(count));
        }

        SipMessage NewRequest(string method, Call c)
        {
            var m = SipMessage.Request(method, c.Peer);
            m["From"] = Account.Login;
            m["To"] = c.Peer;
            m["Call-ID"] = c.Id;
            m["CSeq"] = ++cseq + " " + method;
            return m;
        }

        void Send(SipMessage m)
        {
            var s = socket;
            if (s == null) return;
            var text = m.ToString();
            Log("->", text);
            try { s.SendTo(Encoding.UTF8.GetBytes(text), server); }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException) { }
        }

        void Log(string direction, string text)
        {
            if (!logs) return;
            text = Regex.Replace(text, @"^Auth: [^\r\n]*", "Auth: ***", RegexOptions.Multiline);  // no password in the log
            WriteFile(LogFile, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {Account.Login} {direction} {server}\r\n{text}\r\n");
        }

        static void WriteFile(string path, string text)
        {
            lock (fileLock)
            {
                try
                {
                    Directory.CreateDirectory(Folder);
                    File.AppendAllText(path, text);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { }
            }
        }

        string UriOf(string user) => $"sip:{user}@{Account.Host}:{Account.Port}";

        static string Clean(string s) => (s ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');

        static List<string> Enabled(int[] flags, string[] names)
        {
            return names.Where((n, i) => flags == null || (i < flags.Length && flags[i] == 1)).ToList();
        }

        /// <summary>Reads an offer or answer body: "kind item item" per line.</summary>
        static Dictionary<string, List<string>> ReadBody(string body)
        {
            var d = new Dictionary<string, List<string>>();
            foreach (var line in (body ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var p = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length > 0) d[p[0]] = p.Skip(1).ToList();
            }
            return d;
        }
    }
}
