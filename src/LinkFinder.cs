/*
 * Pulls hyperlinks out of HTML text with regular expressions. It returns one LinkItem per anchor
 * element, holding its double-quoted href and its tag-stripped text.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

public struct LinkItem {

	public string Href;
	public string Text;

	public override string ToString() {
		return Href + "\n\t" + Text;
	}
}

static class LinkFinder {

	public static List<LinkItem> Find(string file)
    {
        List<LinkItem> list = new List<LinkItem>();
        MatchCollection m1 = Regex.Matches(file, @"(<a\b.*?>.*?</a>)",
        RegexOptions.Singleline);

        foreach (Match m in m1) {
            string value = m.Groups[1].Value;
            LinkItem i = new LinkItem();

            /*the regex that returns different components of the hyperlink*/

            Match m2 = Regex.Match(value, @"href=\""(.*?)\""",
            RegexOptions.Singleline);
            if (m2.Success) {
                i.Href = m2.Groups[1].Value;
            }

            // Example: <a href="x.htm"> <b>Home</b> </a> gives Href "x.htm" and Text "Home";
            // without a double-quoted href, Href stays null.
            string t = Regex.Replace(value, @"\s*<.*?>\s*", "",
            RegexOptions.Singleline);
            i.Text = t;
            list.Add(i);
        }
        return list;
    }
}
