/*
 * A control with no behaviour of its own; its appearance comes entirely from the theme style keyed
 * to its type.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

internal class AuxiliaryContentLocationControl : System.Windows.Controls.Control
{
    static AuxiliaryContentLocationControl()
    {
        System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (AuxiliaryContentLocationControl), new FrameworkPropertyMetadata((object) typeof (AuxiliaryContentLocationControl)));
    }

    public AuxiliaryContentLocationControl()
    {
    }
}
