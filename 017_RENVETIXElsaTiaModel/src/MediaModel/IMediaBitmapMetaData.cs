/*
 * Read and write access to a bitmap medium's orientation and original pixel size. Orientation can
 * be set either from an integer or from a BitmapOrientation value.
 */
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// provides meta data for a bitmap media object
    /// </summary>
    public interface IMediaBitmapMetaData
    {
        BitmapOrientation GetOrientation();
        BitmapOrientation GetOrientationOrDefault();
        void SetOrientation(int orientation);
        void SetOrientation(BitmapOrientation orientation);

        void SetOriginalPixelWidth(int width);
        void SetOriginalPixelHeight(int height);

        /// <summary>
        /// Callers can test this before reading the width and height getters.
        /// </summary>
        bool HasBitmapSize();
        int GetOriginalPixelWidth();
        int GetOriginalPixelHeight();
    }
}
