/*
 * Bit flags combined with |. ParagraphSeparatorCrLf is the union of the Cr and Lf bits (1 | 2 =
 * 3), and Default (0) sets none.
 */
#pragma warning disable 1591

using System;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Internal;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
    [FlagsAttribute]
    public enum PlainTextOptions
    {
        Default = 0,
        ParagraphSeparatorCr = 1,
        ParagraphSeparatorLf = 2,
        ParagraphSeparatorCrLf = ParagraphSeparatorCr | ParagraphSeparatorLf,
        DoubleParagraphSeparator = 4,
        NoTableLayout = 8,
        NoImagePlaceholder = 16,
    }
}
