using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// The manager's annotation groups, a set in insertion (or sorted) order. Adding or removing a
    /// group adds or removes its annotations in the manager's annotation collection; a removed
    /// group is deselected and unhighlighted. <see cref="OverlayContents"/> serves the overlay.
    /// </summary>
    internal sealed class AnnotationGroupCollection : AnnotationCollectionBase<AnnotationGroup>, ISet<AnnotationGroup>
    {
        private readonly AnnotationManager Manager;

        internal readonly OverlaySpatialAnnotationGroupCollection OverlayContents;

        internal AnnotationGroupCollection(AnnotationManager manager)
            : base(manager)
        {
            Manager = manager;
            OverlayContents = new OverlaySpatialAnnotationGroupCollection(this, manager);
        }

        public bool Add(AnnotationGroup item)
        {
            Contract.RequiresNotNull(item, nameof(item));
            if (Contains(item))
                return false;

            AddItems(new[] { item });
            Manager._Annotations.AddItems(item.Annotations);
            return true;
        }

        void ICollection<AnnotationGroup>.Add(AnnotationGroup item) => Add(item);

        public bool Remove(AnnotationGroup item)
        {
            if (item == null || !Contains(item))
                return false;

            RemoveItems(new[] { item });
            Manager._Annotations.RemoveItems(item.Annotations);
            Released(item);
            return true;
        }

        public void Clear()
        {
            AnnotationGroup[] groups = this.ToArray();
            ClearItems();
            Manager._Annotations.ClearItems();
            foreach (AnnotationGroup group in groups)
                Released(group);
        }

        private static void Released(AnnotationGroup group)
        {
            group.IsSelected = false;
            group.IsHighlighted = false;
        }

        bool ICollection<AnnotationGroup>.IsReadOnly => false;

        public void CopyTo(AnnotationGroup[] array, int arrayIndex)
        {
            foreach (AnnotationGroup group in this)
                array[arrayIndex++] = group;
        }

        public void UnionWith(IEnumerable<AnnotationGroup> other)
        {
            foreach (AnnotationGroup group in other.ToArray())
                Add(group);
        }

        public void ExceptWith(IEnumerable<AnnotationGroup> other)
        {
            foreach (AnnotationGroup group in other.ToArray())
                Remove(group);
        }

        public void IntersectWith(IEnumerable<AnnotationGroup> other)
        {
            var keep = new HashSet<AnnotationGroup>(other);
            foreach (AnnotationGroup group in this.Where(g => !keep.Contains(g)).ToArray())
                Remove(group);
        }

        public void SymmetricExceptWith(IEnumerable<AnnotationGroup> other)
        {
            foreach (AnnotationGroup group in new HashSet<AnnotationGroup>(other))
            {
                if (!Remove(group))
                    Add(group);
            }
        }

        public bool IsSubsetOf(IEnumerable<AnnotationGroup> other) => new HashSet<AnnotationGroup>(this).IsSubsetOf(other);
        public bool IsSupersetOf(IEnumerable<AnnotationGroup> other) => new HashSet<AnnotationGroup>(this).IsSupersetOf(other);
        public bool IsProperSubsetOf(IEnumerable<AnnotationGroup> other) => new HashSet<AnnotationGroup>(this).IsProperSubsetOf(other);
        public bool IsProperSupersetOf(IEnumerable<AnnotationGroup> other) => new HashSet<AnnotationGroup>(this).IsProperSupersetOf(other);
        public bool Overlaps(IEnumerable<AnnotationGroup> other) => other.Any(Contains);
        public bool SetEquals(IEnumerable<AnnotationGroup> other) => new HashSet<AnnotationGroup>(this).SetEquals(other);

        /// <summary>
        /// The groups seen by the overlay: the extent is the host's scroll extent and a query
        /// returns the groups whose bounds meet the rectangle.
        /// </summary>
        internal sealed class OverlaySpatialAnnotationGroupCollection : SpatialCollection<AnnotationGroup>
        {
            private readonly AnnotationManager Manager;

            public OverlaySpatialAnnotationGroupCollection(AnnotationCollectionBase<AnnotationGroup> contents, AnnotationManager manager)
                : base(contents)
            {
                Manager = manager;
            }

            protected override Rect GetExtent()
            {
                if (Manager.AnnotationManagerHost == null)
                    return Rect.Empty;
                return new Rect(Manager.AnnotationManagerHost.ScrollExtent);
            }

            protected override IEnumerable<int> Query(Rect rectangle)
            {
                return 0.To(Count)
                    .Where(idx => this[idx].Bounds.IsVisibleInViewbox(rectangle.Left, rectangle.Right, rectangle.Top, rectangle.Bottom));
            }
        }
    }
}
