using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common.Cloud;
using RENVETIX.ElsaTia.UI.Controls.WordCloud.Geometry;

namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Control;

/// <summary>
/// Draws weighted words as a cloud: each word is sized by its weight between
/// <see cref="MinFontSize"/> and <see cref="MaxFontSize"/>, placed by the layout of
/// <see cref="LayoutType"/>, and the word under the mouse is drawn emphasized.
/// </summary>
public class CloudViewControl : System.Windows.Controls.Control
{
    /// <summary>
    /// Handler of <see cref="ItemDoubleClicked"/>.
    /// </summary>
    public delegate void ItemDoubleClickedEventHandler(CloudItem item);

    /// <summary>
    /// Raised when a word is double-clicked, with that word.
    /// </summary>
    public event ItemDoubleClickedEventHandler ItemDoubleClicked;

    /// <summary>
    /// Handler of <see cref="CurrentItemChanged"/>.
    /// </summary>
    public delegate void CurrentItemChangedEventHandler(CloudItem item);

    /// <summary>
    /// Raised when a click selects a word, with that word, or with null when empty space is clicked.
    /// </summary>
    public event CurrentItemChangedEventHandler CurrentItemChanged;

    private static readonly Color[] DefaultPalette =
    {
        Color.FromRgb(0x1F, 0x4E, 0x79), Color.FromRgb(0x2E, 0x75, 0xB6), Color.FromRgb(0x54, 0x82, 0x35),
        Color.FromRgb(0xC5, 0x5A, 0x11), Color.FromRgb(0x7F, 0x60, 0x00), Color.FromRgb(0x70, 0x30, 0xA0)
    };

    /// <summary>
    /// The dependency property of <see cref="WeightedItems"/>, so that the words can be bound.
    /// </summary>
    public static readonly DependencyProperty WeightedItemsProperty =
        DependencyProperty.Register(nameof(WeightedItems), typeof(IEnumerable<CloudItem>), typeof(CloudViewControl),
            new PropertyMetadata(null, OnWeightedItemsChanged));

    private IEnumerable<CloudItem> _WeightedItems = new List<CloudItem>();

    private ILayout Layout;

    private LayoutItem HoveredItem;

    /// <summary>
    /// A control that draws no words until <see cref="WeightedItems"/> is set.
    /// </summary>
    public CloudViewControl()
    {
        Scale = new DpiScale(1, 1);
        ClipToBounds = true;
        Focusable = true;
        // A transparent background makes the whole area hit-testable for the mouse handlers.
        Background = Brushes.Transparent;
    }

    /// <summary>
    /// The DPI scale that the text is rendered and exported with.
    /// </summary>
    public DpiScale Scale { get; set; }

    /// <summary>
    /// The arrangement of the words.
    /// </summary>
    public LayoutType LayoutType { get; set; } = LayoutType.Spiral;

    /// <summary>
    /// The font size of the lightest word.
    /// </summary>
    public float MinFontSize { get; set; } = 10;

    /// <summary>
    /// The font size of the heaviest word.
    /// </summary>
    public float MaxFontSize { get; set; } = 48;

    /// <summary>
    /// The words to draw; setting them arranges the cloud anew.
    /// </summary>
    public IEnumerable<CloudItem> WeightedItems
    {
        get => _WeightedItems;
        set => SetValue(WeightedItemsProperty, value);
    }

