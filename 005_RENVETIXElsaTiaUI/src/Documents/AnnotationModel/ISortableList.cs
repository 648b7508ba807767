/*
 * Read-only list that can still be reordered in place, by a Comparison delegate or an IComparer.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel {
    public interface ISortableList<TItem> : IReadOnlyList<TItem> {
        void Sort(System.Comparison<TItem> comparison);
        void Sort(IComparer<TItem> comparer);
    }
}
