using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Services.Documents
{
    /// <summary>
    /// Unknown (0) stands for a format that is not set.
    /// </summary>
    public enum MediaContentExtractionFormatType
    {
        Unknown,
        
        PlainText,
        Image,
        ImageSequence,

        Text = PlainText, Plain = PlainText,
    }
}
