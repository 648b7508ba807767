using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// Every annotation has an associated category. The manager holds the list of categories.
    /// </summary>
    public class AnnotationCategory : INotifyPropertyChanged
    {
        private int _Order;
        /// <summary>
        /// Categories are visible until hidden.
        /// </summary>
        private bool _IsVisible = true;
        private readonly AnnotationManager _AnnotationManager;

        /// <summary>
        /// Indicates whether annotations of this category are layed out in tracks per category or as a single track.
        /// The value must be passed through the manager into the master layout. The manager cannot simply enter the
        /// category setting, because the layout also needs the bounds margin width to know when to re-layout its tracks.
        /// </summary>
        internal readonly bool LayoutInTracks;

        public int Order
        {
            get { return _Order; }
            set
            {
                // Assigning the current value raises no PropertyChanged.
                if (_Order == value) return;

                _Order = value;

                OnPropertyChanged(nameof(Order));
            }
        }

        public bool IsVisible
        {
            get { return _IsVisible; }
            set
            {
                // Assigning the current value raises no PropertyChanged.
                if (_IsVisible == value) return;

                _IsVisible = value;

                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public AnnotationManager AnnotationManager => _AnnotationManager;

        public AnnotationCategory(AnnotationManager annotationManager, int order)
            : this(annotationManager, order, true)
        {
        }

        public AnnotationCategory(AnnotationManager annotationManager, int order, bool layoutInTracks)
        {
            // Throws when the manager is null, so AnnotationManager is never null afterwards.
            Contract.RequiresNotNull(annotationManager, nameof(annotationManager));

            _AnnotationManager = annotationManager;

            // No handler can be attached yet, so the event raised here is not observed.
            Order = order;
            LayoutInTracks = layoutInTracks;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The category of the margin's full annotations, which can show entity and user icons beside
    /// their labels.
    /// </summary>
    public class FullAnnotationCategory : AnnotationCategory
    {
        private bool _ShowEntityIcons = true;
        private bool _ShowUserIcons;

        public FullAnnotationCategory(AnnotationManager annotationManager, int order, bool layoutInTracks)
            : base(annotationManager, order, layoutInTracks)
        {
        }

        /// <summary>
        /// Whether the annotations show the icon of their entity.
        /// </summary>
        public bool ShowEntityIcons
        {
            get { return _ShowEntityIcons; }
            set
            {
                if (_ShowEntityIcons == value) return;

                _ShowEntityIcons = value;

                OnPropertyChanged(nameof(ShowEntityIcons));
            }
        }

        /// <summary>
        /// Whether the annotations show the icon of the user who made them.
        /// </summary>
        public bool ShowUserIcons
        {
            get { return _ShowUserIcons; }
            set
            {
                if (_ShowUserIcons == value) return;

                _ShowUserIcons = value;

                OnPropertyChanged(nameof(ShowUserIcons));
            }
        }
    }
}
