/*
 * Declares one method that scores two strings and returns a float.
 */
namespace Similarity {
    interface ISimilarity {
        float GetSimilarity( string string1, string string2 );
    }
}
