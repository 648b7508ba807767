/*
 * Numbering schemes for ordered list items; Number is the default 0.
 */
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum OrderedListStyle
    {
        Number = 0,
        NumberWithLeadingZero = 1,
        LowerAlpha = 2,
        UpperAlpha = 3,
        LowerRoman = 4,
        UpperRoman = 5
    }
}
