/*
 * A grid view whose control style and row container style are both looked up by its own type, the
 * container style under a component resource key of this type.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Lists;

public class HierarchicalGenericGridView : GenericGridView
{
    protected override object DefaultStyleKey => typeof( HierarchicalGenericGridView );

    protected override object? ItemContainerDefaultStyleKey => new ComponentResourceKey( typeof( HierarchicalGenericGridView ), "ListViewItemContainerStyle".NlsNeutral() );
}
