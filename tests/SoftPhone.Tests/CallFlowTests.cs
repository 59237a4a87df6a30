// The call flow of the phone window: phone windows signed in against the stand-in SIP server run
// in process, driven through their own handlers (private members reached by reflection).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using sipdotnet;
using SoftPhone.Formularios;
using SoftPhone.Implementation;
using Xunit;

namespace SoftPhone.Tests
{
    public class CallFlowTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The counter is static, so numbers keep rising across all tests of the run (300, 301,
        /// ...). Dial types these numbers key by key, so a user name must stay digits only.
        /// </summary>
        static int nextUser = 300;
        /// <summary>
        /// The port is read back through server.Port when each phone signs in. Output goes to
        /// TextWriter.Null, so the server prints nothing.
        /// </summary>
        readonly SipServer.Server server = new SipServer.Server(0) { Output = System.IO.TextWriter.Null };
        /// <summary>
        /// Every phone made by Phone() is kept here so Dispose can stop its sounds, sign it off and
        /// dispose it.
        /// </summary>
        readonly List<frmTelephone> phones = new List<frmTelephone>();

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own running server
        /// before any phone signs in.
        /// </summary>
        public CallFlowTests() { server.Start(); }

        public void Dispose()
        {
            // Both looping sounds are ended for every phone, whatever state its last call left it
            // in.
            foreach (var phone in phones)
            {
                // A phone left ringing would go on looping its sound.
                Do(phone, "KeySoundEnd", Properties.Resources.telephone_ring_4);
                Do(phone, "KeySoundEnd", Properties.Resources.phone_calling_1);
                // Sign-off happens here, while the server still listens; server.Stop comes only
                // after the loop.
                Lin(phone).LoginOff();
                phone.Dispose();
            }
            // The toasts and other windows the phones opened.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            // The server is stopped last, once every phone has signed off and every window is
            // gone.
            server.Stop();
        }

        /// <summary>A phone window shown and signed in as a fresh numeric user.</summary>
        frmTelephone Phone()
        {
            var phone = new frmTelephone();
            // Tag holds the user number as a string. It is the name signed in with, the digits
            // Dial types, and the text other phones show in their panel.
            phone.Tag = (nextUser++).ToString();
            phone.Show();
            // The value 0 is english in the Resources.Languages order, which the tests rely on:
            // they compare state labels with English texts such as "Incoming Call".
            phone.Language = 0;
            phones.Add(phone);
            Lin(phone).Login((string)phone.Tag, "pw", "127.0.0.1:" + server.Port, false);
            // Phone() returns only once the engine reports registration, so no test dials before
            // the server knows the user.
            WaitFor(() => Lin(phone).isRegistrered(), "registered");
            return phone;
        }

        /// <summary>
        /// Reads the window's private linPhone field.
        /// </summary>
        static LinPhone Lin(frmTelephone t) => Get<LinPhone>(t, "linPhone");
        /// <summary>
        /// Looks up LinPhone's engine by field type rather than by name: the first field whose type
        /// is Phone is taken.
        /// </summary>
        static Phone Engine(frmTelephone t) =>
            (Phone)typeof(LinPhone).GetFields(Any).First(f => f.FieldType == typeof(Phone)).GetValue(Lin(t));
        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt name ends in a
        /// NullReferenceException here.
        /// </summary>
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        /// <summary>
        /// Invokes a method by name, private ones included. An exception thrown inside the handler
        /// reaches the test wrapped in a TargetInvocationException.
        /// </summary>
        static object Do(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
        /// <summary>
        /// Calls an event handler the way WinForms would, with the window itself as sender and
        /// EventArgs.Empty.
        /// </summary>
        static void Click(frmTelephone t, string handler) => Do(t, handler, t, EventArgs.Empty);
        /// <summary>
        /// The trimmed contact label is the call state the tests compare. It is "" when the phone
        /// is idle.
        /// </summary>
        static string State(frmTelephone t) => Get<Label>(t, "lblContact").Text.Trim();
        static string Panel(frmTelephone t) => Get<TextBox>(t, "txtPanel").Text;
        static bool Shown(frmTelephone t, string control) => Get<Control>(t, control).Visible;
        /// <summary>
        /// Line is zero-based; the result is null when that line holds no call.
        /// </summary>
        static Call CallOf(frmTelephone t, int line = 0) => Lin(t).GetCallInLineNullOrCall(line);

        static void WaitFor(Func<bool> condition, string what)
        {
            // Polls every 20 ms until the condition holds, failing the test after 8 s.
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.ElapsedMilliseconds < 8000, "timed out waiting for " + what);
                // The tests run on the windows' own thread, so their timers and posted messages
                // only run when messages are pumped here.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Types the callee's number on the keypad, then presses Enter on the last key, or the call
        /// button (Enter on a key hangs up while the line holds a call, as during a transfer).
        /// </summary>
        static void Dial(frmTelephone from, frmTelephone to, bool callButton = false)
        {
            // For Tag "301" this clicks cmdBotón3_Click, cmdBotón0_Click and cmdBotón1_Click, in
            // that order.
            foreach (char digit in (string)to.Tag)
                Click(from, "cmdBotón" + digit + "_Click");
            if (callButton)
                Click(from, "cmdCall_Click");
            else
                Do(from, "cmdBotón" + ((string)to.Tag).Last() + "_KeyPress", from, new KeyPressEventArgs('\r'));
        }

        /// <summary>from calls to, and to answers with its answer button.</summary>
        static void Connect(frmTelephone from, frmTelephone to, bool callButton = false)
        {
            Dial(from, to, callButton);
            // Answering before the callee shows "Incoming Call" would find no call to answer.
            WaitFor(() => State(to) == "Incoming Call", "incoming call");
            Click(to, "cmdAnswer_Click");
            // Connect returns only once both sides show "Active Call".
            WaitFor(() => State(from) == "Active Call" && State(to) == "Active Call", "active call");
        }

        [Fact]
        public void DialAnswerAndHangUp()
        {
            frmTelephone a = Phone(), b = Phone();
            Dial(a, b);
            WaitFor(() => State(b) == "Incoming Call", "incoming call");
            // By the time the callee rings, the caller already shows "Calling".
            Assert.Equal("Calling", State(a));
            Assert.True(Shown(b, "cmdAnswer") && Shown(b, "cmdReject") && Shown(a, "cmdHangUp"));
            // The callee's panel shows the caller's number.
            Assert.Equal((string)a.Tag, Panel(b));
            Click(b, "cmdAnswer_Click");
            WaitFor(() => State(a) == "Active Call" && State(b) == "Active Call", "active call");
            // During a call the panel is read-only and the duration timer runs.
            Assert.True(Get<TextBox>(a, "txtPanel").ReadOnly && Get<Timer>(a, "timerCallDuration").Enabled);
            Click(a, "cmdHangUp_Click");
            WaitFor(() => State(a) == "Call ended" && State(b) == "Call ended", "call ended");
            // "Call ended" shows first and the display clears later, so the wait is done in two
            // steps.
            WaitFor(() => State(a) == "" && Panel(a) == "" && State(b) == "", "display cleared");
        }

        [Fact]
        public void EnterOnAnEmptyPanelDoesNothing()
        {
            var a = Phone();
            // Enter is sent both to the panel itself and to a key, with no digits typed.
            Do(a, "txtPanel_KeyPress_1", a, new KeyPressEventArgs('\r'));
            Do(a, "cmdBotón1_KeyPress", a, new KeyPressEventArgs('\r'));
            // One pump lets any posted work run before the asserts.
            Application.DoEvents();
            Assert.Null(CallOf(a));
            Assert.Equal("", State(a));
        }

        [Fact]
        public void CalleeRejects()
        {
            frmTelephone a = Phone(), b = Phone();
            Dial(a, b);
            WaitFor(() => State(b) == "Incoming Call", "incoming call");
            Click(b, "cmdReject_Click");
            WaitFor(() => State(a) == "Call ended" && CallOf(b) == null, "call ended");
        }

        [Fact]
        public void SecondCallTurnsItsLineRedAndClickingShowsTheCaller()
        {
            frmTelephone a = Phone(), b = Phone(), c = Phone();
            Connect(a, b);
            // b is busy with a when c dials, so c's call has to go to b's second line.
            Dial(c, b);
            var line2 = Get<Button>(b, "cmdLinea2");
            WaitFor(() => line2.BackColor == System.Drawing.Color.Red, "line 2 red");
            // Index 1 is the second line; element 0 of its entry is the caller's number.
            Assert.Equal((string)c.Tag, Get<List<string[]>>(b, "lstIncomingCall")[1][0]);
            Click(b, "cmdLinea2_Click");
            Assert.Equal(1, b.LineNumber());
            Assert.Equal((string)c.Tag, Panel(b));
        }

        [Fact]
        public void HoldAndResumeSeenOnBothSides()
        {
            frmTelephone a = Phone(), b = Phone();
            Connect(a, b);
            Click(a, "cmdPauseCall_Click");
            // Pausing shows "Pause Call" on both ends, not only on the side that paused.
            WaitFor(() => State(a) == "Pause Call" && State(b) == "Pause Call", "paused");
            Assert.True(Shown(a, "cmdResumeCall"));
            // The panel becomes editable again while the call is held.
            Assert.False(Get<TextBox>(a, "txtPanel").ReadOnly);
            Click(a, "cmdResumeCall_Click");
            WaitFor(() => State(a) == "Active Call" && State(b) == "Active Call", "resumed");
            Assert.True(Shown(a, "cmdPauseCall"));
            // Here the callee ends the call, so the caller sees it end from the far side.
            Click(b, "cmdHangUp_Click");
            WaitFor(() => State(a) == "Call ended", "ended by the callee");
        }

        [Fact]
        public void MuteAndUnmute()
        {
            frmTelephone a = Phone(), b = Phone();
            Connect(a, b);
            Click(a, "cmdMicEnabled_Click");
            // Muting takes effect at once, so no wait is needed.
            Assert.False(Lin(a).IsMicEnabled());
            Assert.True(Shown(a, "cmdMicDisabled") && !Shown(a, "cmdMicEnabled"));
            Click(a, "cmdMicDisabled_Click");
            Assert.True(Lin(a).IsMicEnabled());
            Assert.True(Shown(a, "cmdMicEnabled") && !Shown(a, "cmdMicDisabled"));
        }

        [Fact]
        public void KeypadToneReachesThePeer()
        {
            frmTelephone a = Phone(), b = Phone();
            Connect(a, b);
            var tones = new List<char>();
            // The handler is hooked straight onto b's engine. The lock guards the list between
            // this handler and the polling in WaitFor.
            Engine(b).DtmfReceivedEvent += (call, tone) => { lock (tones) tones.Add(tone); };
            Click(a, "cmdBotón5_Click");
            WaitFor(() => { lock (tones) return tones.Contains('5'); }, "tone 5 at the peer");
        }

        [Fact]
        public void AttendedTransferJoinsThePeerWithTheTarget()
        {
            frmTelephone a = Phone(), b = Phone(), c = Phone();
            Connect(a, b);
            // The first click pauses the call with b and shows the cancel button.
            Click(a, "cmdRedirectCall_Click");
            WaitFor(() => State(b) == "Pause Call", "paused for the transfer");
            Assert.True(Shown(a, "cmdCancTransfer"));
            // The call button is used because Enter on a key would hang up while the line holds a
            // call. A second click below completes the transfer.
            Connect(a, c, callButton: true);
            Click(a, "cmdRedirectCall_Click");
            // Afterwards a holds no call, and b talks with c, whose number b's panel shows.
            WaitFor(() => CallOf(a) == null && State(b) == "Active Call" && Panel(b) == (string)c.Tag, "b talks with c");
        }

        [Fact]
        public void CancelledTransferEndsTheConsultationAndKeepsTheCall()
        {
            frmTelephone a = Phone(), b = Phone(), c = Phone();
            Connect(a, b);
            Click(a, "cmdRedirectCall_Click");
            Connect(a, c, callButton: true);
            // Cancelling ends the call to c and returns a to its held call with b.
            Click(a, "cmdCancTransfer_Click");
            WaitFor(() => CallOf(c) == null && State(a) == "Pause Call" && Panel(a) == (string)b.Tag, "back to b");
            // Both transfer flags must be cleared after a cancel.
            Assert.False(a.Transfer[0] || a.Transfer[1]);
            Click(a, "cmdResumeCall_Click");
            WaitFor(() => State(b) == "Active Call", "b resumed");
        }

        [Fact]
        public void ConferenceJoinsTheCallsOfBothLines()
        {
            frmTelephone a = Phone(), b = Phone(), c = Phone();
            Connect(a, b);
            Click(a, "cmdLinea2_Click");
            Connect(a, c);
            // The conference button is enabled only once both lines hold a call.
            Assert.True(Get<Button>(a, "cmdConference").Enabled);
            Click(a, "cmdConference_Click");
            WaitFor(() => CallOf(a, 0).IsConference() && CallOf(a, 1).IsConference(), "conference");
            // The line buttons stay disabled for as long as the conference lasts.
            Assert.False(Get<Button>(a, "cmdLinea1").Enabled);
            Click(a, "cmdHangUp_Click");
            WaitFor(() => CallOf(b) == null && CallOf(c) == null, "conference ended");
            // The line buttons come back only after both peers' calls have gone.
            WaitFor(() => Get<Button>(a, "cmdLinea1").Enabled, "lines back after the conference");
        }

        [Fact]
        public void CallGivenUpWhileRingingShowsTheVoiceMailIndicator()
        {
            frmTelephone a = Phone(), b = Phone();
            Dial(a, b);
            WaitFor(() => State(b) == "Incoming Call", "incoming call");
            // The caller gives up while b is still ringing.
            Click(a, "cmdHangUp_Click");
            var indicator = Get<PictureBox>(b, "pbVoiceMessage");
            WaitFor(() => indicator.Visible, "the voice-mail indicator");
            // The tooltip reads the English txtMessage text followed by the count, ": 1" for one
            // call given up.
            Assert.Equal(Recursos_Localizables.en_res.txtMessage + ": 1", Get<ToolTip>(b, "toolTip1").GetToolTip(indicator));
        }

        [Fact]
        public void SecureRTPEncryptsTheNextCallAndNoneLeavesItPlain()
        {
            frmTelephone a = Phone(), b = Phone();
            Click(a, "secureRTPToolStripMenuItem_Click");
            Click(b, "secureRTPToolStripMenuItem_Click");
            Connect(a, b);
            // With secure RTP chosen on both sides, both calls report encryption 1.
            Assert.Equal(1, CallOf(a).GetMediaEncryption());
            Assert.Equal(1, CallOf(b).GetMediaEncryption());
            Click(a, "cmdHangUp_Click");
            // The next call waits until both displays have cleared.
            WaitFor(() => State(a) == "" && State(b) == "", "display cleared");
            // Only b switches back to none, yet both ends of the next call report 0.
            Click(b, "noneToolStripMenuItem_Click");
            Connect(a, b);
            Assert.Equal(0, CallOf(a).GetMediaEncryption());
            Assert.Equal(0, CallOf(b).GetMediaEncryption());
        }

        [Fact]
        public void ClearTakesOneDigitAndHoldingItClearsAll()
        {
            var a = Phone();
            foreach (char digit in "1234")
                Click(a, "cmdBotón" + digit + "_Click");
            // One click removes only the last digit: "1234" becomes "123".
            Click(a, "cmdClear_Click");
            Assert.Equal("123", Panel(a));
            var press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            Do(a, "cmdClear_MouseDown", a, press);
            var held = Stopwatch.StartNew();
            // WaitFor pumps messages while the button is held down, so the window's timers run
            // during the hold.
            WaitFor(() => held.ElapsedMilliseconds > 1000, "the button held");
            // Releasing the button after more than a second leaves the panel empty.
            Do(a, "cmdClear_MouseUp", a, press);
            Assert.Equal("", Panel(a));
        }

        [Fact]
        public void AutoAnswerAnswersAtOnce()
        {
            frmTelephone a = Phone(), b = Phone();
            // With auto answer on, the call becomes active without any click on b.
            Click(b, "enabledToolStripMenuItem_Click");
            Dial(a, b);
            WaitFor(() => State(a) == "Active Call" && State(b) == "Active Call", "answered");
        }

        [Fact]
        public void IgnoredCallRingsUnseenAndDoNotDisturbRejects()
        {
            frmTelephone a = Phone(), b = Phone();
            Click(b, "cmdIgnoreCall_Click");
            Dial(a, b);
            // The call does reach b's engine even though b ignores it.
            WaitFor(() => CallOf(b) != null, "call at b");
            System.Threading.Thread.Sleep(300);
            Application.DoEvents();
            // After 300 ms and a pump b still shows nothing, while a keeps showing "Calling".
            Assert.Equal("", State(b));
            Assert.Equal("Calling", State(a));
            Click(a, "cmdHangUp_Click");
            WaitFor(() => CallOf(b) == null && State(a) == "Call ended", "given up");
            // A second click turns ignoring off again before do-not-disturb is switched on.
            Click(b, "cmdIgnoreCall_Click");
            Click(b, "cmdDontDisturb_Click_1");
            // a must be idle again before it dials once more.
            WaitFor(() => State(a) == "", "a cleared");
            Dial(a, b);
            // Under do-not-disturb the call is rejected, and b shows nothing at all.
            WaitFor(() => State(a) == "Call ended", "rejected");
            Assert.Equal("", State(b));
        }

        [Fact]
        public void DoubleClickInCallDetailsRedials()
        {
            frmTelephone a = Phone(), b = Phone();
            Connect(a, b);
            Click(a, "cmdHangUp_Click");
            WaitFor(() => State(a) == "", "display cleared");
            // The history of the signed-in user, as the call details menu lists it; the newest is last.
            var details = new RegCall(a.ResportsCall().FindAll(x => x.UserNameLocal == (string)a.Tag)) { Telephone = a, Language = 0 };
            details.Show();
            var list = Get<ListView>(details, "lvRegist");
            // The newest entry is the last item of the list.
            list.Items[list.Items.Count - 1].Selected = true;
            // The list itself is passed as sender, as a real double-click would.
            Do(details, "lvRegist_DoubleClick", list, EventArgs.Empty);
            WaitFor(() => State(b) == "Incoming Call", "b rings again");
        }

        [Fact]
        public void ChosenCodecsAreWhatTheNextCallOffers()
        {
            frmTelephone a = Phone(), b = Phone();
            var dialog = new frmSetAudioCodecs(0, a);
            dialog.Show();
            foreach (var box in Get<GroupBox>(dialog, "groupBox1").Controls.OfType<CheckBox>())
                box.Checked = Convert.ToInt32(box.Tag) == 5;  // PCMA only
            // Accepting stores the choice, which is what the next call offers.
            Do(dialog, "cmdAccept_Click", dialog, EventArgs.Empty);
            Connect(a, b);
            // opus leads by default; now the offer is speex (indexes 2 and 3 have no checkbox) and PCMA.
            Assert.Equal("speex/16000", CallOf(a).GetAudioCodec());
        }
    }
}
