// Sign-in, sign-out and the phone window's settings, from the login window where the program
// starts, against the stand-in SIP server run in process. Private members are reached by
// reflection; the saved settings are put back after each test.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using sipdotnet;
using SoftPhone.Formularios;
using SoftPhone.Implementation;
using Xunit;

namespace SoftPhone.Tests
{
    /// <summary>
    /// The saved registry values are read when the instance is made and put back in Dispose.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Registry.GetValue and SetValue take this full path, hive included.
        /// </summary>
        const string Key = @"HKEY_CURRENT_USER\Software\Bradefen\BradefenSoftphone";
        /// <summary>
        /// Starts at 500, apart from the numbers CallFlowTests uses.
        /// </summary>
        static int nextUser = 500;
        /// <summary>
        /// Field initializers run before the constructor body, so the previous values are read
        /// before being overwritten. Each is null when absent.
        /// </summary>
        readonly object savedLanguage = Registry.GetValue(Key, "idLanguage", null);
        readonly object savedLogs = Registry.GetValue(Key, "enabledLogs", null);
        /// <summary>
        /// Not readonly: RegistrationIndicatorFollowsTheServer replaces it with a server on the
        /// same port.
        /// </summary>
        SipServer.Server server = new SipServer.Server(0) { Output = TextWriter.Null };
        readonly frmLogin login;

        public SettingsTests()
        {
            server.Start();
            // English and logs off are saved before the login window is made, since a new frmLogin
            // takes its language from the saved setting.
            Registry.SetValue(Key, "idLanguage", "0");
            Registry.SetValue(Key, "enabledLogs", "0");
            login = new frmLogin();
            login.Show();
        }

        public void Dispose()
        {
            // Every phone window still open is signed off and disposed, including ones a test
            // signed in again.
            foreach (var phone in Application.OpenForms.OfType<frmTelephone>().ToList())
            {
                Lin(phone).LoginOff();
                phone.Dispose();
            }
            login.Dispose();
            server.Stop();
            Restore("idLanguage", savedLanguage);
            Restore("enabledLogs", savedLogs);
        }

        static void Restore(string name, object value)
        {
            // A value that was absent before is deleted again. DeleteValue with false does not
            // throw when the value is missing, and key? copes with a missing key.
            if (value != null)
                Registry.SetValue(Key, name, value);
            else
                using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Bradefen\BradefenSoftphone", true))
                    key?.DeleteValue(name, false);
        }

