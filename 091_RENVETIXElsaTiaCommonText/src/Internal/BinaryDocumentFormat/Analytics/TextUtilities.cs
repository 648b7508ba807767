/*
 * Splits text into text elements (grapheme clusters) using StringInfo. Each kept cluster records
 * its ordinal, its UTF-16 start offset and its length in code units. The flag keeps only clusters
 * longer than one code unit, while length always returns the count of all elements. Null or empty
 * text yields no clusters and a length of 0.
 */
using System.Collections.Generic;
using System;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;

internal static class TextUtilities
{
    public static GraphemeCluster[] GetGraphemeClusters(string text, bool onlyMultiCodeUnitGraphemeClusters, out int length)
    {
        length = 0;

        if (string.IsNullOrEmpty(text))
            return Array.Empty<GraphemeCluster>();

        var textElementIndex = 0;
        var graphemeClusters = new List<GraphemeCluster>();
        var enumerator = System.Globalization.StringInfo.GetTextElementEnumerator(text);

        while (enumerator.MoveNext())
        {
            var textElementLength = enumerator.GetTextElement().Length;
            if (!onlyMultiCodeUnitGraphemeClusters || textElementLength > 1)
                graphemeClusters.Add(new GraphemeCluster(textElementIndex, enumerator.ElementIndex, textElementLength));
            ++textElementIndex;
        }

        length = textElementIndex;
        return graphemeClusters.ToArray();
    }
}
