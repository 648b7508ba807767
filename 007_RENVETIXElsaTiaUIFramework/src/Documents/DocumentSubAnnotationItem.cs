/*
 * Draws one sub-annotation inside a document margin as a custom-rendered WPF control. The drawing
 * is a filled, optionally band-shaped border, an optional 10-pixel icon, and one line of prefix,
 * main and postfix text, with an optional circular "AI" pill before the main text. OnRender
 * snapshots the dependency properties into a DocumentSubAnnotationItemParameters object, and the
 * static Render, RenderBorder, RenderIcon and RenderText methods draw only from that snapshot.
 * When the untruncated content is wider than the item and the sub-annotation is selected or
 * highlighted, OnRender puts a full-width copy in an adorner and keeps it aligned while the
 * margin's vertical scroll viewer scrolls. Mouse, drag and drop input goes to DragHelper,
 * DropHelper and the enclosing DocumentMargin, which is found by walking up the item containers
 * and is then cached.
 */
#nullable enable

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.ColorModel;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using static RENVETIX.ElsaTia.Common.StringExtensions;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;

namespace RENVETIX.ElsaTia.UI.Framework.Documents;

/// <summary>
/// Expects Content to be a SubAnnotation: the mouse handlers and GetParameter dereference it with
/// the null-forgiving operator.
/// </summary>
internal class DocumentSubAnnotationItem : ContentControl, IDropClient, IDragClientWithImageProvider
{
    /// <summary>
    /// The theme style is looked up by this type. The default brushes are a white background, a
    /// black foreground and no border brush, and all three repaint on change and are inherited by
    /// child elements.
    /// </summary>
    static DocumentSubAnnotationItem()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentSubAnnotationItem), new FrameworkPropertyMetadata(typeof(DocumentSubAnnotationItem)));
        BackgroundProperty.OverrideMetadata(typeof(DocumentSubAnnotationItem), new FrameworkPropertyMetadata(Brushes.White, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));
        ForegroundProperty.OverrideMetadata(typeof(DocumentSubAnnotationItem), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));
        BorderBrushProperty.OverrideMetadata(typeof(DocumentSubAnnotationItem), new FrameworkPropertyMetadata((Brush?)null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));
    }

    public DocumentSubAnnotationItem()
    {
        // The handler detaches itself when it runs, so it is called once per instance.
        Unloaded += DocumentSubAnnotationItem_Unloaded;
    }

    /// <summary>
    /// Removes the overflow adorner from its adorner layer and detaches the scroll handler. It
    /// stops at the first step whose adorner, margin, layer or scroll viewer cannot be found.
    /// </summary>
    private void DocumentSubAnnotationItem_Unloaded(object sender, RoutedEventArgs e)
    {
        Unloaded -= DocumentSubAnnotationItem_Unloaded;

        if (SubAnnotationItemAdorner is null)
            return;

        var margin = GetDocumentMargin();
        if (margin is null)
            return;

        var adornerLayer = GetAdornerLayer(margin);
        if (adornerLayer is null) return;

        adornerLayer.Remove(SubAnnotationItemAdorner);

        SubAnnotationItemAdorner = null;

        var scrollViewer = FindScrollViewer(margin);
        if (scrollViewer is null) return;

        scrollViewer.ScrollChanged -= VerticalScrollViewer_ScrollChanged;
    }

    /// <summary>
    /// Content cast to SubAnnotation. It is null when there is no content, and the cast throws if
    /// Content holds some other type.
    /// </summary>
    public SubAnnotation? SubAnnotation => (SubAnnotation?)Content;

    /// <summary>
    /// Takes a snapshot of every value the static drawing methods need, so they never read this
    /// control directly. The icon is Icon, or FallbackIcon when Icon is null, and it is passed only
    /// when ShowIcon is true. PixelsPerDip comes from the current DPI so FormattedText lays out for
    /// the display.
    /// </summary>
    private DocumentSubAnnotationItemParameters GetParameter()
    {
        var culture = TagNameTruncator.GetCultureInfo(Language.IetfLanguageTag);
        var typeFace = TagNameTruncator.GetTypeFace(this);
        var foreground = ComputeForegroundColor();
        var fontSize = (double)GetValue(TextBlock.FontSizeProperty);
        var dpi = VisualTreeHelper.GetDpi(this);

        var borderThickness = BorderThickness;
        var borderBrush = BorderBrush;
        var background = Background;
        var innerPadding = Padding;
        var rightCenterBandOffset = RightCenterBandOffset;
        var rightTopBandOffset = RightTopBandOffset;
        var rightBottomBandOffset = RightBottomBandOffset;
        var leftCenterBandOffset = LeftCenterBandOffset;
        var leftTopBandOffset = LeftTopBandOffset;
        var leftBottomBandOffset = LeftBottomBandOffset;
        var doubleSideBorders = DoubleSideBorders;
        var size = RenderSize;

        return new DocumentSubAnnotationItemParameters(borderThickness, borderBrush, background, innerPadding, rightCenterBandOffset, rightTopBandOffset, rightBottomBandOffset, leftCenterBandOffset,
            leftTopBandOffset, leftBottomBandOffset, doubleSideBorders, size, ShowIcon ? Icon ?? FallbackIcon : null, MainText, PrefixText, PostfixText, culture, typeFace,
            foreground, PrePostfixTextForeground, fontSize, dpi.PixelsPerDip, SubAnnotation!)
        {
            ShowAiIndicator = ShowAiIndicator
        };
    }

    protected override void OnMouseEnter(MouseEventArgs e)
    {
        base.OnMouseEnter(e);
        // Hover state is kept on the model object. RenderText and GetTextWidth read it to append
        // the user name, and OnRender reads it to decide on the overflow adorner.
        SubAnnotation!.IsHighlighted = true;
    }

    protected override void OnMouseLeave(MouseEventArgs e)
    {
        base.OnMouseLeave(e);
        SubAnnotation!.IsHighlighted = false;
    }

    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
        // DragHelper sees the press before base handling. It later receives the move, release and
        // lost-capture events from the overrides further down.
        DragHelper.OnMouseLeftButtonDown(this, e);

        base.OnMouseLeftButtonDown(e);
        SubAnnotation!.IsSelected = true;
        // Marked handled after selecting, so the press does not bubble further up the tree.
        e.Handled = true;

        // The second press of a double click arrives with ClickCount 2, after the first press has
        // already selected the item. The margin receives the container annotation, this
        // sub-annotation, the mouse point in margin coordinates, and the rectangles of the
        // enclosing margin item and of this item.
        if (e.ClickCount == 2)
        {
            DocumentMargin? marginControl = GetDocumentMargin();
            if (marginControl == null)
                return;

            SubAnnotation? subAnnotation = SubAnnotation;
            if (subAnnotation == null)
                return;
            Point mousePosition = e.GetPosition(marginControl);
            marginControl.MarginDoubleClick(subAnnotation.ContainerAnnotation!, subAnnotation, mousePosition, marginControl.GetRectangleOfChild(GetDocumentMarginItem()), marginControl.GetRectangleOfChild(this));
        }
    }

    protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
    {
        base.OnMouseRightButtonDown(e);

        // Handled before the lookups, so the click is consumed even when no margin or
        // sub-annotation is found.
        e.Handled = true;

        DocumentMargin? marginControl = GetDocumentMargin();
        if (marginControl == null)
            return;

        SubAnnotation? subAnnotation = SubAnnotation;
        if (subAnnotation == null)
            return;
        Point mousePosition = e.GetPosition(marginControl);
        // Passes the same arguments as the double-click path, this time to the margin's
        // right-click handler.
        marginControl.MarginRightClick(subAnnotation.ContainerAnnotation!, subAnnotation, mousePosition, marginControl.GetRectangleOfChild(GetDocumentMarginItem()), marginControl.GetRectangleOfChild(this));
    }

    protected override void OnLostMouseCapture(MouseEventArgs e)
    {
        // Lets DragHelper drop any pending drag state when mouse capture is lost.
        DragHelper.OnLostMouseCapture(this, e);

        base.OnLostMouseCapture(e);
    }

    #region Properties

    /// <summary>
    /// The six band offsets are fractions of the border height, not pixels. RenderBorder multiplies
    /// each one by RenderSize.Height minus 1 and moves the matching corner or mid-edge point inward
    /// by that amount. Example: LeftTop 0.5, LeftCenter 0 and LeftBottom 0.5 on a 21-high item pull
    /// the left corners in by 10 pixels, which gives a left-pointing tip at mid-height. With all
    /// six at zero and DoubleSideBorders off, a plain rounded rectangle is drawn instead.
    /// </summary>
    public static readonly DependencyProperty LeftTopBandOffsetProperty = DependencyProperty.Register(
        nameof(LeftTopBandOffset), typeof(double),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(0.0));

    public double LeftTopBandOffset
    {
        get => (double)GetValue(LeftTopBandOffsetProperty);
        set => SetValue(LeftTopBandOffsetProperty, value);
    }

    public static readonly DependencyProperty LeftCenterBandOffsetProperty = DependencyProperty.Register(
        nameof(LeftCenterBandOffset), typeof(double),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(0.0));

    public double LeftCenterBandOffset
    {
        get => (double)GetValue(LeftCenterBandOffsetProperty);
        set => SetValue(LeftCenterBandOffsetProperty, value);
    }

    public static readonly DependencyProperty LeftBottomBandOffsetProperty = DependencyProperty.Register(
        nameof(LeftBottomBandOffset), typeof(double),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(0.0));

    public double LeftBottomBandOffset
    {
        get => (double)GetValue(LeftBottomBandOffsetProperty);
        set => SetValue(LeftBottomBandOffsetProperty, value);
    }

    public static readonly DependencyProperty RightTopBandOffsetProperty = DependencyProperty.Register(
        nameof(RightTopBandOffset), typeof(double),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(0.0));

    public double RightTopBandOffset
    {
        get => (double)GetValue(RightTopBandOffsetProperty);
        set => SetValue(RightTopBandOffsetProperty, value);
    }

    public static readonly DependencyProperty RightCenterBandOffsetProperty = DependencyProperty.Register(
        nameof(RightCenterBandOffset), typeof(double),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(0.0));

    public double RightCenterBandOffset
    {
        get => (double)GetValue(RightCenterBandOffsetProperty);
        set => SetValue(RightCenterBandOffsetProperty, value);
    }

    public static readonly DependencyProperty RightBottomBandOffsetProperty = DependencyProperty.Register(
        nameof(RightBottomBandOffset), typeof(double),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(0.0));

    public double RightBottomBandOffset
    {
        get => (double)GetValue(RightBottomBandOffsetProperty);
        set => SetValue(RightBottomBandOffsetProperty, value);
    }

    /// <summary>
    /// Setting a non-null value sets HasColorDefinition to true, and setting null sets it back to
    /// false.
    /// </summary>
    public static readonly DependencyProperty ColorDefinitionProperty = DependencyProperty.Register(nameof(ColorDefinition), typeof(ColorDefinition),
        typeof(DocumentSubAnnotationItem), new PropertyMetadata(null, ColorDefinitionChanged));

    public ColorDefinition ColorDefinition
    {
        get { return (ColorDefinition)GetValue(ColorDefinitionProperty); }
        set { SetValue(ColorDefinitionProperty, value); }
    }

    private static void ColorDefinitionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((DocumentSubAnnotationItem)d).HasColorDefinition = e.NewValue != null;
    }

    /// <summary>
    /// A value set directly on this property is overwritten the next time ColorDefinition changes.
    /// </summary>
    public static readonly DependencyProperty HasColorDefinitionProperty = DependencyProperty.Register(nameof(HasColorDefinition), typeof(bool),
        typeof(DocumentSubAnnotationItem), new PropertyMetadata(false));

    public bool HasColorDefinition
    {
        get { return (bool)GetValue(HasColorDefinitionProperty); }
        set { SetValue(HasColorDefinitionProperty, value); }
    }

    /// <summary>
    /// Main, prefix and postfix text all repaint on change. Null is treated as empty when drawing
    /// and measuring.
    /// </summary>
    public static readonly DependencyProperty MainTextProperty = DependencyProperty.Register(
        nameof(MainText), typeof(string),
        typeof(DocumentSubAnnotationItem),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

    public string? MainText
    {
        get => (string)GetValue(MainTextProperty);
        set => SetValue(MainTextProperty, value);
    }

    public static readonly DependencyProperty PrefixTextProperty = DependencyProperty.Register(
        nameof(PrefixText), typeof(string),
        typeof(DocumentSubAnnotationItem),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

    public string? PrefixText
    {
        get => (string)GetValue(PrefixTextProperty);
        set => SetValue(PrefixTextProperty, value);
    }

    public static readonly DependencyProperty PostfixTextProperty = DependencyProperty.Register(
        nameof(PostfixText), typeof(string),
        typeof(DocumentSubAnnotationItem),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

    public string? PostfixText
    {
        get => (string)GetValue(PostfixTextProperty);
        set => SetValue(PostfixTextProperty, value);
    }

    /// <summary>
    /// Brush for the prefix and postfix. When null, the main text brush computed from the
    /// background is used instead.
    /// </summary>
    public static readonly DependencyProperty PrePostfixTextForegroundProperty = DependencyProperty.Register(
        nameof(PrePostfixTextForeground), typeof(Brush),
        typeof(DocumentSubAnnotationItem),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

    public Brush? PrePostfixTextForeground
    {
        get => (Brush)GetValue(PrePostfixTextForegroundProperty);
        set => SetValue(PrePostfixTextForegroundProperty, value);
    }

    public static readonly DependencyProperty DoubleSideBordersProperty = DependencyProperty.Register(
        nameof(DoubleSideBorders), typeof(bool),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(false));

    public bool DoubleSideBorders
    {
        get => (bool)GetValue(DoubleSideBordersProperty);
        set => SetValue(DoubleSideBordersProperty, value);
    }

    /// <summary>
    /// Drawn only when ShowIcon is true. FallbackIcon takes its place when this is null.
    /// </summary>
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(ImageSource),
        typeof(DocumentSubAnnotationItem),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

    public ImageSource? Icon
    {
        get => (ImageSource)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public static readonly DependencyProperty FallbackIconProperty = DependencyProperty.Register(
        nameof(FallbackIcon), typeof(ImageSource),
        typeof(DocumentSubAnnotationItem),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

    public ImageSource? FallbackIcon
    {
        get => (ImageSource)GetValue(FallbackIconProperty);
        set => SetValue(FallbackIconProperty, value);
    }

    public static readonly DependencyProperty ShowIconProperty = DependencyProperty.Register(
        nameof(ShowIcon), typeof(bool),
        typeof(DocumentSubAnnotationItem),
        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

    public bool ShowIcon
    {
        get => (bool)GetValue(ShowIconProperty);
        set => SetValue(ShowIconProperty, value);
    }

    /// <summary>
    /// Defaults to true. Even then, the AI pill appears only for tag sub-annotations flagged
    /// IsCreatedByAi.
    /// </summary>
    public static readonly DependencyProperty ShowAiIndicatorProperty = DependencyProperty.Register(
        nameof(ShowAiIndicator), typeof(bool),
        typeof(DocumentSubAnnotationItem),
        new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));

    public bool ShowAiIndicator
    {
        get => (bool)GetValue(ShowAiIndicatorProperty);
        set => SetValue(ShowAiIndicatorProperty, value);
    }

    /// <summary>
    /// Set to a wrapper around this item whenever IconTooltip becomes non-null, and cleared when
    /// IconTooltip is set to null.
    /// </summary>
    public static readonly DependencyProperty IconTooltipContextProperty = DependencyProperty.Register(
        nameof(IconTooltipContext), typeof(IItemWithComment),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(null));

    public IItemWithComment? IconTooltipContext
    {
        get => (IItemWithComment)GetValue(IconTooltipContextProperty);
        set => SetValue(IconTooltipContextProperty, value);
    }

    public static readonly DependencyProperty IconTooltipProperty = DependencyProperty.Register(
        nameof(IconTooltip), typeof(string),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(null, IconTooltipChanged));

    public string? IconTooltip
    {
        get => (string)GetValue(IconTooltipProperty);
        set => SetValue(IconTooltipProperty, value);
    }

    /// <summary>
    /// A new ItemWithCommentWrapper is created on each non-null change. Because it reads
    /// IconTooltip on every access, its CommentText matches the current property value.
    /// </summary>
    private static void IconTooltipChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        DocumentSubAnnotationItem documentSubAnnotationItem = (DocumentSubAnnotationItem)d;
        if (e.NewValue == null)
        {
            documentSubAnnotationItem.ClearValue(IconTooltipContextProperty);
            return;
        }

        documentSubAnnotationItem.IconTooltipContext = new ItemWithCommentWrapper(documentSubAnnotationItem);
    }

    /// <summary>
    /// Set by OnRender whenever an icon is drawn. It holds the left and top offsets of the icon's
    /// origin, computed the same way as in RenderIcon.
    /// </summary>
    public static readonly DependencyProperty IconTooltipAreaMarginProperty = DependencyProperty.Register(
        nameof(IconTooltipAreaMargin), typeof(Thickness),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(default(Thickness)));

    public Thickness IconTooltipAreaMargin
    {
        get => (Thickness)GetValue(IconTooltipAreaMarginProperty);
        set => SetValue(IconTooltipAreaMarginProperty, value);
    }

    public static readonly DependencyProperty ShowIconTooltipProperty = DependencyProperty.Register(
        nameof(ShowIconTooltip), typeof(bool),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(null));

    public bool ShowIconTooltip
    {
        get => (bool)GetValue(ShowIconTooltipProperty);
        set => SetValue(ShowIconTooltipProperty, value);
    }

    /// <summary>
    /// Each change is forwarded to the margin's OnShowPreview with the new value. If no enclosing
    /// margin is found, the change has no further effect.
    /// </summary>
    public static readonly DependencyProperty ShowPreviewProperty = DependencyProperty.Register
    (
        nameof(ShowPreview), typeof(bool),
        typeof(DocumentSubAnnotationItem),
        new PropertyMetadata(false, ShowPreviewChanged)
    );

    public bool ShowPreview
    {
        get => (bool)GetValue(ShowPreviewProperty);
        set => SetValue(ShowPreviewProperty, value);
    }

    private static void ShowPreviewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((DocumentSubAnnotationItem)d).ShowPreviewChanged((bool)e.OldValue, (bool)e.NewValue);
    }

    private void ShowPreviewChanged(bool oldValue, bool newValue)
    {
        GetDocumentMargin()?.OnShowPreview(this, newValue);
    }

    #endregion

    /// <summary>
    /// Rendering has two passes. First the icon width and the full untruncated text width are
    /// measured (RenderIcon with a null context only measures), then the item is drawn with
    /// truncation. Once margin, scroll viewer and adorner layer are all found, any previous
    /// overflow adorner is removed before a new one is considered, so each item has at most one.
    /// Example: icon 15, text 120, padding 2+2 and border 1+1 give 141, so an item 100 wide
    /// overflows and, if selected or highlighted, gets an adorner of 141 by its own height.
    /// </summary>
    protected override void OnRender(DrawingContext drawingContext)
    {
        var parameter = GetParameter();

        double iconWidth = 0;

        if (parameter.Icon is not null)
        {
            iconWidth = RenderIcon(null, parameter);
            SetIconTooltipAreaMargin();
        }

        var textWidth = GetTextWidth(iconWidth, parameter);

        // Uses this control's Padding and BorderThickness directly; these are the same values
        // copied into the parameter snapshot.
        var allItemsWidth = iconWidth + textWidth + Padding.Left + BorderThickness.Left + Padding.Right + BorderThickness.Right;

        Render(drawingContext, parameter, true);

        if (GetDocumentMargin() is not { } margin)
            return;

        var scrollViewer = FindScrollViewer(margin);
        if (scrollViewer is null)
            return;

        var adornerLayer = GetAdornerLayer(margin);
        if (adornerLayer is null)
            return;

        if (SubAnnotationItemAdorner is not null)
        {
            adornerLayer.Remove(SubAnnotationItemAdorner);
            SubAnnotationItemAdorner = null;
            scrollViewer.ScrollChanged -= VerticalScrollViewer_ScrollChanged;
        }

        // The content fits, so no adorner is shown.
        if (allItemsWidth <= RenderSize.Width)
            return;

        if (SubAnnotation!.IsSelected || SubAnnotation!.IsHighlighted)
        {
            // The canvas is sized to the margin and the tooltip sits at its origin.
            // SetAdorderMarginPosition then shifts the whole adorner to this item's position.
            var canvas = new Canvas
            {
                Width = margin.RenderSize.Width,
                Height = margin.RenderSize.Height,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
            };

            var size = new Size(allItemsWidth, RenderSize.Height);
            // The snapshot is reused for the tooltip copy, with its size widened to the full
            // content width.
            parameter.RenderSize = size;
            var toolTip = new DocumentSubAnnotationItemToolTip(parameter);
            canvas.Children.Add(toolTip);

            SubAnnotationItemAdorner = new DocumentSubAnnotationItemAdorner(margin, canvas);

            SetAdorderMarginPosition(margin);
            // Every removal of the adorner also detaches this handler, so it is attached at most
            // once.
            scrollViewer.ScrollChanged += VerticalScrollViewer_ScrollChanged;
            adornerLayer.Add(SubAnnotationItemAdorner);
        }
    }

    /// <summary>
    /// Looks first for the adorner layer above the main window's content. It falls back to the
    /// layer found from the margin when there is no main window, its content is not a Visual, or no
    /// layer exists there.
    /// </summary>
    private AdornerLayer? GetAdornerLayer(DocumentMargin margin)
    {
        AdornerLayer? adornerLayer = null;
        if (Application.Current.MainWindow is Window window &&
            window.Content is Visual visual)
            adornerLayer = AdornerLayer.GetAdornerLayer(visual);

        adornerLayer ??= AdornerLayer.GetAdornerLayer(margin);

        return adornerLayer;
    }

    /// <summary>
    /// Keeps the adorner aligned with this item as the margin scrolls. The IsAncestorOf check
    /// ignores events from a viewer that no longer contains this item.
    /// </summary>
    private void VerticalScrollViewer_ScrollChanged(object? sender, ScrollChangedEventArgs e)
    {
        if (SubAnnotationItemAdorner is null)
            return;

        if (GetDocumentMargin() is not { } margin)
            return;

        var scrollViewer = FindScrollViewer(margin);
        if (scrollViewer is null)
            return;

        if (!scrollViewer.IsAncestorOf(this))
            return;

        SetAdorderMarginPosition(margin);
    }

    /// <summary>
    /// Maps this item's top-left corner into margin coordinates and uses that point as the
    /// adorner's margin. Example: an item scrolled 12 pixels past the margin's left edge gives
    /// point.X of -12, so PositionX becomes 12; any X of zero or more gives 0.
    /// </summary>
    private void SetAdorderMarginPosition(DocumentMargin margin)
    {
        var point = TransformToAncestor(margin).Transform(new Point(0, 0));
        SubAnnotationItemAdorner!.Margin = new Thickness(point.X, point.Y, 0, 0);
        SubAnnotationItemAdorner.PositionX = point.X < 0 ? Math.Abs(point.X) : 0;
    }

    /// <summary>
    /// Shared drawing entry point: border first, then icon, then text, with the text placed after
    /// the icon width. With truncate false, the text is drawn at its natural width without
    /// ellipsis.
    /// </summary>
    internal static void Render(DrawingContext? drawingContext, DocumentSubAnnotationItemParameters parameter, bool truncate)
    {
        RenderBorder(drawingContext, parameter);

        double iconWidth = 0;
        if (parameter.Icon is not null)
            iconWidth = RenderIcon(drawingContext, parameter);

        _ = RenderText(drawingContext, iconWidth, parameter, truncate);
    }

    /// <summary>
    /// The pen thickness is the average of the four border sides, so 1,1,1,1 gives 1 and 2,0,2,0
    /// also gives 1. A null brush or a zero average gives no pen, and nothing is drawn when there
    /// is neither pen nor background. The height is reduced by one and the points sit on half-pixel
    /// coordinates, so a one-pixel stroke lands on pixel centres.
    /// </summary>
    internal static void RenderBorder(DrawingContext? drawingContext, DocumentSubAnnotationItemParameters parameter)
    {
        Pen? pen = null;
        var size = new Size(parameter.RenderSize.Width, parameter.RenderSize.Height - 1);
        var sum = parameter.BorderThickness.Left + parameter.BorderThickness.Right + parameter.BorderThickness.Top + parameter.BorderThickness.Bottom;
        var penThickness = sum / 4;
        if (parameter.BorderBrush is not null && penThickness > 0)
            pen = new Pen(parameter.BorderBrush, penThickness);

        if (pen is null && parameter.Background is null)
            return;

        if (parameter.LeftTopBandOffset == 0 && parameter.LeftCenterBandOffset == 0 && parameter.LeftBottomBandOffset == 0 &&
            parameter.RightTopBandOffset == 0 && parameter.RightCenterBandOffset == 0 && parameter.RightBottomBandOffset == 0 && !parameter.DoubleSideBorders)
        {
            drawingContext!.DrawRoundedRectangle(parameter.Background, pen, new Rect(new Point(0.5, 0.5), size), 1, 1);
            return;
        }

        var width = size.Width;
        var height = size.Height;
        var streamGeometry = new StreamGeometry();

        using (var context = streamGeometry.Open())
        {
            // The outline runs from left-top down the left side to left-bottom, across the bottom,
            // then up the right side; isClosed joins right-top back to left-top.
            context.BeginFigure(new Point(parameter.LeftTopBandOffset * height, 0.5), isFilled: true, isClosed: true);
            context.LineTo(new Point(parameter.LeftCenterBandOffset * height, height / 2 + 0.5), isStroked: true, isSmoothJoin: true);
            context.LineTo(new Point(parameter.LeftBottomBandOffset * height, height + 0.5), isStroked: true, isSmoothJoin: true);
            context.LineTo(new Point(width - parameter.RightBottomBandOffset * height, height + 0.5), isStroked: true, isSmoothJoin: true);
            context.LineTo(new Point(width - parameter.RightCenterBandOffset * height, height / 2 + 0.5), isStroked: true, isSmoothJoin: true);
            context.LineTo(new Point(width - parameter.RightTopBandOffset * height, 0.5), isStroked: true, isSmoothJoin: true);

            // The two extra figures repeat the left and right edges 4 pixels inward. With three
            // points each, closing a figure runs back along the same edge, so a straight edge
            // shows as a single inner line.
            if (parameter.DoubleSideBorders)
            {
                double offset = 4.0;
                context.BeginFigure(new Point(parameter.LeftTopBandOffset * height + offset, 0.5), isFilled: true, isClosed: true);
                context.LineTo(new Point(parameter.LeftCenterBandOffset * height + offset, height / 2 + 0.5), isStroked: true, isSmoothJoin: true);
                context.LineTo(new Point(parameter.LeftBottomBandOffset * height + offset, height + 0.5), isStroked: true, isSmoothJoin: true);

                context.BeginFigure(new Point(width - parameter.RightBottomBandOffset * height - offset, height + 0.5), isFilled: true, isClosed: true);
                context.LineTo(new Point(width - parameter.RightCenterBandOffset * height - offset, height / 2 + 0.5), isStroked: true, isSmoothJoin: true);
                context.LineTo(new Point(width - parameter.RightTopBandOffset * height - offset, 0.5), isStroked: true, isSmoothJoin: true);
            }
        }

        // Frozen before drawing so the geometry is immutable and needs no change tracking.
        streamGeometry.Freeze();

        drawingContext!.DrawGeometry(parameter.Background, pen, streamGeometry);
    }

    /// <summary>
    /// Returns the horizontal space the icon takes, or 0 when the 10 by 10 icon would not fit
    /// before the right padding and icon margin. With a null context it only measures. Example: an
    /// icon margin of 2 on the left and 3 on the right returns 15.
    /// </summary>
    internal static double RenderIcon(DrawingContext? drawingContext, DocumentSubAnnotationItemParameters parameter)
    {
        var x = parameter.Padding.Left + parameter.BorderThickness.Left + DocumentMargin.SubAnnotationEntityIconMargin.Left;
        var y = parameter.Padding.Top + parameter.BorderThickness.Top + DocumentMargin.SubAnnotationEntityIconMargin.Top;

        if (parameter.RenderSize.Width - parameter.Padding.Right - DocumentMargin.SubAnnotationEntityIconMargin.Right <= x + 10)
            return 0;

        drawingContext?.DrawImage(parameter.Icon!, new Rect(new Point(x, y), new Size(10, 10)));

        return DocumentMargin.SubAnnotationEntityIconMargin.Left + 10 + DocumentMargin.SubAnnotationEntityIconMargin.Right;
    }

    /// <summary>
    /// Uses the same x and y as RenderIcon, taken from this control rather than from a parameter
    /// snapshot.
    /// </summary>
    private void SetIconTooltipAreaMargin()
    {
        var x = Padding.Left + BorderThickness.Left + DocumentMargin.SubAnnotationEntityIconMargin.Left;
        var y = Padding.Top + BorderThickness.Top + DocumentMargin.SubAnnotationEntityIconMargin.Top;
        IconTooltipAreaMargin = new Thickness(x, y, 0, 0);
    }

    /// <summary>
    /// Lays out up to three single-line runs: the prefix from the left, the postfix from the right
    /// edge inward, and the main text in the space left between them. When truncating, the prefix
    /// and then the postfix may each take at most 70 percent of the space still free, and the main
    /// text gets the rest. Example: left 4 and right 104 limit the prefix to 70; if the prefix ends
    /// at 35, the postfix may take at most 48.3.
    /// </summary>
    internal static double RenderText(DrawingContext? drawingContext, double iconWidth, DocumentSubAnnotationItemParameters parameter, bool truncate)
    {
        string mainText = parameter.MainText ?? string.Empty;
        // The user-name suffix is applied only while the item is highlighted, matching
        // GetTextWidth so that measured and drawn text agree.
        if (parameter.SubAnnotationItem.IsHighlighted)
            mainText = GetICAModeUserName(mainText, parameter.SubAnnotationItem);
        string prefixText = parameter.PrefixText ?? string.Empty;
        string postfixText = parameter.PostfixText ?? string.Empty;

        // Nothing is drawn when all three texts are blank, when there is no typeface, or when
        // padding and icon leave no width.
        if (string.IsNullOrWhiteSpace(mainText) && string.IsNullOrWhiteSpace(prefixText) && string.IsNullOrWhiteSpace(postfixText))
            return 0;

        if (parameter.Typeface is null)
            return 0;

        var offset = 0.0;
        var left = parameter.Padding.Left + iconWidth;
        var right = parameter.RenderSize.Width - parameter.Padding.Right;

        if (right <= left)
            return 0;

        var prePostfixTextForeground = parameter.PrePostfixTextBrush ?? parameter.MainTextBrush;

        if (!string.IsNullOrEmpty(prefixText))
        {
            var formattedText = new FormattedText(prefixText, parameter.Culture, FlowDirection.LeftToRight, parameter.Typeface, parameter.FontSize, prePostfixTextForeground, parameter.PixelsPerDip)
            {
                MaxLineCount = 1,
            };

            if (truncate)
            {
                formattedText.Trimming = TextTrimming.CharacterEllipsis;
                formattedText.MaxTextWidth = ((right - left) * 0.7).AtLeast(0);
            }

            drawingContext!.DrawText(formattedText, new Point(left, parameter.Padding.Top));
            // left moves past the prefix, so both the postfix limit and the main text start
            // exclude it.
            left += formattedText.WidthIncludingTrailingWhitespace.RoundUp();
        }

        if (!string.IsNullOrEmpty(postfixText))
        {
            var formattedText = new FormattedText(postfixText, parameter.Culture, FlowDirection.LeftToRight, parameter.Typeface, parameter.FontSize, prePostfixTextForeground, parameter.PixelsPerDip)
            {
                MaxLineCount = 1,
            };

            if (truncate)
            {
                formattedText.Trimming = TextTrimming.CharacterEllipsis;
                formattedText.MaxTextWidth = ((right - left) * 0.7).AtLeast(0);
            }

            // The postfix is right-aligned by moving the right edge inward by its width and
            // drawing from there.
            right -= formattedText.WidthIncludingTrailingWhitespace.RoundUp();
            drawingContext!.DrawText(formattedText, new Point(right, parameter.Padding.Top));
        }

        if (!string.IsNullOrEmpty(mainText))
        {
            // Reserve space for the AI pill (if shown) before truncating the main text
            left += DrawAiPill(drawingContext, left, parameter);

            var mainTextWidth = right - left;

            string text = mainText;

            // Tag names go through TagNameTruncator first. An empty result falls back to the full
            // name, which is then trimmed with an ellipsis to the remaining width.
            if (parameter.SubAnnotationItem is TagSubAnnotation && truncate)
                text = TagNameTruncator.TruncateText(mainText, mainTextWidth, parameter.MainTextBrush, parameter.FontSize, parameter.Typeface, parameter.Culture, parameter.PixelsPerDip);

            if (string.IsNullOrEmpty(text))
                text = mainText;

            var formattedText = new FormattedText(text, parameter.Culture, FlowDirection.LeftToRight, parameter.Typeface, parameter.FontSize, parameter.MainTextBrush, parameter.PixelsPerDip)
            {
                MaxLineCount = 1,
            };

            if (truncate)
            {
                formattedText.Trimming = TextTrimming.CharacterEllipsis;
                formattedText.MaxTextWidth = mainTextWidth;
            }

            drawingContext!.DrawText(formattedText, new Point(left, parameter.Padding.Top));
        }

        return offset;
    }

    /// <summary>
    /// Appends the link's user name in parentheses, so "Quote" becomes "Quote (Coder)". This
    /// happens only when the session is a ProjectUiSession whose project has the
    /// IntercoderReliability flag, the text is non-empty, and the sub-annotation is a
    /// LinkSubAnnotation whose IconUser has a non-empty name. Otherwise the text is returned
    /// unchanged.
    /// </summary>
    internal static string GetICAModeUserName(string mainText, SubAnnotation subAnnotation)
    {
        if (subAnnotation.ContainerAnnotation.Category.AnnotationManager.AnnotationManagerHost?.Session is not ProjectUiSession session)
            return mainText;

        if (session.Project.ProjectFlags.HasFlag(Project.ProjectFlagsEnum.IntercoderReliability) && !string.IsNullOrEmpty(mainText))
            if (subAnnotation is LinkSubAnnotation linkSubAnnotation)
                if (!string.IsNullOrEmpty(linkSubAnnotation.IconUser?.Name))
                    return mainText + " (" + linkSubAnnotation.IconUser?.Name + ")";

        return mainText;
    }

    private static bool ShouldShowAiPill(DocumentSubAnnotationItemParameters parameter)
    {
        // Tag sub-annotation with IsCreatedByAi plus the ShowAiIndicator opt-in property.
        return parameter.ShowAiIndicator
            && parameter.SubAnnotationItem is TagSubAnnotation { IsCreatedByAi: true };
    }

    /// <summary>
    /// AiBadgeText is the caption drawn in the pill, and AiBadgeGap is the horizontal gap left
    /// between the pill and the main text.
    /// </summary>
    private const string AiBadgeText = "AI";
    private const double AiBadgeGap = 3.0;

    /// <summary>
    /// The font size is kept at 1 or more so FormattedText never receives a zero or negative size
    /// from the geometry computation.
    /// </summary>
    private static FormattedText CreateAiBadgeLabel(DocumentSubAnnotationItemParameters parameter, double badgeFontSize)
    {
        var label = new FormattedText(
            AiBadgeText, parameter.Culture, FlowDirection.LeftToRight,
            parameter.Typeface!, badgeFontSize.AtLeast(1), parameter.MainTextBrush, parameter.PixelsPerDip)
        {
            MaxLineCount = 1,
        };
        // Bold weight so the two-letter caption reads clearly at small body sizes
        label.SetFontWeight(FontWeights.Bold);
        return label;
    }

    /// <summary>
    /// Cap-height and ink-width ratios (as a fraction of the default em) of the bold "AI" caption for the tag's own typeface,
    /// taken from its glyph metrics.
    /// </summary>
    private static void GetAiBadgeEmMetrics(DocumentSubAnnotationItemParameters parameter, out double capsHeightEm, out double inkWidthEm)
    {
        // Defaults used when the bold face has no glyph typeface.
        capsHeightEm = 0.7;
        inkWidthEm = 0.9;

        var boldTypeface = new Typeface(parameter.Typeface!.FontFamily, parameter.Typeface.Style, FontWeights.Bold, parameter.Typeface.Stretch);
        if (!boldTypeface.TryGetGlyphTypeface(out var gtf))
            return;

        capsHeightEm = gtf.CapsHeight;

        // Ink width from side bearings + advances instead of FormattedText. Falls back to the
        // 0.9 constant if either glyph is missing from the font.
        if (gtf.CharacterToGlyphMap.TryGetValue('A', out var aGlyph) &&
            gtf.CharacterToGlyphMap.TryGetValue('I', out var iGlyph))
        {
            // GlyphTypeface metrics are in em units, so the result is a fraction of the font size.
            // The two advances, minus the left bearing of 'A' and the right bearing of 'I', leave
            // the ink width from the left edge of A to the right edge of I.
            var advance = gtf.AdvanceWidths[aGlyph] + gtf.AdvanceWidths[iGlyph];
            inkWidthEm = (advance - gtf.LeftSideBearings[aGlyph] - gtf.RightSideBearings[iGlyph]).AtLeast(0);
        }
    }

    // Width-only counterpart to DrawAiPill for the text-length measurement path - same metric computation.
    private static double MeasureAiPillWidth(DocumentSubAnnotationItemParameters parameter)
    {
        if (!ShouldShowAiPill(parameter) || parameter.Typeface is null)
            return 0;

        GetAiBadgeEmMetrics(parameter, out var capsHeightEm, out var inkWidthEm);
        // A line spacing of 1.33 em is used when the typeface has no font family, the same
        // fallback DrawAiPill uses.
        var lineSpacingEm = parameter.Typeface.FontFamily?.LineSpacing ?? 1.33;
        // Only the pill diameter from AiMarginBadgeGeometry.Compute is needed here; the badge font
        // size is discarded.
        var (pillDiameter, _) = AiMarginBadgeGeometry.Compute(parameter.FontSize, lineSpacingEm, capsHeightEm, inkWidthEm);
        return pillDiameter + AiBadgeGap;
    }

    /// <summary>
    /// Draws a ring in MainTextBrush with the bold caption centred inside it, starting at x = left.
    /// Returns the width RenderText must skip before the main text: the pill diameter plus the
    /// 3-pixel gap. With a null context it only computes that width.
    /// </summary>
    private static double DrawAiPill(DrawingContext? drawingContext, double left, DocumentSubAnnotationItemParameters parameter)
    {
        if (!ShouldShowAiPill(parameter) || parameter.Typeface is null)
            return 0;

        GetAiBadgeEmMetrics(parameter, out var capsHeightEm, out var inkWidthEm);
        var lineSpacingEm = parameter.Typeface.FontFamily?.LineSpacing ?? 1.33;
        var (pillDiameter, badgeFontSize) = AiMarginBadgeGeometry.Compute(parameter.FontSize, lineSpacingEm, capsHeightEm, inkWidthEm);
        var badge = CreateAiBadgeLabel(parameter, badgeFontSize);

        // Derived from the font's own cap height
        var metricCapsHeight = capsHeightEm * badgeFontSize;

        // Visible glyph width (ink, not advance)
        var glyphWidth = (badge.Width - badge.OverhangLeading - badge.OverhangTrailing).AtLeast(0);

        // Vertically centre the pill on the tag's first text line so it sits inline with the tag name
        var lineHeight = lineSpacingEm * parameter.FontSize;
        // Example: font size 12 with line spacing 1.33 gives a 15.96 line, so a 10-pixel pill
        // starts 2.98 below the top padding. A pill taller than the line is pinned to the top
        // padding.
        var pillTop = parameter.Padding.Top + ((lineHeight - pillDiameter) / 2).AtLeast(0);

        var pillCentre = new Point(left + pillDiameter / 2, pillTop + pillDiameter / 2);
        var ring = new Pen(parameter.MainTextBrush, 0.8);

        // Inset guide ring: keeps the bold letters clear of the pill's anti-aliased rim.
        var ringRadius = ((pillDiameter - 0.8) / 2).AtLeast(0);
        // The 0.8 pen straddles the ellipse outline, so shrinking the radius by 0.4 keeps the
        // outer edge within the diameter. A 10-pixel pill gets radius 4.6, with its outer edge at
        // 5.0.
        drawingContext?.DrawEllipse(null, ring, pillCentre, ringRadius, ringRadius);

        // Optically centre the cap height and the ink run inside the ring
        var textOrigin = new Point(
            pillCentre.X - (badge.OverhangLeading + glyphWidth / 2),
            pillCentre.Y - (badge.Baseline - metricCapsHeight / 2));

        // Subtracting the leading overhang plus half the ink width puts the middle of the visible
        // letters on the pill centre. Subtracting the baseline minus half the cap height puts the
        // middle of the capitals on the centre line.
        drawingContext?.DrawText(badge, textOrigin);

        return pillDiameter + AiBadgeGap;
    }

    /// <summary>
    /// Measures the natural, untruncated width of prefix, AI pill, main text and postfix added
    /// together. It uses the same blank, typeface and available-space checks as RenderText, so a
    /// result of 0 means nothing would be drawn. OnRender compares this total with the item's width
    /// to decide whether the overflow adorner is needed.
    /// </summary>
    internal double GetTextWidth(double iconWidth, DocumentSubAnnotationItemParameters parameter)
    {
        string mainText = parameter.MainText ?? string.Empty;
        if (SubAnnotation!.IsHighlighted)
            mainText = GetICAModeUserName(mainText, SubAnnotation);
        string prefixText = parameter.PrefixText ?? string.Empty;
        string postfixText = parameter.PostfixText ?? string.Empty;

        if (string.IsNullOrWhiteSpace(mainText) && string.IsNullOrWhiteSpace(prefixText) && string.IsNullOrWhiteSpace(postfixText))
            return 0;

        if (parameter.Typeface is null)
            return 0;

        double width = 0;

        var left = parameter.Padding.Left + iconWidth;

        if (parameter.RenderSize.Width - parameter.Padding.Right <= left)
            return 0;

        var prePostfixTextForeground = parameter.PrePostfixTextBrush ?? parameter.MainTextBrush;

        if (!string.IsNullOrEmpty(prefixText))
        {
            var formattedText = new FormattedText(prefixText, parameter.Culture, FlowDirection.LeftToRight, parameter.Typeface, parameter.FontSize, prePostfixTextForeground, parameter.PixelsPerDip)
            {
                MaxLineCount = 1,
            };
            width += formattedText.WidthIncludingTrailingWhitespace.RoundUp();
        }

        if (!string.IsNullOrEmpty(mainText))
        {
            // Account for the AI pill (if any)
            width += MeasureAiPillWidth(parameter);

            var formattedText = new FormattedText(mainText, parameter.Culture, FlowDirection.LeftToRight, parameter.Typeface, parameter.FontSize, parameter.MainTextBrush, parameter.PixelsPerDip)
            {
                MaxLineCount = 1,
            };
            width += formattedText.WidthIncludingTrailingWhitespace.RoundUp();
        }

        if (!string.IsNullOrEmpty(postfixText))
        {
            var formattedText = new FormattedText(postfixText, parameter.Culture, FlowDirection.LeftToRight, parameter.Typeface, parameter.FontSize, prePostfixTextForeground, parameter.PixelsPerDip)
            {
                MaxLineCount = 1,
            };
            width += formattedText.WidthIncludingTrailingWhitespace.RoundUp();
        }

        return width;
    }

    /// <summary>
    /// Picks the main text brush: dark grey #404040 when the background is null or not a solid
    /// colour, otherwise the colour AppropriateForegroundColor returns for the background colour. A
    /// new frozen brush is created on every call.
    /// </summary>
    private Brush? ComputeForegroundColor()
    {
        // rgb(64,64,64)
        Brush darkBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#404040".NlsNeutral())!);
        darkBrush.Freeze();

        if (Background is null)
            return darkBrush;

        if (Background is not SolidColorBrush background)
            return darkBrush;

        Brush foregroundBrush = new SolidColorBrush(background.Color.AppropriateForegroundColor());
        foregroundBrush.Freeze();
        return foregroundBrush;
    }

    #region Drag/Drop

    /// <summary>
    /// Release and move go to DragHelper before base handling, completing the sequence started in
    /// OnMouseLeftButtonDown.
    /// </summary>
    protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
    {
        DragHelper.OnMouseLeftButtonUp(this, e);
        base.OnMouseLeftButtonUp(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        DragHelper.OnMouseMove(this, e);
        base.OnMouseMove(e);
    }

    #endregion Drag/Drop

    #region IDragClientWithImageProvider Members

    /// <summary>
    /// DragHelper drags this item, and the drag image is rendered from this item's visuals.
    /// </summary>
    UIElement IDragClient.DragSource => this;

    DragImageProvider IDragClientWithImageProvider.GetDragImageProvider()
    {
        return new VisualsDragImageProvider(this);
    }

    /// <summary>
    /// The drag payload comes from the document business logic, reached through the
    /// sub-annotation's annotation, category, manager and host. Any null link along that chain
    /// yields null.
    /// </summary>
    DataObject? IDragClient.GetDragDataObject()
    {
        return SubAnnotation?.ContainerAnnotation?.Category?.AnnotationManager?.AnnotationManagerHost?.DocumentBusinessLogic?.GetDragDataObject(SubAnnotation);
    }

    void IDragClient.DragComplete(DataObject dataObject, DragDropEffects effects)
    {
        // do nothing
    }

    #endregion IDragClientWithImageProvider Members

    #region IDropClient Members

    /// <summary>
    /// Drag enter starts the margin's auto-scroll; drag leave and drop end it.
    /// </summary>
    protected override void OnDragEnter(DragEventArgs e)
    {
        DropHelper.OnDragEnter(this, e);
        GetDocumentMargin()?.StartAutoScroll();
        base.OnDragEnter(e);
    }

    protected override void OnDragOver(DragEventArgs e)
    {
        DropHelper.OnDragOver(this, e);
        base.OnDragOver(e);
    }

    protected override void OnDragLeave(DragEventArgs e)
    {
        DropHelper.OnDragLeave(this, e);
        GetDocumentMargin()?.EndAutoScroll();
        base.OnDragLeave(e);
    }

    protected override void OnDrop(DragEventArgs e)
    {
        DropHelper.OnDrop(this, e);
        GetDocumentMargin()?.EndAutoScroll();
        base.OnDrop(e);
    }

    /// <summary>
    /// Query returns null and perform returns None when there is no margin or sub-annotation.
    /// Otherwise the margin decides, given the container annotation and this sub-annotation.
    /// </summary>
    DragDropEffects? IDropClient.QueryDrop(DragEventArgs e)
    {
        return DropAction(null, (margin, annotation, subAnnotation) => margin.QueryDrop(e, annotation, subAnnotation));
    }

    DragDropEffects IDropClient.PerformDrop(DragEventArgs e)
    {
        return DropAction(DragDropEffects.None, (margin, annotation, subAnnotation) => margin.PerformDrop(e, annotation, subAnnotation));
    }

    /// <summary>
    /// Shared guard for both drop entry points. It resolves the margin and the sub-annotation, then
    /// passes both, plus the container annotation, to the callback.
    /// </summary>
    private TResult DropAction<TResult>(TResult defaultValue, Func<DocumentMargin, Annotation, SubAnnotation, TResult> action)
    {
        if (GetDocumentMargin() is not { } margin)
            return defaultValue;

        if (SubAnnotation is not { } subAnnotation)
            return defaultValue;

        return action(margin, subAnnotation.ContainerAnnotation!, subAnnotation);
    }

    #endregion IDropClient Members

    #region Utility

    /// <summary>
    /// Walks from the ItemsControl that owns this item's container up the visual tree to the first
    /// DocumentMarginItem. Returns null when this item is not in an items control or no such
    /// ancestor exists.
    /// </summary>
    private DocumentMarginItem? GetDocumentMarginItem()
    {
        DependencyObject? item = ItemsControl.ItemsControlFromItemContainer(this);
        DocumentMarginItem? marginItem = null;
        while (item is not null)
        {
            marginItem = item as DocumentMarginItem;
            if (marginItem is not null)
                break;
            item = VisualTreeHelper.GetParent(item);
        }
        return marginItem;
    }

    /// <summary>
    /// Cached margin, set the first time GetDocumentMargin finds one. A failed lookup is retried on
    /// the next call.
    /// </summary>
    private DocumentMargin? MarginControl;

    /// <summary>
    /// The margin is the ItemsControl that generated the enclosing DocumentMarginItem as its
    /// container.
    /// </summary>
    private DocumentMargin? GetDocumentMargin()
    {
        if (MarginControl is null)
        {
            var item = GetDocumentMarginItem();
            if (item is not null)
                MarginControl = (ItemsControl.ItemsControlFromItemContainer(item) as DocumentMargin)!;
        }

        return MarginControl;
    }

    /// <summary>
    /// Cached result of FindScrollViewer.
    /// </summary>
    private ScrollViewer? VerticalScrollViewer;
    /// <summary>
    /// Overflow adorner currently in the adorner layer, or null. OnRender replaces it and the
    /// Unloaded handler removes it.
    /// </summary>
    private DocumentSubAnnotationItemAdorner? SubAnnotationItemAdorner;

    /// <summary>
    /// Walks up the visual tree from start to the first ScrollViewer named
    /// PART_VerticalScrollViewer and caches it. Once cached, start is ignored and the cached viewer
    /// is returned.
    /// </summary>
    private ScrollViewer? FindScrollViewer(DependencyObject start)
    {
        if (VerticalScrollViewer is null)
        {
            DependencyObject? source = start;
            while (source != null)
            {
                if (source is ScrollViewer scrollViewer && scrollViewer.Name.Equals("PART_VerticalScrollViewer"))
                {
                    VerticalScrollViewer = scrollViewer;
                    break;
                }

                source = VisualTreeHelper.GetParent(source);
            }
        }
        return VerticalScrollViewer;
    }

    #endregion Utility

    #region IDropClient/IDragClient wrappers

    /// <summary>
    /// Explicit interface members that forward the drag and drop helpers' property access to this
    /// control's own dependency properties.
    /// </summary>
    object? IDropClient.GetValue(DependencyProperty dp) => GetValue(dp);
    void IDropClient.SetValue(DependencyProperty dp, object? value) => SetValue(dp, value);
    object? IDragClient.GetValue(DependencyProperty dp) => GetValue(dp);
    void IDragClient.SetValue(DependencyProperty dp, object? value) => SetValue(dp, value);

    #endregion IDropClient/IDragClient wrappers

    /// <summary>
    /// Exposes the owner's IconTooltip as IItemWithComment.CommentText, read again on each access.
    /// </summary>
    private class ItemWithCommentWrapper(DocumentSubAnnotationItem owner) : IItemWithComment
    {
        private readonly DocumentSubAnnotationItem Owner = owner;

        public string? CommentText => Owner.IconTooltip;
    }
}
