using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// The selected annotation groups. <see cref="OverlayContents"/> lets the overlay show the
    /// selected groups above the others.
    /// </summary>
    public sealed class SelectedAnnotationGroupsCollection : AnnotationStateCollectionBase<AnnotationGroup>
    {
        internal readonly SpatialCollection<AnnotationGroup> OverlayContents;

        internal SelectedAnnotationGroupsCollection(AnnotationManager manager)
            : base(manager)
        {
            OverlayContents = new OverlaySelectedAnnotationGroups(this);
        }

        protected override void SetItemState(AnnotationGroup item, bool value) => item.IsSelected = value;

        protected override void OnItemStateChanged(AnnotationGroup item, bool value) => Manager.OnAnnotationGroupSelectedChanged(item, value);

        protected override void OnCleared() => Manager.OnAnnotationGroupSelectedCleared();

        private sealed class OverlaySelectedAnnotationGroups : SpatialCollection<AnnotationGroup>
        {
            private readonly SelectedAnnotationGroupsCollection Contents;

            public OverlaySelectedAnnotationGroups(SelectedAnnotationGroupsCollection contents)
                : base(contents, contents, contents, contents)
            {
                Contents = contents;
            }

            protected override Rect GetExtent()
            {
                IAnnotationManagerHost host = Contents.Manager.AnnotationManagerHost;
                return host == null ? Rect.Empty : new Rect(host.ScrollExtent);
            }

            protected override IEnumerable<int> Query(Rect rectangle)
            {
                return Enumerable.Range(0, Count)
                    .Where(idx => this[idx].Bounds.IsVisibleInViewbox(rectangle.Left, rectangle.Right, rectangle.Top, rectangle.Bottom));
            }
        }
    }
}
