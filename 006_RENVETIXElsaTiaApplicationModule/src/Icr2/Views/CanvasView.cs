/*
 * A control whose static constructor makes it take its default style keyed by its own type, so its
 * look comes from that style.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

public class CanvasView : Control
{
    static CanvasView()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(CanvasView),
                                                 new FrameworkPropertyMetadata(typeof(CanvasView)));
    }
}
