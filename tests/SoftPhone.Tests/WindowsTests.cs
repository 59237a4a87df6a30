// The secondary windows: the toast, the video window, the devices manager, the suggestions form
// and the round button, used as the phone window uses them, with phone windows signed in against
// the stand-in SIP server run in process (private members reached by reflection).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using sipdotnet;
using SoftPhone.Formularios;
using SoftPhone.Implementation;
using SoftPhone.UserControls;
using ToastNotifications;
using Xunit;

// Mono's Windows Forms crashes (SIGSEGV in pango) when test classes on two threads make windows at
// once, so the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoftPhone.Tests
{
    public class WindowsTests : IDisposable
    {
        /// <summary>
        /// Mails lists the .eml files in this folder, or none if it is missing; the suggestion
        /// tests compare that list before and after a send.
        /// </summary>
        const string MailDirectory = "/tmp/softphone-mail";
        /// <summary>
        /// Used by every reflection lookup below, so that private instance fields and handlers of
        /// the forms can be reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Static, so user names stay distinct across all tests in the run; each Phone call takes
        /// the next number (700, 701, …).
        /// </summary>
        static int nextUser = 700;
        /// <summary>
        /// Built with port 0; Phone reads the actual port back from server.Port when it signs in.
        /// The server's log output is discarded.
        /// </summary>
        readonly SipServer.Server server = new SipServer.Server(0) { Output = TextWriter.Null };
        /// <summary>
        /// Holds every phone made by Phone, so that Dispose can sign each one out and dispose it.
        /// </summary>
        readonly List<frmTelephone> phones = new List<frmTelephone>();

        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test starts its own
        /// server here.
        /// </summary>
        public WindowsTests() { server.Start(); }

        public void Dispose()
        {
            // Each phone is signed out while the server is still running, and the server is
            // stopped only after that.
            foreach (var phone in phones) { Lin(phone).LoginOff(); phone.Dispose(); }
            server.Stop();
        }

        /// <summary>A phone window shown and signed in as a fresh numeric user.</summary>
        frmTelephone Phone()
        {
            var phone = new frmTelephone();
            // The Tag holds the user name, and Dial later types it as the number to call.
            phone.Tag = (nextUser++).ToString();
            phone.Show();
            // The tests then compare lblContact with English texts such as "Incoming Call" and
            // "Active Call".
            phone.Language = 0;
            phones.Add(phone);
            // Signs in with password "pw" against the local server's port, then waits up to 5 s
            // for registration and fails the test if it does not come.
            Lin(phone).Login((string)phone.Tag, "pw", "127.0.0.1:" + server.Port, false);
            Assert.True(WaitFor(() => Lin(phone).isRegistrered()));
            return phone;
        }

        /// <summary>
        /// Reads the private linPhone field, which every check and the teardown go through.
        /// </summary>
        static LinPhone Lin(frmTelephone t) => Get<LinPhone>(t, "linPhone");
        /// <summary>
        /// Takes the first LinPhone field whose type is Phone, so the camera and device checks can
        /// query the engine directly.
        /// </summary>
        static Phone Engine(frmTelephone t) =>
            (Phone)typeof(LinPhone).GetFields(Any).First(f => f.FieldType == typeof(Phone)).GetValue(Lin(t));
        /// <summary>
        /// Looks the field up by name on the runtime type. A wrong name makes GetField return null,
        /// and the call then throws.
        /// </summary>
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        /// <summary>
        /// Calls a private event handler directly, passing the object itself as the sender and
        /// empty event args.
        /// </summary>
        static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { o, EventArgs.Empty });
        /// <summary>
        /// Trimmed so that padding around the label text does not spoil the comparisons.
        /// </summary>
        static string State(frmTelephone t) => Get<Label>(t, "lblContact").Text.Trim();

        /// <summary>from dials to with the call button.</summary>
        static void Dial(frmTelephone from, frmTelephone to)
        {
            // The callee's Tag is its user name, so it serves as the dialled number.
            Get<TextBox>(from, "txtPanel").Text = (string)to.Tag;
            Click(from, "cmdCall_Click");
        }

        /// <summary>from calls to on its line 1, and to answers with its answer button.</summary>
        static void Connect(frmTelephone from, frmTelephone to)
        {
            Dial(from, to);
            Assert.True(WaitFor(() => State(to) == "Incoming Call"));
            Click(to, "cmdAnswer_Click");
            // The test goes on only after both sides show an active call.
            Assert.True(WaitFor(() => State(from) == "Active Call" && State(to) == "Active Call"));
        }

        [Fact]
        public void ToastAcceptsAndRejectsTheCallOfItsLine()
        {
            // a and b hold the first call, and c makes a second call to b while it is busy.
            frmTelephone a = Phone(), b = Phone(), c = Phone();
            Connect(a, b);

            // A second call rings on b's line 2 (index 1) with its toast, while line 1 stays active.
            Dial(c, b);
            // The ?. keeps the wait polling while the toast field is still null.
            Assert.True(WaitFor(() => Get<Notification>(b, "toastNotification1")?.Visible == true));
            var toast = Get<Notification>(b, "toastNotification1");
            Assert.Equal("Line 2", Find<Label>(toast, "lblLine").Text);
            Assert.Equal((string)c.Tag, Find<Label>(toast, "lblNumber").Text);
            Find<Button>(toast, "cmdReject").PerformClick();
            Assert.True(WaitFor(() => State(c) == "Call ended" && Lin(b).GetCallInLineNullOrCall(1) == null));
            Assert.True(toast.IsDisposed);
            Assert.True(Lin(b).callActiveInLine(0));

            Dial(c, b);
            // A new toast object must appear, since the first one was disposed on reject.
            Assert.True(WaitFor(() => Get<Notification>(b, "toastNotification1") != toast && Get<Notification>(b, "toastNotification1")?.Visible == true));
            Find<Button>(Get<Notification>(b, "toastNotification1"), "cmdAccept").PerformClick();
            // Accepting answers on line index 1, and c reaches an active call.
            Assert.True(WaitFor(() => Lin(b).callActiveInLine(1) && State(c) == "Active Call"));
        }

        [Fact]
        public void VideoWindowButtonsActOnItsLine()
        {
            frmTelephone a = Phone(), b = Phone();
            Connect(a, b);
            // The menu handler opens the video window for b's current call.
            Click(b, "enabledToolStripMenuItem1_Click");
            var video = Get<DestinationVideo>(b, "videoDestination");
            Assert.True(WaitFor(() => video.Visible));
            Assert.Equal(0, video.LineNumber);
            // Kept so that the camera state can be asked of the engine for this call.
            var call = Lin(b).GetCallInLineNullOrCall(0);

            // Each button toggles its state, so a second click brings it back.
            Find<Button>(video, "cmdMic").PerformClick();
            Assert.False(Lin(b).IsMicEnabled());
            Find<Button>(video, "cmdMic").PerformClick();
            Assert.True(Lin(b).IsMicEnabled());

            Find<Button>(video, "cmdCamera").PerformClick();
            Assert.False(Engine(b).IsCameraEnabled(call));
            Find<Button>(video, "cmdCamera").PerformClick();
            Assert.True(Engine(b).IsCameraEnabled(call));

            // Its X only hides it; the phone shows the same window again.
            video.Close();
            // Close must leave the window hidden but not disposed, so that Show can reuse it.
            Assert.False(video.Visible || video.IsDisposed);
            video.Show();

            Find<Button>(video, "cmdHangUp").PerformClick();
            // Hanging up from the video window ends a's call and also hides the window.
            Assert.True(WaitFor(() => State(a) == "Call ended" && !video.Visible));
        }

        [Fact]
        public void DevicesManagerShowsTheDevicesAndAppliesTheChoice()
        {
            var phone = Phone();
            Click(phone, "devicesManagerToolStripMenuItem_Click");
            // Single fails if the menu opened no manager or more than one.
            var manager = Application.OpenForms.OfType<DevicesManager>().Single();
            ComboBox speakers = Find<ComboBox>(manager, "cbSpeakers"), microphones = Find<ComboBox>(manager, "cbMicrophones"),
                ring = Find<ComboBox>(manager, "cbRing");
            // The boxes must list the engine's devices in the same order, compared by name.
            Assert.Equal(Engine(phone).GetPlaybackDevices().Select(d => d.Name), speakers.Items.Cast<Devices>().Select(d => d.Name));
            Assert.Equal(Engine(phone).GetCaptureDevices().Select(d => d.Name), microphones.Items.Cast<Devices>().Select(d => d.Name));
            // Each box starts on the engine's current device, compared by Id.
            Assert.Equal(Engine(phone).GetPlaybackDevice().Id, ((Devices)speakers.SelectedItem).Id);
            Assert.Equal(Engine(phone).GetCaptureDevice().Id, ((Devices)microphones.SelectedItem).Id);
            Assert.Equal(Engine(phone).GetRingerDevice().Id, ((Devices)ring.SelectedItem).Id);

            // Needs at least two entries in each box; otherwise setting SelectedIndex throws.
            speakers.SelectedIndex = 1;
            microphones.SelectedIndex = 1;
            ring.SelectedIndex = 1;
            Find<Button>(manager, "cmdAccept").PerformClick();
            // Accept applies the choice and closes the manager.
            Assert.True(WaitFor(() => manager.IsDisposed));
            Assert.Equal(((Devices)speakers.Items[1]).Id, Engine(phone).GetPlaybackDevice().Id);
            Assert.Equal(((Devices)microphones.Items[1]).Id, Engine(phone).GetCaptureDevice().Id);
            Assert.Equal(((Devices)ring.Items[1]).Id, Engine(phone).GetRingerDevice().Id);
        }

        /// <summary>Pumps the window messages until the condition holds, for up to 5 s.</summary>
        static bool WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            // Polls every 10 ms. DoEvents lets queued window messages and timers run on this
            // thread in the meantime.
            while (!condition() && clock.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Checks once more after the loop, so a condition met on the last pass still counts.
            return condition();
        }

        /// <summary>
        /// Searches all nested child controls. Single throws if the name matches none or several.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        static string[] Mails() => Directory.Exists(MailDirectory) ? Directory.GetFiles(MailDirectory, "*.eml") : new string[0];

        [Fact]
        public void SuggestionIsWrittenToThePickupDirectoryAndTheFormCloses()
        {
            // Mails already present are excluded, so only the mail from this send is examined.
            var before = Mails();
            // The Guid makes the subject unique, so the mail can be matched to this test.
            var subject = "Suggestion " + Guid.NewGuid();
            using (var email = new frmEmail(0))
            {
                email.Show();
                Find<TextBox>(email, "txtSubject").Text = subject;
                Find<TextBox>(email, "txtMessage").Text = "A louder ring, please.";
                Find<Button>(email, "cmdSend").PerformClick();

                // The form hides itself after sending; the using block disposes it.
                Assert.True(WaitFor(() => !email.Visible));
            }
            // Exactly one new .eml file must appear.
            var mail = Mails().Except(before).Single();
            var text = File.ReadAllText(mail);
            Assert.Contains("Subject: " + subject, text);
            Assert.Contains("To: suggestions@localhost", text);
            // Deleted so that the folder does not keep growing over runs.
            File.Delete(mail);
        }

        [Fact]
        public void EmptySuggestionIsRefusedWithAMessage()
        {
            var before = Mails();
            // The timer sets this to the title of the modal box it finds.
            string shown = null;
            using (var email = new frmEmail(1))
            using (var closer = new Timer { Interval = 100 })
            {
                email.Show();
                // A message of whitespace only is treated as empty.
                Find<TextBox>(email, "txtMessage").Text = "  ";
                // The message box is modal: the timer, run by its loop, reads and closes it.
                closer.Tick += (s, e) =>
                {
                    // The first modal open form is taken to be the message box.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box != null) { shown = box.Text; box.Close(); }
                };
                closer.Start();
                // PerformClick blocks inside the box's modal loop until the timer closes it.
                Find<Button>(email, "cmdSend").PerformClick();
                closer.Stop();

                // The title comes from es_res.txtSendSuggestions for the form built with 1.
                Assert.Equal(Recursos_Localizables.es_res.txtSendSuggestions, shown);
                // The form stays open, so the user can still write a message.
                Assert.True(email.Visible);
            }
            // No mail may be written for a refused suggestion.
            Assert.Empty(Mails().Except(before));
        }

        [Fact]
        public void RoundButtonIsClippedToACircle()
        {
            // At 60×60 the circle has radius 30 and is centred on (30,30).
            using (var button = new Buttons { Size = new Size(60, 60) })
            {
                Assert.True(button.Region.IsVisible(30, 30));
                // (1,30) lies 29 from the centre, inside the circle near its left edge.
                Assert.True(button.Region.IsVisible(1, 30));
                // (3,3) lies about 38.2 from the centre (√(27²+27²)), which is beyond 30, so that
                // corner is clipped.
                Assert.False(button.Region.IsVisible(3, 3));
                // The opposite corner, excluded in the same way by symmetry.
                Assert.False(button.Region.IsVisible(57, 57));
            }
        }
    }
}
