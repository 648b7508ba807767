/*
 * Six list regions the mouse can be over, such as header, scrollbar and group item.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Lists;

internal enum MouseIsOver
{
    ListItem,
    EmptyArea,
    Header,
    HeaderSeparator,
    Scrollbar,
    GroupItem
}
