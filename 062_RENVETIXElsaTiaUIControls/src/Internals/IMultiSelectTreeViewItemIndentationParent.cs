/*
 * Contract exposing a read-only child item indentation value as a double.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Internals;

internal interface IMultiSelectTreeViewItemIndentationParent
{
    double ChildItemIndentation { get; }
}
