using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Service;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Preview;

/// <summary>
/// Preview of an image document: the region of a graphic quotation, or the whole image for any
/// other location. List previews are kept low.
/// </summary>
public class GraphicsDocumentPreviewControl : UserControl, IPreviewVisual
{
    /// <summary>
    /// The height of a preview in a list.
    /// </summary>
    private const double ListHeight = 50;

    private readonly Image ImageControl = new Image { Stretch = Stretch.Uniform };

    private ProjectUiSession Session { get; }

    /// <summary>
    /// The source whose image is held in <see cref="SourceBitmap"/>, so repeated displays of the
    /// same source read the content once.
    /// </summary>
    private Source CachedSource;

    private BitmapSource SourceBitmap;

    #region Fabric

    /// <summary>
    /// Offers this control for image media; the preference decides whether it is built for lists.
    /// </summary>
    public static IDocumentPreviewProvider GetDocumentPreviewProvider(DocumentPreviewProviderService.PreviewPreference preference)
    {
        var optimizeForList = preference == DocumentPreviewProviderService.PreviewPreference.List;
        return new GenericDocumentPreviewProvider<GraphicsDocumentPreviewControl>(
            MediaContentType.ImageBitmap, (session, parameters) => new GraphicsDocumentPreviewControl(session, parameters, optimizeForList));
    }

    #endregion

    #region Initialization

    public GraphicsDocumentPreviewControl()
    {
        RenderOptions.SetBitmapScalingMode(ImageControl, BitmapScalingMode.HighQuality);
        Content = ImageControl;
    }

    private GraphicsDocumentPreviewControl(ProjectUiSession session, PreviewDisplayParameters parameters, bool optimizeForList) : this()
    {
        Session = session;
        DisplayParameters = parameters;
        IsOptimizedForList = optimizeForList;
        if (IsOptimizedForList)
        {
            Height = ListHeight;
        }
    }

    #endregion

    public PreviewDisplayParameters DisplayParameters { get; }

    public bool IsOptimizedForList { get; }

    #region IPreviewVisual Members

    double IPreviewVisual.VerticalLocationOffset => 0.0;

    double IPreviewVisual.LocationHeight => Height;

    void IPreviewVisual.Display(IPreviewer previewer, LocationContext context, bool forceUpdate)
    {
        ((IPreviewVisual)this).Display(previewer, context.Document, context.Location, forceUpdate);
    }

    /// <summary>
    /// A graphic location inside the image shows its region; any other location shows the whole
    /// image. A source without a decodable image clears the preview.
    /// </summary>
    void IPreviewVisual.Display(IPreviewer previewer, Source source, ILocation location, bool forceUpdate)
    {
        if (forceUpdate || !ReferenceEquals(CachedSource, source))
        {
            CachedSource = source;
            SourceBitmap = GraphicsBitmapLoader.Load(Session, source);
        }

        if (SourceBitmap == null)
        {
            ((IPreviewVisual)this).Clear(previewer);
            return;
        }

        ImageControl.Source = GetRegion(SourceBitmap, location as IGraphicLocation);
    }

    void IPreviewVisual.Clear(IPreviewer previewer)
    {
        ImageControl.Source = null;
    }

    void IPreviewVisual.Dispose(IPreviewer previewer)
    {
        ImageControl.Source = null;
        CachedSource = null;
        SourceBitmap = null;
    }

    #endregion

    /// <summary>
    /// The part of the image that the location's bounding rectangle covers, clipped to the image;
    /// without a location, or when nothing of it lies on the image, the whole image.
    /// </summary>
    private static BitmapSource GetRegion(BitmapSource bitmap, IGraphicLocation location)
    {
        if (location?.BoundingRectangle is not { } rectangle)
        {
            return bitmap;
        }

        var region = new Int32Rect(rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height);
        var left = System.Math.Max(0, region.X);
        var top = System.Math.Max(0, region.Y);
        var right = System.Math.Min(bitmap.PixelWidth, region.X + region.Width);
        var bottom = System.Math.Min(bitmap.PixelHeight, region.Y + region.Height);
        if (right <= left || bottom <= top)
        {
            return bitmap;
        }

        var cropped = new CroppedBitmap(bitmap, new Int32Rect(left, top, right - left, bottom - top));
        cropped.Freeze();
        return cropped;
    }
}
