// Tests of the rules of the sipdotnet stand-in engine (stubs/sipdotnet) that the phone's jobs rest
// on, with the stand-in server (stubs/SipServer) run in process on a free port.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using sipdotnet;
using Xunit;

namespace SoftPhone.Tests
{
    public abstract class EngineTest : IDisposable
    {
        /// <summary>A phone whose events are recorded as "name" or "name:argument".</summary>
        public sealed class TestPhone
        {
            public readonly Phone Phone;
            public Call Call;  // the call of the last call event
            readonly BlockingCollection<string> events = new BlockingCollection<string>();

            public TestPhone(string user, int port, string password)
            {
                Phone = new Phone(new Account(user, password, "127.0.0.1:" + port));
                Phone.ConnectedEvent += () => events.Add("connected");
                Phone.DisconnectedEvent += () => events.Add("disconnected");
                Phone.IncomingCallEvent += c => Add("incoming", c);
                Phone.RingingEvent += c => Add("ringing", c);
                Phone.CallActiveEvent += c => Add("active", c);
                Phone.CallPausedEvent += c => Add("paused", c);
                Phone.CallCompletedEvent += c => Add("completed", c);
                Phone.ErrorEvent += (c, m) => Add("error:" + m, c);
                Phone.ReferReceivedEvent += (c, uri) => Add("refer:" + uri, c);
                Phone.DtmfReceivedEvent += (c, t) => Add("dtmf:" + t, c);
                Phone.MessageWaitingEvent += n => events.Add("mwi:" + n);
            }

            void Add(string name, Call c) { Call = c; events.Add(name); }

            /// <summary>Waits up to 5 s for an event that starts with prefix, skipping others.</summary>
            public string Wait(string prefix)
            {
                var clock = Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < 5000)
                    if (events.TryTake(out var e, 5000 - (int)clock.ElapsedMilliseconds) && e.StartsWith(prefix)) return e;
                throw new TimeoutException("no event " + prefix);
            }

            public Call Dial(TestPhone callee, int[] audio = null) =>
                Phone.MakeCall("sip:" + callee.Phone.Account.Login, audio ?? Codecs(0, 4, 5), Codecs(0), false, IntPtr.Zero, IntPtr.Zero);

            public void Answer(Call call, int[] audio = null) =>
                Phone.ReceiveCall(call, audio ?? Codecs(0, 4, 5), Codecs(0), false, IntPtr.Zero, IntPtr.Zero);

            /// <summary>Codec flags with a 1 at each given index.</summary>
            public static int[] Codecs(params int[] on)
            {
                var flags = new int[10];
                foreach (var i in on) flags[i] = 1;
                return flags;
            }
        }

        readonly SipServer.Server server = new SipServer.Server(0) { Output = TextWriter.Null };
        readonly List<TestPhone> phones = new List<TestPhone>();

        protected EngineTest() { server.Start(); }

        protected TestPhone NewPhone(string user, string password = "secret", int port = 0)
        {
            var p = new TestPhone(user, port == 0 ? server.Port : port, password);
            phones.Add(p);
            return p;
        }

        protected TestPhone Online(string user)
        {
            var p = NewPhone(user);
            p.Phone.Connect(false);
            p.Wait("connected");
            return p;
        }

        /// <summary>alice calls bob, bob answers: returns (alice's call, bob's call), both active.</summary>
        protected (Call, Call) Answered(TestPhone alice, TestPhone bob)
        {
            var out_ = alice.Dial(bob);
            bob.Wait("incoming");
            var in_ = bob.Call;
            alice.Wait("ringing");
            bob.Answer(in_);
            alice.Wait("active");
            bob.Wait("active");
            return (out_, in_);
        }

