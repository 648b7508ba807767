/*
 * Names the HTML tags the code distinguishes: block containers, headings, lists, inline
 * formatting, breaks, images and table structure.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
    enum HtmlTag
    {
        /// <summary>
        /// Unknown is zero, so a default HtmlTag value means no recognized tag.
        /// </summary>
        Unknown = 0,

        BODY,
        DIV,
        H1,
        H2,
        H3,
        H4,
        H5,
        H6,
        P,
        OL,
        UL,
        BLOCKQUOTE,
        HR,
        PRE,
        TABLE,
        A,
        B,
        CODE,
        EM,
        I,
        Q,
        SPAN,
        STRONG,
        SUB,
        SUP,
        BR,
        IMG,
        U,
        S,
        STRIKE,
        FONT,
        LI,
        THEAD,
        TBODY,
        TFOOT,
        TR,
        TH,
        TD,
        COLGROUP,
        COL,
    }
}
