using RENVETIX.ElsaTia.UI.Documents.Overlay;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;
// ReSharper disable once InconsistentNaming
internal class TextDocumentOverlay3 : DocumentOverlay
{
    /// <summary>
    /// Template for the chrome drawn when an annotation is resized. Defaults to null, so nothing is
    /// applied until a style or the caller sets it.
    /// </summary>
    public static readonly DependencyProperty ResizeAnnotationChromeProperty =
        DependencyProperty.Register(
            "ResizeAnnotationChrome",
            typeof(ControlTemplate),
            typeof(TextDocumentOverlay3),
            new PropertyMetadata(null!)
        );

    /// <summary>
    /// Static so the default style key is overridden once per type, before any instance looks up
    /// its theme style.
    /// </summary>
    static TextDocumentOverlay3()
    {
        // if we don't do this then, there could be a conflict when two types are available for binding to a Grid's type,
        // e.g. DocumentOverlay and any other type that derives from Control or TextDocumentOverlay and DocumentOverlay ...
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(TextDocumentOverlay3),
            new FrameworkPropertyMetadata(typeof(TextDocumentOverlay3))
        );
    }

    /// <summary>
    /// Background is cleared here so the overlay does not pick up the parent's background.
    /// </summary>
    public TextDocumentOverlay3()
    {
        // Do not inherit from parent !!!
        Background = null;
    }

    public ControlTemplate ResizeAnnotationChrome
    {
        get => (ControlTemplate)GetValue(ResizeAnnotationChromeProperty);
        set => SetValue(ResizeAnnotationChromeProperty, value);
    }

    /// <summary>
    /// Every item the overlay generates is wrapped in a TextDocumentOverlayItem that holds a
    /// reference back to this overlay.
    /// </summary>
    protected override DependencyObject GetContainerForItemOverride() => new TextDocumentOverlayItem(this);
}
