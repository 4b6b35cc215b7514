using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace StringDefs.Web
{
    public static class Web
    {
        #region fields

        private static readonly Regex UrlsRegex = new Regex(@"(?<Protocol>\w+):\/\/(?<Domain>[\w@][\w.:@]+)\/?[\w\.?=%&=\-@/$,]*",
            RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant );

        /// <summary>
        /// Only double-quoted href values are captured, and the lazy group stops at the first
        /// closing quote.
        /// </summary>
        private static readonly Regex HyperlinkRegex = new Regex(@"href=""(?<Link>.*?)""",
            RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant );

        /// <summary>
        /// This is the unified pattern, but will probably be used in conjunction with something like Uri.IsWellFormedUriString
        /// </summary>
        private static readonly Regex EmailRegex = new Regex(@"([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\." +
            @"[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})",
            RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant );

        /// <summary>
        /// Each part allows 0 to 255, and the address must stand alone, so a longer number such as
        /// "1234.1.1.1" yields none.
        /// </summary>
        public static readonly Regex IpRegex = new Regex(@"\b(?<First>2[0-4]\d|25[0-5]|[01]?\d\d?)\.(?<Second>2[0-4]\d|25[0-5]|[01]?\d\d?)" +
                                                         @"\.(?<Third>2[0-4]\d|25[0-5]|[01]?\d\d?)\.(?<Fourth>2[0-4]\d|25[0-5]|[01]?\d\d?)\b", 
             RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant ); 

        #endregion

        #region extension methods

        /// <summary>
        /// Strip tags from a text in a very primitive way. It just extracts text between &lt; and &gt;, so not recommended
        /// for actual deployment, use this just as a proof of concept
        /// </summary>
        /// <param name="codeLine">The string with tags</param>
        /// <returns>The tagless string</returns>
        public static string StripTags(this string codeLine)
        {

            string temp = string.Empty;
            string result = string.Empty;

            List<string> tags = new List<string>();

            // A tag runs from '<' to the next '>'; an opening '<' without one is kept as text.
            for (int i = 0; i < codeLine.Length; i++)
            {
                temp = string.Empty;
                if (codeLine[i] == '<')
                {
                    i++;

                    while (i < codeLine.Length && codeLine[i] != '>')
                    {
                        temp += codeLine[i];
                        i++;
                    }

                    tags.Add("<" + temp + ">");
                }
            }

            // Each found tag is used as a separator, so the text between tags is kept and the tags
            // themselves dropped.
            string[] texts = codeLine.Split(tags.ToArray(), System.StringSplitOptions.RemoveEmptyEntries);

            foreach (var item in texts)
            {
                // Every piece, including the last, is followed by a space, so the result always
                // ends with one when any text remains.
                result += item + " ";
            }

            return result;
        }

        public static List<string> ExtractHyperlinks(this string text)
        {
            List<string> list = new List<string>();

            MatchCollection mc = HyperlinkRegex.Matches(text);

            foreach (Match m in mc)
            {
                // Duplicates are dropped while first-seen order is kept; List.Contains makes this
                // quadratic in the number of matches.
                if (!list.Contains(m.Groups["Link"].Value))
                {
                    list.Add(m.Groups["Link"].Value);
                }
            }

            return list;
        }

        public static List<string> ExtractUrls(this string text)
        {
            List<string> list = new List<string>();

            MatchCollection mc = UrlsRegex.Matches(text);

            foreach (Match m in mc)
            {
                if (!list.Contains(m.Value))
                {
                    list.Add(m.Value);
                }
            }

            return list;
        }

        public static List<string> ExtractEmailAddresses(this string text)
        {
            List<string> list = new List<string>();

            MatchCollection mc = EmailRegex.Matches(text);

            foreach (Match m in mc)
            {
                if (!list.Contains(m.Value))
                {
                    list.Add(m.Value);
                }
            }

            return list;
        }

        public static List<string> ExtractIpAddresses(this string text)
        {
            List<string> list = new List<string>();

            MatchCollection mc = IpRegex.Matches(text);

            foreach (Match m in mc)
            {
                if (!list.Contains(m.Value))
                {
                    list.Add(m.Value);
                }
            }

            return list;
        }
        #endregion
    }
}
