/*
 * Flag set of bold and italic; BoldItalic sets both bits, giving 3.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    [Flags]
    public enum FontStyle
    {
        Normal = 0,
        Italic = 1,
        Bold = 2,
        BoldItalic = Italic | Bold,
    }
}
