/*
 * Splits text into elements with StringInfo, reports the element count through the out parameter,
 * and returns a GraphemeCluster per element, or only for elements longer than one code unit when
 * asked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics
{
    static class TextUtilities
    {
        public static GraphemeCluster[] GetGraphemeClusters(
            string text, bool onlyMultiCodeUnitGraphemeClusters, out int length)
        {
            length = 0;

            // Null or empty text yields length 0 and an empty array.
            if (string.IsNullOrEmpty(text))
                return Array.Empty<GraphemeCluster>();

            var naturalIndex = 0;
            var list = new List<GraphemeCluster>();
            var enumerator = StringInfo.GetTextElementEnumerator(text);
            while (enumerator.MoveNext())
            {
                var s = enumerator.GetTextElement();
                var codeUnitLength = s.Length;
                // With the filter on, single-unit elements are skipped but still counted. For
                // example, in "a" followed by a surrogate pair, the pair is recorded at natural
                // index 1, code unit index 1, with length 2.
                if (!onlyMultiCodeUnitGraphemeClusters || codeUnitLength > 1)
                {
                    list.Add(new GraphemeCluster(
                        naturalIndex, enumerator.ElementIndex, codeUnitLength));
                }
                // Incremented for every element, so its final value is the element count.
                naturalIndex++;
            }
            length = naturalIndex;
            return list.ToArray();
        }
    }
}
