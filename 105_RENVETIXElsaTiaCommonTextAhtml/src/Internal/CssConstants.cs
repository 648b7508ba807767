/*
 * String constants for CSS values; system-ui is the generic font family keyword.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
    static class CssConstants
    {
        public const string SystemUi = @"system-ui";
        public const string Rex = @"rex";
    }
}
