/*
 * Supplies print icons as System.Drawing images. Entity icons are loaded through IconLoader under
 * the UI/Entities/ path, and user icons are rendered by the shared CreateUserSource at the
 * provider's Dpi. Both are then copied with ToDrawingImage. A null result tells the base class not
 * to cache anything for that name.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;

namespace RENVETIX.ElsaTia.UI.Documents.Printing;
public class DrawingImageProvider : IconProvider
{
    protected override WrappedIcon CreateIcon(string iconName)
    {
        ImageSource imageSource = IconLoader.GetImageSource(Size.Default, ("UI/Entities/" + iconName).NlsNeutral());

        if (imageSource == null)
        {
            return null;
        }

        // Only bitmap sources can be encoded, so any other kind of image source yields null.
        if (imageSource is BitmapSource bitmapSource)
        {
            return new WrappedIcon<System.Drawing.Image>(bitmapSource.ToDrawingImage());
        }

        return null;
    }

    protected override WrappedIcon CreateUserIcon(Color shapeColor)
    {
        if (CreateUserSource(shapeColor, Dpi) is BitmapSource bitmapSource)
        {
            return new WrappedIcon<System.Drawing.Image>(bitmapSource.ToDrawingImage());
        }

        return null;
    }
}
