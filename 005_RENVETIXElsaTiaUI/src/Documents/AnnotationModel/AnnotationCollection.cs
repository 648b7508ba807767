using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Resources;
using LinearGradientBrush = System.Windows.Media.LinearGradientBrush;
using Point = System.Windows.Point;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// Adds a collection to the AnnotationManager and maintains it with notifications from individual annotations.
    /// Annotations notify the collection through the AnnotationManager about property change events allowing the
    /// collection to maintain dynamic sorting relative to the spatial location of annotations. Annotations also
    /// notify the collection every time they gain or loose property changed bindings by their viewmodels.
    ///
    /// The collection further owns master layout and the master extent.
    /// </summary>
    internal sealed class AnnotationCollection : AnnotationCollectionBase<Annotation>
    {
        private readonly AnnotationManager Manager;

        internal readonly MarginSpatialAnnotationCollection MarginContents;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnnotationCollection"/> class.
        /// </summary>
        /// <param name="manager">The annotation manager.</param>
        /// <exception cref="ArgumentNullException">manager</exception>
        internal AnnotationCollection(AnnotationManager manager)
            : base(manager)
        {
            Contract.RequiresNotNull(manager, nameof(manager));

            Manager = manager;

            // Must follow the Manager assignment, because the margin collection reads
            // contents.Manager in its constructor.
            MarginContents = new MarginSpatialAnnotationCollection(this);
        }

        internal class MarginSpatialAnnotationCollection : SpatialCollection<Annotation>
        {
            #region Fields

            private readonly AnnotationCollection AnnotationCollection;

            #endregion

            public MarginSpatialAnnotationCollection(AnnotationCollection contents)
                : base(contents)
            {
                AnnotationCollection = contents;

                // The host must already exist here. Its event keeps a reference to this collection
                // for as long as the host lives.
                contents.Manager.AnnotationManagerHost.ScrollExtentChanged += ScrollExtentChanged;
            }

            private void ScrollExtentChanged(object sender, ScrollExtentChangedEventArgs e)
            {
                // Only vertical extent changes trigger a refresh, because Query looks only at the
                // top and bottom of the rectangle.
                if (e.HarVerticalExtentChanged)
                {
                    OnExtentChanged();
                }
            }

            protected override Rect GetExtent()
            {
                // Without a host, the extent is empty.
                if (AnnotationCollection.Manager.AnnotationManagerHost == null)
                {
                    return Rect.Empty;
                }

                return new Rect(AnnotationCollection.Manager.AnnotationManagerHost.ScrollExtent);
            }

            /// <summary>
            /// Each annotation is tested in index order, so the cost grows with Count. The
            /// horizontal part of the rectangle is ignored.
            /// </summary>
            protected override IEnumerable<int> Query(Rect rectangle)
            {
                double top = rectangle.Top;
                double bottom = rectangle.Bottom;

                return 0.To(Count)
                    .Where(idx => IsAnnotationVisible(idx, top, bottom));
            }

            private bool IsAnnotationVisible(int index, double top, double bottom)
            {
                return this[index].Bounds.IsVisibleInVerticalViewbox(top, bottom);
            }
        }
    }
}
