/*
 * Groups the six title variants of a record, each kept as styled text in a StylesDescription.
 * Every variant goes through StylesDescription.CreateDescription, so a missing title tag leaves
 * its property null. A tag that is present but empty yields an object whose PlainTextContent is
 * empty.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    //<title></title>
    //<secondary-title></secondary-title>
    //<tertiary-title></tertiary-title>
    //<alt-title></alt-title>
    //<short-title></short-title>
    //<translated-title></translated-title>
    public class TitlesDescription : AbstractEndnoteDescription
    {
        public StylesDescription Title { get; }
        public StylesDescription SecondaryTitle { get; }
        public StylesDescription TertiaryTitle { get; }
        public StylesDescription AlternativeTitle { get; }
        public StylesDescription ShortTitle { get; }
        public StylesDescription TranslatedTitle { get; }

        public TitlesDescription(SSDXElement titlesData)
        {
            // Each tag is looked up among the direct children of the titles element, not of the
            // record.
            this.Title = StylesDescription.CreateDescription(titlesData.GetChildNamed("title"));
            this.SecondaryTitle = StylesDescription.CreateDescription(titlesData.GetChildNamed("secondary-title"));
            this.TertiaryTitle = StylesDescription.CreateDescription(titlesData.GetChildNamed("tertiary-title"));
            this.AlternativeTitle = StylesDescription.CreateDescription(titlesData.GetChildNamed("alt-title"));
            this.ShortTitle = StylesDescription.CreateDescription(titlesData.GetChildNamed("short-title"));
            this.TranslatedTitle = StylesDescription.CreateDescription(titlesData.GetChildNamed("translated-title"));
        }

        /// <summary>
        /// Returns null for a record without a titles element, so callers must check Titles before
        /// reaching any variant.
        /// </summary>
        public static TitlesDescription CreateDescription(SSDXElement element)
        {
            if (element == null) return null;
            return new TitlesDescription(element);
        }

    }
}
