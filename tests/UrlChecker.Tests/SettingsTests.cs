/*
 * Drives the settings dialog through reflection, on the UI thread via Ui.Run. Each test opens an
 * Email or SaveLogs form, sets controls by their private field names and invokes OK or button
 * handlers by name. It then reads Options.xml and reopens the dialog to check that the values come
 * back. Several tests go on to run validation against a LocalServer, whose Serve answers by path
 * and records the user agent. The constructor captures Options.xml before each test and Dispose
 * writes it back after stopping the timer and forms, so tests share one main form without leaking
 * settings.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace UrlChecker.Tests
{
    /// <summary>
    /// The settings dialog (the Email form) as the menus open it, its tabs saved on OK and read
    /// back, and what the program does with them; Confirm and AddCredentials, which it leads to.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        private readonly EUrlChecker main = Ui.MainForm();
        private readonly string optionsFile = Path.Combine(Ui.OptionsFolder, "Options.xml");
        private readonly string savedOptions;
        /// <summary>
        /// Serves every request through Serve; server.Root is the prefix that Load puts in front of
        /// each path.
        /// </summary>
        private readonly LocalServer server = new LocalServer(Serve);
        /// <summary>
        /// Static because the static Serve writes it; each request overwrites it, so it holds the
        /// agent of the last request served.
        /// </summary>
        private static string userAgentSeen;

        public SettingsTests()
        {
            // xUnit builds a new instance per test, so this snapshot is taken before every test
            // and restored in Dispose.
            savedOptions = File.ReadAllText(optionsFile);
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // The timer is stopped first so a scheduled validation cannot start while forms
                // are torn down and the options file is rewritten.
                Ui.Field<Timer>(main, "tmrMain").Enabled = false;
                // ToList copies the matches because disposing a form removes it from
                // Application.OpenForms, and enumerating the live collection while it changes
                // would throw.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f is Email || f is Confirm).ToList())
                {
                    open.Dispose();
                }
            });
            // Static flag set by the interval test; cleared here so later tests see no recurring
            // validation.
            EUrlChecker.recvalidate = false;
            File.WriteAllText(optionsFile, savedOptions);
            Ui.Run(() => EUrlChecker.credentials(false, "8", false));
            server.Dispose();
        }

        /// <summary>
        /// Routes by path. /moved redirects to /ok, so a 302 in the grid means the redirect was not
        /// followed. /secret answers 200 only to the exact Basic header for the pair the security
        /// test enters. Everything else gets 200 "fine".
        /// </summary>
        private static void Serve(HttpListenerContext c)
        {
            userAgentSeen = c.Request.UserAgent;
            switch (c.Request.Url.AbsolutePath)
            {
                case "/moved":
                    c.Response.Redirect("/ok");
                    // Redirect only sets the status and Location; Close sends the response, since
                    // this branch does not go through LocalServer.Answer.
                    c.Response.Close();
                    break;
                case "/secret":
                    // Basic authorization is "Basic " plus the base64 of "user:password" in ASCII,
                    // so any other user, password or scheme falls to the 401 branch.
                    if (c.Request.Headers["Authorization"] == "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("ann:pw")))
                    {
                        LocalServer.Answer(c, 200, "welcome");
                    }
                    else
                    {
                        // The 401 carries a Basic challenge, which a client that sends credentials
                        // only when asked needs before it retries with the Authorization header.
                        c.Response.AddHeader("WWW-Authenticate", "Basic realm=\"test\"");
                        LocalServer.Answer(c, 401, "who are you");
                    }
                    break;
                default:
                    LocalServer.Answer(c, 200, "fine");
                    break;
            }
        }

        /// <summary>
        /// "history" builds a SaveLogs, and any other key is passed to Email's constructor. Show is
        /// non-modal, so control returns to the test with the form still open.
        /// </summary>
        internal static Email Open(string menu)
        {
            return Ui.Run(() =>
            {
                Email form = menu == "history" ? new SaveLogs() : new Email(menu);
                form.Show();
                return form;
            });
        }

        // A field of the dialog (SaveLogs only derives from it, so its fields are looked up on Email).
        internal static T C<T>(Email form, string name)
        {
            // GetField returns null for an unknown name, so a misspelt control name fails here
            // with a NullReferenceException rather than an assertion.
            return Ui.Run(() => (T)typeof(Email).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(form));
        }

        internal static void Ok(Email form)
        {
            Click(form, "btnemailOk_Click_1");
        }

        internal static void Click(Email form, string handler)
        {
            // The handlers are private instance methods invoked with a null sender and
            // EventArgs.Empty; looking them up on Email makes this work for SaveLogs too.
            Ui.Run(() => typeof(Email).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }));
        }

        /// <summary>
        /// Loads the file from disk on each call, so it sees what the last OK wrote. It returns
        /// each /Options child's text in argument order; a missing element throws.
        /// </summary>
        internal static string[] Options(params string[] names)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(Ui.OptionsFolder, "Options.xml"));
            return names.Select(n => doc.SelectSingleNode("/Options/" + n).InnerText).ToArray();
        }

        private static string Tab(Email form)
        {
            return Ui.Run(() => C<Infragistics.Win.UltraWinTabControl.UltraTabControl>(form, "ultraTabControl2").SelectedTab.Text);
        }

        private void Load(params string[] paths)
        {
            // A fresh GUID name keeps list files from colliding. Each line is server root plus
            // path, and LoadFileforValidation must report true for the rows to exist.
            string list = Path.Combine(Ui.AppData, "settings-list-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(list, paths.Select(p => server.Root + p));
            Assert.True((bool)Ui.Call(main, "LoadFileforValidation", list));
        }

        private string[] Cells(int column)
        {
            var table = Ui.Field<DataTable>(main, "urlResultData");
            // Unset result cells are DBNull and become "", so waits can compare against "" until a
            // status arrives.
            return Ui.Run(() => table.Rows.Cast<DataRow>().Select(r => r[column] is DBNull ? "" : (string)r[column]).ToArray());
        }

        private UltraGrid Grid()
        {
            return Ui.Field<UltraGrid>(main, "ugResultTeller");
        }

        // Runs a menu choice whose dialog is modal and returns that dialog once it shows.
        private T FromMenu<T>(string key) where T : Form
        {
            // ShowDialog would block this call until the dialog closed, so the menu choice is
            // posted with BeginInvoke and Ui.Run returns at once; the wait then finds the dialog.
            Ui.Run(() => main.BeginInvoke(new Action(() => Ui.Call(main, "ProcessUserMenuChoices", key, true))));
            Ui.WaitFor(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            return Ui.Run(() => Application.OpenForms.OfType<T>().First(f => f.Visible));
        }

        [Fact]
        public void MenusOpenTheDialogOnTheirTabs()
        {
            // Each pair is a menu key and the tab caption it must select. After each close, the
            // wait for no Email form keeps the next FromMenu from finding the old one.
            foreach (var menu in new[] { new[] { "OPTIONS", "General" }, new[] { "SETTINGS", "General" }, new[] { "EMAILALERTS", "Email Reports" } })
            {
                var form = FromMenu<Email>(menu[0]);
                Assert.Equal(menu[1], Tab(form));
                Ui.Run(() => form.Close());
                Ui.WaitFor(() => !Application.OpenForms.OfType<Email>().Any());
            }
            Assert.Equal("History", Tab(Open("history")));
        }

        [Fact]
        public void GeneralTabIsSavedReadBackAndApplied()
        {
            var form = Open("default");
            Ui.Run(() =>
            {
                C<ComboBox>(form, "cobTO").SelectedItem = "30";
                C<TextBox>(form, "txtUserAgent").Text = "tester/1.0";
                C<TextBox>(form, "txtFileExtensions").Text = "*.txt;*.xml";
                C<ComboBox>(form, "cobduration").SelectedItem = "15";
                C<TextBox>(form, "txtthread").Text = "3";
                C<CheckBox>(form, "cbRedirection").Checked = false;
                C<TrackBar>(form, "trackBar1").Value = 12;
                // Setting Value raises ValueChanged but not Scroll, so the Scroll handler is
                // called by hand, as a drag would.
                Click(form, "trackBar1_Scroll");
            });
            Ok(form);

            // Values come back in argument order; the unchecked redirection box is stored as
            // "False".
            Assert.Equal(new[] { "30", "tester/1.0", "*.txt;*.xml", "15", "3", "False", "12" },
                Options("TimeOut", "User-Agent", "FileExtensions", "TimeInterval", "Thread", "AllowRedirection", "fontsize"));
            var again = Open("default");
            Assert.Equal(new[] { "30", "tester/1.0", "*.txt;*.xml", "15", "3", "False", "12" }, Ui.Run(() => new[] {
                (string)C<ComboBox>(again, "cobTO").SelectedItem, C<TextBox>(again, "txtUserAgent").Text, C<TextBox>(again, "txtFileExtensions").Text,
                (string)C<ComboBox>(again, "cobduration").SelectedItem, C<TextBox>(again, "txtthread").Text,
                C<CheckBox>(again, "cbRedirection").Checked.ToString(), C<TextBox>(again, "txtfont").Text }));

            // The font size chosen on the slider reaches the grid's row appearance after OK.
            Ui.WaitFor(() => Grid().DisplayLayout.Bands[0].Override.RowAppearance.FontData.SizeInPoints == 12f);
            Load("moved");
            Ui.Call(main, "ProcessUserMenuChoices", "VALIDATEBAR", true);
            // First wait for a status, then for tmrMain to be enabled again, which is when the
            // next run is scheduled.
            Ui.WaitFor(() => Cells(2)[0] != "");
            Ui.WaitFor(() => Ui.Field<Timer>(main, "tmrMain").Enabled);
            // With redirection off, /moved is recorded as 302 instead of being followed to /ok's
            // 200.
            Assert.Equal("302", Cells(2)[0]);
            Assert.Equal("tester/1.0", userAgentSeen);
            Assert.Equal(3, Ui.Field<int>(main, "totalthread"));
            double minutes = (Ui.Field<DateTime>(main, "next") - DateTime.Now).TotalMinutes;
            // next was set 15 minutes ahead and a little time has passed before this read, so
            // about 14.9 falls in the 14–15 range.
            Assert.InRange(minutes, 14, 15);
        }
    
        [Fact]
        public void HistoryTabIsSavedReadBackAndRemoveDeletesOlderLogs()
        {
            string logs = Path.Combine(Ui.AppData, "logs");
            var form = Open("history");
            Ui.Run(() =>
            {
                C<CheckBox>(form, "chkselectlogs").Checked = true;
                C<TextBox>(form, "txtbrowselogspath").Text = logs;
                C<CheckBox>(form, "chkxml").Checked = true;
                C<CheckBox>(form, "chkhtml").Checked = true;
                C<CheckBox>(form, "chkpdf").Checked = false;
                C<ComboBox>(form, "cmbshow").SelectedItem = "3000";
                C<ComboBox>(form, "cmbhistory").SelectedItem = "1 Week";
                C<ComboBox>(form, "cmbactivity").SelectedItem = "2000";
            });
            Ok(form);

            // The saved location is the chosen folder with "\Log History" appended, and the dialog
            // reads that back.
            string history = logs + "\\Log History";
            // chktext is never set in this test, yet savetext is expected "True" in both the file
            // and the reopened form.
            Assert.Equal(new[] { "True", history, "True", "True", "True", "False", "3000", "1 Week", "2000" },
                Options("savelogs", "saveLogslocation", "savetext", "savexml", "savehtml", "savepdf", "showrecords", "delhistory", "activity"));
            var again = Open("history");
            Assert.Equal(new[] { "True", history, "True", "True", "True", "False", "3000", "1 Week", "2000" }, Ui.Run(() => new[] {
                C<CheckBox>(again, "chkselectlogs").Checked.ToString(), C<TextBox>(again, "txtbrowselogspath").Text,
                C<CheckBox>(again, "chktext").Checked.ToString(), C<CheckBox>(again, "chkxml").Checked.ToString(),
                C<CheckBox>(again, "chkhtml").Checked.ToString(), C<CheckBox>(again, "chkpdf").Checked.ToString(),
                (string)C<ComboBox>(again, "cmbshow").SelectedItem, (string)C<ComboBox>(again, "cmbhistory").SelectedItem,
                (string)C<ComboBox>(again, "cmbactivity").SelectedItem }));

            // Log folders and error logs are named by date, as the program names them.
            Func<int, string> day = ago => DateTime.Now.AddDays(-ago).ToShortDateString().Replace('/', '-');
            // With "1 Week" saved, the 10-day-old folder and error log are past the period and the
            // 2-day-old folder is within it.
            string old = Directory.CreateDirectory(Path.Combine(logs, "Log History", day(10))).FullName;
            string recent = Directory.CreateDirectory(Path.Combine(logs, "Log History", day(2))).FullName;
            string oldError = Path.Combine(Ui.ReportsFolder, "Error_Log", day(10) + ".txt");
            Directory.CreateDirectory(Path.GetDirectoryName(oldError));
            File.WriteAllText(oldError, "old");
            // Cleared so the assertion below sees only messages from the remove handler.
            Ui.Messages.Clear();
            Click(again, "btnremove_Click");

            Assert.False(Directory.Exists(old));
            Assert.True(Directory.Exists(recent));
            Assert.False(File.Exists(oldError));
            Assert.Contains("Process Completed Successfully", Ui.Messages);

            // With no period saved (none chosen), the default month is kept.
            Utilities.UpdateHistorySettings(true, history, true, true, true, false, "3000", "", "2000");
            // The 2-day-old folder is also within the default month, so it must survive this
            // second removal.
            Click(again, "btnremove_Click");
            Assert.True(Directory.Exists(recent));
        }

        [Fact]
        public void EmailReportsAndMailAccountTabsAreSavedAndReadBack()
        {
            var form = Open("email");
            Ui.Run(() =>
            {
                C<TextBox>(form, "txtemail").Text = "ann";
                C<ComboBox>(form, "cmbServer").SelectedItem = "yahoo.com";
                C<TextBox>(form, "txtpassword").Text = "pw";
                C<TextBox>(form, "txttomail").Text = "boss@example.org";
                C<CheckBox>(form, "chkexml").Checked = true;
                C<CheckBox>(form, "chkehtml").Checked = true;
                C<CheckBox>(form, "chkepdf").Checked = true;
                C<RadioButton>(form, "radioButton2").Checked = true;
                C<RadioButton>(form, "rbtdaily").Checked = true;
                C<ComboBox>(form, "cmbtime").SelectedItem = "09 PM";
            });
            Ok(form);

            // The two addresses and the mail password are stored as base64 of their ASCII text;
            // the server name and checkboxes are stored plainly. enableemail stays "False" because
            // its box was not checked, and radioButton2 is saved as "configure".
            Func<string, string> b64 = t => Convert.ToBase64String(Encoding.ASCII.GetBytes(t));
            Assert.Equal(new[] { "False", b64("boss@example.org"), b64("ann"), "yahoo.com", b64("pw"), "True", "True", "True", "True", "configure", "daily", "09 PM" },
                Options("enableemail", "toemailid", "fromemailid", "server", "password", "emailsavetext", "emailsavexml", "emailsavehtml", "emailsavepdf", "ereport", "every", "hour"));
            var again = Open("email");
            // Reopening decodes the base64 fields back to the text typed earlier.
            Assert.Equal(new[] { "ann", "yahoo.com", "pw", "boss@example.org", "True", "True", "True", "True", "09 PM" }, Ui.Run(() => new[] {
                C<TextBox>(again, "txtemail").Text, (string)C<ComboBox>(again, "cmbServer").SelectedItem, C<TextBox>(again, "txtpassword").Text,
                C<TextBox>(again, "txttomail").Text, C<CheckBox>(again, "chkexml").Checked.ToString(), C<CheckBox>(again, "chkehtml").Checked.ToString(),
                C<CheckBox>(again, "chkepdf").Checked.ToString(), C<RadioButton>(again, "rbtdaily").Checked.ToString(),
                (string)C<ComboBox>(again, "cmbtime").SelectedItem }));
        }

        [Fact]
        public void RestoreDefaultsReadTheProgramsSettings()
        {
            var form = Open("default");
            Ui.Run(() =>
            {
                C<ComboBox>(form, "cobTO").SelectedItem = "60";
                C<TextBox>(form, "txtUserAgent").Text = "x";
                C<TextBox>(form, "txtthread").Text = "9";
                C<CheckBox>(form, "cbRedirection").Checked = false;
                C<ComboBox>(form, "cmbhistory").SelectedItem = "1 Year";
                C<CheckBox>(form, "chkxml").Checked = true;
                C<TextBox>(form, "txtemail").Text = "ann";
                C<ComboBox>(form, "cmbServer").SelectedItem = "hotmail.com";
                C<CheckBox>(form, "chkepdf").Checked = true;
            });
            // Each default button resets one tab only (General, History, Email), so all three are
            // needed to undo every change made above.
            Click(form, "btnGDefault_Click");
            Click(form, "btnHDefault_Click");
            Click(form, "btnEDefault_Click");

            var app = System.Configuration.ConfigurationManager.AppSettings;
            // Checkbox states are lowercased to match the config's spelling. The email account has
            // no config default and is expected empty.
            Assert.Equal(new[] { app["defaultTimeOut"], app["defaultUserAgent"], app["thread"], app["allowRedirection"], app["fontsize"],
                    app["delhistory"], app["savexml"], "", app["server"], app["emailsavepdf"] },
                Ui.Run(() => new[] {
                    (string)C<ComboBox>(form, "cobTO").SelectedItem, C<TextBox>(form, "txtUserAgent").Text, C<TextBox>(form, "txtthread").Text,
                    C<CheckBox>(form, "cbRedirection").Checked.ToString().ToLower(), C<TextBox>(form, "txtfont").Text,
                    (string)C<ComboBox>(form, "cmbhistory").SelectedItem, C<CheckBox>(form, "chkxml").Checked.ToString().ToLower(),
                    C<TextBox>(form, "txtemail").Text, (string)C<ComboBox>(form, "cmbServer").SelectedItem,
                    C<CheckBox>(form, "chkepdf").Checked.ToString().ToLower() }));
        }

        [Fact]
        public void SecurityShowsTheUserNameColumnAndAddedCredentialsReachTheServer()
        {
            var form = Open("default");
            Ui.Run(() =>
            {
                C<CheckBox>(form, "chkenableauth").Checked = true;
                C<TextBox>(form, "txtmpassword").Text = "master";
            });
            Ok(form);
            // The master password is stored as base64 of its ASCII text.
            Assert.Equal(new[] { "True", Convert.ToBase64String(Encoding.ASCII.GetBytes("master")) }, Options("authenticate", "mpassword"));
            // Column 5 is USERNAME; enabling security unhides it once OK is processed.
            Ui.WaitFor(() => !Grid().DisplayLayout.Bands[0].Columns[5].Hidden);

            Load("secret");
            // The credentials dialog works on the selected row, so exactly one row is selected
            // first.
            Ui.Run(() => Grid().Selected.Rows.AddRange(new[] { Grid().Rows[0] }));
            var dialog = FromMenu<AddCredentials>("ADD/EDITCRENDENTIALS");
            Ui.Run(() =>
            {
                dialog.txtUserName.Text = "ann";
                dialog.txtPassword.Text = "pw";
                dialog.cmbAuth.SelectedItem = "Basic";
            });
            Ui.Call(dialog, "btnOK_Click", null, EventArgs.Empty);
            // The entered user name and password land in the row's USERNAME and PASSWORD cells,
            // columns 5 and 6.
            Ui.WaitFor(() => Cells(5)[0] == "ann");
            Assert.Equal("pw", Cells(6)[0]);

            // /secret returns 200 only with the matching Basic header, so a 200 proves the row's
            // credentials were sent.
            Ui.Call(main, "ProcessUserMenuChoices", "VALIDATE", false);
            Ui.WaitFor(() => Cells(2)[0] != "");
            // A run's last steps, after the rows' results, read the settings that Dispose puts back.
            Ui.WaitForRunEnd(main);
            Assert.Equal("200", Cells(2)[0]);
        }

        [Fact]
        public void PasswordRoundTripsThroughEncryptionAndDecryptString()
        {
            var encrypt = typeof(AddCredentials).GetMethod("EncryptString", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            // Covers a short value, the empty string and non-ASCII text with spaces; NotEqual also
            // requires the empty password to encrypt to something non-empty.
            foreach (string password in new[] { "pw", "", "p\u00e4ss w\u00f6rd 1234567890" })
            {
                string cipher = (string)encrypt.Invoke(null, new object[] { password, "master" });
                Assert.NotEqual(password, cipher);
                Assert.Equal(password, EUrlChecker.DecryptString(cipher, "master"));
            }
        }

        [Fact]
        public void ChangingTheIntervalDuringRecurringValidationAsksWhetherToRestartIt()
        {
            Load("ok");
            // Pretends a recurring validation is active, which makes a change of interval ask
            // through Confirm.
            EUrlChecker.recvalidate = true;
            foreach (var answer in new[] { new[] { "btnLater_Click", "30" }, new[] { "btnNow_Click", "60" } })
            {
                var form = Open("default");
                // Setting SelectedItem raises the selection-change event, which opens Confirm
                // without OK.
                Ui.Run(() => C<ComboBox>(form, "cobduration").SelectedItem = answer[1]);
                Ui.WaitFor(() => Application.OpenForms.OfType<Confirm>().Any());
                Ui.Call(Ui.Run(() => Application.OpenForms.OfType<Confirm>().First()), answer[0], null, EventArgs.Empty);
                Ok(form);
                Assert.Equal(answer[1], Options("TimeInterval")[0]);
                // After Later, a second passes and the row still has no status, showing no run was
                // started.
                if (answer[0] == "btnLater_Click")
                {
                    System.Threading.Thread.Sleep(1000);
                    Assert.Equal("", Cells(2)[0]);
                }
            }
            // Now restarts the recurring validation.
            Ui.WaitFor(() => Cells(2)[0] == "200");
            // Waits for the run to finish so Dispose does not restore options while the run still
            // reads them.
            Ui.WaitForRunEnd(main);
        }

        [Fact]
        public void HarmlessMistakesAreAnswered()
        {
            var form = FromMenu<Email>("SETTINGS");
            Ui.Messages.Clear();
            Ui.Run(() => C<TextBox>(form, "txtthread").Text = "25");
            // 25 is rejected: the box is emptied and the "less than 20" message is shown; 5 is
            // then accepted.
            Assert.Equal("", Ui.Run(() => C<TextBox>(form, "txtthread").Text));
            Ui.Run(() => C<TextBox>(form, "txtthread").Text = "5");
            // Email is enabled with no mail account configured, so the checkbox and OK raise the
            // two mail warnings below, and OK switches to the Mail Account tab.
            Ui.Run(() => C<CheckBox>(form, "chkenablemail").Checked = true);
            Ok(form);
            Assert.Equal(new[] {
                "Please Enter a value less than 20",
                "For email to work, remember to configure Mail Server settings through \u2018Mail Account\u2019 Tab",
                "You have enabled 'Email Reports' option, please configure mail settings in 'Mail Account' tab." }, Ui.Messages);
            Assert.Equal("Mail Account", Tab(form));
            // Compared lowercased; the warning leaves email disabled in the saved options.
            Assert.Equal("false", Options("enableemail")[0].ToLower());
            // The dialog stays open after the warning; the window's close still closes it.
            Assert.True(Ui.Run(() => form.Visible));
            Ui.Run(() => form.Close());
            Ui.WaitFor(() => !Application.OpenForms.OfType<Email>().Any());

            Load("ok", "ok");
            Ui.Messages.Clear();
            // The first call is made while security is off, so it only warns; Authenticate then
            // turns security on with a base64 master password.
            Ui.Call(main, "Add_Editcredentials");
            Utilities.Authenticate(true, Convert.ToBase64String(Encoding.ASCII.GetBytes("master")));
            Ui.Run(() => Grid().Selected.Rows.AddRange(new[] { Grid().Rows[0], Grid().Rows[1] }));
            // With two rows selected, the handler refuses and adds the multiple-row error.
            Ui.Call(main, "Add_Editcredentials");
            Assert.Equal(new[] { "Please Enable Security Settings", "Error! Please do not select multiple rows, select one row to Add/Edit credentials" }, Ui.Messages);
        }
    }
}
