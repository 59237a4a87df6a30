using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SoftPhone.Formularios;
using SoftPhone.UserControls;
using Xunit;

// Mono's Windows Forms crashes (SIGSEGV in pango) when test classes on two threads make windows at
// once, so the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoftPhone.Tests
{
    public class WindowsTests
    {
        const string MailDirectory = "/tmp/softphone-mail";

        /// <summary>Pumps the window messages until the condition holds, for up to 5 s.</summary>
        static bool WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return condition();
        }

        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        static string[] Mails() => Directory.Exists(MailDirectory) ? Directory.GetFiles(MailDirectory, "*.eml") : new string[0];

        [Fact]
        public void SuggestionIsWrittenToThePickupDirectoryAndTheFormCloses()
        {
            var before = Mails();
            var subject = "Suggestion " + Guid.NewGuid();
            using (var email = new frmEmail(0))
            {
                email.Show();
                Find<TextBox>(email, "txtSubject").Text = subject;
                Find<TextBox>(email, "txtMessage").Text = "A louder ring, please.";
                Find<Button>(email, "cmdSend").PerformClick();

                Assert.True(WaitFor(() => !email.Visible));
            }
            var mail = Mails().Except(before).Single();
            var text = File.ReadAllText(mail);
            Assert.Contains("Subject: " + subject, text);
            Assert.Contains("To: suggestions@localhost", text);
            File.Delete(mail);
        }

        [Fact]
        public void EmptySuggestionIsRefusedWithAMessage()
        {
            var before = Mails();
            string shown = null;
            using (var email = new frmEmail(1))
            using (var closer = new Timer { Interval = 100 })
            {
                email.Show();
                Find<TextBox>(email, "txtMessage").Text = "  ";
                // The message box is modal: the timer, run by its loop, reads and closes it.
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != email);
                    if (box != null) { shown = box.Text; box.Close(); }
                };
                closer.Start();
                Find<Button>(email, "cmdSend").PerformClick();
                closer.Stop();

                Assert.Equal(Recursos_Localizables.es_res.txtSendSuggestions, shown);
                Assert.True(email.Visible);
            }
            Assert.Empty(Mails().Except(before));
        }

        [Fact]
        public void RoundButtonIsClippedToACircle()
        {
            using (var button = new Buttons { Size = new Size(60, 60) })
            {
                Assert.True(button.Region.IsVisible(30, 30));
                Assert.True(button.Region.IsVisible(1, 30));
                Assert.False(button.Region.IsVisible(3, 3));
                Assert.False(button.Region.IsVisible(57, 57));
            }
        }
    }
}
