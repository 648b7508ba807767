/*
 * Walks up the visual tree from an element to its nearest ancestor of a given type.
 */
using System.Windows;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

static class VisualTreeEx
{
    public static T? GetAncestor<T>(this DependencyObject source) where T : DependencyObject
    {
        do
        {
            // Starts from the parent, so the source itself is never returned. The loop stops at
            // the root, where the method returns null.
            source = VisualTreeHelper.GetParent(source);
        } while (source is not null && source is not T);

        return source as T;
    }
}