    private static void OnWeightedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (CloudViewControl)d;
        control._WeightedItems = (IEnumerable<CloudItem>)e.NewValue ?? new List<CloudItem>();
        control.HoveredItem = null;
        control.ArrangeWords();
    }

    /// <summary>
    /// The word under the mouse, null when the mouse is over no word.
    /// </summary>
    public CloudItem CurrentItem => HoveredItem?.Item;

    /// <summary>
    /// Arranges the words once the view holding the control is loaded and has its size.
    /// </summary>
    public void WordCloudLoaded()
    {
        ArrangeWords();
    }

    /// <summary>
    /// Arranges the words anew for the control's current size.
    /// </summary>
    public void Refresh()
    {
        ArrangeWords();
    }

    /// <summary>
    /// The cloud as it is shown, as a bitmap of the control's size.
    /// </summary>
    public BitmapSource CreateBitmap()
    {
        var width = System.Math.Max(1, (int)System.Math.Ceiling(ActualWidth * Scale.DpiScaleX));
        var height = System.Math.Max(1, (int)System.Math.Ceiling(ActualHeight * Scale.DpiScaleY));
        var visual = new DrawingVisual();
        using (var context = visual.RenderOpen())
        {
            context.DrawRectangle(Brushes.White, null, new Rect(0, 0, ActualWidth, ActualHeight));
            DrawWords(context, false);
        }
        var bitmap = new RenderTargetBitmap(width, height, Scale.PixelsPerInchX, Scale.PixelsPerInchY, PixelFormats.Pbgra32);
        bitmap.Render(visual);
        return bitmap;
    }

    protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
    {
        base.OnRenderSizeChanged(sizeInfo);
        ArrangeWords();
    }

    protected override void OnRender(DrawingContext drawingContext)
    {
        base.OnRender(drawingContext);
        drawingContext.DrawRectangle(Background, null, new Rect(0, 0, ActualWidth, ActualHeight));
        DrawWords(drawingContext, true);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        var point = e.GetPosition(this);
        var item = Layout?.GetWordAtPoint(new System.Drawing.PointF((float)point.X, (float)point.Y));
        if (!ReferenceEquals(item, HoveredItem))
        {
            HoveredItem = item;
            ToolTip = item == null || string.IsNullOrEmpty(item.Item.ToolTipTitle) ? null : item.Item.ToolTipTitle;
            InvalidateVisual();
        }
    }

    protected override void OnMouseLeave(MouseEventArgs e)
    {
        base.OnMouseLeave(e);
        // The word stays current while a context menu opened on it is shown.
        if (ContextMenu == null || !ContextMenu.IsOpen)
        {
            HoveredItem = null;
            InvalidateVisual();
        }
    }

    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
        base.OnMouseLeftButtonDown(e);
        if (e.ClickCount == 1)
        {
            CurrentItemChanged?.Invoke(CurrentItem);
        }
    }

    protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
    {
        base.OnMouseDoubleClick(e);
        if (e.ChangedButton == MouseButton.Left && CurrentItem != null)
        {
            ItemDoubleClicked?.Invoke(CurrentItem);
            e.Handled = true;
        }
    }

    private void ArrangeWords()
    {
        var items = _WeightedItems.ToList();
        if (ActualWidth <= 0 || ActualHeight <= 0 || items.Count == 0)
        {
            Layout = null;
            InvalidateVisual();
            return;
        }

        // The heaviest words are placed first, so they get the free places in the middle.
        items = items.OrderByDescending(i => i.Weight).ToList();
        Layout = LayoutFactory.CreateLayout(LayoutType, new System.Drawing.SizeF((float)ActualWidth, (float)ActualHeight));
        using (var engine = CreateEngine(items))
        {
            Layout.Arrange(items, engine);
        }
        InvalidateVisual();
    }

    private void DrawWords(DrawingContext drawingContext, bool emphasizeHovered)
    {
        if (Layout == null)
        {
            return;
        }

        var items = _WeightedItems.ToList();
        using (var engine = CreateEngine(items))
        {
            engine.DrawingContext = drawingContext;
            foreach (var layoutItem in Layout.GetWordsInArea(new System.Drawing.RectangleF(0, 0, (float)ActualWidth, (float)ActualHeight)))
            {
                if (emphasizeHovered && ReferenceEquals(layoutItem, HoveredItem))
                {
                    engine.DrawEmphasized(layoutItem);
                }
                else
                {
                    engine.Draw(layoutItem);
                }
            }
        }
    }

    private WPFGraphicsEngine CreateEngine(List<CloudItem> items)
    {
        var minWeight = items.Count == 0 ? 0 : items.Min(i => i.Weight);
        var maxWeight = items.Count == 0 ? 0 : items.Max(i => i.Weight);
        return new WPFGraphicsEngine(FontStyles.Normal, DefaultPalette, MinFontSize, MaxFontSize, minWeight, maxWeight, Scale);
    }
}
