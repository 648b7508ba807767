/*
 * Supplies print icons as WPF ImageSource objects with no bitmap conversion. Entity icons come
 * through IconLoader under the UI/Entities/ path, and user icons come from CreateUserSource at the
 * provider's Dpi. User icons here are never null.
 */
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Documents.Printing;
public class ImageSourceProvider : IconProvider
{
    protected override WrappedIcon CreateIcon(string iconName)
    {
        ImageSource iconSource = IconLoader.GetImageSource(Size.Default, ("UI/Entities/" + iconName).NlsNeutral());

        if (iconSource != null)
        {
            return new WrappedIcon<ImageSource>(iconSource);
        }

        return null;
    }

    protected override WrappedIcon CreateUserIcon(Color shapeColor)
    {
        return new WrappedIcon<ImageSource>(CreateUserSource(shapeColor, Dpi));
    }
}