        public void Dispose()
        {
            foreach (var p in phones) p.Phone.Disconnect();
            server.Stop();
        }
    }

    public class RegistrationTests : EngineTest
    {
        [Fact]
        public void Accepted()
        {
            var alice = Online("alice");
            Assert.True(alice.Phone.IsRegistered);
        }

        [Fact]
        public void RefusedWithAnotherPassword()
        {
            Online("alice");
            var other = NewPhone("alice", "wrong");
            other.Phone.Connect(false);
            other.Wait("disconnected");
            Assert.False(other.Phone.IsRegistered);
        }

        [Fact]
        public void UnansweredWhenNoServer()
        {
            var probe = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            probe.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            int freePort = ((IPEndPoint)probe.LocalEndPoint).Port;
            probe.Close();
            var alice = NewPhone("alice", port: freePort);
            alice.Phone.Connect(false);
            alice.Wait("disconnected");
            Assert.False(alice.Phone.IsRegistered);
        }
    }

    public class CallTests : EngineTest
    {
        [Fact]
        public void UnknownUserFailsAtOnce()
        {
            var alice = Online("alice");
            var clock = Stopwatch.StartNew();
            var call = alice.Phone.MakeCall("nobody", null, null, false, IntPtr.Zero, IntPtr.Zero);
            alice.Wait("error:");
            alice.Wait("completed");
            Assert.True(clock.ElapsedMilliseconds < 2000);
            Assert.Equal(Call.CallState.Error, call.GetState());
        }

        [Fact]
        public void AnsweredThenCalleeHangsUp()
        {
            var alice = Online("alice");
            var bob = Online("bob");
            var (out_, in_) = Answered(alice, bob);
            Assert.Equal(Call.CallState.Active, out_.GetState());
            Assert.Equal(Call.CallState.Active, in_.GetState());
            Assert.Equal("alice", in_.GetUsername());
            Assert.Equal("alice", in_.GetdisplayName());
            bob.Phone.TerminateCall(in_);
            alice.Wait("completed");
            Assert.Equal(Call.CallState.Completed, out_.GetState());
        }

        [Fact]
        public void CallerHangsUp()
        {
            var alice = Online("alice");
            var bob = Online("bob");
            var (out_, in_) = Answered(alice, bob);
            alice.Phone.TerminateCall(out_);
            bob.Wait("completed");
            Assert.Equal(Call.CallState.Completed, in_.GetState());
        }

        [Fact]
        public void Declined()
        {
            var alice = Online("alice");
            var bob = Online("bob");
            var call = alice.Dial(bob);
            bob.Wait("incoming");
            bob.Phone.TerminateCall(bob.Call);
            alice.Wait("completed");
            Assert.Null(call.GetAudioCodec());
            Assert.Equal(Call.CallState.Completed, call.GetState());
        }
    }

    public class CodecTests : EngineTest
    {
        [Fact]
        public void FirstCommonInOfferOrder()
        {
            var alice = Online("alice");
            var bob = Online("bob");
            var call = alice.Dial(bob, TestPhone.Codecs(0, 4, 5));  // opus, PCMU, PCMA
            bob.Wait("incoming");
            bob.Answer(bob.Call, TestPhone.Codecs(5, 4));          // PCMU, PCMA
            alice.Wait("active");
            Assert.Equal("PCMU", call.GetAudioCodec());
            Assert.Equal("PCMU", bob.Call.GetAudioCodec());
        }

        [Fact]
        public void NoneInCommonFails()
        {
            var alice = Online("alice");
            var bob = Online("bob");
            var call = alice.Dial(bob, TestPhone.Codecs(0));
            bob.Wait("incoming");
            bob.Answer(bob.Call, TestPhone.Codecs(4));
            alice.Wait("error:");
            alice.Wait("completed");
            bob.Wait("error:");
            bob.Wait("completed");
            Assert.Equal(Call.CallState.Error, call.GetState());
        }
    }

    public class FeatureTests : EngineTest
    {
        [Fact]
        public void VoiceMailCountsUnansweredCall()
        {
            var alice = Online("alice");
            var bob = Online("bob");
            var call = alice.Dial(bob);
            bob.Wait("incoming");
            alice.Phone.TerminateCall(call);
            bob.Wait("completed");
            Assert.Equal("mwi:1", bob.Wait("mwi:1"));
        }

        [Fact]
        public void HoldSeenByPeer()
        {
            var alice = Online("alice");
            var bob = Online("bob");
            var (out_, in_) = Answered(alice, bob);
            alice.Phone.PauseCall(out_);
            bob.Wait("paused");
            Assert.Equal(Call.CallState.Paused, in_.GetState());
            alice.Phone.ResumeCall(out_);
            bob.Wait("active");
            Assert.Equal(Call.CallState.Active, in_.GetState());
        }

        [Fact]
        public void DtmfDelivered()
        {
            var alice = Online("alice");
            var bob = Online("bob");
            var (out_, _) = Answered(alice, bob);
            alice.Phone.SendDTMF(out_, '7');
            bob.Wait("dtmf:7");
        }

        [Fact]
        public void ReferDelivered()
        {
            var alice = Online("alice");
            var bob = Online("bob");
            var (out_, _) = Answered(alice, bob);
            alice.Phone.RedirectCall(out_, "carol");
            Assert.StartsWith("refer:sip:carol@", bob.Wait("refer:"));
        }
    }
}