        static LinPhone Lin(frmTelephone t) => Get<LinPhone>(t, "linPhone");
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        /// <summary>
        /// Accepts any form, frmLogin included, and passes it as sender.
        /// </summary>
        static void Click(object form, string handler) => form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { form, EventArgs.Empty });
        /// <summary>
        /// Searches nested controls too; Single throws unless exactly one control has the name.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();
        /// <summary>
        /// Hidden windows are skipped; the result is null when no phone window is visible.
        /// </summary>
        static frmTelephone Shown() => Application.OpenForms.OfType<frmTelephone>().FirstOrDefault(t => t.Visible);

        /// <summary>
        /// The default wait is 8000 ms; the registration test passes 15000.
        /// </summary>
        static void WaitFor(Func<bool> condition, string what, int milliseconds = 8000)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.ElapsedMilliseconds < milliseconds, "timed out waiting for " + what);
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs the action and returns the caption and text of the message box it shows; a timer,
        /// run by the box's modal loop, reads and closes it. Null when no box shows within the wait.
        /// </summary>
        static string[] MessageOf(Action action, Func<bool> done = null)
        {
            string[] shown = null;
            // MessageBox.Show blocks in its own modal loop, and this timer's ticks run inside that
            // loop. Closing the box lets the action return.
            using (var closer = new Timer { Interval = 100 })
            {
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    // With no box open yet, the tick does nothing and tries again 100 ms later.
                    if (box == null) return;
                    // Mono's message box keeps its text in this field.
                    shown = new[] { box.Text, (string)box.GetType().GetField("msgbox_text", Any).GetValue(box) };
                    // The caption and text are recorded before the box is closed.
                    box.Close();
                };
                closer.Start();
                action();
                if (done != null)
                    WaitFor(() => shown != null || done(), "a message");
            }
            return shown;
        }

        /// <summary>Fills the login window and presses Connect.</summary>
        void Connect(string user, string server)
        {
            Find<TextBox>(login, "txtUser").Text = user;
            Find<TextBox>(login, "txtPassword").Text = "pw";
            Find<TextBox>(login, "txtServer").Text = server;
            // PerformClick raises the button's Click as a user's press would.
            Find<Button>(login, "cmdConnect").PerformClick();
        }

        frmTelephone SignIn()
        {
            var user = (nextUser++).ToString();
            Connect(user, "127.0.0.1:" + server.Port);
            // The phone window appears only once sign-in has gone through.
            WaitFor(() => Shown() != null, "the phone window");
            return Shown();
        }

        [Fact]
        public void SignInShowsThePhoneWindowWithTheUser()
        {
            var phone = SignIn();
            Assert.False(login.Visible);
            // The label shows the number just used, nextUser - 1.
            Assert.Equal((nextUser - 1).ToString(), Get<Label>(phone, "lblUserNameSIP").Text);
            Assert.True(Lin(phone).isRegistrered());
            Assert.True(Get<Timer>(phone, "timerIsResgistrered").Enabled && Get<Timer>(phone, "timerReconnectIfDisconnect").Enabled
                && Get<Timer>(phone, "timerSignOff").Enabled);
            Assert.Equal(0, phone.LineNumber());
        }

        [Fact]
        public void EmptyFieldIsRefusedWithAMessage()
        {
            // The password box is left empty.
            Find<TextBox>(login, "txtUser").Text = "someone";
            Find<TextBox>(login, "txtServer").Text = "127.0.0.1:" + server.Port;
            var shown = MessageOf(() => Find<Button>(login, "cmdConnect").PerformClick());

            // The box's caption is the login window's title.
            Assert.Equal(Recursos_Localizables.en_res.frmLoginWindowsTitle, shown[0]);
            Assert.Empty(Application.OpenForms.OfType<frmTelephone>());
            // Connect stays usable after the refusal.
            Assert.True(Find<Button>(login, "cmdConnect").Enabled);
        }

        [Fact]
        public void UnansweredServerKeepsTheUserAtTheLogin()
        {
            int port;
            // A UDP port is bound on loopback and released at once, so nothing in the test listens
            // there.
            using (var socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)socket.Client.LocalEndPoint).Port;
            var button = Find<Button>(login, "cmdConnect");

            var shown = MessageOf(() => Connect("nobody", "127.0.0.1:" + port), () => false);

            Assert.Equal(Recursos_Localizables.en_res.txtNoConnection, shown[1]);
            // Connect is re-enabled only later, after the message.
            WaitFor(() => button.Enabled, "Connect enabled again");
            Assert.True(login.Visible);
            // Any phone window made during the attempt is disposed.
            Assert.Empty(Application.OpenForms.OfType<frmTelephone>().Where(t => !t.IsDisposed));
        }

        [Fact]
        public void SavedLanguageIsRestoredInANewLoginWindowAndThePhone()
        {
            Click(SignIn(), "españolToolStripMenuItem1_Click");
            // Choosing Spanish saves "1" as idLanguage.
            Assert.Equal("1", Registry.GetValue(Key, "idLanguage", null));

            // A new login window opens in the saved language.
            using (var another = new frmLogin())
            {
                Assert.Equal(Recursos_Localizables.es_res.WindowsTitle, another.Text);
                Assert.Equal(Recursos_Localizables.es_res.cmdConnect, Find<Button>(another, "cmdConnect").Text);
                Assert.Equal(Recursos_Localizables.es_res.txtSIPContraseña, Find<Label>(another, "lblPassword").Text);
            }

            Click(Shown(), "cerrarSesionToolStripMenuItem_Click");
            var phone = SignIn();
            // After signing out and in again, the phone comes up in Spanish with only that menu
            // item checked.
            Assert.Equal(1, phone.Language);
            Assert.Equal(Recursos_Localizables.es_res.tsArchivo, Get<ToolStripMenuItem>(phone, "tsTelephone").Text);
            Assert.True(Get<ToolStripMenuItem>(phone, "españolToolStripMenuItem").Checked);
            Assert.False(Get<ToolStripMenuItem>(phone, "englishToolStripMenuItem").Checked);
        }

        [Fact]
        public void LogsSettingIsSavedAndPassedAtSignIn()
        {
            var first = SignIn();
            Assert.False(Get<ToolStripMenuItem>(first, "enableLogsToolStripMenuItem").Checked);
            Click(first, "enableToolStripMenuItem_Click");
            // Enabling logs saves "1" at once.
            Assert.Equal("1", Registry.GetValue(Key, "enabledLogs", null));
            Click(first, "cerrarSesionToolStripMenuItem_Click");

            // The log's length before the new sign-in is kept, 0 when there is no file, so only
            // text written afterwards is searched.
            long before = File.Exists(Phone.LogFile) ? new FileInfo(Phone.LogFile).Length : 0;
            var phone = SignIn();
            var user = Get<Label>(phone, "lblUserNameSIP").Text;
            Assert.True(Get<ToolStripMenuItem>(phone, "enableLogsToolStripMenuItem").Checked);
            // The new log text must contain the signed-in user followed by " ->".
            WaitFor(() => File.Exists(Phone.LogFile) && LogSince(before).Contains(user + " ->"), "the engine's log");
        }

        static string LogSince(long offset)
        {
            // FileShare.ReadWrite lets the file open even while something else holds it for
            // writing.
            using (var file = new FileStream(Phone.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(file))
            {
                // Earlier content is skipped by seeking to the saved offset.
                file.Seek(offset, SeekOrigin.Begin);
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void SignOutReturnsToTheLoginAndSignsInAgain()
        {
            var phone = SignIn();
            var lin = Lin(phone);
            Click(phone, "cerrarSesionToolStripMenuItem_Click");

            // Signing out disposes the window, ends the registration and shows the login again.
            Assert.True(phone.IsDisposed);
            Assert.False(lin.isRegistrered());
            Assert.True(login.Visible);
            Assert.True(Find<Button>(login, "cmdConnect").Enabled);

            var again = SignIn();
            Assert.NotSame(phone, again);
            Assert.False(login.Visible);
        }

        [Fact]
        public void ExitClosesTheWindowsAndSignsOut()
        {
            var phone = SignIn();
            var user = Get<Label>(phone, "lblUserNameSIP").Text;
            // The server's private registrations map is read by reflection; it is keyed by user
            // name.
            var registered = Get<System.Collections.IDictionary>(server, "registrations");
            Assert.True(registered.Contains(user));
            Click(phone, "exitToolStripMenuItem_Click");
            // Exit disposes both windows at once; the server learns of the sign-out only later,
            // hence the wait.
            Assert.True(phone.IsDisposed && login.IsDisposed);
            WaitFor(() => !registered.Contains(user), "the user unregistered");
        }

        /// <summary>
        /// Plays the part of the window manager, which Xvfb lacks: marks the window's top-level X
        /// window (the parent of its handle's window) hidden, as minimizing does, or clears the
        /// mark, as a window manager does once a window is withdrawn.
        /// </summary>
        static void WindowManager(Form form, bool hidden)
        {
            // xwininfo reports the parent of the handle's window, and the regex takes its id.
            var tree = Run("xwininfo", "-children -id " + form.Handle);
            var topLevel = System.Text.RegularExpressions.Regex.Match(tree, @"Parent window id: (0x[0-9a-f]+)").Groups[1].Value;
            // Sets _NET_WM_STATE_HIDDEN on that window, or removes the property entirely.
            Run("xprop", "-id " + topLevel + (hidden ? " -f _NET_WM_STATE 32a -set _NET_WM_STATE _NET_WM_STATE_HIDDEN" : " -remove _NET_WM_STATE"));
            // The window hears of the change through the X events, pumped here for a moment.
            var clock = Stopwatch.StartNew();
            // Messages are pumped for 300 ms so the window can react.
            while (clock.ElapsedMilliseconds < 300)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        static string Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                // All output is read before WaitForExit, so a full pipe cannot leave the program
                // waiting.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void MinimizingHidesToTheTrayAndTheIconRestores()
        {
            var phone = SignIn();
            var tray = Get<NotifyIcon>(phone, "minimizarDenwa");
            // The tray icon is hidden while the window is shown.
            Assert.False(tray.Visible);

            phone.WindowState = FormWindowState.Minimized;
            WindowManager(phone, true);
            // A minimized window marked hidden is taken off screen, and the tray icon appears.
            WaitFor(() => !phone.Visible, "the window hidden");
            Assert.True(tray.Visible);
            WindowManager(phone, false);

            Click(phone, "minimizarDenwa_Click");
            // Clicking the icon brings the window back in Normal state and hides the icon again.
            WaitFor(() => phone.Visible && phone.WindowState == FormWindowState.Normal, "the window back");
            Assert.False(tray.Visible);
        }

        [Fact]
        public void AboutShowsTheVersionInTheLanguage()
        {
            // The window is neither shown nor signed in; Language 2 is portuguese in the
            // Resources.Languages order.
            using (var phone = new frmTelephone { Language = 2 })
            {
                var shown = MessageOf(() => Click(phone, "aboutBradefenToolStripMenuItem_Click"));

                Assert.Equal(Recursos_Localizables.pt_res.txtAboutUs, shown[0]);
                // The text is the Portuguese version label, a space, then frmTelephone.v.
                Assert.Equal(Recursos_Localizables.pt_res.txtVersion + " " + frmTelephone.v, shown[1]);
            }
        }

        [Fact]
        public void VolumeBarSetsTheKeyTonesVolume()
        {
            using (var phone = new frmTelephone())
            {
                var bar = Get<TrackBar>(phone, "trackBarVolume");
                // Half the bar's maximum gives a volume of 0.5, compared to 2 decimal places.
                bar.Value = bar.Maximum / 2;
                Assert.Equal(0.5f, Get<NAudio.Wave.WaveOut>(phone, "waveOut").Volume, 2);
            }
        }

        [Fact]
        public void RegistrationIndicatorFollowsTheServer()
        {
            var phone = SignIn();
            var indicator = Get<PictureBox>(phone, "picQoS");
            // The indicator is green while the phone is registered.
            Assert.Equal(Color.LimeGreen, indicator.BackColor);

            // The port is kept so a new server can listen on the same one.
            int port = server.Port;
            server.Stop();
            // Red shows only once the phone notices the server has gone, so this waits up to 15 s.
            WaitFor(() => indicator.BackColor == Color.Red, "the indicator red", 15000);

            // The field is replaced, so Dispose stops the new server.
            server = new SipServer.Server(port) { Output = TextWriter.Null };
            server.Start();
            WaitFor(() => indicator.BackColor == Color.LimeGreen, "the indicator green", 15000);
        }
    }
}
