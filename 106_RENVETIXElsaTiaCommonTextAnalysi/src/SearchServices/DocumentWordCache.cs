using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
  /// <summary>
  /// A cache for all words in a document in its original order.
  /// </summary>
  public class DocumentWordCache
  {
    public Guid DocumentGuid
    {
      get;
    }

    public Dictionary<int, ITextContainer> WordList
    {
      get;
    }

    /// <summary>
    /// Words are keyed by absolute start offset; a later word with the same start replaces an
    /// earlier one.
    /// </summary>
    public DocumentWordCache(Guid document, IEnumerable<ITextContainer> words)
    {
      DocumentGuid = document;
      WordList = new Dictionary<int, ITextContainer>();
      foreach (ITextContainer word in words)
      {
        WordList[word.AbsoluteRange.Start] = word;
      }
    }

    /// <summary>
    /// Return all words within the range of the given text container.
    /// </summary>
    /// <param name="textContainer">Container to receive the corresponding words for.</param>
    /// <returns>All words in the given text container.</returns>
    public IReadOnlyList<ITextContainer> GetWords(ITextContainer textContainer)
    {
      List<ITextContainer> foundWords = new List<ITextContainer>();

      // Probes every offset from Start to End inclusive, so cost grows with the container length,
      // not the word count.
      for (int startPoint = textContainer.AbsoluteRange.Start; startPoint <= textContainer.AbsoluteRange.End; ++startPoint)
      {
        ITextContainer wordContainer;
        if (WordList.TryGetValue(startPoint, out wordContainer))
        {
          foundWords.Add(wordContainer);
        }
      }

      return foundWords;
    }

    /// <summary>
    /// Unlike the container overload, this one also picks up a word that starts before the match
    /// but overlaps its start.
    /// </summary>
    public IReadOnlyList<ITextContainer> GetWords(ITextMatch textMatch)
    {
      List<ITextContainer> foundWords = new List<ITextContainer>();

      // For a match starting at 12 inside a word starting at 10, the scan begins at 10 and that
      // word is included.
      int startPoint = DetermineStartIndex(textMatch.AbsoluteRange.Start);
      for (; startPoint <= textMatch.AbsoluteRange.End; ++startPoint)
      {
        ITextContainer wordContainer;
        if (WordList.TryGetValue(startPoint, out wordContainer))
        {
          foundWords.Add(wordContainer);
        }
      }

      return foundWords;
    }

    /// <summary>
    /// Returns the nearest word start at or before index; if none exists it falls back to 0.
    /// </summary>
    private int DetermineStartIndex(int index)
    {
      ITextContainer foundContainer = null;
      if (WordList.TryGetValue(index, out foundContainer))
      {
        return index;
      }

      --index;

      for (; index >= 0; --index)
      {
        if (WordList.TryGetValue(index, out foundContainer))
        {
          return index;
        }
      }

      return 0;
    }
  }
}
