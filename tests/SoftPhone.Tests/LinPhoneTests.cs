// Tests of the phone's call logic (src/Implementation/LinPhone.cs): two or three LinPhones signed in
// as different users to the stand-in server (stubs/SipServer), run in process on a free port.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using LinphoneWrapper.Enums;
using sipdotnet;
using SoftPhone.Implementation;
using Xunit;

namespace SoftPhone.Tests
{
    /// <summary>
    /// Each test gets a new instance with its own server and users; Dispose signs every user off.
    /// </summary>
    public class LinPhoneTests : IDisposable
    {
        /// <summary>A signed-in LinPhone whose events are recorded as "Name:line".</summary>
        sealed class User
        {
            public readonly LinPhone Phone = new LinPhone();
            /// <summary>
            /// "lp" plus eight hex characters gives each user a unique name, dialled as "sip:" plus
            /// the name.
            /// </summary>
            public readonly string Name = "lp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            /// <summary>
            /// Holds each completed-call ArrayList. The tests read e[1] as the line, e[2] as the
            /// Call and e[3] as the duration, or null.
            /// </summary>
            public readonly List<ArrayList> Completed = new List<ArrayList>();
            /// <summary>
            /// Holds strings such as "Active:0". Event handlers append to it and Count reads it,
            /// both under the same lock.
            /// </summary>
            readonly List<string> events = new List<string>();

            public User(int port, int encryption)
            {
                // Every handler is hooked before Login, so no event can be missed, the first
                // "Connected" included.
                Phone.PhoneConnectedEvent += (s, e) => Add("Connected");
                Phone.IncommingCallEvent += (s, c) => Add("Incoming:" + c.GetCallLine());
                Phone.ChangeIncommingLineEvent += (s, c) => Add("Waiting:" + c.GetCallLine());
                Phone.OutgoingCallEvent += (s, c) => Add("Outgoing:" + c.GetCallLine());
                Phone.ActiveCallEvent += (s, c) => Add("Active:" + c.GetCallLine());
                Phone.PauseCallEvent += (s, c) => Add("Paused:" + c.GetCallLine());
                Phone.ResumingCallEvent += (s, c) => Add("Resumed:" + c.GetCallLine());
                Phone.CompletedCallEvent += (s, e) => { lock (events) Completed.Add(e); Add("Completed:" + e[1]); };
                Phone.StateFreeLineEvent += (s, line) => Add("Free:" + line);
                Phone.ReferedCallEvent += (s, e) => Add("Refered");
                Phone.TranferActiveEvent += (s, e) => Add("Transfer");
                // Chosen before sign-in, as the window's menu may be.
                Phone.setEncryption(encryption);
                Phone.Login(Name, "secret", "127.0.0.1:" + port, false);
                // The constructor returns only once this user is connected; otherwise it throws
                // after 5 s.
                Wait("Connected");
            }

            void Add(string e) { lock (events) events.Add(e); }

            /// <summary>
            /// Counts are cumulative, so a second activation on the same line is awaited with n =
            /// 2.
            /// </summary>
            public int Count(string e) { lock (events) return events.Count(x => x == e); }

            /// <summary>Waits up to 5 s until the event has come n times.</summary>
            public void Wait(string e, int n = 1)
            {
                var clock = Stopwatch.StartNew();
                while (Count(e) < n)
                {
                    // The message names the user and the awaited event.
                    if (clock.ElapsedMilliseconds > 5000) throw new TimeoutException(Name + ": no " + e);
                    Thread.Sleep(20);
                }
            }

            /// <summary>
            /// When audio is null, all 10 audio codec flags are offered; the second flag array has
            /// 2 entries.
            /// </summary>
            public void Call(User callee, int line, int[] audio = null) =>
                Phone.MakeCall("sip:" + callee.Name, line, audio ?? Codecs(10), Codecs(2), IntPtr.Zero, IntPtr.Zero, false);

            public void Answer(int line) => Phone.ReceiveCall(line, Codecs(10), Codecs(2), IntPtr.Zero, IntPtr.Zero, false);

            public Call On(int line) => Phone.GetCallInLineNullOrCall(line);

            /// <summary>
            /// Keeps only entries whose local user is this one and takes the last. It throws if
            /// there is none.
            /// </summary>
            public CallLog LastLog() => Phone.ReportsCall().Last(l => l.UserNameLocal == Name);
        }

        readonly SipServer.Server server = new SipServer.Server(0) { Output = TextWriter.Null };
        readonly List<User> users = new List<User>();

        public LinPhoneTests() { server.Start(); }

        public void Dispose()
        {
            // Every user is signed off before the server stops.
            foreach (var u in users) u.Phone.LoginOff();
            server.Stop();
        }

        User NewUser(int encryption = 0)
        {
            var u = new User(server.Port, encryption);
            users.Add(u);
            return u;
        }

        /// <summary>Codec flags, all on, or only the given index.</summary>
        static int[] Codecs(int count, int only = -1) =>
            Enumerable.Range(0, count).Select(i => only < 0 || i == only ? 1 : 0).ToArray();

        /// <summary>caller calls callee on callerLine; the callee answers on line 0.</summary>
        static void Talk(User caller, int callerLine, User callee, int[] audio = null)
        {
            int before = caller.Count("Active:" + callerLine);
            caller.Call(callee, callerLine, audio);
            callee.Wait("Incoming:0");
            callee.Answer(0);
            caller.Wait("Active:" + callerLine, before + 1);
            callee.Wait("Active:0");
        }

        /// <summary>b calls c on line 0 while b's call with a is paused there: a consultation call.</summary>
        static void Consult(User a, User b, User c, int[] audio = null)
        {
            Talk(a, 0, b, audio);
            b.Phone.PauseCall(0);
            b.Wait("Paused:0");
            Talk(b, 0, c);
        }

