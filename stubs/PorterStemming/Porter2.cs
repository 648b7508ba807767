// Stand-in for the Porter2 stemmer library's Porter2 class: it hands the work on to the Snowball English
// (Porter2) stemmer of Lucene.Net.Analysis.Common.
namespace Porter.Stemming
{
    /// <summary>
    /// Stems English words with the Porter2 algorithm.
    /// </summary>
    public class Porter2
    {
        private readonly Lucene.Net.Tartarus.Snowball.Ext.EnglishStemmer stemmer = new Lucene.Net.Tartarus.Snowball.Ext.EnglishStemmer();

        /// <summary>
        /// Returns the stem of a word (lowercased, as the algorithm works on lowercase words).
        /// </summary>
        public string Stem(string word)
        {
            stemmer.SetCurrent(word.ToLowerInvariant());
            stemmer.Stem();
            return stemmer.Current;
        }
    }
}
