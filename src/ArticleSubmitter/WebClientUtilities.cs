/*
 * Helpers for the text of web pages and forms.
 */
namespace ArticleSubmitter
{
    using System;
    using System.Text.RegularExpressions;

    public static class WebClientUtilities
    {
        /// <summary>
        /// Returns the runs of ASCII letters, digits, spaces and underscores, so
        /// "ctl00$main$txt_Email" gives "ctl00", "main" and "txt_Email".
        /// </summary>
        public static MatchCollection MatchAlphaNumericSpaceUnderscore(String Input)
        {
            return Regex.Matches(Input, "[A-Za-z0-9 _]+");
        }
    }
}
