using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using sipdotnet;

namespace SoftPhone.Implementation
{
    /// <summary>
    /// The phone's call logic over the SIP engine: four lines, 0 to 3, each holding at most one call
    /// (a line in a transfer also remembers the paused call being transferred).
    /// </summary>
    public class LinPhone : IPhone
    {
        #region Variables
        private Phone phone;
        // The call on each line, null when the line is free.
        private readonly Call[] lines = new Call[4];
        // The paused call being transferred. It keeps its line number while the consultation call
        // takes its place on that line, and goes back there when the consultation call ends.
        private Call transferred;
        // When each call became active, the start of its duration. A call with no entry was never
        // answered, so a second active event for a call is a resume.
        private readonly Dictionary<Call, DateTime> initiations = new Dictionary<Call, DateTime>();
        // Codecs and video of the last call placed or answered, used again for the call that a
        // transfer asks this phone to place. Null codecs mean every codec.
        private int[] lastAudio, lastVideo;
        private bool lastVideoEnabled;
        // Encryption chosen in the menu, kept for the engine of the next sign-in.
        private int encryption;
        // Engine events arrive on the engine's thread while the window calls in from its own, so
        // the line bookkeeping is changed under this lock.
        private readonly object sync = new object();
        #endregion

        #region Events
        public event EventHandler PhoneConnectedEvent;
        public event EventHandler PhoneDisconnectedEvent;
        public event EventHandler<Call> IncommingCallEvent;
        public event EventHandler<Call> OutgoingCallEvent;
        public event EventHandler<ArrayList> CompletedCallEvent;
        public event EventHandler<Call> PauseCallEvent;
        public event EventHandler<Call> ResumingCallEvent;
        public event EventHandler ReferedCallEvent;
        public event EventHandler<Call> ActiveCallEvent;
        public event EventHandler TranferActiveEvent;
        public event EventHandler<int> VoiceMessageCount;
        public event EventHandler<Call> ChangeIncommingLineEvent;
        public event EventHandler<int> StateFreeLineEvent;
        public event EventHandler<int> ChangeActiveLineEvent;
        #endregion

        /// <summary>
        /// Set by the window while its lines are joined in a conference.
        /// </summary>
        public bool IsConference { get; set; }

        #region Sign-in
        /// <summary>
        /// Creates the engine for the account, applies the encryption chosen before, and registers.
        /// The answer comes as PhoneConnectedEvent or PhoneDisconnectedEvent.
        /// </summary>
        public void Login(string userName, string password, string server, bool enabledLogs = true)
        {
            phone = new Phone(new Account(userName, password, server));
            phone.ConnectedEvent += () => PhoneConnectedEvent?.Invoke(this, EventArgs.Empty);
            phone.DisconnectedEvent += () => PhoneDisconnectedEvent?.Invoke(this, EventArgs.Empty);
            phone.IncomingCallEvent += OnIncomingCall;
            phone.CallActiveEvent += OnCallActive;
            phone.CallPausedEvent += call => { if (call.GetCallLine() >= 0) PauseCallEvent?.Invoke(this, call); };
            phone.CallCompletedEvent += OnCallCompleted;
            phone.ReferReceivedEvent += OnRefer;
            phone.MessageWaitingEvent += count => VoiceMessageCount?.Invoke(this, count);
            phone.SetMediaEncryption(encryption);
            phone.Connect(enabledLogs);
        }

        /// <summary>
        /// Hangs up every call and signs out. The lines are emptied here, because the engine raises
        /// no more events once it is disconnected.
        /// </summary>
        public void LoginOff()
        {
            lock (sync)
            {
                foreach (var call in lines.Where(c => c != null).ToList())
                    phone.TerminateCall(call);
                Array.Clear(lines, 0, lines.Length);
                transferred = null;
                initiations.Clear();
            }
            // Outside the lock: the engine waits for its thread, which may be waiting for the lock.
            phone.Disconnect();
        }

        public bool isRegistrered()
        {
            return phone != null && phone.IsRegistered;
        }
        #endregion

        #region Calls
        /// <summary>
        /// Places a call on the line. When the line holds a paused call, the new call is the
        /// consultation call of a transfer and the paused call is remembered as the one to transfer.
        /// </summary>
        public void MakeCall(string uri, int line, int[] codecsAudio, int[] codecsVideo, IntPtr videoSource, IntPtr videoDestination, bool enableVideo)
        {
            lock (sync)
            {
                Remember(codecsAudio, codecsVideo, enableVideo);
                if (lines[line] != null && lines[line].GetState() == Call.CallState.Paused)
                    transferred = lines[line];
                // Under the lock, so that the engine cannot report the end of the call before it
                // is on its line.
                var call = phone.MakeCall(uri, codecsAudio, codecsVideo, enableVideo, videoSource, videoDestination);
                call.SetCallLine(line);
                lines[line] = call;
                OutgoingCallEvent?.Invoke(this, call);
            }
        }

