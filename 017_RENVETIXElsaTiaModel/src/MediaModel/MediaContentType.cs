using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    [InternalDoNotObfuscate]
    public enum MediaContentType
    {
        /// <summary>
        /// Implicit numbering runs from Unknown = 0 to LegacyAHtml21 = 10.
        /// </summary>
        Unknown,
        AnsiText,
        UnicodeText,
        RichTextFormat,
        FlowText,
        PDF,

        Audio,
        Video,

        Graphic,
        Geographic,

        LegacyAHtml21,

        /// <summary>
        /// This is an alias with the same value, 10, as LegacyAHtml21.
        /// </summary>
        ReviewAHtml21 = LegacyAHtml21,

        // new: ATLAS.ti Html v1
        AHtml1 = 11,

        // new: ATLAS.ti Text v3.0
        AText30,

        /// <summary>
        /// Follows AText30 = 12, so it takes 13.
        /// </summary>
        Survey,
    }
}
