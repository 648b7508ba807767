using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Helpers for view models and controls that hand lists (for instance selected ids) back and
    /// forth through properties.
    /// </summary>
    public static class ViewModelUtilities
    {
        /// <summary>
        /// True when the two lists differ: one is null and the other not, their lengths differ, or
        /// an element differs at the same position. Two nulls, or equal elements in the same
        /// order, count as unchanged.
        /// </summary>
        public static bool HasArrayChanged<T>(IReadOnlyList<T> oldList, IReadOnlyList<T> newList)
        {
            if (ReferenceEquals(oldList, newList))
                return false;
            if (oldList == null || newList == null || oldList.Count != newList.Count)
                return true;

            var comparer = EqualityComparer<T>.Default;
            for (int i = 0; i < oldList.Count; i++)
            {
                if (!comparer.Equals(oldList[i], newList[i]))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Replaces the binding of the target's property by one to the path on the source (through
        /// the converter when one is given). A null source only clears the binding.
        /// </summary>
        public static void Rebind(object source, string path, IValueConverter converter, DependencyObject target, DependencyProperty property, BindingMode mode)
        {
            BindingOperations.ClearBinding(target, property);
            if (source == null)
                return;

            BindingOperations.SetBinding(target, property, new Binding(path) { Source = source, Converter = converter, Mode = mode });
        }
    }
}
