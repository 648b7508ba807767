using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

/// <summary>
/// Extension methods for TreeViewItem.
/// </summary>
public static class TreeViewItemExt
{
    //Returns the level of the current item in the tree hierarchy
    public static int GetDepth(this TreeViewItem item)
    {
        // A top-level row has no TreeViewItem ancestor, so its depth stays 0.
        int depth = 0;
        while ((item = item.GetAncestor<TreeViewItem>()) is not null)
        {
            depth++;
        }
        return depth;
    }
}
