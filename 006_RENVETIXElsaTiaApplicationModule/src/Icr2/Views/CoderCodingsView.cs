/*
 * A control whose static constructor makes it use a default style keyed by its own type, which
 * supplies its template and appearance.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

public class CoderCodingsView : Control
{
    static CoderCodingsView()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(CoderCodingsView),
                                                 new FrameworkPropertyMetadata(typeof(CoderCodingsView)));
    }
}
