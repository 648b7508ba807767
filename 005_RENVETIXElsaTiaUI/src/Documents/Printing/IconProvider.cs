/*
 * Caches print icons so that each icon name and each user is built at most once per provider
 * instance. The images themselves come from subclasses through CreateIcon and CreateUserIcon.
 * Callers use GetIcon or GetUserIcon, or the Paintable variants, which wrap the cached icon in a
 * PaintableIcon of DefaultIconSize. A null from a subclass is never stored, so a later request for
 * the same key tries again. The caches are plain dictionaries with no locking.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Documents.Printing;
public abstract class IconProvider
{
    /// <summary>
    /// Resolution handed to CreateUserSource. The bitmap stays 32 pixels square, so a higher value
    /// makes the same shape cover more pixels.
    /// </summary>
    public int Dpi { get; set; } = 300;
    public SizeInDocumentUnits DefaultIconSize = new DocumentUnitConverter(Unit.Document).ConvertSize(PrintLayoutSettings.AnnotationIconSizeDef, Unit.Document);

    /// <summary>
    /// Lookups rely on User equality; a null user is handled separately and never reaches this
    /// dictionary.
    /// </summary>
    protected Dictionary<User, WrappedIcon> UserIconCache = [];

    /// <summary>
    /// Shared icon for a null user. It is built with the color from the first call and then reused,
    /// whatever color later callers supply.
    /// </summary>
    private WrappedIcon MissingUserIcon;

    protected Dictionary<string, WrappedIcon> ImageCache = [];

    protected abstract WrappedIcon CreateUserIcon(Color shapeColor);

    protected abstract WrappedIcon CreateIcon(string name);

    internal static ImageSource CreateUserSource(Color color, int dpi)
    {
        SolidColorBrush fill = new SolidColorBrush(color);
        // A circle above a half-ellipse, filling an area about 8 units wide and tall; it is filled
        // with no outline.
        Geometry userMask = Geometry.Parse("M 2,2 A2,2 0 1 1 6,2 A2,2 0 1 1 2,2Z M1,8 A3,3.5 0 1 1 7,8Z".NlsNeutral());
        DrawingVisual drawingVisual = new DrawingVisual();
        DrawingContext drawingContext = drawingVisual.RenderOpen();
        drawingContext.DrawGeometry(fill, null, userMask);
        // Close must come before Render, because the visual's content is committed only when the
        // context closes.
        drawingContext.Close();
        // Shape units are scaled by dpi/96, so at the default 300 the 8-unit shape spans 8 × 300 /
        // 96 = 25 of the 32 pixels.
        RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap(32, 32, dpi, dpi, PixelFormats.Pbgra32);
        renderTargetBitmap.Render(drawingVisual);
        return renderTargetBitmap;
    }

    public WrappedIcon GetUserIcon(User user, Func<Color> getColorFunction)
    {
        if (user == null)
        {
            return MissingUserIcon ??= CreateUserIcon(getColorFunction());
        }

        if (!UserIconCache.TryGetValue(user, out WrappedIcon icon))
        {
            // The color function runs only on a cache miss; a cached user keeps the color it was
            // first drawn with.
            icon = CreateUserIcon(getColorFunction());

            if (icon != null)
            {
                UserIconCache[user] = icon;
            }
        }

        return icon;
    }

    public PaintableIcon GetPaintableUserIcon(User user, Func<Color> getColorFunction, bool orientationVertical = false)
    {
        WrappedIcon icon = GetUserIcon(user, getColorFunction);
        if (icon == null)
        {
            return null;
        }

        return new PaintableIcon(icon, DefaultIconSize, orientationVertical);
    }

    public WrappedIcon GetIcon(string resourceName)
    {
        // Null or empty names return null without touching the cache or the subclass.
        if (string.IsNullOrEmpty(resourceName))
        {
            return null;
        }

        if (!ImageCache.TryGetValue(resourceName, out WrappedIcon icon))
        {
            icon = CreateIcon(resourceName);

            if (icon != null)
            {
                ImageCache[resourceName] = icon;
            }
        }

        return icon;
    }

    public WrappedIcon GetCommentIcon()
    {
        return GetIcon("GenericQuotation_Commented".NlsNeutral());
    }

    public PaintableIcon GetPaintableCommentIcon(bool orientationVertical = false)
    {
        WrappedIcon icon = GetCommentIcon();
        if (icon == null)
        {
            return null;
        }

        return new PaintableIcon(icon, DefaultIconSize, orientationVertical);
    }
}
