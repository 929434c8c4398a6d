/*
 * Tests the program's mail features end to end against a local SMTP server process: account
 * verification, report mails after a run, site-down and site-up alerts, and the scheduled report.
 * MailServer is a class fixture, so it starts once for the class, and each test's constructor
 * empties its "new" folder so Mails sees only that test's messages. Each test also gets a
 * LocalServer whose paths answer 200, 404 or 500. The test loads URLs pointing at that server,
 * runs the form's VALIDATE choice, and waits for the save toolbar item to be enabled again as the
 * sign the run ended. The constructor saves Options.xml, sets the mail hosts, copies the
 * stylesheet and creates a registry key; Dispose undoes each.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using Xunit;

namespace UrlChecker.Tests
{
    /// <summary>
    /// The SMTP stand-in (stubs/smtp/mailserver.py) on 127.0.0.1:587 in place of the mail
    /// provider; EmailSettings.xml points every mail domain at localhost.
    /// </summary>
    public sealed class MailServer : IDisposable
    {
        /// <summary>
        /// This is passed to the script as its mail folder. Delivered messages are read from its
        /// "new" subfolder.
        /// </summary>
        public readonly string Maildir = Path.Combine(Path.GetTempPath(), "urlchecker-mail-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;

        public MailServer()
        {
            // A listener already on port 587 would take the mails meant for this server, so the
            // fixture refuses to start.
            if (Answers())
            {
                throw new InvalidOperationException("Port 587 is in use: the SMTP stand-in cannot start.");
            }
            // The script is found from the test assembly's folder: five levels up, then
            // "stubs/smtp".
            string script = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(MailServer).Assembly.CodeBase).LocalPath), "..", "..", "..", "..", "..", "stubs", "smtp", "mailserver.py"));
            // Output and error are redirected and read asynchronously, so the child process never
            // blocks on a full pipe.
            process = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + script + "\" \"" + Maildir + "\" --password secret")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Polls every 200 ms, for up to 60 seconds, until port 587 accepts a connection. It
            // fails early if the process has exited.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!Answers())
            {
                if (DateTime.Now > end || process.HasExited)
                {
                    throw new InvalidOperationException("The SMTP stand-in did not start.");
                }
                System.Threading.Thread.Sleep(200);
            }
        }

        private static bool Answers()
        {
            try
            {
                // If the connection opens, something is listening. The client is closed at once.
                new TcpClient("127.0.0.1", 587).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            // The process is killed and then waited on, so the maildir is no longer in use when it
            // is deleted.
            process.Kill();
            process.WaitForExit();
            Directory.Delete(Maildir, true);
        }
    }

    public class MailTests : IDisposable, IClassFixture<MailServer>
    {
        private readonly EUrlChecker main = Ui.MainForm();
        private readonly MailServer mail;
        private readonly string optionsFile = Path.Combine(Ui.OptionsFolder, "Options.xml");
        private readonly string savedOptions;
        private readonly LocalServer server = new LocalServer(Serve);
        /// <summary>
        /// This is static because Serve is static and is handed to LocalServer. The alert test
        /// flips it to turn "/flaky" from 500 to 200.
        /// </summary>
        private static bool up;
        private readonly string[] placed;
        /// <summary>
        /// True only when no vendor key existed before the constructor, so Dispose removes just the
        /// key this test made.
        /// </summary>
        private readonly bool readerKeyMade;

        public MailTests(MailServer mail)
        {
            this.mail = mail;
            savedOptions = File.ReadAllText(optionsFile);
            // All three mail hosts are set to localhost, where MailServer listens. Dispose writes
            // the three original hosts back.
            Utilities.WriteEmailOptionsXml("localhost", "localhost", "localhost");
            // Earlier tests' messages are removed because the whole class shares the fixture's
            // maildir.
            foreach (string file in Directory.GetFiles(Path.Combine(mail.Maildir, "new")))
            {
                File.Delete(file);
            }
            // The program reads its stylesheet beside itself (Application.StartupPath), which
            // under the test runner is the runner's folder: it is put there for the test.
            string shipped = Path.GetDirectoryName(new Uri(typeof(EUrlChecker).Assembly.CodeBase).LocalPath);
            // Only files not already beside the runner are copied and recorded, so Dispose deletes
            // just those.
            placed = new[] { "genEmailHTMLReport.xsl" }.Select(n => Path.Combine(Application.StartupPath, n)).Where(p => !File.Exists(p)).ToArray();
            foreach (string path in placed)
            {
                File.Copy(Path.Combine(shipped, Path.GetFileName(path)), path);
            }
            // What a user does to say a PDF reader is installed: the key the code looks for.
            using (RegistryKey adobe = Registry.LocalMachine.OpenSubKey(@"Software\Adobe"))
            {
                readerKeyMade = adobe == null;
            }
            Registry.LocalMachine.CreateSubKey(@"Software\Adobe\Acrobat Reader").Close();
        }

        public void Dispose()
        {
            // The verify test turns this static check on; it is turned off here so it does not
            // carry into later tests.
            Control.CheckForIllegalCrossThreadCalls = false;
            Ui.Run(() =>
            {
                // The main timer is stopped and open Email forms are disposed, so nothing from
                // this test keeps running into the next.
                Ui.Field<Timer>(main, "tmrMain").Enabled = false;
                foreach (Form open in Application.OpenForms.OfType<Email>().ToList())
                {
                    open.Dispose();
                }
            });
            File.WriteAllText(optionsFile, savedOptions);
            Utilities.WriteEmailOptionsXml("smtp.gmail.com", "smtp.mail.yahoo.com", "smtp.live.com");
            foreach (string path in placed)
            {
                File.Delete(path);
            }
            if (readerKeyMade)
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\Adobe");
            }
            server.Dispose();
        }

        private static void Serve(HttpListenerContext c)
        {
            switch (c.Request.Url.AbsolutePath)
            {
                case "/flaky":
                    // Answers 500 "broken" while up is false, and 200 "back" once it is true.
                    LocalServer.Answer(c, up ? 200 : 500, up ? "back" : "broken");
                    break;
                case "/missing":
                    LocalServer.Answer(c, 404, "none");
                    break;
                default:
                    LocalServer.Answer(c, 200, "fine");
                    break;
            }
        }

        private static string B64(string text)
        {
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(text));
        }

        // The account the Mail Account tab saves, with reports and alerts as given.
        private static void Account(bool reports, bool alerts, string ereport = "every run", string every = "", string time = "")
        {
            // The address, user name and password are stored as base64 of their ASCII text; the
            // domain is stored plain. The four true flags are passed as they stand.
            Assert.True(Utilities.UpdateEmailSettings(reports, alerts, B64("boss@example.org"), B64("ann"), "gmail.com", B64("secret"), true, true, true, true, ereport, every, time));
        }

        private string[] Mails()
        {
            return Directory.GetFiles(Path.Combine(mail.Maildir, "new")).Select(File.ReadAllText).ToArray();
        }

        // Subjects are matched by their end, the part after the program's maker's name.
        private static bool HasSubject(string mail, string subject)
        {
            // Multiline makes ^ and $ apply to each header line, and the optional \r allows CRLF
            // line ends. The subject only has to end with the given text.
            return Regex.IsMatch(mail, "^Subject: .*" + Regex.Escape(subject) + "\r?$", RegexOptions.Multiline);
        }

        private string WaitForMail(string subject)
        {
            string found = null;
            // The assignment inside the predicate keeps the matching mail, so it can be returned
            // once the wait succeeds.
            Ui.WaitFor(() => (found = Mails().FirstOrDefault(m => HasSubject(m, subject))) != null);
            return found;
        }

        // The named attachment of a mail, decoded.
        private static byte[] Attachment(string message, string name)
        {
            // Finds the part's header line carrying the name, skips its remaining header lines up
            // to the blank line, and captures the base64 body with its line breaks.
            // FromBase64String skips the whitespace.
            Match part = Regex.Match(message, "name=\"?" + Regex.Escape(name) + "\"?[^\\n]*\\r?\\n(?:[^\\r\\n]+\\r?\\n)*\\r?\\n(?<data>[A-Za-z0-9+/=\\r\\n]+)");
            Assert.True(part.Success, name + " is not attached");
            return Convert.FromBase64String(part.Groups["data"].Value);
        }

        private void Load(params string[] paths)
        {
            // Each call uses a fresh file name, so repeated loads in one test never reuse a list
            // file.
            string list = Path.Combine(Ui.AppData, "mail-list-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(list, paths.Select(p => server.Root + p));
            Assert.True((bool)Ui.Call(main, "LoadFileforValidation", list));
        }

        private void Check()
        {
            // The save item is disabled first, so its becoming enabled again marks the end of this
            // run and not of an earlier one.
            ToolBase save = Ui.Run(() => Ui.Field<UltraToolbarsManager>(main, "utmLinkManagerTools").Tools["SaveReportAsbar"]);
            Ui.Run(() => save.SharedProps.Enabled = false);
            Ui.Call(main, "ProcessUserMenuChoices", "VALIDATE", true);
            Ui.WaitFor(() => save.SharedProps.Enabled);
        }

        // The report timer's minute tick, waiting until its work is done.
        private void Tick()
        {
            Ui.Call(main, "tmrreport_Tick", null, EventArgs.Empty);
            // The tick's mail work runs on the emailreport BackgroundWorker, so the wait lasts
            // until that worker is no longer busy.
            Ui.WaitFor(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(main, "emailreport").IsBusy);
        }

        [Fact]
        public void VerifyAccountSendsItsTestMailAndAWrongPasswordFails()
        {
            // gmail.com is the saved domain and its server can't be reached; the domain chosen in
            // the tab, hotmail.com, is the one Verify mails through.
            Account(reports: false, alerts: false);
            // Only the first host is unreachable, since a name under ".invalid" never resolves.
            // The other two hosts stay on localhost.
            Utilities.WriteEmailOptionsXml("smtp.invalid", "localhost", "localhost");
            // As under a debugger, the framework refuses the form's UI from other threads.
            Control.CheckForIllegalCrossThreadCalls = true;
            var form = SettingsTests.Open("default");
            // Each attempt holds a password, the expected first message, and the expected
            // verifyemail option afterwards. The right password verifies; a wrong password and an
            // empty one do not.
            foreach (var attempt in new[] { new[] { "secret", "Success, your Email credentails is verified. Please proceed", "true" },
                                            new[] { "wrong", "Failed, Enter correct Email credentials to verify again", "false" },
                                            new[] { "", "Please enter Email id and Password for verification", "false" } })
            {
                Ui.Run(() =>
                {
                    SettingsTests.C<TextBox>(form, "txtemail").Text = "ann";
                    SettingsTests.C<ComboBox>(form, "cmbServer").SelectedItem = "hotmail.com";
                    SettingsTests.C<TextBox>(form, "txtpassword").Text = attempt[0];
                });
                Ui.Messages.Clear();
                SettingsTests.Click(form, "btntest_Click");
                // Verify answers asynchronously, so the test waits for its first message.
                Ui.WaitFor(() => Ui.Messages.Count > 0);
                Assert.Equal(attempt[1], Ui.Messages[0]);
                Assert.Equal(attempt[2], SettingsTests.Options("verifyemail")[0]);
            }
            // Of the three attempts, only the right password sends a mail. Exactly one message
            // arrives, addressed to the typed user at the chosen domain.
            string sent = WaitForMail("Account Verification Mail");
            Assert.Contains("To: ann@hotmail.com", sent);
            Assert.Single(Mails());
        }

        [Fact]
        public void ReportMailGoesAfterEveryRunWithTheChosenAttachments()
        {
            Account(reports: true, alerts: false);
            Load("ok", "missing");
            Check();

            // The report goes right after the run because reports are on and the schedule is
            // "every run".
            string sent = WaitForMail(" URLChecker 3.0 Reports");
            Assert.Contains("To: boss@example.org", sent);
            // The 404 URL must appear in the text, XML and HTML attachments. The PDF only has to
            // start with the "%PDF" header.
            Assert.Contains(server.Root + "missing", Encoding.UTF8.GetString(Attachment(sent, "TextReport.txt")));
            Assert.Contains("<![CDATA[" + server.Root + "missing]]>", Encoding.UTF8.GetString(Attachment(sent, "XmlReport.xml")));
            string html = Encoding.UTF8.GetString(Attachment(sent, "HtmlReport.html"));
            Assert.Matches("<td>" + Regex.Escape(server.Root) + "missing</td>\\s*<td>404</td>", html);
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(Attachment(sent, "PdfReport.pdf")));
        }

        [Fact]
        public void AlertsTellWhenSitesGoDownAndOnceWhenTheyAreUpAgain()
        {
            Account(reports: false, alerts: true);
            up = false;
            string[] sites = { "flaky?a", "flaky?b", "flaky?c" };
            Load(sites);
            Check();
            foreach (string site in sites)
            {
                // Each failing URL gets its own Site Down mail whose subject ends with that URL.
                Assert.Contains("To: boss@example.org", WaitForMail("Site Down - " + server.Root + site));
            }

            // All come back in one run: each gets one Site Up, and a further run sends none.
            up = true;
            Check();
            foreach (string site in sites)
            {
                Assert.Single(Mails(), m => HasSubject(m, "Site Up - " + server.Root + site));
            }
            Check();
            // Three Site Down mails and three Site Up mails make six; the third run, with every
            // site still up, adds none.
            Assert.Equal(6, Mails().Length);
        }

        [Fact]
        public void ScheduledReportGoesWhenItsHoursHavePassedAndNotAtAnotherTime()
        {
            string logs = Path.Combine(Ui.AppData, "mail-logs");
            // Log history is saved under AppData for this test.
            Utilities.UpdateHistorySettings(true, logs, true, false, false, false, "1000", "1 Month", "1000");
            // The report is scheduled every 2 hours. The private starttime field is set below to
            // move the schedule's reference point.
            Account(reports: true, alerts: false, ereport: "configure", every: "hour", time: "2");
            Load("ok", "missing");
            Check();
            var field = typeof(EUrlChecker).GetField("starttime", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            // An hour early, twelve hours off on the same day, and a daily report at another hour,
            // send nothing.
            Ui.Run(() => field.SetValue(main, DateTime.Now.AddHours(-1)));
            Tick();
            // Before noon, starttime moves 10 hours ahead; from noon, 14 hours back. For example,
            // 09:00 becomes 19:00 and 15:00 becomes 01:00.
            Ui.Run(() => field.SetValue(main, DateTime.Now.AddHours(DateTime.Now.Hour < 12 ? 10 : -14)));
            Tick();
            // A daily report set for two hours from now, written as a 12-hour time such as "03
            // PM", must not be due yet.
            Account(reports: true, alerts: false, ereport: "configure", every: "daily", time: DateTime.Now.AddHours(2).ToString("hh tt"));
            Tick();
            // None of the three ticks may have sent a scheduled report. Its subject differs from
            // the after-run report's subject.
            Assert.DoesNotContain(Mails(), m => HasSubject(m, " URL Checker Reports"));

            Account(reports: true, alerts: false, ereport: "configure", every: "hour", time: "2");
            // With starttime exactly 2 hours back, the 2-hour schedule falls due on this tick.
            Ui.Run(() => field.SetValue(main, DateTime.Now.AddHours(-2)));
            Tick();
            string sent = WaitForMail(" URL Checker Reports");
            Assert.Contains(server.Root + "missing", Encoding.UTF8.GetString(Attachment(sent, "TextReport.txt")));
            // After sending, starttime is expected to be reset to within one minute of now.
            Assert.InRange((DateTime.Now - (DateTime)Ui.Run(() => field.GetValue(main))).TotalMinutes, 0, 1);
        }
    }
}
