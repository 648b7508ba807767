/*
 * Configures scrolling and zooming for text documents by passing zoom bounds, step factors and
 * menu factors to the base ScrollAndZoomManager. Overscroll is turned off.
 */
using System.Collections.Generic;
using System.Windows;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using static RENVETIX.ElsaTia.UI.Internals.PrimaryZoomClientBase;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;

internal class TextScrollAndZoomManager3 : ScrollAndZoomManager
{
    private const double Minimum = 0.1;

    private const double Maximum = 8.0;

    /// <summary>
    /// Nineteen steps spanning exactly the 0.1 to 8.0 range; 0.5, 1.0, 2.0 and 4.0 are flagged as
    /// large.
    /// </summary>
    private static readonly IReadOnlyList<ZoomValue> TextPredefinedFactors = new List<ZoomValue>(new ZoomValue[19]
    {
        new ZoomValue(0.1),
        new ZoomValue(0.25),
        new ZoomValue(0.5, isLarge: true),
        new ZoomValue(0.6),
        new ZoomValue(0.7),
        new ZoomValue(0.75),
        new ZoomValue(0.8),
        new ZoomValue(0.9),
        new ZoomValue(1.0, isLarge: true),
        new ZoomValue(1.25),
        new ZoomValue(1.5),
        new ZoomValue(1.75),
        new ZoomValue(2.0, isLarge: true),
        new ZoomValue(2.5),
        new ZoomValue(3.0),
        new ZoomValue(3.5),
        new ZoomValue(4.0, isLarge: true),
        new ZoomValue(6.0),
        new ZoomValue(8.0)
    }).AsReadOnly();

    /// <summary>
    /// A shorter list of factors, all taken from the predefined steps.
    /// </summary>
    private static readonly IReadOnlyList<double> TextZoomMenuFactors = new List<double> { 0.5, 0.75, 1.0, 1.25, 1.5, 2.0, 4.0 }.AsReadOnly();

    protected override bool SupportsOverscroll => false;

    /// <summary>
    /// The bounds are passed as literals that match Minimum and Maximum, so changing the range
    /// means editing both places.
    /// </summary>
    public TextScrollAndZoomManager3(DocumentViewerHost host)
        : base(host, 0.1, 8.0, 1.0, 1.0, TextPredefinedFactors, TextZoomMenuFactors)
    {
    }
}
