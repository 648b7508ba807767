/*
 * A ListView view whose default style is looked up by its own type.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Lists;

using System.Windows.Controls;

public class GenericTreemapView : ViewBase
{
    protected override object DefaultStyleKey => typeof( GenericTreemapView );
}
