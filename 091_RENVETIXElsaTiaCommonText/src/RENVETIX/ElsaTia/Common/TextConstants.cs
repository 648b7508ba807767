/*
 * Unicode separators and the placeholder, each as a char and as a one-character string: U+2028
 * line separator, U+2029 paragraph separator and U+FFFC object replacement character.
 */
namespace RENVETIX.ElsaTia.Common
{
    public static class TextConstants
    {
        public const char LineSeparatorCharacter = '\u2028';
        public const string LineSeparatorString = "\u2028";
        public const char ParagraphSeparatorCharacter = '\u2029';
        public const string ParagraphSeparatorString = "\u2029";
        public const char ImagePlaceholderCharacter = '\uFFFC';
        public const string ImagePlaceholderString = "\uFFFC";
    }
}
