using System.Linq;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    /// <summary>
    /// Data container returned by FinalizeWordList in WordCrunchingProcessor
    /// </summary>
    public class WordListItem
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">The word.</param>
        /// <param name="occurence">The total of occurrences</param>
        /// <param name="percent">The relation to the word count of the selected </param>
        public WordListItem(string name, int occurence, decimal percent)
        {
            // The percentage is fixed at construction; IncreaseWeigth changes the count but never
            // recalculates it.
            Name = name;
            WordCount = occurence;
            WordCountPercent = percent;
        }
       

        /// <summary>
        /// Adds to the running occurrence count; a negative argument decreases it.
        /// </summary>
        public void IncreaseWeigth(int count)
        {
        
            WordCount += count;
        }

        /// <summary>
        /// The word.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Number of characters that the word consists of.
        /// </summary>
        public int Length => Name.Count();

        /// <summary>
        /// The total of occurrences.
        /// </summary>
        public int WordCount { get; private set; }
        public decimal WordCountPercent { get; }
    }
}