        [Fact]
        public void CallIsPlacedAnsweredTimedMutedAndLoggedWhenHungUp()
        {
            // Encryption 1 is chosen for both users.
            User a = NewUser(1), b = NewUser(1);
            Talk(a, 0, b);
            Assert.Equal(1, a.Count("Outgoing:0"));
            Assert.True(a.Phone.callActiveInLine(0));
            // A fresh call's duration starts at 00:00 in hh:mm:ss form; an empty line gives an
            // empty string.
            Assert.Matches(@"^00:00:\d\d$", a.Phone.GetCallDuration(0));
            Assert.Equal(string.Empty, a.Phone.GetCallDuration(1));
            // SRTP, chosen on both sides before sign-in
            Assert.Equal(1, a.On(0).GetMediaEncryption());

            // Passing false disables the mic, and true enables it again.
            a.Phone.MuteMic(false, 0);
            Assert.False(a.Phone.IsMicEnabled());
            a.Phone.MuteMic(true, 0);
            Assert.True(a.Phone.IsMicEnabled());

            a.Phone.HangUp(0);
            a.Wait("Free:0");
            b.Wait("Free:0");
            var e = a.Completed.Single();
            Assert.Equal(0, e[1]);
            Assert.Equal(b.Name, ((Call)e[2]).GetUsername());
            Assert.Matches(@"^\d\d:\d\d:\d\d$", (string)e[3]);
            Assert.False(a.Phone.GetIsCallInLine());
            Assert.Equal(b.Name, a.LastLog().UserNameRemote);
            Assert.Equal(LinphoneCallDir.LinphoneCallOutgoing, a.LastLog().Direction);
            Assert.Equal(LinphoneCallStatus.LinphoneCallSuccess, a.LastLog().StatusCall);
            Assert.Equal(LinphoneCallDir.LinphoneCallIncoming, b.LastLog().Direction);
            Assert.Equal(LinphoneCallStatus.LinphoneCallSuccess, b.LastLog().StatusCall);
        }

        [Fact]
        public void SecondIncomingCallWaitsOnTheNextLineAndIsRejected()
        {
            User a = NewUser(), b = NewUser(), c = NewUser();
            Talk(a, 0, b);
            c.Call(b, 0);
            b.Wait("Waiting:1");
            Assert.Equal(0, b.Count("Incoming:1"));
            Assert.Equal(c.Name, b.On(1).GetUsername());

            b.Phone.RejectCall(1);
            b.Wait("Free:1");
            c.Wait("Free:0");
            // never active: no duration
            Assert.Null(c.Completed.Single()[3]);
            // The caller whose call was rejected logs it as Declined.
            Assert.Equal(LinphoneCallStatus.LinphoneCallDeclined, c.LastLog().StatusCall);
            Assert.Equal(LinphoneCallDir.LinphoneCallIncoming, b.LastLog().Direction);
            Assert.Equal(LinphoneCallStatus.LinphoneCallDeclined, b.LastLog().StatusCall);
            Assert.Equal(a.Name, b.On(0).GetUsername());
        }

        [Fact]
        public void AttendedTransferJoinsTheFirstCallerWithTheThird()
        {
            User a = NewUser(), b = NewUser(), c = NewUser();
            // a offers only PCMA (index 5): the call placed after the transfer offers it again
            Consult(a, b, c, Codecs(10, 5));

            b.Phone.TransferCall();
            b.Wait("Transfer");
            a.Wait("Refered");
            a.Wait("Active:0", 2);
            // c's second activation is the call from a, after the one with b.
            c.Wait("Active:0", 2);
            b.Wait("Free:0");

            Assert.Equal(c.Name, a.On(0).GetUsername());
            Assert.Equal(Call.CallState.Active, a.On(0).GetState());
            // The new call offers PCMA, as a's first call did.
            Assert.Equal("PCMA", a.On(0).GetAudioCodec());
            Assert.Equal(a.Name, c.On(0).GetUsername());
            // a's old call, replaced on its line, ends unseen
            Assert.Empty(a.Completed);
            Assert.False(b.Phone.GetIsCallInLine());
        }

        [Fact]
        public void CancelledTransferLeavesTheFirstCallPausedOnItsLine()
        {
            User a = NewUser(), b = NewUser(), c = NewUser();
            Consult(a, b, c);

            b.Phone.FinishLastCallWhenCancelTrasnfer();
            b.Wait("Completed:0");
            c.Wait("Free:0");
            Assert.Equal(a.Name, b.On(0).GetUsername());
            Assert.Equal(Call.CallState.Paused, b.On(0).GetState());

            b.Phone.ResumeCall(0);
            b.Wait("Resumed:0");
            // The line is never freed: the call passes from the consultation back to the held
            // call.
            Assert.Equal(0, b.Count("Free:0"));
        }

        [Fact]
        public void ConferenceJoinsTheCallsOfAllLines()
        {
            User a = NewUser(), b = NewUser(), c = NewUser();
            Talk(b, 0, a);
            b.Phone.PauseCall(0);
            b.Wait("Paused:0");
            Talk(b, 1, c);

            b.Phone.MakeConference(1);
            b.Wait("Resumed:0");
            foreach (var call in new[] { b.On(0), b.On(1) })
            {
                Assert.Equal(Call.CallState.Active, call.GetState());
                Assert.True(call.IsConference());
            }

            // Ending the conference frees both of b's lines and both peers.
            b.Phone.FinishConeferece();
            b.Wait("Free:0");
            b.Wait("Free:1");
            a.Wait("Free:0");
            c.Wait("Free:0");
        }
    }
}
