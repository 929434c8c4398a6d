/*
 * Covers the main form's list choices: saving and opening profiles, keeping the last list across
 * close and start, deleting, clearing, copying, browsing and the activity window. Rows go straight
 * into the form's result table and the grid is rebound. Choices that ask for a file or a
 * confirmation get the file name or answer set up first. The choices write Activity.txt and
 * LoadedURLs.txt and tests change Options.xml, all in shared folders. So the constructor keeps
 * their bytes, and Dispose puts them back, deletes those that did not exist and removes the test's
 * temp folder.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace UrlChecker.Tests
{
    public class ListTests : IDisposable
    {
        private readonly EUrlChecker form = Ui.MainForm();
        private readonly DataTable table;
        private readonly UltraGrid grid;
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "urlchecker-list-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly string[] kept = { Path.Combine(Ui.ReportsFolder, "Activity.txt"), Path.Combine(Ui.ReportsFolder, "LoadedURLs.txt"), Path.Combine(Ui.OptionsFolder, "Options.xml") };
        /// <summary>
        /// One entry per kept file, null when the file did not exist at the start, so Dispose
        /// deletes it rather than restoring it.
        /// </summary>
        private readonly byte[][] backups;

        public ListTests()
        {
            table = Ui.Field<DataTable>(form, "urlResultData");
            grid = Ui.Field<UltraGrid>(form, "ugResultTeller");
            backups = kept.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();
        }

        public void Dispose()
        {
            // Resetting the answer and the queued file names keeps one test's leftovers out of the
            // next.
            Ui.Answer = DialogResult.OK;
            Ui.FileNames.Clear();
            for (int i = 0; i < kept.Length; i++)
            {
                if (backups[i] != null)
                {
                    File.WriteAllBytes(kept[i], backups[i]);
                }
                else
                {
                    File.Delete(kept[i]);
                }
            }
            Directory.Delete(folder, true);
        }

        // Rows as the checks leave them: ID, URL, status, description, run time, user, password, domain, auth.
        private void Add(params object[][] rows)
        {
            Ui.Run(() =>
            {
                foreach (object[] row in rows)
                {
                    // An array shorter than the row fills the leading columns, and the rest take
                    // their default, DBNull unless a column sets one.
                    table.Rows.Add(row);
                }
                // Rebinding makes the grid rows match the table, which Select and the grid counts
                // rely on.
                grid.DataSource = table;
                grid.DataBind();
            });
        }

        private object[][] Rows()
        {
            // DBNull becomes "" so rows compare directly with the arrays in the asserts.
            return Ui.Run(() => table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v is DBNull ? "" : v).ToArray()).ToArray());
        }

        private void Select(params int[] indexes)
        {
            Ui.Run(() =>
            {
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(indexes.Select(i => grid.Rows[i]).ToArray());
            });
        }

        private void Choose(string key)
        {
            Ui.Call(form, "ProcessUserMenuChoices", key, true);
        }

        private static string LastActivity()
        {
            return File.ReadAllLines(Path.Combine(Ui.ReportsFolder, "Activity.txt")).Last();
        }

        private static string ErrorLog()
        {
            string logs = Path.Combine(Ui.ReportsFolder, "Error_Log");
            // Joins the text of every .txt file in Error_Log, or gives "" while that folder does
            // not exist.
            return Directory.Exists(logs) ? string.Concat(Directory.GetFiles(logs, "*.txt").Select(File.ReadAllText)) : "";
        }

        /// <summary>
        /// Values follow the column order above. Secured fills every credential column, with a
        /// colon inside the password, while Plain leaves them empty.
        /// </summary>
        private static readonly object[] Secured = { 1, "http://a.test/one", "401", "Unauthorized", "1/2/2024 10:00:00 AM", "ann", "p:w", "CORP", "Basic" };
        private static readonly object[] Plain = { 2, "http://a.test/two", "200", "OK", "1/2/2024 10:00:01 AM", "", "", "", "" };

        [Fact]
        public void ProfileIsSavedAndOpenedWithItsCredentials()
        {
            Add(Secured, Plain);
            string path = Path.Combine(folder, "mine.urlc");
            Ui.FileNames.Enqueue(path);
            Choose("SAVEPROFILES");
            string saved = File.ReadAllText(path);
            // Profile fields are separated by "***" and the password is stored as the Base64 of
            // its ASCII bytes, so the plain password never appears in the file.
            Assert.Contains("***ann***" + Convert.ToBase64String(Encoding.ASCII.GetBytes("p:w")) + "***CORP***Basic***", saved);
            Assert.DoesNotContain("p:w", saved);
            Assert.EndsWith("***Save Profile***Saved profile in - " + path, LastActivity());

            // A third row added before opening shows that opening replaces the list: only the two
            // saved rows remain in the table and the grid.
            Ui.Run(() => table.Rows.Add(3, "http://a.test/replaced"));
            Ui.FileNames.Enqueue(path);
            Choose("OPENPROFILE");
            Assert.Equal(new[] { Secured, Plain }, Rows());
            Assert.Equal(2, Ui.Run(() => grid.Rows.Count));
            Assert.EndsWith("***Open Profile***Opened profile from - " + path, LastActivity());
        }

        [Fact]
        public void EmptyOrMalformedProfileLeavesAnEmptyList()
        {
            string empty = Path.Combine(folder, "empty.urlc");
            File.WriteAllText(empty, "");
            Add(Plain);
            Ui.FileNames.Enqueue(empty);
            Choose("OPENPROFILE");
            Assert.Empty(Rows());

            string bad = Path.Combine(folder, "bad.urlc");
            // This line holds only an ID and a URL, too few fields for a row. Opening it fails
            // with IndexOutOfRangeException in Error_Log and leaves the list empty.
            File.WriteAllText(bad, "1***http://a.test/short***\r\n");
            Add(Plain);
            // Only log text added beyond this length is searched, so errors from earlier tests
            // can't satisfy the assert.
            int logged = ErrorLog().Length;
            Ui.FileNames.Enqueue(bad);
            Choose("OPENPROFILE");
            Assert.Empty(Rows());
            Assert.Contains("IndexOutOfRangeException", ErrorLog().Substring(logged));
        }

        [Fact]
        public void LastListIsWrittenOnCloseAndReadBackAtStartUnchecked()
        {
            Add(Secured, Plain);
            // Calling the closing handler writes LoadedURLs.txt and the closing activity line.
            Ui.Call(form, "EUrlChecker_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.EndsWith("***Closed***Application Closed", LastActivity());
            Assert.True(File.Exists(Path.Combine(Ui.ReportsFolder, "LoadedURLs.txt")));

            Ui.Run(() => table.Clear());
            Ui.Call(form, "Retrievelastaddedurls");
            // Reading back restores ID, URL and credentials, with the password in plain text, but
            // status, description and run time come back empty.
            Assert.Equal(new[]
            {
                new object[] { 1, "http://a.test/one", "", "", "", "ann", "p:w", "CORP", "Basic" },
                new object[] { 2, "http://a.test/two", "", "", "", "", "", "", "" },
            }, Rows());
        }

        [Fact]
        public void DeleteAsksRemovesTheSelectedRowsAndRenumbers()
        {
            Add(new object[] { 1, "http://a.test/a" }, new object[] { 2, "http://a.test/b" }, new object[] { 3, "http://a.test/c" }, new object[] { 4, "http://a.test/d" });
            Select(0, 2);
            // Cancel at the prompt leaves all four rows in place.
            Ui.Answer = DialogResult.Cancel;
            Choose("DELETE");
            Assert.Equal("Are you sure want to Delete the URLs?", Ui.Messages.Last());
            Assert.Equal(4, Rows().Length);

            Ui.Answer = DialogResult.OK;
            Choose("DELETE");
            // Rows 0 and 2 (a and c) are removed, and the remaining b and d are renumbered 1 and
            // 2.
            Assert.Equal(new[] { "1 http://a.test/b", "2 http://a.test/d" }, Rows().Select(r => r[0] + " " + r[1]));
            Assert.EndsWith("***Delete URL's***Deleted the URL's from the list", LastActivity());

            // With nothing selected, DELETE removes nothing.
            Select();
            Choose("DELETE");
            Assert.Equal(2, Rows().Length);
        }

        [Fact]
        public void ClearAsksAndEmptiesTheList()
        {
            Add(Secured, Plain);
            Ui.Answer = DialogResult.Cancel;
            Choose("CLEAR");
            Assert.Equal("Are you sure want to clear the URLs?", Ui.Messages.Last());
            Assert.Equal(2, Rows().Length);

            Ui.Answer = DialogResult.OK;
            Choose("CLEAR");
            Assert.Empty(Rows());
            Assert.Equal(0, Ui.Run(() => grid.Rows.Count));
            Assert.EndsWith("***Clear List***Cleared Current URL List", LastActivity());
        }

        [Fact]
        public void CopyPutsTheSelectedOrAllRowsOnTheClipboard()
        {
            Add(Secured, Plain);
            string nl = Environment.NewLine;
            Select(1);
            Choose("COPY");
            // For selected rows, COPY takes the first five columns, comma-separated and ended by
            // ";" and a newline, leaving the credentials out.
            Assert.Equal("2,http://a.test/two,200,OK,1/2/2024 10:00:01 AM;" + nl, Ui.Run(() => Clipboard.GetText()));
            Assert.EndsWith("***Copy to Clipboard***Copied URLs", LastActivity());

            // COPYBAR with a row selected copies only that row's URL.
            Choose("COPYBAR");
            Assert.Equal("http://a.test/two", Ui.Run(() => Clipboard.GetText()));

            // Copying all rows, unlike the selected ones, keeps the comma before an empty last column.
            Select();
            Choose("COPYBAR");
            Assert.Equal("1,http://a.test/one,401,Unauthorized,1/2/2024 10:00:00 AM,ann,p:w,CORP,Basic;" + nl
                + "2,http://a.test/two,200,OK,1/2/2024 10:00:01 AM,;" + nl, Ui.Run(() => Clipboard.GetText()));
        }

        [Fact]
        public void BrowseToOpensTheFirstSelectedUrl()
        {
            Add(Secured, Plain);
            Select(1);
            File.Delete(Ui.Opened);
            // BROWSETOBAR opens the first selected row's URL and logs it as a Browse URL activity.
            Choose("BROWSETOBAR");
            Assert.EndsWith("***Browse URL***Browsed URL: http://a.test/two", LastActivity());
            Assert.Equal("http://a.test/two", Ui.LastOpened());
        }

        [Fact]
        public void ActivityWindowListsTheNewestEntriesUpToTheSetCount()
        {
            // Three entries split by "***" into time, action and detail, followed by one line
            // without separators.
            File.WriteAllLines(Path.Combine(Ui.ReportsFolder, "Activity.txt"), new[]
            {
                "1/1/2024 9:00:00 AM***Started***Application Started",
                "1/1/2024 9:01:00 AM***Clear List***Cleared Current URL List",
                "1/1/2024 9:02:00 AM***Copy to Clipboard***Copied URLs",
                "not an entry",
            });
            string options = Path.Combine(Ui.OptionsFolder, "Options.xml");
            var xml = new System.Xml.XmlDocument();
            xml.Load(options);
            // An activity count of 2 limits the window to two entries.
            xml.SelectSingleNode("/Options/activity").InnerText = "2";
            xml.Save(options);

            // BeginInvoke queues the choice and returns at once, so the test can wait for the
            // window while the choice runs on the form's thread.
            Ui.Run(() => form.BeginInvoke(new Action(() => Choose("ACTIVITY"))));
            Ui.WaitFor(() => Application.OpenForms.OfType<Activity>().Any(f => f.Visible));
            string[] shown = Ui.Run(() =>
            {
                Activity window = Application.OpenForms.OfType<Activity>().Single();
                string[] items = window.lvActivity.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                window.Close();
                return items;
            });
            // Newest first: the separator-less last line is not listed, the two latest entries
            // fill the count of 2, and the start entry is left out.
            Assert.Equal(new[] { "1/1/2024 9:02:00 AM|Copy to Clipboard|Copied URLs", "1/1/2024 9:01:00 AM|Clear List|Cleared Current URL List" }, shown);
            // Waiting until the window is gone keeps a later test from finding it.
            Ui.WaitFor(() => !Application.OpenForms.OfType<Activity>().Any());
        }
    }
}
