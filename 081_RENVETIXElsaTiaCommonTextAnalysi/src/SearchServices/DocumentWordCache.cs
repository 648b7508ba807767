/*
 * Indexes a document's words by their absolute start offset so that callers can fetch the words
 * lying inside a container's or a match's absolute range. The constructor fills the dictionary
 * once. Both GetWords overloads then probe every offset of the range, so cost grows with the range
 * length rather than the word count, and results come back in offset order.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class DocumentWordCache
    {
        public Guid DocumentGuid { get; }
        public Dictionary<int, ITextContainer> WordList { get; }

        /// <summary>
        /// A later word with the same start offset replaces an earlier one in the dictionary.
        /// </summary>
        public DocumentWordCache(Guid document, IEnumerable<ITextContainer> words)
        {
            DocumentGuid = document;
            WordList = new Dictionary<int, ITextContainer>();
            foreach (var w in words)
            {
                WordList[w.AbsoluteRange.Start] = w;
            }
        }

        public IReadOnlyList<ITextContainer> GetWords(ITextContainer textContainer)
        {
            var result = new List<ITextContainer>();
            var end = textContainer.AbsoluteRange.End;
            // Only words whose start falls inside the range are returned; a word that starts
            // before Start but overlaps the range is left out.
            for (var i = textContainer.AbsoluteRange.Start; i <= end; i++)
            {
                ITextContainer cont;
                if (WordList.TryGetValue(i, out cont))
                {
                    result.Add(cont);
                }
            }

            return result;
        }


        public IReadOnlyList<ITextContainer> GetWords(ITextMatch textMatch)
        {
            var result = new List<ITextContainer>();
            // Unlike the container overload, the scan start is moved back to the nearest word
            // start at or before the match. A match beginning mid-word therefore still includes
            // that word. Example: with words at 0 and 6, a match starting at 8 is scanned from 6.
            var start = DetermineStartIndex(textMatch.AbsoluteRange.Start);
            for (var i = start; i <= textMatch.AbsoluteRange.End; i++)
            {
                ITextContainer cont;
                if (WordList.TryGetValue(i, out cont))
                {
                    result.Add(cont);
                }
            }

            return result;
        }

        private int DetermineStartIndex(int index)
        {
            ITextContainer cont = null;
            if (WordList.TryGetValue(index, out cont))
            {
                return index;
            }

            // Walks backwards one offset at a time. If no word starts at or before index, 0 is
            // returned and the scan begins at the document start.
            for (--index; index >= 0; --index)
            {
                if (WordList.TryGetValue(index, out cont))
                {
                    return index;
                }
            }

            return 0;
        }
    }
}
