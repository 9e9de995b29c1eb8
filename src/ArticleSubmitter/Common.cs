/*
 * Reads settings from the application configuration and scores form field names against keyword
 * lists to choose the field a value belongs to. Every property reads its setting again on each
 * access, so nothing is cached. The two RankArrays overloads run the same algorithm. For each
 * non-empty source entry they take the last match that
 * WebClientUtilities.MatchAlphaNumericSpaceUnderscore finds, score it with Similarity.MatchsMaker
 * against every keyword, and remember the entry that first raised the best score. They keep no
 * state between calls and return that entry's index only when its score reaches 0.8, otherwise -1.
 */
namespace ArticleSubmitter
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using System.Configuration;
    

    public static class Common
    {
        /// <summary>
        /// Returns the setting unsplit, so a missing RegisteredUsername key gives null here rather
        /// than an exception.
        /// </summary>
        public static String RegisteredUserName
        {
            get { return ConfigurationManager.AppSettings["RegisteredUsername"]; }
        }

        /// <summary>
        /// Like every array property below, this splits the setting on '|' and returns a new array
        /// each time. "a|b" gives two elements, and an empty value gives one empty string. A
        /// missing key throws NullReferenceException, because AppSettings returns null for it.
        /// </summary>
        public static String[] LinkSubmitArticle
        {
            get { return ConfigurationManager.AppSettings["SubmitLink"].Split('|'); }
        }

        public static String[] LinkPenName
        {
            get { return ConfigurationManager.AppSettings["LinkPenName"].Split('|'); }
        }

        public static String[] LinkLogin
        {
            get { return ConfigurationManager.AppSettings["LoginLink"].Split('|'); }
        }

        public static String[] LinkRegister
        {
            get { return ConfigurationManager.AppSettings["LinkRegister"].Split('|'); }
        }

        public static String[] UserName
        {
            get { return ConfigurationManager.AppSettings["UserName"].Split('|'); }
        }

        public static String[] Email
        {
            get { return ConfigurationManager.AppSettings["Email"].Split('|'); }
        }

        public static String[] Password
        {
            get { return ConfigurationManager.AppSettings["Password"].Split('|'); }
        }

        public static String[] ArticleBody
        {
            get { return ConfigurationManager.AppSettings["ArticleBody"].Split('|'); }
        }

        public static String[] Resources
        {
            get { return ConfigurationManager.AppSettings["Resources"].Split('|'); }
        }

        public static String[] ArticleTitle
        {
            get { return ConfigurationManager.AppSettings["ArticleTitle"].Split('|'); }
        }

        public static String[] ArticleSummary
        {
            get { return ConfigurationManager.AppSettings["ArticleSummary"].Split('|'); }
        }

        public static String[] Category
        {
            get { return ConfigurationManager.AppSettings["Category"].Split('|'); }
        }

        public static String[] SubCategory
        {
            get { return ConfigurationManager.AppSettings["SubCategory"].Split('|'); }
        }

        public static String[] PenName
        {
            get { return ConfigurationManager.AppSettings["PenName"].Split('|'); }
        }

        public static String[] Keywords
        {
            get { return ConfigurationManager.AppSettings["Keywords"].Split('|'); }
        }

        public static String[] Name
        {
            get { return ConfigurationManager.AppSettings["Name"].Split('|'); }
        }

        public static String[] Surname
        {
            get { return ConfigurationManager.AppSettings["Surname"].Split('|'); }
        }

        public static String[] Address1
        {
            get { return ConfigurationManager.AppSettings["Address1"].Split('|'); }
        }

        public static String[] Address2
        {
            get { return ConfigurationManager.AppSettings["Address2"].Split('|'); }
        }

        public static String[] City
        {
            get { return ConfigurationManager.AppSettings["City"].Split('|'); }
        }

        public static String[] State
        {
            get { return ConfigurationManager.AppSettings["State"].Split('|'); }
        }

        public static String[] Country
        {
            get { return ConfigurationManager.AppSettings["Country"].Split('|'); }
        }

        public static String[] Phone
        {
            get { return ConfigurationManager.AppSettings["Phone"].Split('|'); }
        }

        public static String[] Terms
        {
            get { return ConfigurationManager.AppSettings["Terms"].Split('|'); }
        }

        public static String[] Fax
        {
            get { return ConfigurationManager.AppSettings["Fax"].Split('|'); }
        }

        public static String[] Zip
        {
            get { return ConfigurationManager.AppSettings["Zip"].Split('|'); }
        }

        public static String[] ReEmail
        {
            get { return ConfigurationManager.AppSettings["ReEmail"].Split('|'); }
        }

        public static String[] RePassword
        {
            get { return ConfigurationManager.AppSettings["RePassword"].Split('|'); }
        }

        public static String[] WebSiteName
        {
            get { return ConfigurationManager.AppSettings["WebSiteName"].Split('|'); }
        }

        public static String[] Copyright
        {
            get { return ConfigurationManager.AppSettings["Copyright"].Split('|'); }
        }

        public static String[] Permission
        {
            get { return ConfigurationManager.AppSettings["Permission"].Split('|'); }
        }

        public static String[] URL
        {
            get { return ConfigurationManager.AppSettings["URL"].Split('|'); }
        }

        /// <summary>
        ///収集した欄と、キーワードリストを比較して、
        /// もっとも適切な欄を返す。
        /// </summary>
        public static int RankArrays(String[] SourceArray, String[] CompareArray)
        {
            // Only a strictly higher score replaces TopScore. A comparison scoring 0 therefore
            // never sets Rank, and when two entries reach the same best score, the one reached
            // first keeps the rank.
            float TopScore = 0;
            
            // Indexed like SourceArray. An entry's slot holds its score only if that score raised
            // TopScore, and every other slot stays 0.
            float[] FloatArray = new float[SourceArray.Length];
            String[] StrArray = new String[SourceArray.Length];
            String[] CutStrArray = new String[SourceArray.Length];
            // Stays -1 unless some comparison scores above 0, so an empty SourceArray or
            // CompareArray leads to a result of -1.
            int Rank = -1;
            // Current position in SourceArray. Every path through the loop, including both skips,
            // increments it exactly once, which keeps Rank aligned with the caller's indexes.
            int Position = 0;

            foreach (String StrScr in SourceArray)
            {
                // An empty entry keeps a score of 0 and can never be chosen.
                if (StrScr == String.Empty)
                {
                    Position++;
                    continue;
                }
                
                MatchCollection mcol = WebClientUtilities.MatchAlphaNumericSpaceUnderscore(StrScr);
                // An entry with no match is skipped the same way as an empty one, and its position
                // is still counted.
                if (mcol.Count == 0)
                {
                    Position++;
                    continue;
                }
                //NOTE:どっちを採用するか迷ったけど
                //     より後ろの単語のチェックを重視した
                Match mtchScr = mcol[mcol.Count - 1];

                // Both the match and each keyword are lowercased, so case never changes the score.
                foreach (String StrComp in CompareArray)
                {
                    // Groups[0] is the whole text of the chosen match, and the score is read from
                    // MatchsMaker.Score.
                    Similarity.MatchsMaker s = new Similarity.MatchsMaker(mtchScr.Groups[0].Value.ToLower(), StrComp.ToLower());


                    //比較対象のキーワードで一番良いスコアを残す
                    if (s.Score > TopScore)
                    {
                        TopScore = s.Score;
                        FloatArray[Position] = s.Score;
                        StrArray[Position] = StrScr;
                        // Records the position of the source entry, not of the keyword, so the
                        // caller learns which field matched.
                        Rank = Position;
                        CutStrArray[Position] = mtchScr.Groups[0].Value;
                    }
                }
                Position++;
            }

            // Example: with three names where the second is the first to reach a top score of 0.9,
            // Rank is 1 and 1 is returned. If the best score were 0.75, the result would be -1.
            int HitCount = 0;
            for (int p = 0; p < SourceArray.Length; p++)
            {
                if (FloatArray[p] == TopScore)
                    HitCount++;
            }
            // ランクスコアが高いのが1つしかなく、その値が一定以上なら値を返す
            if (TopScore >= 0.8 && HitCount == 1)
                return Rank;
            else
                return -1;
        }


        /// <summary>
        /// Runs the same ranking as the String[] overload on each FormField's Name, and returns a
        /// position in the list.
        /// </summary>
        public static int RankArrays(List<FormField> SourceArray, String[] CompareArray)
        {
            float TopScore = 0;

            float[] FloatArray = new float[SourceArray.Count];
            String[] StrArray = new String[SourceArray.Count];
            String[] CutStrArray = new String[SourceArray.Count];
            int Rank = -1;
            int Position = 0;

            // A field with an empty Name is skipped but still advances Position, so the result
            // matches the field's place in SourceArray.
            foreach (FormField StrScr in SourceArray)
            {
                if (StrScr.Name == String.Empty)
                {
                    Position++;
                    continue;
                }

                MatchCollection mcol = WebClientUtilities.MatchAlphaNumericSpaceUnderscore(StrScr.Name);
                if (mcol.Count == 0)
                {
                    Position++;
                    continue;
                }
                //NOTE:どっちを採用するか迷ったけど
                //     より後ろの単語のチェックを重視した
                Match mtchScr = mcol[mcol.Count - 1];

                foreach (String StrComp in CompareArray)
                {
                    // Scores the last match in the field's Name, lowercased, against each
                    // lowercased keyword.
                    Similarity.MatchsMaker s = new Similarity.MatchsMaker(mtchScr.Groups[0].Value.ToLower(), StrComp.ToLower());


                    //比較対象のキーワードで一番良いスコアを残す
                    if (s.Score > TopScore)
                    {
                        TopScore = s.Score;
                        FloatArray[Position] = s.Score;
                        StrArray[Position] = StrScr.Name;
                        Rank = Position;
                        CutStrArray[Position] = mtchScr.Groups[0].Value;
                    }
                }
                Position++;
            }

            // Example: for fields named "", "email" and "name", the empty first field is skipped.
            // If "email" is the first to reach a top score of 0.95, the result is 1. A best score
            // of 0.5 gives -1.
            int HitCount = 0;
            for (int p = 0; p < SourceArray.Count; p++)
            {
                if (FloatArray[p] == TopScore)
                    HitCount++;
            }
            // ランクスコアが高いのが1つしかなく、その値が一定以上なら値を返す
            if (TopScore >= 0.8 && HitCount == 1)
                return Rank;
            else
                return -1;
        }
    }

    /// <summary>
    /// Four named states with no explicit values, and nothing in this file reads or sets them.
    /// </summary>
    public enum Status
    {
        Waiting,
        Working,
        Done,
        Error
    }
}
