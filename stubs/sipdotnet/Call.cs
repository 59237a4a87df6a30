// Stand-in for the sipdotnet wrapper of the liblinphone SIP engine (see Types.cs).
using System;
using System.Collections.Generic;

namespace sipdotnet
{
    /// <summary>
    /// A call of the engine. A Call made with the public constructor is empty: GetTo() is null and
    /// its state is None. The engine creates the real ones.
    /// </summary>
    public class Call
    {
        public enum CallState { None, Loading, Calling, Active, Paused, Completed, Error }
        public enum CallType { None, Incoming, Outcoming }

        // The engine's bookkeeping, changed under the owning Phone's lock.
        internal string Id;                 // Call-ID, the same at both ends
        internal string Peer, PeerUri, PeerDisplay;
        internal CallType Type = CallType.None;
        internal CallState State = CallState.None;
        internal int Line = -1;
        internal bool Video, Camera, Conference, Answered, LocalHold, RemoteHold;
        internal bool DeclinedByUs, DeclinedByPeer, Ended;
        internal string AudioCodec, VideoCodec;
        internal int Encryption;
        internal List<string> LocalAudio, LocalVideo;  // the codecs this side enabled
        internal SipMessage Invite;         // the INVITE of an incoming call, to answer it
        internal DateTime Created = DateTime.Now, ActiveSince, EndTime;
        internal DateTime CreatedUtc = DateTime.UtcNow, LastPong, PingSent;
        internal bool Established;          // the peer has been reached (ringing or later)
        internal int PingCSeq;
        internal double Rtt = -1;           // milliseconds, -1 before the first measurement

        public Call() { }

        internal Call(string id, string peer, string peerUri, CallType type)
        {
            Id = id;
            Peer = peer;
            PeerUri = peerUri;
            Type = type;
            State = CallState.Loading;
        }

        /// <summary>The remote party's URI, "sip:user@host:port"; null on an empty Call.</summary>
        public string GetTo() => PeerUri;
        /// <summary>The remote party's user name (the number shown on the panel).</summary>
        public string GetUsername() => Peer;
        /// <summary>The remote party's display name, or null when it sent none.</summary>
        public string GetdisplayName() => PeerDisplay;
        public CallState GetState() => State;
        public CallType GetCallType() => Type;
        /// <summary>True once the call joined the engine's conference, also after it ended.</summary>
        public bool IsConference() => Conference;
        /// <summary>The phone line (0 to 3) the program put the call on; -1 until it does.</summary>
        public int GetCallLine() => Line;
        public void SetCallLine(int line) { Line = line; }
        /// <summary>True while video is on in this call (negotiated with the peer).</summary>
        public bool IsVideoEnabled() => Video;
        /// <summary>The audio codec chosen for the call ("PCMU", ...), null before it is answered.</summary>
        public string GetAudioCodec() => AudioCodec;
        /// <summary>The video codec chosen, null when none or video is off.</summary>
        public string GetVideoCodec() => Video ? VideoCodec : null;
        /// <summary>0 none, 1 SRTP: SRTP only when both sides asked for it.</summary>
        public int GetMediaEncryption() => Encryption;
        /// <summary>Seconds since the call became active; 0 before.</summary>
        public int GetDuration()
        {
            if (!Answered) return 0;
            return (int)((Ended ? EndTime : DateTime.Now) - ActiveSince).TotalSeconds;
        }
    }
}
