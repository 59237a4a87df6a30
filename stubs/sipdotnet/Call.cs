// Stand-in for the sipdotnet wrapper of the liblinphone SIP engine (see Types.cs).
using System;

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

        public Call() { throw new NotImplementedException(); }

        /// <summary>The remote party's URI, "sip:user@host:port"; null on an empty Call.</summary>
        public string GetTo() { throw new NotImplementedException(); }
        /// <summary>The remote party's user name (the number shown on the panel).</summary>
        public string GetUsername() { throw new NotImplementedException(); }
        /// <summary>The remote party's display name, or null when it sent none.</summary>
        public string GetdisplayName() { throw new NotImplementedException(); }
        public CallState GetState() { throw new NotImplementedException(); }
        public CallType GetCallType() { throw new NotImplementedException(); }
        /// <summary>True while the call is a member of the engine's conference.</summary>
        public bool IsConference() { throw new NotImplementedException(); }
        /// <summary>The phone line (0 to 3) the program put the call on; -1 until it does.</summary>
        public int GetCallLine() { throw new NotImplementedException(); }
        public void SetCallLine(int line) { throw new NotImplementedException(); }
        /// <summary>True while video is on in this call (negotiated with the peer).</summary>
        public bool IsVideoEnabled() { throw new NotImplementedException(); }
        /// <summary>The audio codec chosen for the call ("PCMU", ...), null before it is answered.</summary>
        public string GetAudioCodec() { throw new NotImplementedException(); }
        /// <summary>The video codec chosen, null when none or video is off.</summary>
        public string GetVideoCodec() { throw new NotImplementedException(); }
        /// <summary>0 none, 1 SRTP: SRTP only when both sides asked for it.</summary>
        public int GetMediaEncryption() { throw new NotImplementedException(); }
        /// <summary>Seconds since the call became active; 0 before.</summary>
        public int GetDuration() { throw new NotImplementedException(); }
    }
}
