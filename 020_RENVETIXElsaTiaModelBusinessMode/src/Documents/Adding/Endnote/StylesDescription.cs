/*
 * Collects the style runs under an element such as title, notes or abstract and derives
 * PlainTextContent from them. With no child elements, the element's own text is used, or an empty
 * string if that text is null or empty. Otherwise the inherited PlainText is applied to the runs.
 * Value always holds the element's own text.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class StylesDescription : AbstractEndnoteDescription
    {
        public List<StyleDescription> Content { get; set; }
        public string PlainTextContent { get; }
        public string Value { get; }

        public StylesDescription(SSDXElement elemnt)
        {
            Content = new List<StyleDescription>();

            elemnt.WithAllChildElementsDo(child =>
            {
                Content.Add(new StyleDescription(child));
            });

            Value = elemnt.GetStringContent();
            if (Content.Count == 0)
            {
                if (string.IsNullOrEmpty(Value)) PlainTextContent = string.Empty;
                else PlainTextContent = Value;
            }
            else this.PlainTextContent = PlainText(Content);
        }

        public static StylesDescription CreateDescription(SSDXElement element)
        {
            if (element == null) return null;
            return new StylesDescription(element);
        }
    }
}
