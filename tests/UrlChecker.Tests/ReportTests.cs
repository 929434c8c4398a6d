/*
 * Tests the saved reports and the history window for a single URL. Each test gets a LocalServer
 * where "/ok" answers 200, "/fail" answers 500 and any other path 404, plus a temporary folder and
 * a saved copy of Options.xml. CheckThree loads and checks three URLs, and SaveAs queues a path in
 * Ui.FileNames before picking a save choice. The history tests write day folders of text logs
 * themselves, point the history location at the folder, open the Reports window for one URL, and
 * read its grid, chart and exports. Dispose closes Reports windows, restores the options and
 * removes everything the test added.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using Xunit;

namespace UrlChecker.Tests
{
    public class ReportTests : IDisposable
    {
        private readonly EUrlChecker form = Ui.MainForm();
        private readonly LocalServer server = new LocalServer(Serve);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "urlchecker-report-" + Guid.NewGuid().ToString("N"));
        private readonly string options = Path.Combine(Ui.OptionsFolder, "Options.xml");
        private readonly string savedOptions;
        /// <summary>
        /// This field is not readonly because only RegisterReader sets it. It is true only when no
        /// vendor key existed before.
        /// </summary>
        private bool readerKeyMade;
        private readonly string[] placed;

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
                default:
                    LocalServer.Answer(c, 404, "none");
                    break;
            }
        }

        public ReportTests()
        {
            Directory.CreateDirectory(folder);
            savedOptions = File.ReadAllText(options);
            // The program reads its stylesheet and image beside itself (Application.StartupPath),
            // which under the test runner is the runner's folder: they are put there for the test.
            string shipped = Path.GetDirectoryName(new Uri(typeof(EUrlChecker).Assembly.CodeBase).LocalPath);
            // Only files not already beside the runner are copied and recorded, so Dispose deletes
            // just those.
            placed = new[] { "genHTMLReport.xsl", "lefttop.gif" }.Select(n => Path.Combine(Application.StartupPath, n)).Where(p => !File.Exists(p)).ToArray();
            foreach (string path in placed)
            {
                File.Copy(Path.Combine(shipped, Path.GetFileName(path)), path);
            }
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().OfType<Reports>().ToList())
                {
                    open.Close();
                }
            });
            if (readerKeyMade)
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\Adobe");
            }
            File.WriteAllText(options, savedOptions);
            foreach (string path in placed)
            {
                File.Delete(path);
            }
            server.Dispose();
            Directory.Delete(folder, true);
        }

        // What a user does to say a PDF reader is installed: the key the code looks for.
        private void RegisterReader()
        {
            using (RegistryKey adobe = Registry.LocalMachine.OpenSubKey(@"Software\Adobe"))
            {
                readerKeyMade = adobe == null;
            }
            Registry.LocalMachine.CreateSubKey(@"Software\Adobe\Acrobat Reader").Close();
        }

        private void History(bool save, string location, string records)
        {
            // Only saving, location and record count vary here. The four other flags are true,
            // with a one-month period and the same third value.
            Utilities.UpdateHistorySettings(save, location, true, true, true, true, records, "1 Month", "1000");
        }

        // Loads ok, missing and fail and checks them, as Validate does.
        private void CheckThree()
        {
            string list = Path.Combine(folder, "list.txt");
            File.WriteAllLines(list, new[] { "ok", "missing", "fail" }.Select(p => server.Root + p));
            Assert.True((bool)Ui.Call(form, "LoadFileforValidation", list));
            ToolBase save = Ui.Run(() => Ui.Field<UltraToolbarsManager>(form, "utmLinkManagerTools").Tools["SaveReportAsbar"]);
            // The save item is disabled first, so its becoming enabled again marks the end of this
            // check.
            Ui.Run(() => save.SharedProps.Enabled = false);
            Ui.Call(form, "ProcessUserMenuChoices", "VALIDATE", true);
            Ui.WaitFor(() => save.SharedProps.Enabled);
        }

        private string SaveAs(string key, string name)
        {
            string path = Path.Combine(folder, name);
            Ui.FileNames.Enqueue(path);
            Ui.Call(form, "ProcessUserMenuChoices", key, true);
            // An empty queue shows the choice asked for a file name and took this path.
            Assert.Empty(Ui.FileNames);
            return path;
        }

        private static string PdfText(string path)
        {
            // With "-" as its output, pdftotext writes the text to standard output. That output is
            // read to the end before waiting, so the pipe cannot fill.
            var start = new ProcessStartInfo("pdftotext", "\"" + path + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process pdftotext = Process.Start(start))
            {
                string text = pdftotext.StandardOutput.ReadToEnd();
                pdftotext.WaitForExit();
                return text;
            }
        }

        [Fact]
        public void SaveAsTextWritesTheCheckedRows()
        {
            CheckThree();
            File.Delete(Ui.Opened);
            // Blank lines are dropped before indexing, so lines[1] is the header and lines[2] to
            // lines[4] are the rows in load order.
            string[] lines = File.ReadAllLines(SaveAs("TEXTFILE", "report.txt")).Where(l => l != "").ToArray();
            // The saved report is handed to the desktop's opener as a path that exists.
            Assert.Equal(Path.Combine(folder, "report.txt"), Ui.LastOpened());
            Assert.True(File.Exists(Ui.LastOpened()));

            // Header names are separated by "*", while rows are separated by spaces. Rows are
            // matched by prefix because each ends in a run time.
            Assert.Equal("Sno*URL*Status Code*Status*Last Run Time", lines[1]);
            Assert.StartsWith("1 " + server.Root + "ok 200 OK ", lines[2]);
            Assert.StartsWith("2 " + server.Root + "missing 404 Not Found ", lines[3]);
            Assert.StartsWith("3 " + server.Root + "fail 500 Internal Server Error ", lines[4]);
        }

        [Fact]
        public void SaveAsHtmlWritesATableAndItsImageBesideIt()
        {
            CheckThree();
            string path = SaveAs("HTMLBAR", "report.html");

            string html = File.ReadAllText(path);
            Assert.Contains("<td>" + server.Root + "missing</td>", html);
            Assert.Contains("<td>404</td>", html);
            Assert.Contains("<td>Internal Server Error</td>", html);
            // The HTML report's image must be copied beside the saved file.
            Assert.True(File.Exists(Path.Combine(folder, "lefttop.gif")));
        }

        [Fact]
        public void SaveAsXmlWritesTheRowsWithoutCredentials()
        {
            CheckThree();
            var xml = new XmlDocument();
            xml.Load(SaveAs("XMLBAR", "report.xml"));

            // Each nested RESULT element holds one row; rows[2] is the third loaded URL, "/fail".
            XmlNodeList rows = xml.SelectNodes("/URLCHECKER/RESULT/RESULT");
            Assert.Equal(3, rows.Count);
            Assert.Equal(server.Root + "fail", rows[2]["URL"].InnerText.Trim());
            Assert.Equal("500", rows[2]["STATUSCODE"].InnerText);
            // No row may include a PASSWORD element.
            Assert.Null(rows[2]["PASSWORD"]);
        }

        [Fact]
        public void SaveAsPdfNeedsARegisteredReader()
        {
            CheckThree();
            using (RegistryKey reader = Registry.LocalMachine.OpenSubKey(@"Software\Adobe\Acrobat Reader"))
            {
                // The refusal can only be checked when no reader key exists yet; otherwise this
                // part is skipped.
                if (reader == null)
                {
                    Ui.Messages.Clear();
                    Ui.Call(form, "ProcessUserMenuChoices", "PDF", true);
                    Assert.Equal(new[] { "Please install Adobe Reader to save PDF report" }, Ui.Messages);
                }
            }

            RegisterReader();
            string text = PdfText(SaveAs("PDF", "report.pdf"));

            Assert.Contains(server.Root + "missing", text);
            Assert.Contains("Internal Server Error", text);
        }

        [Fact]
        public void EachRunSavesItsLogHistory()
        {
            RegisterReader();
            History(true, folder, "1000");
            CheckThree();

            // The day folder is named by today's short date with "/" turned into "-". Each run's
            // files share one time-based name.
            string day = Path.Combine(folder, DateTime.Now.ToShortDateString().Replace("/", "-"));
            string[] files = Directory.GetFiles(day).Select(Path.GetFileName).ToArray();
            string time = Path.GetFileNameWithoutExtension(files.First(f => f.EndsWith(".txt")));
            // The ordinal sort puts the four run files, whose names begin with a digit, before
            // "lefttop.gif".
            Assert.Equal(new[] { time + ".html", time + ".pdf", time + ".txt", time + ".xml", "lefttop.gif" }, files.OrderBy(f => f, StringComparer.Ordinal));
            // The text log separates fields with "***" and ends each row with one more after the
            // run time.
            Assert.Contains("2***" + server.Root + "missing***404***Not Found***", File.ReadAllText(Path.Combine(day, time + ".txt")));
            Assert.Contains(server.Root + "fail", PdfText(Path.Combine(day, time + ".pdf")));
        }

        // Writes the log lines of one day the way a run's text log holds them.
        private void Log(int daysAgo, string name, params string[] lines)
        {
            // Uses the same folder naming as the run logs, daysAgo days back.
            string day = Path.Combine(folder, DateTime.Now.AddDays(-daysAgo).ToShortDateString().Replace("/", "-"));
            Directory.CreateDirectory(day);
            File.WriteAllLines(Path.Combine(day, name), lines);
        }

        private Reports OpenReport(string url)
        {
            File.WriteAllLines(Path.Combine(folder, "list.txt"), new[] { url });
            Assert.True((bool)Ui.Call(form, "LoadFileforValidation", Path.Combine(folder, "list.txt")));
            var grid = Ui.Field<UltraGrid>(form, "ugResultTeller");
            // The row must be selected in the grid for REPORT to open that URL's history.
            Ui.Run(() => grid.Selected.Rows.AddRange(new[] { grid.Rows[0] }));
            Ui.Call(form, "ProcessUserMenuChoices", "REPORT", false);
            Reports report = Ui.Run(() => Application.OpenForms.Cast<Form>().OfType<Reports>().Single());
            // Loading has ended once the label is hidden or reads "No Records Found".
            Ui.WaitFor(() => Ui.Field<System.Windows.Forms.Label>(report, "lblLoading").Visible == false || Ui.Field<System.Windows.Forms.Label>(report, "lblLoading").Text == "No Records Found");
            return report;
        }

        private static string[] Shown(Reports report, int column)
        {
            var grid = Ui.Field<UltraGrid>(report, "dataGridView1");
            // A hidden grid reads as an empty list.
            return Ui.Run(() => grid.Visible ? grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells[column].Value.ToString()).ToArray() : new string[0]);
        }

        private const string Url = "http://127.0.0.1:9/page?a=1&b=2";

        private string Export(Reports report, string key, string name)
        {
            string path = Path.Combine(folder, name);
            Ui.FileNames.Enqueue(path);
            Ui.Call(report, "ProcessUserMenuChoices", key);
            return path;
        }

        private void WriteHistory()
        {
            // Today holds two runs: at 10:00 this URL at 200 plus another URL at 404, and at 11:00
            // this URL at 404. Yesterday holds two 500 rows, the first with no run time. Three
            // days ago holds one 200.
            Log(0, "10_00_00 AM.txt", "Sno***URL***Status Code***Status***Last Run Time", "1***" + Url + "***200***OK***2030-01-05 10:00:00***", "2***http://127.0.0.1:9/other***404***Not Found***2030-01-05 10:00:00***");
            Log(0, "11_00_00 AM.txt", "1***" + Url + "***404***Not Found***2030-01-05 11:00:00***");
            Log(1, "10_00_00 AM.txt", "1***" + Url + "***500***Internal Server Error***", "2***" + Url + "***500***Internal Server Error***2030-01-04 10:00:00***");
            Log(3, "10_00_00 AM.txt", "1***" + Url + "***200***OK***2030-01-02 10:00:00***");
        }

        [Fact]
        public void ReportWindowShowsTheUrlsHistoryNewestFirstAndFiltersIt()
        {
            WriteHistory();
            History(false, folder, "1000");
            Reports report = OpenReport(Url);

            // Four rows for Url are shown, newest first. The other URL and the row without a run
            // time are left out.
            Assert.Equal(new[] { "2030-01-05 11:00:00", "2030-01-05 10:00:00", "2030-01-04 10:00:00", "2030-01-02 10:00:00" }, Shown(report, 2));
            // The log files it read are not kept open: they can be written again.
            foreach (string log in Directory.GetDirectories(folder).SelectMany(Directory.GetFiles))
            {
                File.AppendAllText(log, "");
            }
            Ui.Call(report, "ProcessUserMenuChoices", "OK");
            // The filters show two 200 rows, one 404 and one 500; ALL brings back all four.
            Assert.Equal(new[] { "200", "200" }, Shown(report, 0));
            Ui.Call(report, "ProcessUserMenuChoices", "NOTFOUND");
            Assert.Equal(new[] { "404" }, Shown(report, 0));
            Ui.Call(report, "ProcessUserMenuChoices", "ERROR");
            Assert.Equal(new[] { "500" }, Shown(report, 0));
            Ui.Call(report, "ProcessUserMenuChoices", "ALL");
            Assert.Equal(4, Shown(report, 0).Length);

            Chart chart = Ui.Run(() => report.Controls.OfType<Chart>().Single());
            var items = (ArrayList)typeof(Chart).GetField("items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(chart);
            // The chart's percentages come from the four rows: 2 OK is 50, 1 Not Found is 25, and
            // 1 error is 25.
            Assert.Equal(new[] { "OK 50", "Not Found 25", "Error 25" }, items.Cast<ChartItem>().Select(i => i.Label + " " + i.Value));

            // The exports hold what the grid shows once a filter is left by All or Clear.
            var xml = new XmlDocument();
            xml.Load(Export(report, "EXPORT XML", "all.xml"));
            Assert.Equal(Url, xml.SelectSingleNode("/Reports/URL").InnerText);
            Assert.Equal(4, xml.SelectNodes("/Reports/RESULT").Count);
            Ui.Call(report, "ProcessUserMenuChoices", "NOTFOUND");
            Ui.Call(report, "ProcessUserMenuChoices", "CLEAR");
            xml.Load(Export(report, "EXPORT XML", "cleared.xml"));
            // After NOTFOUND and then CLEAR, the XML export holds no RESULT rows and the text
            // export has no "Not Found".
            Assert.Equal(0, xml.SelectNodes("/Reports/RESULT").Count);
            Assert.DoesNotContain("Not Found", File.ReadAllText(Export(report, "EXPORTTEXT", "cleared.txt")));
        }

        [Fact]
        public void ReportWindowKeepsToTheRecordCount()
        {
            WriteHistory();
            History(false, folder, "2");
            Reports report = OpenReport(Url);

            // A record count of 2 keeps only the two newest of the four rows.
            Assert.Equal(new[] { "2030-01-05 11:00:00", "2030-01-05 10:00:00" }, Shown(report, 2));
        }

        [Fact]
        public void GetReportReadsTheDaysFromToTo()
        {
            WriteHistory();
            History(false, folder, "1000");
            Reports report = OpenReport(Url);

            var from = Ui.Field<DateTimePicker>(report, "dateTimePicker1");
            // Setting From to yesterday limits the read to yesterday and today. That gives 404 and
            // 200 from today, then yesterday's dated 500.
            Ui.Run(() => from.Value = DateTime.Now.AddDays(-1));
            Ui.Call(report, "btngetreport_Click", null, EventArgs.Empty);
            Ui.WaitFor(() => !Ui.Field<System.Windows.Forms.Label>(report, "lblLoading").Visible);

            Assert.Equal(new[] { "404", "200", "500" }, Shown(report, 0));
            // Appending to each log shows that this read did not leave the files open.
            foreach (string log in Directory.GetDirectories(folder).SelectMany(Directory.GetFiles))
            {
                File.AppendAllText(log, "");
            }
        }

        [Fact]
        public void FromAndToDatesAreClamped()
        {
            Reports report = OpenReport(Url);
            var from = Ui.Field<DateTimePicker>(report, "dateTimePicker1");
            var to = Ui.Field<DateTimePicker>(report, "dateTimePicker2");
            Ui.Messages.Clear();

            Ui.Run(() => from.Value = DateTime.Now.AddDays(-600));
            // 600 days back breaks the 500-day limit, and 3 days ahead falls after To; both reset
            // From to the day before To. A To date 2 days ahead becomes today. Each case gives one
            // message, in that order.
            Assert.Equal(Ui.Run(() => to.Value.AddDays(-1).Date), Ui.Run(() => from.Value.Date));
            Ui.Run(() => from.Value = DateTime.Now.AddDays(3));
            Assert.Equal(Ui.Run(() => to.Value.AddDays(-1).Date), Ui.Run(() => from.Value.Date));
            Ui.Run(() => to.Value = DateTime.Now.AddDays(2));
            Assert.Equal(DateTime.Today, Ui.Run(() => to.Value.Date));

            Assert.Equal(new[] { "'FROM' date should not be less than 500 days of current date", "'FROM' date should not be less than 'TO' date (Or) Greater then current date", "You can't select the future date" }, Ui.Messages);
        }

        [Fact]
        public void ChartPercentagesRoundToWholeNumbers()
        {
            // Built with an empty DataSet only to reach its percentage method.
            Reports report = Ui.Run(() => new Reports(Url, new DataSet()));

            // Results are rounded to whole numbers: 7 of 9 is 77.8, giving 78; 1 of 3 is 33.3,
            // giving 33; 4 of 4 is 100.
            Assert.Equal(78, Ui.Call(report, "calcuatepercentage", 7, 9));
            Assert.Equal(33, Ui.Call(report, "calcuatepercentage", 1, 3));
            Assert.Equal(100, Ui.Call(report, "calcuatepercentage", 4, 4));
        }
    }
}
