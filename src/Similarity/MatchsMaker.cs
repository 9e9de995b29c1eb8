/*
 * Declares a delegate type that takes two strings and returns a float score, and MatchsMaker, the
 * ISimilarity that scores two strings by their edit distance.
 */
namespace Similarity
{
    using System;

    public delegate float Similarity( string s1, string s2 );

    public class MatchsMaker : ISimilarity
    {
        public MatchsMaker( string string1, string string2 )
        {
            Score = GetSimilarity( string1, string2 );
        }

        public float Score { get; private set; }

        /// <summary>
        /// 1 less the Levenshtein distance over the longer length: equal strings give 1, strings
        /// with nothing in common 0. Case counts.
        /// </summary>
        public float GetSimilarity( string string1, string string2 )
        {
            int MaxLength = Math.Max( string1.Length, string2.Length );
            if ( MaxLength == 0 )
                return 1;

            int[] Row = new int[string2.Length + 1];
            for ( int j = 0; j <= string2.Length; j++ )
                Row[j] = j;
            for ( int i = 1; i <= string1.Length; i++ )
            {
                int Diagonal = Row[0];
                Row[0] = i;
                for ( int j = 1; j <= string2.Length; j++ )
                {
                    int Above = Row[j];
                    int Cost = string1[i - 1] == string2[j - 1] ? 0 : 1;
                    Row[j] = Math.Min( Math.Min( Row[j - 1], Above ) + 1, Diagonal + Cost );
                    Diagonal = Above;
                }
            }
            return 1 - (float)Row[string2.Length] / MaxLength;
        }
    }
}
