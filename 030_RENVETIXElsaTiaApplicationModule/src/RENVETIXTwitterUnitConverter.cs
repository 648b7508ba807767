using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
    /// <summary>
    /// This class converts the (Unicode) code point RENVETIXTwitterEntity indices of Twitter to .NET compatible (Unicode) indices.
    /// </summary>
    public class RENVETIXTwitterUnitConverter
    {
        /// <summary>
        /// Converts the code point indices of <paramref name="entities"/> to .NET indices. These .NET indices are usable in string-based methods like String.IndexOf.
        /// </summary>
        /// <param name="entities">The entities to which the indices conversion should be applied.</param>
        /// <param name="fullText">The full text of the Tweet to which <paramref name="entities"/> refer to.</param>
        public static void ConvertTwitterIndices(List<RENVETIXTwitterEntity> entities, string fullText)
        {
            Contract.RequiresNotNull(entities, nameof(entities));
            Contract.RequiresNotNull(fullText, nameof(fullText));

            // Separate copies sorted by start and by end let each boundary be matched in a single
            // forward pass; the caller's list is only changed by removals.
            List<RENVETIXTwitterEntity> remainingEntitiesSortedByStart = new List<RENVETIXTwitterEntity>(entities);
            remainingEntitiesSortedByStart.Sort((e1, e2) => e1.StartIndex.CompareTo(e2.StartIndex));

            List<RENVETIXTwitterEntity> remainingEntitiesSortedByEnd = new List<RENVETIXTwitterEntity>(entities);
            remainingEntitiesSortedByEnd.Sort((e1, e2) => e1.EndIndex.CompareTo(e2.EndIndex));

            int unicodeCharIndex = 0, twitterCodePointIndex = 0;
            var nextEntityForStartMapping = remainingEntitiesSortedByStart.FirstOrDefault();
            var nextEntityForEndMapping = remainingEntitiesSortedByEnd.FirstOrDefault();

            // The loop stops early once every start and end has been mapped, and never reads past
            // the end of the text.
            for (; unicodeCharIndex < fullText.Length && (nextEntityForStartMapping != null || nextEntityForEndMapping != null); unicodeCharIndex++)
            {
                CheckStartIndex(twitterCodePointIndex, unicodeCharIndex, ref nextEntityForStartMapping, ref remainingEntitiesSortedByStart);
                CheckEndIndex(twitterCodePointIndex, unicodeCharIndex, ref nextEntityForEndMapping, ref remainingEntitiesSortedByEnd);

                // A surrogate pair is one code point but two chars, so the char index advances
                // twice while the code-point index advances once. Example: an emoji at code point
                // 3 takes chars 3 and 4, and code point 4 maps to char 5.
                if (char.IsHighSurrogate(fullText[unicodeCharIndex]) && unicodeCharIndex + 1 < fullText.Length && char.IsLowSurrogate(fullText[unicodeCharIndex + 1]))
                {
                    unicodeCharIndex++;
                }

                twitterCodePointIndex++;
            }

            //the loop ran out because an entities EndIndex is likely EXACTLY the length of Twitter code points -> work with that
            if (remainingEntitiesSortedByStart.Any())
            {
                // Entities whose start was never reached lie beyond the text or fall inside a
                // surrogate pair, so they are dropped rather than left unmapped.
                entities.RemoveAll(e => remainingEntitiesSortedByStart.Contains(e));
            }

            // An EndIndex equal to the text's code-point count is reached only after the loop,
            // with the char index then equal to fullText.Length.
            CheckEndIndex(twitterCodePointIndex, unicodeCharIndex, ref nextEntityForEndMapping, ref remainingEntitiesSortedByEnd);

            if (remainingEntitiesSortedByEnd.Any())
            {
                entities.RemoveAll(e => remainingEntitiesSortedByEnd.Contains(e));
            }
        }

        private static void CheckStartIndex(int twitterCodePointIndex, int unicodeCharIndex, ref RENVETIXTwitterEntity nextEntityForStartMapping, ref List<RENVETIXTwitterEntity> remainingEntitiesSortedByStart)
        {
            // A loop rather than an if, so several entities sharing a start index are all mapped
            // at the same position.
            while (nextEntityForStartMapping != null && nextEntityForStartMapping.StartIndex == twitterCodePointIndex)
            {
                //this should be the start of the entity -> set it and continue with the next entity
                nextEntityForStartMapping.UnicodeStartIndex = unicodeCharIndex;
                remainingEntitiesSortedByStart.Remove(nextEntityForStartMapping);
                nextEntityForStartMapping = remainingEntitiesSortedByStart.FirstOrDefault();
            }
        }

        private static void CheckEndIndex(int twitterCodePointIndex, int unicodeCharIndex, ref RENVETIXTwitterEntity nextEntityForEndMapping, ref List<RENVETIXTwitterEntity> remainingEntitiesSortedByEnd)
        {
            //check if there are several entities with the same point end
            while (nextEntityForEndMapping != null && nextEntityForEndMapping.EndIndex == twitterCodePointIndex)
            {
                //this should be the end of the current entity -> set it and continue with the next entity
                nextEntityForEndMapping.UnicodeEndIndex = unicodeCharIndex;
                // Removing the head keeps FirstOrDefault pointing at the next smallest end, which
                // must not be below the current code-point index or it is never matched.
                remainingEntitiesSortedByEnd.Remove(nextEntityForEndMapping);
                nextEntityForEndMapping = remainingEntitiesSortedByEnd.FirstOrDefault();
            }
        }
    }
}
