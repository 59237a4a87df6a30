// Stand-in for the sipdotnet wrapper of the liblinphone SIP engine (see Types.cs). It does the
// signalling only, over UDP with the stand-in server in stubs/SipServer; there is no media.
using System;
using System.Collections.Generic;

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

        public Phone(Account account) { throw new NotImplementedException(); }

        public Account Account { get; }
        public bool IsRegistered { get; }
        /// <summary>The file the engine writes its signalling to while logs are enabled.</summary>
        public static string LogFile { get; }

        /// <summary>Registers, and refreshes the registration every few seconds until Disconnect.</summary>
        public void Connect(bool enableLogs) { throw new NotImplementedException(); }
        public void Disconnect() { throw new NotImplementedException(); }

        /// <summary>
        /// Calls uri ("user", "sip:user" or "sip:user@host"). Codec arrays: a 1 marks an enabled
        /// codec, in the index order of AudioCodecs and VideoCodecs.
        /// </summary>
        public Call MakeCall(string uri, int[] audioCodecs, int[] videoCodecs, bool enableVideo, IntPtr videoSource, IntPtr videoDestination) { throw new NotImplementedException(); }
        /// <summary>Answers an incoming call; the first offered codec that this side enabled is chosen.</summary>
        public void ReceiveCall(Call call, int[] audioCodecs, int[] videoCodecs, bool enableVideo, IntPtr videoSource, IntPtr videoDestination) { throw new NotImplementedException(); }
        /// <summary>Ends a call in any state: cancels, declines or hangs up.</summary>
        public void TerminateCall(Call call) { throw new NotImplementedException(); }
        public void PauseCall(Call call) { throw new NotImplementedException(); }
        public void ResumeCall(Call call) { throw new NotImplementedException(); }
        /// <summary>Asks the peer of call to call uri instead; the call ends when the peer leaves it.</summary>
        public void RedirectCall(Call call, string uri) { throw new NotImplementedException(); }
        /// <summary>Asks the peer of call to call the peer of destination, which replaces destination.</summary>
        public void TransferToAnother(Call call, Call destination) { throw new NotImplementedException(); }
        public void SendDTMF(Call call, char tone) { throw new NotImplementedException(); }

        public void EnableMic(bool enable) { throw new NotImplementedException(); }
        public bool IsMicEnabled() { throw new NotImplementedException(); }
        /// <summary>0 none, 1 SRTP, for the calls that follow.</summary>
        public void SetMediaEncryption(int type) { throw new NotImplementedException(); }

        public void EnableVideo(Call call, bool enable, IntPtr videoSource, IntPtr videoDestination) { throw new NotImplementedException(); }
        public void OpenCamera(Call call, IntPtr videoSource, IntPtr videoDestination) { throw new NotImplementedException(); }
        public void CloseCamera(Call call) { throw new NotImplementedException(); }
        public bool IsCameraEnabled(Call call) { throw new NotImplementedException(); }

        /// <summary>Joins the call to the conference; every member is active and IsConference().</summary>
        public void AddToConference(Call call) { throw new NotImplementedException(); }
        /// <summary>Ends every call of the conference.</summary>
        public void TerminateConference() { throw new NotImplementedException(); }

        /// <summary>0 to 5, from the measured round trip of the engine's own messages.</summary>
        public float GetCallQuality(Call call) { throw new NotImplementedException(); }

        public List<Devices> GetPlaybackDevices() { throw new NotImplementedException(); }
        public List<Devices> GetCaptureDevices() { throw new NotImplementedException(); }
        public void SetPlaybackDevice(string id) { throw new NotImplementedException(); }
        public void SetCaptureDevice(string id) { throw new NotImplementedException(); }
        public void SetRingerDevice(string id) { throw new NotImplementedException(); }
        public Devices GetPlaybackDevice() { throw new NotImplementedException(); }
        public Devices GetCaptureDevice() { throw new NotImplementedException(); }
        public Devices GetRingerDevice() { throw new NotImplementedException(); }

        /// <summary>The history of the calls ended on this machine, oldest first.</summary>
        public List<CallLog> GetCallLogs() { throw new NotImplementedException(); }

        /// <summary>Audio codec names in the index order of the codec arrays.</summary>
        public static readonly string[] AudioCodecs = { "opus", "SILK", "speex/16000", "speex/8000", "PCMU", "PCMA", "GSM", "G722", "iLBC", "G729" };
        public static readonly string[] VideoCodecs = { "VP8", "H264" };
    }
}
