/*
 * Line-height base for paragraph spacing and points-to-pixels factor for shape images.
 */
using NLog;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText
{
    internal static class RichTextDocumentConstants
    {
        public const float DefaultLineHeightPoints = 12;
        public const float Scale = 2f;
    }
}