        public void ReceiveCall(int line, int[] codecAudio, int[] codecVideo, IntPtr videoSource, IntPtr videoDestination, bool enableVideo)
        {
            Remember(codecAudio, codecVideo, enableVideo);
            phone.ReceiveCall(InLine(line), codecAudio, codecVideo, enableVideo, videoSource, videoDestination);
        }

        public void RejectCall(int line)
        {
            phone.TerminateCall(InLine(line));
        }

        public void HangUp(int line)
        {
            phone.TerminateCall(InLine(line));
        }

        public void PauseCall(int line)
        {
            phone.PauseCall(InLine(line));
        }

        public void ResumeCall(int line)
        {
            phone.ResumeCall(InLine(line));
        }

        public void SendDTMF(Call call, char tone)
        {
            phone.SendDTMF(call, tone);
        }

        /// <summary>
        /// The engine's microphone is one for every call: enable true turns it on, false mutes it.
        /// </summary>
        public void MuteMic(bool enable, int line)
        {
            phone.EnableMic(enable);
        }

        public bool IsMicEnabled()
        {
            return phone.IsMicEnabled();
        }

        /// <summary>
        /// Marks now as the start of the call, the moment its duration counts from.
        /// </summary>
        public void SetCallInitiation(Call call)
        {
            lock (sync) initiations[call] = DateTime.Now;
        }

        /// <summary>
        /// "hh:mm:ss" since the call on the line became active; empty when the line has no call.
        /// </summary>
        public string GetCallDuration(int line)
        {
            lock (sync)
            {
                var call = InLine(line);
                return call == null ? string.Empty : Duration(call) ?? "00:00:00";
            }
        }

        public float QualityOfServiceInCall(int line)
        {
            return phone.GetCallQuality(InLine(line));
        }

        /// <summary>
        /// The call history of the engine, oldest first.
        /// </summary>
        public List<CallLog> ReportsCall()
        {
            return phone.GetCallLogs();
        }
        #endregion

