namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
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
