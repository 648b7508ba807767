/*
 * Unicode separator characters as char and string pairs: U+2028 line separator, U+2029 paragraph
 * separator, and U+FFFC object replacement used for images.
 */
namespace RENVETIX.ElsaTia.Common.Text.Internal
{
    public static class TextConstants
    {
        public const char LineSeparatorCharacter = '\u2028';
        public const string LineSeparatorString = "\u2028";

        public const char ParagraphSeparatorCharacter = '\u2029';
        public const string ParagraphSeparatorString = "\u2029";

        public const char ImagePlaceholderCharacter = '\ufffc';
        public const string ImagePlaceholderString = "\ufffc";
    }
}
