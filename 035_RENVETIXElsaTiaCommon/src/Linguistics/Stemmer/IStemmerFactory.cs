/*
 * Creates stemmers, either without a language or for a given language identifier.
 */
namespace RENVETIX.ElsaTia.Common.Linguistics.Stemmer
{
    public interface IStemmerFactory
    {
        IStemmer CreateStemmer();

        IStemmer CreateStemmer(string langId);
    }
}
