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

        /// <summary>
        /// The medium's bytes as they are.
        /// </summary>
        Binary,

        /// <summary>
        /// Rich text, extracted as the images of its rendered pages.
        /// </summary>
        Rtf,

        /// <summary>
        /// A small image standing for the medium (its icon).
        /// </summary>
        Icon,

        /// <summary>
        /// Same as <see cref="PlainText"/>.
        /// </summary>
        Text = PlainText,

        /// <summary>
        /// Same as <see cref="PlainText"/>.
        /// </summary>
        Plain = PlainText,

        /// <summary>
        /// Same as <see cref="Image"/>: a single two-dimensional bitmap.
        /// </summary>
        Bitmap2d = Image,
    }
}
