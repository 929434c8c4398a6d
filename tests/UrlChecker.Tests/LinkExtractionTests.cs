/*
 * Checks the two HTML link extractors: LinkFinder returns one entry per anchor with its href and
 * text, and ParseContent collects href and src values without repeats.
 */
using UrlChecker.Pelrivo;
using Xunit;

namespace UrlChecker.Tests
{
    public class LinkExtractionTests
    {
        [Fact]
        public void LinkFinderGivesEachAnchorsHrefInOrder()
        {
            // The single-quoted href='x' is not read, so that anchor's Href is null. The third
            // anchor's text drops its inner tags and spaces.
            var links = LinkFinder.Find("<p><a href=\"http://a.test/1\">One</a> <a href='x'>Two</a> <a href=\"http://a.test/3\"> <b>Three</b> </a></p>");

            Assert.Equal(3, links.Count);
            Assert.Equal("http://a.test/1", links[0].Href);
            Assert.Null(links[1].Href);
            Assert.Equal("http://a.test/3", links[2].Href);
            Assert.Equal("Three", links[2].Text);
        }

        [Fact]
        public void ParseContentGivesHrefAndSrcValuesOnceInOrder()
        {
            var parser = new ParseContent();
            parser.ContentToParse = "<a href=\"http://a.test/\">a</a><img src=\"/logo.png\"><a href=\"http://a.test/\">again</a><script SRC=\"app.js\"></script>";

            var urls = parser.GetResult();

            Assert.Equal(new object[] { "http://a.test/", "/logo.png", "app.js" }, urls.ToArray());
        }
    }
}
