/*
 * Reduces an English word to its stem with the Porter2 algorithm and returns an empty string for
 * null.
 */
using System;
using Porter.Stemming;

namespace RENVETIX.ElsaTia.Common.Linguistics.Stemmer
{
    public class EnglishStemmer : IStemmer
    {
        public string Stem(string inWord)
        {
            if (inWord == null)
            {
                return string.Empty;
            }

            try
            {
                return new Porter2().Stem(inWord);
            }
            catch (Exception)
            {
                // If stemming throws, the word is only lowercased.
                return inWord.ToLower();
            }
        }
    }
}
