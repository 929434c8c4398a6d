/*
 * Checks URL validation end to end. Each test gets a new main form, a local HTTP server that
 * answers from Serve, and a uniquely named list file. Dispose turns off the form's recurring
 * timer, stops the server and deletes the file. Form-level tests write server URLs to the list,
 * load it and start a menu choice by its key. They then read results from the form's result table,
 * where columns 2, 3 and 4 hold status, description and run time, and from its grid, labels and
 * toolbar tools, all reached by name strings. The last tests call UrlValidator directly against
 * the same server.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace UrlChecker.Tests
{
    public class CheckTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with its own form,
        /// server and list path.
        /// </summary>
        private readonly EUrlChecker form = Ui.MainForm();
        private readonly LocalServer server = new LocalServer(Serve);
        /// <summary>
        /// The Guid in the name keeps the list files of separate tests from clashing in the shared
        /// temp folder.
        /// </summary>
        private readonly string list = Path.Combine(Path.GetTempPath(), "urlchecker-check-" + Guid.NewGuid().ToString("N") + ".txt");

        /// <summary>
        /// Answers by request path. Any path not listed gets 404, which is how the "missing" entry
        /// ends up as Not Found.
        /// </summary>
        private static void Serve(HttpListenerContext c)
        {
            switch (c.Request.Url.AbsolutePath)
            {
                case "/ok":
                    LocalServer.Answer(c, 200, "fine");
                    break;
                case "/fail":
                    LocalServer.Answer(c, 500, "broken");
                    break;
                case "/moved":
                    // Redirect sends 302 Found pointing at /ok, so this URL ends at 200 only when
                    // the client follows redirects.
                    c.Response.Redirect("/ok");
                    c.Response.Close();
                    break;
                case "/slow":
                    // The three-second hold outlasts a TimeOut of 1, and it keeps rows pending
                    // long enough for a cancel to reach them.
                    Thread.Sleep(3000);
                    LocalServer.Answer(c, 200, "late");
                    break;
                case "/secret":
                    // Only the exact Basic header for the expected user name and password passes;
                    // anything else, including no header, gets 401.
                    string expected = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("ann:pw"));
                    if (c.Request.Headers["Authorization"] == expected)
                    {
                        LocalServer.Answer(c, 200, "welcome");
                    }
                    else
                    {
                        // WWW-Authenticate is the HTTP challenge that tells a client which scheme
                        // to answer with.
                        c.Response.AddHeader("WWW-Authenticate", "Basic realm=\"test\"");
                        LocalServer.Answer(c, 401, "who are you");
                    }
                    break;
                default:
                    LocalServer.Answer(c, 404, "none");
                    break;
            }
        }

        public void Dispose()
        {
            // Stops tmrMain so that a recurring run started by a test does not fire after the test
            // has ended.
            Ui.Run(() => Ui.Field<System.Windows.Forms.Timer>(form, "tmrMain").Enabled = false);
            server.Dispose();
            File.Delete(list);
        }

        private void Load(params string[] paths)
        {
            // Each line is the server root followed by the path, so "ok" becomes the /ok URL of
            // this test's server.
            File.WriteAllLines(list, paths.Select(p => server.Root + p));
            // LoadFileforValidation returns a bool, and the test fails here if the list is not
            // accepted.
            Assert.True((bool)Ui.Call(form, "LoadFileforValidation", list));
        }

        private string[] Column(int index)
        {
            var table = Ui.Field<DataTable>(form, "urlResultData");
            // Empty cells come back as "" instead of DBNull, so rows that were never checked
            // compare as empty strings.
            return Ui.Run(() => table.Rows.Cast<DataRow>().Select(r => r[index] is DBNull ? "" : (string)r[index]).ToArray());
        }

        private ToolBase Tool(string key)
        {
            return Ui.Run(() => Ui.Field<UltraToolbarsManager>(form, "utmLinkManagerTools").Tools[key]);
        }

        [Fact]
        public void ValidateChecksEveryRowOnce()
        {
            Load("ok", "missing", "fail", "moved");
            Ui.Run(() => Tool("SaveReportAsbar").SharedProps.Enabled = false);

            Ui.Call(form, "ProcessUserMenuChoices", "VALIDATE", true);
            Ui.WaitForRunEnd(form);

            // Traced through Serve: ok gives 200, missing falls to the default 404, fail gives
            // 500, and moved is followed to /ok for 200.
            Assert.Equal(new[] { "200", "404", "500", "200" }, Column(2));
            Assert.Equal(new[] { "OK", "Not Found", "Internal Server Error", "OK" }, Column(3));
            Assert.All(Column(4), t => Assert.NotEqual("", t));
            var grid = Ui.Field<UltraGrid>(form, "ugResultTeller");
            // Row fore colours follow the status: green for both 200 rows, black for the 404 and
            // red for the 500.
            Assert.Equal(new[] { Color.Green, Color.Black, Color.Red, Color.Green }, Ui.Run(() => grid.Rows.Cast<UltraGridRow>().Select(r => r.Appearance.ForeColor).ToArray()));
            // Two of the four rows answered 200, so the found count is 2 while the checked count
            // is 4.
            Assert.Equal("2", Ui.Run(() => Ui.Field<System.Windows.Forms.Label>(form, "lblFoundCount").Text));
            Assert.Equal("4", Ui.Run(() => Ui.Field<System.Windows.Forms.Label>(form, "lblURLSCheckedC").Text));
            // Each check writes an activity line that ends with the URL, a semicolon and the
            // status description.
            Assert.Contains(File.ReadAllLines(Path.Combine(Ui.ReportsFolder, "Activity.txt")), l => l.EndsWith("***URLChecked***" + server.Root + "fail;Internal Server Error"));
            Assert.True(Ui.Run(() => Tool("GridContextMenu").SharedProps.Enabled));
        }

        [Fact]
        public void RunEndsWhenTheLogSpaceOrReportSettingCannotBeRead()
        {
            string options = Path.Combine(Ui.OptionsFolder, "Options.xml");
            string saved = File.ReadAllText(options);
            // Prefixing "none" makes the logspace value non-numeric, and renaming ereport to old
            // removes that setting. The run must still end with Validate enabled again.
            File.WriteAllText(options, saved.Replace("<logspace>", "<logspace>none").Replace("<ereport>", "<old>").Replace("</ereport>", "</old>"));
            try
            {
                Load("ok");
                Ui.Run(() => Tool("SaveReportAsbar").SharedProps.Enabled = false);
                Ui.Call(form, "ProcessUserMenuChoices", "VALIDATE", true);
                Ui.WaitForRunEnd(form);
                Ui.WaitFor(() => Tool("Validate").SharedProps.Enabled, 5);
            }
            finally
            {
                // Restoring in finally lets later tests read the original options even when this
                // test fails.
                File.WriteAllText(options, saved);
            }
        }

        [Fact]
        public void ValidateFromAMenuWithARowSelectedChecksThatRowOnly()
        {
            Load("ok", "missing", "fail");
            var grid = Ui.Field<UltraGrid>(form, "ugResultTeller");
            Ui.Run(() => grid.Selected.Rows.AddRange(new[] { grid.Rows[1] }));

            // Passing false with one row selected checks only that row, and the other rows keep an
            // empty status.
            Ui.Call(form, "ProcessUserMenuChoices", "VALIDATE", false);
            // This choice is not followed by a run-end wait, so the test polls until the selected
            // row's status is filled.
            Ui.WaitFor(() => Column(2)[1] != "");

            Assert.Equal(new[] { "", "404", "" }, Column(2));
        }

        [Fact]
        public void SpecificValidateChecksTheSelectedRow()
        {
            Load("ok", "fail");
            var grid = Ui.Field<UltraGrid>(form, "ugResultTeller");
            Ui.Run(() => grid.Selected.Rows.AddRange(new[] { grid.Rows[1] }));

            Ui.Call(form, "ProcessUserMenuChoices", "SPECIFICVALIDATE", false);
            Ui.WaitFor(() => Column(2)[1] != "");

            Assert.Equal(new[] { "", "500" }, Column(2));
        }

        [Fact]
        public void RecurringValidationRunsAgainOnItsTimer()
        {
            Load("ok", "missing");
            Ui.Run(() => Tool("SaveReportAsbar").SharedProps.Enabled = false);

            // VALIDATEBAR, unlike VALIDATE, leaves tmrMain running and shows the next run time.
            Ui.Call(form, "ProcessUserMenuChoices", "VALIDATEBAR", true);
            Ui.WaitForRunEnd(form);
            Assert.True(Ui.Run(() => Ui.Field<System.Windows.Forms.Timer>(form, "tmrMain").Enabled));
            Assert.StartsWith("Next Run Time: ", Ui.Run(() => Ui.Field<System.Windows.Forms.Label>(form, "lblnextrun").Text));
            string first = Column(4)[0];

            Ui.Run(() =>
            {
                Tool("SaveReportAsbar").SharedProps.Enabled = false;
                // With the timer off it cannot start a run of its own, so only the direct
                // tmrMain_Tick call below starts the second run.
                Ui.Field<System.Windows.Forms.Timer>(form, "tmrMain").Enabled = false;
            });
            // Moves the form's private next time one second into the past, so the tick finds that
            // time already passed.
            Ui.Run(() => typeof(EUrlChecker).GetField("next", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, DateTime.Now.AddSeconds(-1)));
            // Waiting over a second lets the second run's time stamp differ from the first, which
            // the NotEqual below depends on.
            Thread.Sleep(1100);
            Ui.Call(form, "tmrMain_Tick", null, EventArgs.Empty);
            Ui.WaitForRunEnd(form);

            Assert.NotEqual(first, Column(4)[0]);
            Assert.Equal(new[] { "200", "404" }, Column(2));
        }

        [Fact]
        public void CancelMarksPendingRowsAndStopsTheTimer()
        {
            string options = Path.Combine(Ui.OptionsFolder, "Options.xml");
            string saved = File.ReadAllText(options);
            // With Thread set to 1 and each /slow answer taking three seconds, the CANCEL sent
            // right after the start reaches rows still waiting. Only the first row may already be
            // under way, so it is skipped in the check below.
            File.WriteAllText(options, System.Text.RegularExpressions.Regex.Replace(saved, "<Thread>[0-9]+</Thread>", "<Thread>1</Thread>"));
            Load("slow", "slow", "slow");
            Ui.Call(form, "ProcessUserMenuChoices", "VALIDATEBAR", true);
            Ui.Call(form, "ProcessUserMenuChoices", "CANCEL", true);
            File.WriteAllText(options, saved);

            Ui.WaitFor(() => Column(3)[2] == "Cancelled");
            Assert.Equal(new[] { "Cancelled", "Cancelled" }, Column(3).Skip(1));
            Assert.False(Ui.Run(() => Ui.Field<System.Windows.Forms.Timer>(form, "tmrMain").Enabled));
            // After a cancel the toolbar shows Validatebar again and hides Cancel.
            Assert.True(Ui.Run(() => Tool("Validatebar").SharedProps.Visible && !Tool("Cancel").SharedProps.Visible));
        }

        [Fact]
        public void UnregisteredCopyChecksOnlyTheFirstFiveRows()
        {
            // Seven rows against the limit of five, so the last two must stay unchecked.
            Load("ok", "ok", "ok", "ok", "ok", "ok", "ok");
            Ui.Run(() => Tool("SaveReportAsbar").SharedProps.Enabled = false);
            // Clearing first means the message found below was raised by this run.
            Ui.Messages.Clear();

            Ui.Call(form, "ProcessUserMenuChoices", "VALIDATE", true);
            Ui.WaitForRunEnd(form);

            Assert.Equal(new[] { "200", "200", "200", "200", "200", "", "" }, Column(2));
            Assert.Contains(Ui.Messages, m => m.StartsWith(UrlCheckerResources.EvalText1));
        }

        /// <summary>
        /// Builds a fresh UrlValidator for each call; by default redirects are followed and TimeOut
        /// is 10.
        /// </summary>
        private UrlStatus Check(string path, bool redirects = true, int timeOut = 10)
        {
            var validator = new UrlValidator { TimeOut = timeOut, AllowRedirection = redirects, UserAgent = "test" };
            return validator.GetURLStatus(new Uri(server.Root + path));
        }

        [Fact]
        public void RedirectIsFollowedOrReportedAsTheSettingSays()
        {
            Assert.Equal("200", Check("moved").HTTPStatus);
            var reported = Check("moved", redirects: false);
            // With redirection off, the /moved answer itself is reported: 302 with the description
            // Found.
            Assert.Equal("302", reported.HTTPStatus);
            Assert.Equal("Found", reported.StatusDescription);
        }

        [Fact]
        public void FailuresWithNoAnswerGiveAnErrorAndTheirMessage()
        {
            // The three-second wait in /slow outlasts TimeOut 1. The result is Error, with the
            // failure's message as the description.
            var late = Check("slow", timeOut: 1);
            Assert.Equal("Error", late.HTTPStatus);
            Assert.NotEmpty(late.StatusDescription);

            var validator = new UrlValidator { TimeOut = 5 };
            // A failed connection to the FreePort port is likewise returned as Error with a
            // message rather than thrown.
            var refused = validator.GetURLStatus(new Uri("http://127.0.0.1:" + LocalServer.FreePort() + "/"));
            Assert.Equal("Error", refused.HTTPStatus);
            Assert.NotEmpty(refused.StatusDescription);
        }

        [Fact]
        public void RowCredentialsAreSent()
        {
            var validator = new UrlValidator { TimeOut = 10, AllowRedirection = true };
            // KeyProperties carries a row's credentials. With the expected user name, password and
            // Basic scheme, /secret answers 200.
            var row = new KeyProperties { Address = new Uri(server.Root + "secret"), urluname = "ann", urlpass = "pw", urldomain = "", urlauth = "Basic" };
            Assert.Equal("200", validator.GetURLStatus(row).HTTPStatus);

            // With an empty user name the exact header Serve expects is not sent, so its 401
            // becomes the status.
            row.urluname = "";
            Assert.Equal("401", validator.GetURLStatus(row).HTTPStatus);
        }
    }
}
