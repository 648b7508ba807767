using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// A set of annotations that share one place in the document (a quotation or a free selection).
    /// The group holds the bounds, the selection and highlight state and the margin track that the
    /// layout assigns.
    /// </summary>
    public abstract class AnnotationGroup : AnnotationBase
    {
        private readonly AnnotationManager _Manager;
        private readonly Annotation[] _Annotations;
        private AnnotationBounds _Bounds = AnnotationBounds.Invalid;
        private AnnotationBounds _PartialBounds = AnnotationBounds.Invalid;
        private bool _IsSelected;
        private bool _IsHighlighted;
        private bool _ShowResizeHandles;
        private int _Track;
        private int _Subtrack;
        private int _ZIndex;

        /// <summary>
        /// The layout context of the operation that currently runs inside
        /// <see cref="InAnnotationLayoutContext"/>, null otherwise.
        /// </summary>
        protected AnnotationRefreshAndLayoutContext CurrentLayoutContext { get; private set; }

        protected AnnotationGroup(AnnotationManager manager, AnnotationRefreshAndLayoutContext context, params Annotation[] annotations)
        {
            Contract.RequiresNotNull(manager, nameof(manager));
            _Manager = manager;

            // Null entries are dropped; every annotation points back to this group.
            _Annotations = annotations == null ? [] : [.. annotations.Where(a => a != null)];
            foreach (Annotation annotation in _Annotations)
                annotation.Group = this;
        }

        public override AnnotationManager Manager => _Manager;

        /// <summary>
        /// The annotations of this group.
        /// </summary>
        public IReadOnlyList<Annotation> Annotations => _Annotations;

        /// <summary>
        /// The bounds as last computed by the host.
        /// </summary>
        public AnnotationBounds Bounds => _Bounds;

        /// <summary>
        /// The bounds as last delivered by the host's bounds request, which may cover only the
        /// part of the group that the viewer has resolved so far.
        /// </summary>
        public AnnotationBounds PartialBounds => _PartialBounds;

        /// <summary>
        /// Stores new bounds. Outside a layout pass the manager is told, so that it lays out the
        /// margin again for this group.
        /// </summary>
        /// <param name="bounds">The new bounds.</param>
        /// <param name="inLayout">True when called by the layout itself.</param>
        /// <param name="context">The refresh and layout context.</param>
        public void SetBounds(AnnotationBounds bounds, bool inLayout, AnnotationRefreshAndLayoutContext context)
        {
            bool boundsChanged = _Bounds != bounds;
            bool partialChanged = _PartialBounds != bounds;
            _PartialBounds = bounds;
            _Bounds = bounds;

            if (partialChanged)
                OnPropertyChanged(nameof(PartialBounds));
            if (!boundsChanged)
                return;

            OnPropertyChanged(nameof(Bounds));
            Manager.RequeryOverlay();

            if (!inLayout && context != null)
                Manager.AnnotationBoundsChanged(context, new[] { this });
        }

        /// <summary>
        /// Drops the bounds (for example when the viewer has collapsed the group's place).
        /// </summary>
        /// <returns>True when the group had bounds before.</returns>
        public bool Invalidate(bool inLayout, AnnotationRefreshAndLayoutContext context)
        {
            if (_Bounds == AnnotationBounds.Invalid && _PartialBounds == AnnotationBounds.Invalid)
                return false;

            SetBounds(AnnotationBounds.Invalid, inLayout, context);
            return true;
        }

        /// <summary>
        /// Whether the group is selected; kept in step with the manager's selected groups.
        /// </summary>
        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                if (_IsSelected == value)
                    return;
                _IsSelected = value;

                if (value)
                    Manager.SelectedAnnotationGroups.Add(this);
                else
                    Manager.SelectedAnnotationGroups.Remove(this);

                OnPropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Whether the group is highlighted; kept in step with the manager's highlighted groups.
        /// </summary>
        public bool IsHighlighted
        {
            get { return _IsHighlighted; }
            set
            {
                if (_IsHighlighted == value)
                    return;
                _IsHighlighted = value;

                if (value)
                    Manager.HighlightedAnnotationGroups.Add(this);
                else
                    Manager.HighlightedAnnotationGroups.Remove(this);

                OnPropertyChanged(nameof(IsHighlighted));
            }
        }

        /// <summary>
        /// Whether the overlay shows resize handles for this group.
        /// </summary>
        public bool ShowResizeHandles
        {
            get { return _ShowResizeHandles; }
            set
            {
                if (_ShowResizeHandles == value)
                    return;
                _ShowResizeHandles = value;
                OnPropertyChanged(nameof(ShowResizeHandles));
            }
        }

        /// <summary>
        /// The margin track that the layout assigned.
        /// </summary>
        public int Track
        {
            get { return _Track; }
            set
            {
                if (_Track == value)
                    return;
                _Track = value;
                OnPropertyChanged(nameof(Track));
            }
        }

        /// <summary>
        /// The sub-track within <see cref="Track"/> that the layout assigned.
        /// </summary>
        public int Subtrack
        {
            get { return _Subtrack; }
            set
            {
                if (_Subtrack == value)
                    return;
                _Subtrack = value;
                OnPropertyChanged(nameof(Subtrack));
            }
        }

        /// <summary>
        /// The stacking order of the group's margin items.
        /// </summary>
        public int ZIndex
        {
            get { return _ZIndex; }
            set
            {
                if (_ZIndex == value)
                    return;
                _ZIndex = value;
                OnPropertyChanged(nameof(ZIndex));
            }
        }

        /// <summary>
        /// Runs <paramref name="action"/> with <paramref name="context"/> as the current layout
        /// context, so that changes it causes (for example through bindings) use that context.
        /// </summary>
        protected void InAnnotationLayoutContext(AnnotationRefreshAndLayoutContext context, Action action)
        {
            Contract.RequiresNotNull(action, nameof(action));
            AnnotationRefreshAndLayoutContext previous = CurrentLayoutContext;
            try
            {
                action();
            }
            finally
            {
                CurrentLayoutContext = previous;
            }
        }

        /// <summary>
        /// The context for a change: the current one, or a new one of the given reason.
        /// </summary>
        protected AnnotationRefreshAndLayoutContext GetLayoutContext(AnnotationRefreshAndLayoutReason reason)
        {
            return CurrentLayoutContext ?? AnnotationRefreshAndLayoutContext.Create(Manager.AnnotationManagerHost, reason);
        }

        public override string ToString()
        {
            return $"{GetType().Name} {Bounds}".NlsNeutral();
        }
    }
}
