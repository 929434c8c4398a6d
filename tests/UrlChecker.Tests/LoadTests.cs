/*
 * Tests how the main form loads URLs for checking: from text, XML and HTML files, from a folder of
 * files, from a typed entry and from a fetched web page. xUnit makes a new instance for each test,
 * so every test gets its own main form and its own temporary folder, and Dispose deletes that
 * folder. Each test writes its input files into the folder and calls the form's private loading
 * methods by name through Ui.Call. It then reads back the URL column of the form's result table.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace UrlChecker.Tests
{
    public class LoadTests : IDisposable
    {
        private readonly EUrlChecker form = Ui.MainForm();
        /// <summary>
        /// The Guid in "N" format (32 hex digits, no hyphens) keeps each instance's folder apart.
        /// CreateDirectory returns the directory info, so the full path is stored in one step.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "urlchecker-load-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            // The delete is recursive because each test leaves its written files inside.
            Directory.Delete(folder, true);
        }

        private string[] LoadedUrls()
        {
            // Only the URL column of the private urlResultData table is read, in the order the
            // loader added the rows.
            var table = Ui.Field<DataTable>(form, "urlResultData");
            return Ui.Run(() => table.Rows.Cast<DataRow>().Select(r => (string)r["URL"]).ToArray());
        }

        private string Write(string name, string content)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void TextFileLoadsEachLinesUrl()
        {
            // The three lines are a bare URL, a line with no URL, and a URL inside other text.
            // Only the two URL matches may be loaded, with the port and query kept.
            string path = Write("list.txt", "http://a.test/one\nnot a url\nsee https://b.test:8080/two?x=1 here\n");
            Assert.True((bool)Ui.Call(form, "LoadFileforValidation", path));
            Assert.Equal(new[] { "http://a.test/one", "https://b.test:8080/two?x=1" }, LoadedUrls());
            // The total label shows the count of loaded URLs as text: "2" for the two lines that
            // held one.
            Assert.Equal("2", Ui.Run(() => Ui.Field<System.Windows.Forms.Label>(form, "lblTotalURLsC").Text));
        }

        [Fact]
        public void XmlFileLoadsCheckElements()
        {
            // Only the URL attribute of each CHECK element under URLCHECKER is expected to be
            // loaded.
            string path = Write("list.xml", "<URLCHECKER><CHECK URL=\"http://a.test/x\"/><CHECK URL=\"http://a.test/y\"/></URLCHECKER>");
            Assert.True((bool)Ui.Call(form, "LoadFileforValidation", path));
            Assert.Equal(new[] { "http://a.test/x", "http://a.test/y" }, LoadedUrls());
        }

        [Fact]
        public void HtmlFileLoadsAnchorHrefs()
        {
            // The named anchor without an href must add nothing, and the paragraph text is
            // ignored.
            string path = Write("page.html", "<html><body><a href=\"http://a.test/p1\">P1</a><p>text</p><a name=\"top\"></a><a href=\"http://a.test/p2\">P2</a></body></html>");
            Assert.True((bool)Ui.Call(form, "LoadFileforValidation", path));
            Assert.Equal(new[] { "http://a.test/p1", "http://a.test/p2" }, LoadedUrls());
        }

        [Fact]
        public void UpperCaseExtensionLoadsAsItsType()
        {
            // The anchor's text is itself a URL, yet only the href may be loaded. This shows the
            // upper-case ".HTML" name still selects the HTML reading.
            string path = Write("PAGE.HTML", "<a href=\"http://a.test/p1\">http://a.test/text</a>");
            Assert.True((bool)Ui.Call(form, "LoadFileforValidation", path));
            Assert.Equal(new[] { "http://a.test/p1" }, LoadedUrls());
        }

        [Fact]
        public void UnsupportedFileLoadsNothing()
        {
            string path = Write("list.csv", "http://a.test/one");
            // ".csv" is not a handled extension, so the loader returns false and leaves the table
            // empty.
            Assert.False((bool)Ui.Call(form, "LoadFileforValidation", path));
            Assert.Empty(LoadedUrls());
        }

        [Fact]
        public void FolderLoadsItsMatchingFiles()
        {
            Write("a.txt", "http://a.test/from-text\n");
            Write("b.xml", "<URLCHECKER><CHECK URL=\"http://a.test/from-xml\"/></URLCHECKER>");
            // This file sits in the folder but falls outside the extension patterns set below.
            Write("c.csv", "http://a.test/ignored\n");
            Ui.Run(() =>
            {
                var type = typeof(EUrlChecker);
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // These are the private fields OpenFile reads: the semicolon-separated patterns,
                // the folder, and a flag value of 1, with which OpenFile loads the folder's
                // matching files.
                type.GetField("strChildFormExtension", flags).SetValue(form, "*.txt;*.xml");
                type.GetField("strChildFormFolder", flags).SetValue(form, folder);
                type.GetField("openFolderFlag", flags).SetValue(form, 1);
            });
            Assert.True((bool)Ui.Call(form, "OpenFile"));
            // The URLs are sorted before comparing because the order in which the folder's files
            // are enumerated is not fixed.
            Assert.Equal(new[] { "http://a.test/from-text", "http://a.test/from-xml" }, LoadedUrls().OrderBy(u => u));
        }

        [Fact]
        public void FolderDialogOffersTheSettingExtensionsWithNoOptionsFile()
        {
            string options = Path.Combine(Ui.OptionsFolder, "Options.xml");
            // The options file is moved aside rather than deleted, so the finally block can put it
            // back even when the assertion fails.
            File.Move(options, options + ".kept");
            try
            {
                // With no Options.xml, the Folder dialog is expected to fill its extensions box
                // from the "extensions" setting in the app configuration.
                Assert.Equal(System.Configuration.ConfigurationManager.AppSettings["extensions"], Ui.Run(() =>
                {
                    using (var dialog = new Folder())
                    {
                        // Show raises the form's Load handling, which runs before the box is read.
                        dialog.Show();
                        return dialog.txtExtensions.Text;
                    }
                }));
            }
            finally
            {
                File.Move(options + ".kept", options);
            }
        }

        [Fact]
        public void TypedUrlIsAddedAndTheSampleOfAnEmptyBoxIsNot()
        {
            // The dialog is created through Ui.Run. Its handlers are then called by name with the
            // arguments the real controls would pass.
            var dialog = Ui.Run(() => new AddURLs());
            var box = Ui.Field<System.Windows.Forms.TextBox>(dialog, "txturl");
            Ui.Run(() => dialog.Show());
            // Leaving the empty box and then clicking Add must give only the prompt message.
            // Nothing the Leave handler put in the box may be taken as a URL.
            Ui.Messages.Clear();
            Ui.Call(dialog, "txturl_Leave", box, EventArgs.Empty);
            Ui.Call(dialog, "btnAdd_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Please enter the URL and click 'Add'" }, Ui.Messages);
            Ui.Run(() => box.Text = "a.test/typed");
            Ui.Call(dialog, "txturl_MouseClick", box, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 5, 5, 0));
            Ui.Call(dialog, "btnAdd_Click", null, EventArgs.Empty);
            Assert.Equal("http://a.test/typed", Ui.Run(() => dialog.urlslist.Text));
            Ui.Run(() => dialog.Dispose());
        }

        [Fact]
        public void WebPageLoadsItsLinksMadeAbsolute()
        {
            // The server's thread sets this when the request arrives. It is read once LoadFromUrl
            // has returned.
            string agent = null;
            using (var server = new LocalServer(c =>
            {
                agent = c.Request.UserAgent;
                // The page holds a root-relative link, a path-relative link, an absolute img src,
                // a mailto link, and a link written inside a script string. The expected list
                // keeps all but the mailto, in page order.
                LocalServer.Answer(c, 200, "<a href=\"/top.html\">t</a> <a href=\"sub/page.html\">s</a> <img src=\"http://other.test/i.png\"> <a href=\"mailto:x@y.test\">m</a> <script>document.write(\"<a href=\\\"/js.html\\\">j</a>\")</script>");
            }))
            {
                Assert.True((bool)Ui.Call(form, "LoadFromUrl", server.Root + "dir/index.html", true));
                Assert.True((bool)Ui.Call(form, "LoadUrlList"));
                // Root ends in "/", so the slash is trimmed before paths that start with "/" are
                // appended.
                string root = server.Root.TrimEnd('/');
                Assert.Equal(new[] { root + "/top.html", root + "/dir/sub/page.html", "http://other.test/i.png", root + "/js.html" }, LoadedUrls());
                // The request must carry the form's defaultUserAgent, and that agent must be
                // non-empty, so an unset agent on both sides cannot pass.
                Assert.Equal(Ui.Field<string>(form, "defaultUserAgent"), agent);
                Assert.NotEmpty(agent);
            }
        }

        [Fact]
        public void UrlPatternTellsUrlsFromText()
        {
            // IgnoreCase lets the upper-case "HTTP" scheme match. IgnorePatternWhitespace lets the
            // resource pattern be laid out with spaces and line breaks.
            var pattern = new Regex(UrlCheckerResources.UrlPattern, RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
            foreach (var good in new[] { "http://a.test", "https://www.a.test:8443/p/q.html?x=1&y=2", "ftp://files.a.test/f.zip", "HTTP://127.0.0.1/" })
            {
                // Each good input must match in full, not just a prefix, so the port, path, query
                // and IP host are all part of the match.
                Assert.Equal(good, pattern.Match(good).Value);
            }
            foreach (var bad in new[] { "a.test/page", "mailto:x@a.test", "http//a.test", "just words" })
            {
                // A missing scheme, a mailto address, a scheme without its colon and plain words
                // must not match anywhere. The input doubles as the assertion message.
                Assert.False(pattern.IsMatch(bad), bad);
            }
        }
    }
}
