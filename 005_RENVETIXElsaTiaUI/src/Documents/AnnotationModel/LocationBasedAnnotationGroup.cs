using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.Selection;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// An annotation group placed at a location of the document. The final location is the
    /// accepted one (for quotations bound to the quotation's location); while a select, move or
    /// resize session runs, the current location overrides it.
    /// </summary>
    public abstract class LocationBasedAnnotationGroup : AnnotationGroup
    {
        private ILocation _CurrentLocation;
        private GetOrCreateQuotationHelper _QuotationHelper;
        private bool _QuotationHelperCreated;

        protected LocationBasedAnnotationGroup(AnnotationManager manager, AnnotationRefreshAndLayoutContext context, params Annotation[] annotations)
            : base(manager, context, annotations)
        {
        }

        public static readonly DependencyProperty FinalLocationProperty =
            DependencyProperty.Register(nameof(FinalLocation), typeof(ILocation), typeof(LocationBasedAnnotationGroup),
                new PropertyMetadata(null, OnFinalLocationChanged));

        /// <summary>
        /// The accepted location of the group.
        /// </summary>
        public ILocation FinalLocation
        {
            get { return (ILocation)GetValue(FinalLocationProperty); }
            set { SetValue(FinalLocationProperty, value); }
        }

        /// <summary>
        /// The location of a running session; null when no session changes the group.
        /// </summary>
        public ILocation CurrentLocation => _CurrentLocation;

        /// <summary>
        /// The location shown: the session's location if there is one, else the final location.
        /// </summary>
        public ILocation Location => _CurrentLocation ?? FinalLocation;

        /// <summary>
        /// The helper that gets or creates the quotation for this group's location. Made on first
        /// use and dropped whenever the location changes.
        /// </summary>
        public GetOrCreateQuotationHelper QuotationHelper
        {
            get
            {
                if (!_QuotationHelperCreated)
                {
                    _QuotationHelper = CreateQuotationHelper();
                    _QuotationHelperCreated = true;
                }
                return _QuotationHelper;
            }
        }

        /// <summary>
        /// Creates the quotation helper for the current location; null when there is none.
        /// </summary>
        protected virtual GetOrCreateQuotationHelper CreateQuotationHelper()
        {
            return null;
        }

        /// <summary>
        /// Sets the location of a running session.
        /// </summary>
        public void SetCurrentLocation(ILocation location, AnnotationRefreshAndLayoutContext context)
        {
            if (Equals(_CurrentLocation, location))
                return;
            _CurrentLocation = location;
            OnPropertyChanged(nameof(CurrentLocation));
            OnLocationChanged(context);
        }

        /// <summary>
        /// Makes the session's location the final one and ends the override.
        /// </summary>
        public void AcceptCurrentLocation(AnnotationRefreshAndLayoutContext context)
        {
            ILocation location = _CurrentLocation;
            if (location == null)
                return;

            // When the final location changes, its change callback reports the new location;
            // otherwise the end of the override is reported here.
            bool finalLocationChanges = !Equals(FinalLocation, location);
            InAnnotationLayoutContext(context, () =>
            {
                // SetCurrentValue keeps a binding on FinalLocation in place.
                _CurrentLocation = null;
                SetCurrentValue(FinalLocationProperty, location);
            });
            OnPropertyChanged(nameof(CurrentLocation));
            if (!finalLocationChanges)
                OnLocationChanged(context);
        }

        /// <summary>
        /// Drops the session's location, so the group shows its final location again.
        /// </summary>
        public void ResetCurrentLocation(AnnotationRefreshAndLayoutContext context)
        {
            if (_CurrentLocation == null)
                return;
            _CurrentLocation = null;
            OnPropertyChanged(nameof(CurrentLocation));
            OnLocationChanged(context);
        }

        /// <summary>
        /// Called when a move or resize session on this group completes; returns true when the
        /// change was applied to the underlying object.
        /// </summary>
        protected internal virtual bool SizeOrMoveSessionCompleted(SizeOrMoveSession session)
        {
            return false;
        }

        /// <summary>
        /// Called when <see cref="Location"/> changed.
        /// </summary>
        protected virtual void OnLocationChanged(AnnotationRefreshAndLayoutContext context)
        {
            _QuotationHelper = null;
            _QuotationHelperCreated = false;
            OnPropertyChanged(nameof(Location));
            OnPropertyChanged(nameof(QuotationHelper));
        }

        private static void OnFinalLocationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var group = (LocationBasedAnnotationGroup)d;
            // While a session overrides the location, the shown location does not change.
            if (group._CurrentLocation != null)
                return;
            group.OnLocationChanged(group.GetLayoutContext(AnnotationRefreshAndLayoutReason.AnnotationGroupLocationChanged));
        }
    }
}