        #region Transfer and conference
        /// <summary>
        /// Blind transfer: the peer of the call on the line is asked to call uri instead.
        /// </summary>
        public void RedirectCall(string uri, int line)
        {
            phone.RedirectCall(InLine(line), uri);
            TranferActiveEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Attended transfer: the peer of the paused call is joined with the peer of the
        /// consultation call that took its line.
        /// </summary>
        public void TransferCall()
        {
            lock (sync)
            {
                if (transferred == null) return;
                phone.TransferToAnother(transferred, lines[transferred.GetCallLine()]);
            }
            TranferActiveEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ends the consultation call; when it has ended, the paused call is back on its line.
        /// </summary>
        public void FinishLastCallWhenCancelTrasnfer()
        {
            lock (sync)
            {
                if (transferred != null)
                    phone.TerminateCall(lines[transferred.GetCallLine()]);
            }
        }

        /// <summary>
        /// Joins the calls of every line, and a paused call waiting for its transfer, into the
        /// engine's conference. The paused ones are resumed by it.
        /// </summary>
        public void MakeConference(int line)
        {
            lock (sync)
            {
                foreach (var call in lines.Concat(new[] { transferred }).Where(c => c != null).ToList())
                    phone.AddToConference(call);
            }
        }

        public void FinishConeferece()
        {
            phone.TerminateConference();
        }
        #endregion

        #region Lines
        /// <summary>
        /// True when the call on the line is active (answered and not paused).
        /// </summary>
        public bool callActiveInLine(int line)
        {
            var call = InLine(line);
            return call != null && call.GetState() == Call.CallState.Active;
        }

        /// <summary>
        /// The call on the line, or an empty call when there is none.
        /// </summary>
        public Call GetUserCallInLine(int line)
        {
            return InLine(line) ?? new Call();
        }

        public Call GetCallInLineNullOrCall(int line)
        {
            return InLine(line);
        }

        /// <summary>
        /// True when any line holds a call.
        /// </summary>
        public bool GetIsCallInLine()
        {
            return lines.Any(c => c != null);
        }

        private Call InLine(int line)
        {
            return line >= 0 && line < lines.Length ? lines[line] : null;
        }
        #endregion

        #region Video
        public bool isVideoEnabledInCall(Call call)
        {
            return call != null && call.IsVideoEnabled();
        }

        public void ActivateVideoInCall(int line, IntPtr videoSource, IntPtr videoDestination)
        {
            phone.EnableVideo(InLine(line), true, videoSource, videoDestination);
        }

        public void DesactivateVideoInCall(int line)
        {
            phone.EnableVideo(InLine(line), false, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Closes only the camera, the peer's video going on; otherwise the call's video stops.
        /// </summary>
        public void CloseCamera(Call call, bool isOnlyCamera)
        {
            if (isOnlyCamera)
                phone.CloseCamera(call);
            else
                phone.EnableVideo(call, false, IntPtr.Zero, IntPtr.Zero);
        }

        public void OpenCamera(Call call, IntPtr videoSource, IntPtr videoDestination)
        {
            phone.OpenCamera(call, videoSource, videoDestination);
        }
        #endregion

        #region Devices and encryption
        /// <summary>
        /// 0 none, 1 SRTP. Kept for the next sign-in, and applied now when signed in.
        /// </summary>
        public void setEncryption(int typeEncryption)
        {
            encryption = typeEncryption;
            phone?.SetMediaEncryption(typeEncryption);
        }

        public List<Devices> GetAvailableSpeakers() { return phone.GetPlaybackDevices(); }
        public List<Devices> GetAvailableMicrophones() { return phone.GetCaptureDevices(); }
        public void SetSpeakers(string deviceId) { phone.SetPlaybackDevice(deviceId); }
        public void SetCaptureDevice(string deviceId) { phone.SetCaptureDevice(deviceId); }
        public Devices GetSelectedSpeaker() { return phone.GetPlaybackDevice(); }
        public Devices GetSelectedMicrophone() { return phone.GetCaptureDevice(); }
        public void SetDeviceRinging(string deviceId) { phone.SetRingerDevice(deviceId); }
        public Devices GetDeviceRinging() { return phone.GetRingerDevice(); }
        #endregion

        #region Engine events
        /// <summary>
        /// An incoming call takes the first free line, or is declined when there is none. It rings
        /// as the incoming call when the other lines are free, and as a call waiting otherwise.
        /// </summary>
        private void OnIncomingCall(Call call)
        {
            lock (sync)
            {
                int line = Array.IndexOf(lines, null);
                if (line < 0)
                {
                    phone.TerminateCall(call);
                    return;
                }
                bool waiting = GetIsCallInLine();
                call.SetCallLine(line);
                lines[line] = call;
                (waiting ? ChangeIncommingLineEvent : IncommingCallEvent)?.Invoke(this, call);
            }
        }

        /// <summary>
        /// The first time a call is active it was answered: its line becomes the active one and
        /// its duration starts. Any later time it was resumed (or its video changed, which the
        /// window redraws the same way).
        /// </summary>
        private void OnCallActive(Call call)
        {
            lock (sync)
            {
                if (call.GetCallLine() < 0) return;
                if (initiations.ContainsKey(call))
                {
                    ResumingCallEvent?.Invoke(this, call);
                    return;
                }
                SetCallInitiation(call);
                ChangeActiveLineEvent?.Invoke(this, call.GetCallLine());
                ActiveCallEvent?.Invoke(this, call);
            }
        }

        /// <summary>
        /// Frees the line of an ended call, or gives it back to the paused call when the ended one
        /// was the consultation call of a transfer. The event carries the state, the line, the call
        /// and the duration (null when the call was never active). A call on no line (declined
        /// for want of a line, or left after a transfer) ends unseen.
        /// </summary>
        private void OnCallCompleted(Call call)
        {
            lock (sync)
            {
                int line = call.GetCallLine();
                if (line < 0) return;
                string duration = Duration(call);
                initiations.Remove(call);
                if (call == transferred)
                    transferred = null;
                else if (lines[line] == call)
                {
                    lines[line] = transferred != null && transferred.GetCallLine() == line ? transferred : null;
                    if (lines[line] != null) transferred = null;
                }
                CompletedCallEvent?.Invoke(this, new ArrayList { call.GetState().ToString(), line, call, duration });
                if (lines[line] == null)
                    StateFreeLineEvent?.Invoke(this, line);
            }
        }

        /// <summary>
        /// The peer transfers this phone to uri: the new call is placed on the same line, with the
        /// codecs and video of the last call, and the old call is left.
        /// </summary>
        private void OnRefer(Call call, string uri)
        {
            lock (sync)
            {
                int line = call.GetCallLine();
                if (line < 0 || lines[line] != call) return;
                ReferedCallEvent?.Invoke(this, EventArgs.Empty);
                call.SetCallLine(-1);
                lines[line] = null;
                MakeCall(uri, line, lastAudio, lastVideo, IntPtr.Zero, IntPtr.Zero, lastVideoEnabled);
                phone.TerminateCall(call);
            }
        }
        #endregion

        #region Methods
        private void Remember(int[] audio, int[] video, bool enableVideo)
        {
            lastAudio = audio;
            lastVideo = video;
            lastVideoEnabled = enableVideo;
        }

        /// <summary>
        /// "hh:mm:ss" since the call became active, null when it never was.
        /// </summary>
        private string Duration(Call call)
        {
            return initiations.TryGetValue(call, out var start) ? (DateTime.Now - start).ToString(@"hh\:mm\:ss") : null;
        }
        #endregion
    }
}
