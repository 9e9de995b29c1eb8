/*
 * Declares a delegate type that takes two strings and returns a float score.
 */
namespace Similarity
{
    public delegate float Similarity( string s1, string s2 );
}
