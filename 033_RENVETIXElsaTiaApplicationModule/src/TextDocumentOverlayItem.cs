/*
 * Container that the text overlay creates for each of its items. It adds a Control-valued
 * TimestampReference dependency property to the base overlay item and hands its owning overlay to
 * the base constructor.
 */
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;

internal class TextDocumentOverlayItem : DocumentOverlayItem
{
    //
    // TimestampReference
    //
    public static readonly DependencyProperty TimestampReferenceProperty = DependencyProperty.Register(
        "TimestampReference",
        typeof(Control),
        typeof(TextDocumentOverlayItem),
        new PropertyMetadata(
            null,
            TimestampReferenceChanged
        )
    );

    public Control TimestampReference
    {
        get => (Control)GetValue(TimestampReferenceProperty);
        set => SetValue(TimestampReferenceProperty, value);
    }

    private static void TimestampReferenceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var overlayItem = (TextDocumentOverlayItem)d;
    }

    /// <summary>
    /// The text overlay passes itself here when it generates containers, so each item is tied to
    /// the overlay that created it.
    /// </summary>
    public TextDocumentOverlayItem(DocumentOverlay documentOverlay) : base(documentOverlay)
    {
    }
}
