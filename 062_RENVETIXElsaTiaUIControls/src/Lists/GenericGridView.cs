namespace RENVETIX.ElsaTia.UI.Controls.Lists;

using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

/// <summary>
/// Grid view of the generic lists: its look and the look of its rows come from the styles found
/// under this type's keys.
/// </summary>
public class GenericGridView : GridView
{
    protected override object DefaultStyleKey => typeof( GenericGridView );

    /// <summary>
    /// The rows' style is registered under this type and a fixed name.
    /// </summary>
    protected override object? ItemContainerDefaultStyleKey => new ComponentResourceKey( typeof( GenericGridView ), "ListViewItemContainerStyle".NlsNeutral() );
}
