/*
 * A WPF user control that previews an audio or video document, building either a waveform control
 * or a video element as its content according to the content type given at construction. The
 * static factories wrap its constructor in preview providers. When the host calls Display,
 * UpdateViewModel keeps one view model per document, replacing it when the document changes, then
 * pushes the auto-play setting and location into it and opens the player unless the preference is
 * LowResolution. Position changes and size changes move a position indicator over the content, and
 * mouse moves and clicks are turned into a 0–1 fraction of the content width and sent to the view
 * model. ArrangeOverride turns the last displayed location and its co-occurring location into
 * pixel heights that the preview interfaces report.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MediaKit;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Preview
{
    /// <summary>
    /// Interaction logic for MultimediaDocumentPreviewControl.xaml
    /// </summary>
    public partial class MultimediaDocumentPreviewControl : UserControl, ICoocurringPreviewVisual
    {
        #region Fields

        /// <summary>
        /// Set only by the LocationContext overload of Display; ArrangeOverride reads it to compute
        /// the location heights.
        /// </summary>
        private LocationContext CurrentContext;
        /// <summary>
        /// Pixel distance from the start of the merged interval to the end of the displayed
        /// location, reported as IPreviewVisual.LocationHeight.
        /// </summary>
        private double LocationEnd;
        /// <summary>
        /// Pixel offsets of the co-occurring interval, measured from the start of the merged
        /// interval; when no co-occurring location is present they keep their previous values.
        /// </summary>
        private double CoocOffset;
        private double CoocEnd;

        #endregion

        #region Factory Methods
        /// <summary>
        /// The factory lambda ignores its parameters and builds an audio control carrying the given
        /// preference.
        /// </summary>
        public static IDocumentPreviewProvider GetAudioDocumentPreviewProvider(
            DocumentPreviewProviderService.PreviewPreference preference = DocumentPreviewProviderService.PreviewPreference.Normal)
        {
            return new GenericDocumentPreviewProvider<MultimediaDocumentPreviewControl>(
                MediaContentType.Audio,
                (session, parameters) =>
                                new MultimediaDocumentPreviewControl(session, MediaContentType.Audio, preference));
        }
        /// <summary>
        /// Same as the audio factory, but builds a video control.
        /// </summary>
        public static IDocumentPreviewProvider GetVideoDocumentPreviewProvider(
            DocumentPreviewProviderService.PreviewPreference preference = DocumentPreviewProviderService.PreviewPreference.Normal)
        {
            return new GenericDocumentPreviewProvider<MultimediaDocumentPreviewControl>(
                MediaContentType.Video,
                (session, parameters) =>
                                new MultimediaDocumentPreviewControl(session, MediaContentType.Video, preference));
        }
        #endregion

        #region Properties
        public ProjectUiSession Session { get; }

        public MediaContentType ContentType { get; }
        public FrameworkElement PreviewContent { get; }

        /// <summary>
        /// Changes go through ViewModelChanged so that the control's PropertyChanged subscription
        /// always follows the current view model.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(PreviewerViewModel),
            typeof(MultimediaDocumentPreviewControl), new PropertyMetadata(null, ViewModelChanged));

        internal PreviewerViewModel ViewModel
        {
            get { return (PreviewerViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }
        private static void ViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MultimediaDocumentPreviewControl)d).ViewModelChanged(e.OldValue as PreviewerViewModel, e.NewValue as PreviewerViewModel);
        }

        /// <summary>
        /// Detaches from the old view model before attaching to the new one, so a replaced or
        /// disposed view model stops driving the control; a null value only detaches.
        /// </summary>
        private void ViewModelChanged(PreviewerViewModel oldValue, PreviewerViewModel newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= ViewModel_PropertyChanged;
            }
            if (newValue != null)
            {
                newValue.PropertyChanged += ViewModel_PropertyChanged;
            }
        }

        /// <summary>
        /// Set by the content builders to match how the preview content is aligned horizontally;
        /// defaults to Stretch.
        /// </summary>
        public static readonly DependencyProperty HorizontalPlaceholderAlignmentProperty =
            DependencyProperty.Register("HorizontalPlaceholderAlignment", typeof(HorizontalAlignment),
            typeof(MultimediaDocumentPreviewControl), new PropertyMetadata(HorizontalAlignment.Stretch));

        public HorizontalAlignment HorizontalPlaceholderAlignment
        {
            get { return (HorizontalAlignment)GetValue(HorizontalPlaceholderAlignmentProperty); }
            set { SetValue(HorizontalPlaceholderAlignmentProperty, value); }
        }

        /// <summary>
        /// Not assigned anywhere in this class, so it stays Stretch unless it is set from outside.
        /// </summary>
        public static readonly DependencyProperty VerticalPlaceholderAlignmentProperty =
            DependencyProperty.Register("VerticalPlaceholderAlignment", typeof(VerticalAlignment),
            typeof(MultimediaDocumentPreviewControl), new PropertyMetadata(VerticalAlignment.Stretch));

        public VerticalAlignment VerticalPlaceholderAlignment
        {
            get { return (VerticalAlignment)GetValue(VerticalPlaceholderAlignmentProperty); }
            set { SetValue(VerticalPlaceholderAlignmentProperty, value); }
        }

        public DocumentPreviewProviderService.PreviewPreference PreviewPreference { get; }
        #endregion

        #region Constructors
        /// <summary>
        /// Loads only the markup; Session, ContentType and PreviewContent stay unset.
        /// </summary>
        public MultimediaDocumentPreviewControl()
        {
            InitializeComponent();
        }
        public MultimediaDocumentPreviewControl(ProjectUiSession session, MediaContentType contentType) : this(session, contentType, DocumentPreviewProviderService.PreviewPreference.Normal)
        {
        }
        public MultimediaDocumentPreviewControl(ProjectUiSession session, MediaContentType contentType, DocumentPreviewProviderService.PreviewPreference preference)
        {
            Contract.RequiresNotNull(session, "session");

            Session = session;
            ContentType = contentType;

            // Makes bindings in the markup resolve against the control's own properties.
            DataContext = this;

            // Must be assigned before CreateVideoPreviewContent runs, because that method reads it
            // to choose the alignment.
            PreviewPreference = preference;

            // Any content type other than Video gets the waveform content.
            if (contentType == MediaContentType.Video)
            {
                PreviewContent = CreateVideoPreviewContent();
            }
            else
            {
                PreviewContent = CreateAudioPreviewContent();
            }

            // The indicator's pixel position depends on the content's ActualWidth and on where the
            // content sits in its container, so a resize of either one must recompute it.
            PreviewContent.SizeChanged += (s, e) => { UpdatePositionIndicator(); };
            this.SizeChanged += (s, e) => { UpdatePositionIndicator(); };

            // The size handlers fire only after layout, and by then InitializeComponent has
            // assigned the PART_ fields that they use.
            InitializeComponent();
        }
        #endregion

        #region Methods
        private FrameworkElement CreateVideoPreviewContent()
        {
            var element = new VideoElement();

            // LowResolution pins the video to the left and stretches it vertically; other
            // preferences centre it. The placeholder follows the same horizontal alignment.
            if (PreviewPreference == DocumentPreviewProviderService.PreviewPreference.LowResolution)
            {
                element.HorizontalAlignment = HorizontalAlignment.Left;
                element.VerticalAlignment = VerticalAlignment.Stretch;
                HorizontalPlaceholderAlignment = HorizontalAlignment.Left;
            }
            else
            {
                element.HorizontalAlignment = HorizontalAlignment.Center;
                element.VerticalAlignment = VerticalAlignment.Center;
                HorizontalPlaceholderAlignment = HorizontalAlignment.Center;
            }

            return element;
        }
        private FrameworkElement CreateAudioPreviewContent()
        {
            // The waveform stretches over the full width, so a mouse x fraction maps across the
            // whole control.
            var element = new PreviewWaveformControl();
            element.HorizontalAlignment = HorizontalAlignment.Stretch;
            element.VerticalAlignment = VerticalAlignment.Stretch;
            element.Orientation = Orientation.Horizontal;

            HorizontalPlaceholderAlignment = HorizontalAlignment.Stretch;
            return element;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var propertyName = e.PropertyName;

            ViewModel_PropertyChanged(propertyName);
        }
        /// <summary>
        /// A Player change pushes the video view model's VideoPlayer into the video element. A
        /// Position change moves the indicator.
        /// </summary>
        private void ViewModel_PropertyChanged(string propertyName)
        {
            if (propertyName == nameof(PreviewerViewModel.Player))
            {
                var element = PreviewContent as VideoElement;
                var vm = ViewModel as VideoPreviewerViewModel;
                if (vm != null)
                {
                    element.VideoPlayer = vm.VideoPlayer;
                }
            }
            if (propertyName == nameof(PreviewerViewModel.Position))
            {
                UpdatePositionIndicator();
            }
        }

        /// <summary>
        /// Hides the placeholder once the video element reports a rendered buffer, and shows it
        /// again when the element reports that the buffer is not rendered.
        /// </summary>
        private void VideoElement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(VideoElement.IsBufferRendered))
            {
                var isRendered = ((VideoElement)sender).IsBufferRendered;

                if (ViewModel != null)
                {
                    ViewModel.PlaceholderVisibility = isRendered ? Visibility.Collapsed : Visibility.Visible;
                }
            }
        }
        #endregion

        #region ICoocurringPreviewVisual implementation
        public double VerticalCoocLocationOffset => CoocOffset;

        public double VerticalCoocLocationEnd => CoocEnd;

        /// <summary>
        /// For example, an offset of 20 and an end of 80 give a height of 60.
        /// </summary>
        public double CoocLocationHeight => VerticalCoocLocationEnd - VerticalCoocLocationOffset;

        #endregion

        #region IPreviewVisual implementation

        double IPreviewVisual.VerticalLocationOffset => 0;
        /// <summary>
        /// Measured from the start of the merged interval, as computed in ArrangeOverride.
        /// </summary>
        double IPreviewVisual.LocationHeight => LocationEnd;

        /// <summary>
        /// Only stops playback; the view model is kept, so displaying the same document again
        /// reuses it.
        /// </summary>
        void IPreviewVisual.Clear(IPreviewer previewer)
        {
            VerifyAccess();

            if (ViewModel != null)
            {
                ViewModel?.Stop();
            }

        }

        void IPreviewVisual.Display(IPreviewer previewer, LocationContext context, bool forceUpdate)
        {
            VerifyAccess();

            UpdateViewModel(previewer, context.Document, context.Location);
            // Only this overload stores the context. The Source overload leaves it untouched, so
            // ArrangeOverride keeps using the last stored context.
            CurrentContext = context;
        }
        void IPreviewVisual.Display(IPreviewer previewer, Source source, ILocation location, bool forceUpdate)
        {
            VerifyAccess();

            // A source that is not a Document arrives here as null.
            UpdateViewModel(previewer, source as Document, location);
        }
        void IPreviewVisual.Dispose(IPreviewer previewer)
        {
            // Assigning null to ViewModel also detaches the PropertyChanged handler through
            // ViewModelChanged.
            ViewModel?.Dispose();
            ViewModel = null;
        }

        /// <summary>
        /// With no view model, one is created and the method recurses once into the same-document
        /// branch. With a different document, the old view model is disposed and replaced before
        /// recursing. With the same document, the settings, position, auto-play and player are
        /// refreshed.
        /// </summary>
        private void UpdateViewModel(IPreviewer previewer, Document document, ILocation location)
        {
            if (ViewModel == null)
            {
                CreateNewViewModel(previewer, document, location);
                UpdateViewModel(previewer, document, location);
                return;
            }

            var vm_doc = ViewModel.Document;
            // The comparison is by reference identity, not by value equality.
            if (ReferenceEquals(vm_doc, document))
            {
                if (ContentType == MediaContentType.Video)
                {
                    // Refreshed on every call so that the setting of the current previewer
                    // applies.
                    ViewModel.AutoPlaySetting = previewer?.AutoPlayVideoContentSetting;
                }
                else
                {
                    ViewModel.AutoPlaySetting = previewer?.AutoPlayAudioContentSetting;
                }
                ViewModel.UpdatePosition(location as IMultimediaLocation);

                ViewModel.CheckAutoPlay();

                // LowResolution never opens the player here. Other preferences open it once, while
                // Player is still null.
                if (PreviewPreference != DocumentPreviewProviderService.PreviewPreference.LowResolution && ViewModel.Player == null)
                {
                    ViewModel.LoadAndOpenPlayer();
                }
            }
            else
            {
                ViewModel?.Dispose();
                ViewModel = null;
                CreateNewViewModel(previewer, document, location);
                UpdateViewModel(previewer, document, location);

            }
        }
        private void CreateNewViewModel(IPreviewer previewer, Document document, ILocation location)
        {
            switch (this.ContentType)
            {
                case MediaContentType.Audio:

                    // The audio view model is handed to the waveform control as well as stored as
                    // this control's view model.
                    var avm = new AudioPreviewerViewModel(Session, document,
                        previewer?.AutoPlayAudioContentSetting);

                    (PreviewContent as PreviewWaveformControl).ViewModel = avm;
                    ViewModel = avm;

                    break;
                case MediaContentType.Video:

                    var vvm = new VideoPreviewerViewModel(Session, document,
                        previewer?.AutoPlayVideoContentSetting);
                    var element = PreviewContent as VideoElement;
                    element.PropertyChanged += VideoElement_PropertyChanged;
                    // If the player does not exist yet, it is attached later through the Player
                    // property change or on a mouse click.
                    if (vvm.Player != null)
                    {
                        element.VideoPlayer = vvm.VideoPlayer;
                    }
                    ViewModel = vvm;

                    break;
            }

            // Places the indicator for the new view model's starting position, or hides it.
            UpdatePositionIndicator();
        }


        #endregion

        #region Mouse Handling
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Reports the pointer as a fraction of the content width rather than in pixels.
            var position = GetPosition(e);

            ViewModel?.MouseMoved(position);
        }
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            var position = GetPosition(e);
            ViewModel?.MouseClicked(position);
            var videoElement = PreviewContent as VideoElement;
            // Attaches the video player on a click if the element does not have one yet.
            if (videoElement != null && videoElement.VideoPlayer == null && ViewModel is VideoPreviewerViewModel vvm)
            {
                videoElement.VideoPlayer = vvm.VideoPlayer;
            }
        }
        /// <summary>
        /// Maps the pointer x to the range [0,1]. For example, with a width of 200, x = 50 gives
        /// 0.25; a negative x or a zero width gives 0; x ≥ 200 gives 1.
        /// </summary>
        private double GetPosition(MouseEventArgs e)
        {
            var width = PreviewContent.ActualWidth;
            var coordinate = e.GetPosition(PreviewContent).X;

            if (coordinate < 0 || width <= 0)
                return 0;
            if (coordinate >= width)
            {
                return 1;
            }

            double pos = coordinate / width;

            return pos;
        }
        #endregion
        /// <summary>
        /// A missing view model gives −1, which, like any position outside [0,1], hides the
        /// indicator. Otherwise, for example, a width of 400 and a position of 0.5 give x = 200 in
        /// content coordinates, which is translated into PART_PositionContainer coordinates and set
        /// on the Canvas.
        /// </summary>
        private void UpdatePositionIndicator()
        {
            var width = PreviewContent.ActualWidth;
            var pos = ViewModel?.Position ?? -1;

            if (pos < 0 || pos > 1)
            {
                PART_PositionIndicator.Visibility = Visibility.Collapsed;
            }
            else
            {
                pos = width * pos;

                var position = PreviewContent.TranslatePoint(new System.Windows.Point(pos, 0), PART_PositionContainer);
                PART_PositionIndicator.SetValue(Canvas.LeftProperty, position.X);

                PART_PositionIndicator.SetValue(Canvas.TopProperty, position.Y);
                PART_PositionIndicator.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Scales interval indices to pixels using height / location length. For example, height
        /// 300 and Interval.Length 100 give 3 px per index. With a merged first index of 20, a
        /// co-occurring interval from 20 to 80 and a location ending at 150, this gives CoocOffset
        /// 0, CoocEnd 180 and LocationEnd 390.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            var size = base.ArrangeOverride(finalSize);

            if (CurrentContext != null)
            {
                if (CurrentContext.Location is MultimediaLocation location)
                {
                    var height = finalSize.Height;

                    // Heights under one pixel skip the computation and keep the previous values.
                    if (MathExtensions.Abs(height) < 1)
                        return size;

                    // Without a co-occurring location, merged is the location itself, so
                    // LocationEnd is (last − first) × scale.
                    var merged = location;
                    var _finalSize = height / location.Interval.Length;

                    var cooc = CurrentContext.CooccurringContext?.Location as MultimediaLocation;
                    if (cooc != null)
                    {
                        merged = location.Merge(cooc) as MultimediaLocation;

                        CoocOffset = (cooc.Interval.FirstIndex - merged.Interval.FirstIndex) * _finalSize;
                        CoocEnd = (cooc.Interval.LastIndex - merged.Interval.FirstIndex) * _finalSize;
                    }

                    LocationEnd = (location.Interval.LastIndex - merged.Interval.FirstIndex) * _finalSize;
                }


            }

            return size;
        }
    }
}
