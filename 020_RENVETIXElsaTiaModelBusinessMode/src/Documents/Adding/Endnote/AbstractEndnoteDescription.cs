/*
 * Turns styled text into one plain string for the description classes that derive from this base.
 * One overload builds a StyleDescription for each child element and joins their Text values. If
 * that gives nothing, it falls back to the element's own string content. The other overload joins
 * the Text of a list of parts that already exists.
 */
using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class AbstractEndnoteDescription
    {
        internal string PlainText(SSDXElement elementData)
        {
            // A missing element, such as a GetChildNamed result for an absent child, gives an
            // empty string, never null.
            if (elementData == null)
            {
                return string.Empty;
            }
            string plain = string.Empty;

            elementData.WithAllChildElementsDo((child) =>
            {
               StyleDescription sD = new StyleDescription(child);
                plain += sD.Text;
            });
            // Example: a year element with no children but content "2004" gives "2004". When the
            // content is empty too, the result stays the empty string.
            if (string.IsNullOrEmpty(plain))
            {
                string textBlock = elementData.GetStringContent();
                if (!string.IsNullOrEmpty(textBlock))
                {
                    plain = textBlock;
                }
            }
            return plain;
        }

        internal string PlainText(List<StyleDescription> parts)
        {
            string plain = string.Empty;
            foreach (StyleDescription part in parts)
            {
                plain += part.Text;
            }
            return plain;
        }
    }
}
