/*
 * Bit flags for plain-text output: paragraph separator, double spacing, table layout and image
 * placeholder switches, combined with bitwise OR.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
    [Flags]
    public enum PlainTextOptions
    {
        Default = 0,
        ParagraphSeparatorCr = 1,
        ParagraphSeparatorLf = 2,
        /// <summary>
        /// Equals 3, so both separator bits are set.
        /// </summary>
        ParagraphSeparatorCrLf = ParagraphSeparatorCr | ParagraphSeparatorLf,
        DoubleParagraphSeparator = 4,
        NoTableLayout = 8,
        NoImagePlaceholder = 16
    }
}
