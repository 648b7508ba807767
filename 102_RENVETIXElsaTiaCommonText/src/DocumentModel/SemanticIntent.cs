/*
 * Roles a block of text can play, stored as a ushort; titles start at 16, headings at 32 and other
 * roles at 64.
 */
using RENVETIX.ElsaTia.Common.Text.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum SemanticIntent : ushort
    {
        Unknown = 0,
        BodyText = 1,
        Title = 16,
        Subtitle = 17,
        /// <summary>
        /// Equals 31, the top of the block of title values that starts at 16.
        /// </summary>
        TitlesMask = 16 + 15,
        Heading1 = 32,
        Heading2 = 33,
        Heading3 = 34,
        Heading4 = 35,
        Heading5 = 36,
        Heading6 = 37,
        /// <summary>
        /// Equals 47, the top of the heading block; the union on the next line is 63.
        /// </summary>
        HeadingsMask = 32 + 15,
        TitlesAndHeadingsMask = TitlesMask | HeadingsMask,
        Emphasis = 64,
        Quote = 65,
        Caption = 66,
        TableOfContents = 67
    }
}
