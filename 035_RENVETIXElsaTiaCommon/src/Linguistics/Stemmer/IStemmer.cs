/*
 * Reduces a word to its stem, with one call per word.
 */
namespace RENVETIX.ElsaTia.Common.Linguistics.Stemmer
{
    public interface IStemmer
    {
        string Stem(string inWord);
    }
}
