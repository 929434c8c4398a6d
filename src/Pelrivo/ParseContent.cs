using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;

namespace UrlChecker.Pelrivo
{
	/// <summary>
	/// Parses an html content and yields the url's found or matching the pattern specified
	/// </summary>
    public class ParseContent
    {
        #region "Constructor, Deconstructor"
        /// <summary>
        /// Constructor to initialize the control
        /// </summary>
        public ParseContent()
        {
            // Both alternatives name their group "url". The value is either the text inside double
            // quotes or an unquoted run that stops at whitespace or '>'.
            _hrefPattern = @"(href|src)\s*=\s*(?:(?:""(?<url>[^""]*)"")|(?<url>[^\s>]* )) " ;
            _listofUrls = new ArrayList();
        }
        /// <summary>
        /// Destructor frees up the common objects
        /// </summary>
        ~ParseContent()
        {
            _listofUrls = null;
        }
        #endregion //Constructor, Deconstructor

        #region "Content Property"
        private string _contentToParse;
        /// <summary>
        /// Gets or sets the content to parse
        /// </summary>
        public string ContentToParse
        {
            get { return _contentToParse; }
            set { _contentToParse = value; }
        }
        #endregion
        /// <summary>
        /// To parse the file content and fetch urls matching the default Regular expression pattern
        /// </summary>
        /// <returns>ArrayList containing urls</returns>
        public ArrayList GetResult()
        {
            _listofUrls = GetResult(_hrefPattern);
            return _listofUrls;
        }
        /// <summary>
        /// To parse the File content and fetch urls matching the Regular expression pattern passed as parameter
        /// </summary>
        /// <param name="regExpression">Regular expression pattern</param>
        /// <returns>Array list containing urls</returns>
        public ArrayList GetResult(string regExpression)
        {
            // "${url}" keeps only the named group's text, not the whole match.
            _listofUrls = GetResult(regExpression, "${url}");
            return _listofUrls;
        }

        /// <summary>
        /// To parse the File Content and fetch urls matching the Regular expression pattern passed as parameter
        /// with a custom control off what to fetch from the pattern.
        /// </summary>
        /// <param name="regExpression">Regular Expression Pattern</param>
        /// <param name="method">Method which describes what has to be fetched using the Regular Expression Pattern</param>
        /// <returns>ArrayList containing urls</returns>
        public ArrayList GetResult(string regExpression, string method)
        {
            // IgnorePatternWhitespace makes unescaped spaces in the pattern count for nothing, so
            // the spaces in the default pattern match nothing. A caller's pattern must escape any
            // literal space it needs. The regex is rebuilt and compiled on every call.
            _hrefRegex = new Regex(regExpression, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
            // ContentToParse must be set first, because Regex.Matches throws on a null input.
            _hrefCollection = _hrefRegex.Matches(_contentToParse);
            for (int i = 0; i <= _hrefCollection.Count - 1; i++)
            {
                int j;
                bool unique = true;

                // Each result is compared with every earlier match, so only the first occurrence
                // is kept and the match order is preserved. The cost is quadratic: 100 matches
                // take about 4,950 comparisons. The string comparison is case-sensitive.
                for (j = 0; j <= (i - 1); j++)
                {
                    if (_hrefCollection[j].Result(method) == _hrefCollection[i].Result(method))
                    {
                        unique = false;
                    }
                }
                if (unique == true)
                {
                    // The list is never cleared, so repeated calls on one instance append to the
                    // earlier results. The duplicate check covers only the current call's matches.
                    _listofUrls.Add(_hrefCollection[i].Result(method));
                }
            }
            if (_hrefRegex != null)
            {
                _hrefRegex = null;
            }
            return _listofUrls;
        }
        private readonly string _hrefPattern;
        private Regex _hrefRegex;
        private ArrayList _listofUrls;
        private MatchCollection _hrefCollection;
    }
}
