/*
 * Holds the playback and timeline state that the multimedia viewer's controls bind to, as WPF
 * dependency properties whose changes are all re-raised through INotifyPropertyChanged. Length is
 * derived by coercion from DocumentLength, TimelineSize, ViewportSize and MarginAnnotationsSize;
 * each change to those inputs coerces it again, which in turn clamps the positions and the
 * ZoomRange again. The three seek commands drive SeekPosition and IsUserSeeking through a start,
 * move and end sequence, while IndicatedPosition follows whichever of PlayerPosition and
 * SeekPosition changed last. Assigning an audio or video preview provider either takes its preview
 * accessor at once or waits for the provider's PreviewAvailable event, and Dispose releases the
 * accessors and stops preview generation. ViewportSize follows the scroll and zoom manager only
 * after BindScrollAndZoom has bound it.
 */
#nullable enable
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Video;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Converters;
using RENVETIX.ElsaTia.UI.Documents.Internals;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia
{
    // Context/Content
    public class MultimediaContent : DependencyObject, IDisposable, INotifyPropertyChanged
    {
        //// Viewer ////////////////////////////////////////////////////////////////////////
        public MultimediaDocumentViewerBasic Viewer { get; }

        //// Constructor ///////////////////////////////////////////////////////////////////
        public MultimediaContent( MultimediaDocumentViewerBasic viewer )
        {
            // The viewer is checked before it is stored, because SeekToStartLocationOfSelection
            // forwards straight to it.
            Contract.RequiresNotNull( viewer, nameof(viewer) );

            Viewer = viewer;

            // Each command wraps a private handler; a drag is expected to arrive as one start, any
            // number of moves, then one end, and IsUserSeeking is true between start and end.
            SeekStartCommand = new GenericCommand<PositionCancelEventArgs>( SeekStart_Execute );
            SeekCommand = new GenericCommand<PositionEventArgs>( Seek_Execute );
            SeekEndCommand = new GenericCommand<PositionEventArgs>( SeekEnd_Execute );
        }

        //// BindScrollAndZoom /////////////////////////////////////////////////////////////
        public void BindScrollAndZoom( ScrollAndZoomManager scrollAndZoomManager )
        {
            // MarginAnnotationsSize now follows the manager's DocumentMarginAnnotationsExtent, so
            // each change there coerces Length again through MarginAnnotationsSizeChanged.
            this.Bind( MarginAnnotationsSizeProperty, scrollAndZoomManager, source => source.DocumentMarginAnnotationsExtent );
            // ViewportSize has a private setter, so this binding is the way it receives values;
            // the converter reduces the extent to the single double that the property holds.
            var sizeBinding = scrollAndZoomManager.CreateBinding( source => source.ViewportExtent );
            sizeBinding.Converter = SizeToHeightConverter.Current;
            BindingOperations.SetBinding( this, ViewportSizeProperty, sizeBinding );
        }

        //// INotifyPropertyChanged ////////////////////////////////////////////////////////
        public event PropertyChangedEventHandler? PropertyChanged;

        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        protected void OnPropertyChanged( string propertyName )
        {
            // Raised for every dependency property of this class through the override below, so UI
            // code that only knows INotifyPropertyChanged still sees the changes.
            PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
        }

        /// <summary>
        /// WPF calls this for every dependency property change on this object, including values
        /// produced by CoerceValue, so coerced changes such as Length or ZoomRange are also
        /// announced.
        /// </summary>
        protected override void OnPropertyChanged( DependencyPropertyChangedEventArgs e )
        {
            base.OnPropertyChanged( e );

            // Every property here is registered with nameof, so the dependency property name
            // matches the CLR property name that PropertyChanged listeners expect.
            OnPropertyChanged( e.Property.Name );
        }

        //// DocumentLength ////////////////////////////////////////////////////////////////
        public long DocumentLength
        {
            get => (long)GetValue( DocumentLengthProperty );
            set => SetValue(DocumentLengthProperty, value);
        }

        /// <summary>
        /// A value that fails ValidateDocumentLength is rejected by WPF's SetValue with an
        /// exception, so DocumentLength stays zero or positive.
        /// </summary>
        public static readonly DependencyProperty DocumentLengthProperty
            = DependencyProperty.Register(
                nameof(DocumentLength),
                typeof(long),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    (long)0,
                    DocumentLengthChanged
                ),
                ValidateDocumentLength );

        private static bool ValidateDocumentLength( object value )
        {
            // True only when the boxed value is a long and not negative; for example -1 or a boxed
            // int both fail.
            return !(value is not long longValue) && longValue >= 0;
        }

        private static void DocumentLengthChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            var content = (MultimediaContent)d;
            // Length is never smaller than DocumentLength, so growing the document can raise
            // Length; LengthChanged then runs only if Length actually moved.
            content.CoerceValue( LengthProperty );
            // The positions are bounded by DocumentLength itself, so they are clamped again even
            // when Length stays the same.
            content.CoerceValue( PlayerPositionProperty );
            content.CoerceValue( SeekPositionProperty );
        }

        //// TimelineSize //////////////////////////////////////////////////////////////////
        public double TimelineSize
        {
            get => (double)GetValue( TimelineSizeProperty );
            set => SetValue( TimelineSizeProperty, value );
        }

        /// <summary>
        /// TimelineSize is one of the lower bounds of Length; it is floored before comparison in
        /// CoerceLength.
        /// </summary>
        public static readonly DependencyProperty TimelineSizeProperty
            = DependencyProperty.Register( nameof(TimelineSize),
                typeof(double),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    (double)0.0,
                    TimelineSizeChanged
                )
            );

        private static void TimelineSizeChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            // Forcing recalculation of Length, which itself also forces recalculation of its own dependencies.
            var content = (MultimediaContent)d;
            content.CoerceValue( LengthProperty );
        }

        //// ViewportSize //////////////////////////////////////////////////////////////////
        public double ViewportSize
        {
            get => (double)GetValue( ViewportSizeProperty );
            private set => SetValue( ViewportSizeProperty, value );
        }

        /// <summary>
        /// Internal registration; outside this class ViewportSize is read-only and normally comes
        /// from the binding in BindScrollAndZoom.
        /// </summary>
        internal static readonly DependencyProperty ViewportSizeProperty
            = DependencyProperty.Register( nameof(ViewportSize),
                typeof(double),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    (double)0.0,
                    ViewportSizeChanged
                )
            );

        private static void ViewportSizeChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            // Forcing recalculation of Length and ZoomRange.
            var content = (MultimediaContent)d;
            content.CoerceValue( LengthProperty );
            // The minimum width of ZoomRange is taken from ViewportSize, so it must be coerced
            // again even when Length does not change.
            content.CoerceValue( ZoomRangeProperty );
        }

        //// MarginAnnotationsSize /////////////////////////////////////////////////////////
        public double MarginAnnotationsSize
        {
            get => (double)GetValue( MarginAnnotationsSizeProperty );
            set => SetValue( MarginAnnotationsSizeProperty, value );
        }

        /// <summary>
        /// The value is truncated to a whole number in CoerceLength, so 300.9 counts as 300.
        /// </summary>
        public static readonly DependencyProperty MarginAnnotationsSizeProperty
            = DependencyProperty.Register( nameof(MarginAnnotationsSize),
                typeof(double),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    (double)0.0,
                    MarginAnnotationsSizeChanged
                )
            );

        private static void MarginAnnotationsSizeChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            // Forcing recalculation of Length, which itself also forces recalculation of its own dependencies.
            var content = (MultimediaContent)d;
            content.CoerceValue( LengthProperty );
        }

        //// Length ////////////////////////////////////////////////////////////////////////
        public long Length
        {
            get => (long)GetValue( LengthProperty );
            private set => SetValue( LengthProperty, value );
        }

        /// <summary>
        /// Nothing in this class sets Length directly; its value is whatever CoerceLength returns
        /// when one of its inputs asks for a new coercion.
        /// </summary>
        public static readonly DependencyProperty LengthProperty
            = DependencyProperty.Register(
                nameof(Length),
                typeof(long),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    (long)0,
                    LengthChanged,
                    CoerceLength
                ),
                ValidateLength );

        private static bool ValidateLength( object value )
        {
            return !(value is not long longValue) && longValue >= 0;
        }

        /// <summary>
        /// The base value only matters for its sign; the result is the largest of DocumentLength,
        /// the floored larger of TimelineSize and ViewportSize, and the truncated
        /// MarginAnnotationsSize.
        /// </summary>
        private static object CoerceLength( DependencyObject d, object baseValue )
        {
            var content = (MultimediaContent)d;
            var unboxedBaseValue = (long)baseValue;

            if (unboxedBaseValue < 0)
                return 0L;

            // Example: TimelineSize 800.7 and ViewportSize 1200.4 give 1200; with DocumentLength
            // 5000 Length becomes 5000, with DocumentLength 600 it becomes 1200.
            var timelineSize = (long)Math.Floor( Math.Max( content.TimelineSize, content.ViewportSize ) );
            var marginAnnotationsSize = (long)content.MarginAnnotationsSize;
            var length = Math.Max( content.DocumentLength, Math.Max( timelineSize, marginAnnotationsSize ) );
            return length;
        }

        /// <summary>
        /// Everything that is clamped by Length or shown against it is refreshed here, so ZoomRange
        /// never points past the new end.
        /// </summary>
        private static void LengthChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            var content = (MultimediaContent)d;
            content.CoerceValue( IndicatedPositionProperty );
            content.CoerceValue( PlayerPositionProperty );
            content.CoerceValue( SeekPositionProperty );
            content.CoerceValue( ZoomRangeProperty );
        }

        //// ZoomRange /////////////////////////////////////////////////////////////////////
        public LongRange ZoomRange
        {
            get => (LongRange)GetValue( ZoomRangeProperty );
            set => SetValue( ZoomRangeProperty, value );
        }

        // ReSharper disable once CyclomaticComplexity
        private static object CoerceZoomRange( DependencyObject d, object baseValue )
        {
            var content = (MultimediaContent)d;
            var zoomRange = (LongRange)baseValue;
            // The minimum window is the floored viewport width and never less than 1, so a
            // viewport of 0 still allows a one-unit window and 640.9 gives 640.
            var viewMinimumActualLength = Math.Max((long)Math.Floor( content.ViewportSize ), 1 );

            // Start marked unchanged: the current start is kept and the new end is capped at
            // Length; during coercion content.ZoomRange still reads the previous value.
            if (zoomRange.Start == long.MinValue)
            {
                zoomRange = content.ZoomRange.Start.RangeTo( zoomRange.End.AtMost( content.Length ) );
                // A window narrower than the viewport is widened to the right from its start.
                if (zoomRange.Length < viewMinimumActualLength)
                    zoomRange = zoomRange.Start.RangeWithLength( viewMinimumActualLength );
            }
            else if (zoomRange.End == long.MinValue)
            {
                // End marked unchanged: the new start is kept non-negative and joined to the
                // current end.
                zoomRange = zoomRange.Start.AtLeast(0).RangeTo( content.ZoomRange.End );
                // Here the window is widened to the left instead, keeping the end that the user
                // did not move.
                if (zoomRange.Length < viewMinimumActualLength)
                    zoomRange = (zoomRange.End - viewMinimumActualLength + 1).RangeTo( zoomRange.End );
            }
            else if (zoomRange.Length < viewMinimumActualLength)
                zoomRange = zoomRange.Start.RangeWithLength( viewMinimumActualLength );

            // A window running past Length is slid left with its length kept; e.g. Length 1000 and
            // a window of length 300 starting at 900 becomes a window of length 300 starting at
            // 700.
            if (zoomRange.End > content.Length)
                zoomRange = (content.Length - zoomRange.Length).RangeWithLength( zoomRange.Length );

            // Sliding left can make the start negative when the window is longer than Length; e.g.
            // length 1500 with Length 1000 starts at -500, so the start is moved to 0 here.
            if (zoomRange.Start < 0)
                zoomRange = 0L.RangeWithLength( zoomRange.Length );

            // After the move to 0 an overlong window is cut at Length, so the length-1500 example
            // ends as 0 to 1000.
            if (zoomRange.End > content.Length)
                zoomRange = zoomRange.Start.RangeTo( content.Length );

            return zoomRange;
        }

        private static void ZoomRangeChanged( DependencyObject d, DependencyPropertyChangedEventArgs e ) { }
        /// <summary>
        /// Starts as LongRange.Empty and is only clamped when it is set or when Length or
        /// ViewportSize changes call CoerceValue.
        /// </summary>
        public static readonly DependencyProperty ZoomRangeProperty
            = DependencyProperty.Register( nameof(ZoomRange),
                typeof(LongRange),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    LongRange.Empty,
                    ZoomRangeChanged,
                    CoerceZoomRange
                )
            );

        //// PlayerPosition /////////////////////////////////////////////////////////
        public long PlayerPosition
        {
            get => (long)GetValue( PlayerPositionProperty );
            private set
            {
                SetValue( PlayerPositionProperty, value );
            }
        }

        /// <summary>
        /// IndicatedPosition takes the player's position whenever it changes, so it shows playback
        /// until the next seek change.
        /// </summary>
        private static void PlayerPositionChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            var multimediaContent = (MultimediaContent)d;
            multimediaContent.IndicatedPosition = multimediaContent.PlayerPosition;
        }

        /// <summary>
        /// Clamped by CoercePosition to 0..DocumentLength, not to Length, so the timeline can be
        /// longer than the positions it allows.
        /// </summary>
        public static readonly DependencyProperty PlayerPositionProperty
            = DependencyProperty.Register(
                nameof(PlayerPosition),
                typeof(long),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    (long)0,
                    PlayerPositionChanged,
                    CoercePosition
                )
            );

        //// SeekPosition ///////////////////////////////////////////////////////////
        public long SeekPosition
        {
            get => (long)GetValue( SeekPositionProperty );
            private set
            {
                SetValue( SeekPositionProperty, value );
            }
        }

        /// <summary>
        /// A seek overwrites IndicatedPosition just as a player change does, so the indicator shows
        /// whichever of the two changed last.
        /// </summary>
        private static void SeekPositionChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            var multimediaContent = (MultimediaContent)d;
            multimediaContent.IndicatedPosition = multimediaContent.SeekPosition;
        }

        public static readonly DependencyProperty SeekPositionProperty
            = DependencyProperty.Register(
                nameof(SeekPosition),
                typeof(long),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    (long)0,
                    SeekPositionChanged,
                    CoercePosition
                )
            );

        //// IndicatedPosition //////////////////////////////////////////////////////////
        public long IndicatedPosition
        {
            get => (long)GetValue( IndicatedPositionProperty );
            private set => SetValue( IndicatedPositionProperty, value );
        }

        /// <summary>
        /// Has no coercion of its own; its values come from the two position change callbacks,
        /// which already pass through CoercePosition.
        /// </summary>
        public static readonly DependencyProperty IndicatedPositionProperty
            = DependencyProperty.Register(
                nameof(IndicatedPosition),
                typeof(long),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    (long)0
                )
            );

        //// IsUserSeeking //////////////////////////////////////////////////////////////////
        public bool IsUserSeeking
        {
            get => (bool)GetValue( IsUserSeekingProperty );
            private set => SetValue( IsUserSeekingProperty, value );
        }

        /// <summary>
        /// True between SeekStartCommand and SeekEndCommand, and during SetPosition.
        /// </summary>
        public static readonly DependencyProperty IsUserSeekingProperty
            = DependencyProperty.Register(
                nameof(IsUserSeeking),
                typeof(bool),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    false
                )
            );

        //// PositionType ///////////////////////////////////////////////////////
        public PositionType PositionType { get; private set; }

        //// APIs //////////////////////////////////////////////////////////////
        private static object CoercePosition( DependencyObject d, object baseValue )
        {
            // Clamps a position to 0..DocumentLength; with DocumentLength 5000, 7000 becomes 5000,
            // -3 becomes 0, and 2500 is returned as the original boxed value.
            var content = (MultimediaContent)d;
            var basePosition = (long)baseValue;

            if (basePosition < 0)
                return 0L;

            var length = content.DocumentLength;
            return basePosition > length ? length : baseValue;
        }

        //// SetPosition ////////////////////////////////////////////////////////
        public void SetPosition( long position )
        {
            // The previous flag is saved so that a call made during an ongoing drag leaves
            // IsUserSeeking true afterwards.
            var isUserSeeking = IsUserSeeking;
            IsUserSeeking = true;

            try
            {
                // Setting an equal value raises no change callback, so IndicatedPosition would not
                // switch back from the player; the request is moved by one to force a change, e.g.
                // 500 becomes 499 and 0 becomes 1.
                if (SeekPosition == position)
                {
                    if (position <= 0)
                        position = 1;
                    else
                        position--;
                }

                // The value still goes through CoercePosition, so with DocumentLength 0 the nudged
                // 1 is clamped back to 0.
                SeekPosition = position;
            }
            finally
            {
                // Restored in finally so an exception thrown by a change handler does not leave
                // the flag stuck on true.
                IsUserSeeking = isUserSeeking;
            }
        }

        //// Seek ///////////////////////////////////////////////////////////////
        public ICommand SeekStartCommand { get; }
        /// <summary>
        /// Moves SeekPosition without touching IsUserSeeking, for the moves between start and end.
        /// </summary>
        public ICommand SeekCommand { get; }
        /// <summary>
        /// Sets the last position and then ends the user seek.
        /// </summary>
        public ICommand SeekEndCommand { get; }

        private void SeekStart_Execute( PositionCancelEventArgs args )
        {
            // The flag is raised before the position changes, so handlers reacting to SeekPosition
            // already see a user seek.
            IsUserSeeking = true;
            SeekPosition = args.Position;
            // PositionType is a plain property, so setting it raises no PropertyChanged; readers
            // pick it up together with the position change.
            PositionType = args.PositionType;
        }

        private void Seek_Execute( PositionEventArgs args )
        {
            SeekPosition = args.Position;
            PositionType = args.PositionType;
        }

        private void SeekEnd_Execute( PositionEventArgs args )
        {
            SeekPosition = args.Position;
            PositionType = args.PositionType;
            // Cleared only after the final position is set, so that last change is still reported
            // as part of the user seek.
            IsUserSeeking = false;
        }

        //// Bookmark position ///////////////////////////////////////////////////
        public long? BookmarkPosition
        {
            get => (long?)GetValue( BookmarkPositionProperty );
            set => SetValue( BookmarkPositionProperty, value );
        }

        /// <summary>
        /// Unlike the other positions this one has no coercion, so it is not clamped to
        /// DocumentLength and may be null.
        /// </summary>
        public static readonly DependencyProperty BookmarkPositionProperty
            = DependencyProperty.Register( nameof(BookmarkPosition),
                typeof(long?),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    null,
                    BookmarkPositionChanged
                )
            );

        private static void BookmarkPositionChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ((MultimediaContent)d).BookmarkPositionChanged( (long?)e.OldValue, (long?)e.NewValue );
        }

        private void BookmarkPositionChanged( long? oldValue, long? newValue ) { }

        //// SeekToStats ///////////////////////////////////////////////////
        public void SeekToStartLocationOfSelection()
        {
            // Delegates to the viewer, which owns the selection.
            Viewer.SeekToStartLocationOfSelection();
        }

        //// PresentationInfo ///////////////////////////////////////////////////////////
        public PresentationInfo PresentationInfo
        {
            get => (PresentationInfo)GetValue( PresentationInfoProperty );
            set => SetValue( PresentationInfoProperty, value );
        }

        /// <summary>
        /// Defaults to null, as no default value is given for this reference type.
        /// </summary>
        public static readonly DependencyProperty PresentationInfoProperty
            = DependencyProperty.Register( nameof(PresentationInfo),
                typeof(PresentationInfo),
                typeof(MultimediaContent),
                new PropertyMetadata() );

        //// IsAudioChannelMono /////////////////////////////////////////////////////////
        public bool IsAudioChannelMono
        {
            get => (bool)GetValue( IsAudioChannelMonoProperty );
            set => SetValue( IsAudioChannelMonoProperty, value );
        }

        /// <summary>
        /// Mono and stereo are two separate flags, both false by default; this class does not keep
        /// them exclusive.
        /// </summary>
        public static readonly DependencyProperty IsAudioChannelMonoProperty
            = DependencyProperty.Register( nameof(IsAudioChannelMono),
                typeof(bool),
                typeof(MultimediaContent),
                new PropertyMetadata() );

        //// IsAudioChannelStereo ///////////////////////////////////////////////////////
        public bool IsAudioChannelStereo
        {
            get => (bool)GetValue( IsAudioChannelStereoProperty );
            set => SetValue( IsAudioChannelStereoProperty, value );
        }

        public static readonly DependencyProperty IsAudioChannelStereoProperty
            = DependencyProperty.Register( nameof(IsAudioChannelStereo),
                typeof(bool),
                typeof(MultimediaContent),
                new PropertyMetadata() );

        // TimelineAudioComponentVisibility ///////////////////////////////////////////
        public bool IsTimelineAudioComponentVisible
        {
            get => (bool)GetValue( IsTimelineAudioComponentVisibleProperty );
            set => SetValue( IsTimelineAudioComponentVisibleProperty, value );
        }

        /// <summary>
        /// All four visibility flags start as true and have no change callbacks here.
        /// </summary>
        public static readonly DependencyProperty IsTimelineAudioComponentVisibleProperty
            = DependencyProperty.Register( nameof(IsTimelineAudioComponentVisible),
                typeof(bool),
                typeof(MultimediaContent),
                new PropertyMetadata( true ) );

        // ZoomlineAudioComponentVisibility ///////////////////////////////////////////
        public bool IsZoomlineAudioComponentVisible
        {
            get => (bool)GetValue( IsZoomlineAudioComponentVisibleProperty );
            set => SetValue( IsZoomlineAudioComponentVisibleProperty, value );
        }

        public static readonly DependencyProperty IsZoomlineAudioComponentVisibleProperty
            = DependencyProperty.Register( nameof(IsZoomlineAudioComponentVisible),
                typeof(bool),
                typeof(MultimediaContent),
                new PropertyMetadata( true ) );

        // TimelineVideoComponentVisibility ///////////////////////////////////////////
        public bool IsTimelineVideoComponentVisible
        {
            get => (bool)GetValue( IsTimelineVideoComponentVisibleProperty );
            set => SetValue( IsTimelineVideoComponentVisibleProperty, value );
        }

        public static readonly DependencyProperty IsTimelineVideoComponentVisibleProperty
            = DependencyProperty.Register( nameof(IsTimelineVideoComponentVisible),
                typeof(bool),
                typeof(MultimediaContent),
                new PropertyMetadata( true ) );

        // ZoomlineVideoComponentVisibility ///////////////////////////////////////////
        public bool IsZoomlineVideoComponentVisible
        {
            get => (bool)GetValue( IsZoomlineVideoComponentVisibleProperty );
            set => SetValue( IsZoomlineVideoComponentVisibleProperty, value );
        }

        public static readonly DependencyProperty IsZoomlineVideoComponentVisibleProperty
            = DependencyProperty.Register( nameof(IsZoomlineVideoComponentVisible),
                typeof(bool),
                typeof(MultimediaContent),
                new PropertyMetadata( true ) );

        // TimelineOrientation ////////////////////////////////////////////////////////
        public Orientation TimelineOrientation
        {
            get => (Orientation)GetValue( TimelineOrientationProperty );
            set => SetValue( TimelineOrientationProperty, value );
        }

        /// <summary>
        /// Defaults to a horizontal timeline.
        /// </summary>
        public static readonly DependencyProperty TimelineOrientationProperty
            = DependencyProperty.Register( nameof(TimelineOrientation),
                typeof(Orientation),
                typeof(MultimediaContent),
                new PropertyMetadata( Orientation.Horizontal ) );

        // AutoScrollMargin ///////////////////////////////////////////////////////////
        public bool AutoScrollMargin
        {
            get => (bool)GetValue( AutoScrollMarginProperty );
            set => SetValue( AutoScrollMarginProperty, value );
        }

        /// <summary>
        /// Starts as true and is only stored here, not read by this class.
        /// </summary>
        public static readonly DependencyProperty AutoScrollMarginProperty
            = DependencyProperty.Register( nameof(AutoScrollMargin),
                typeof(bool),
                typeof(MultimediaContent),
                new PropertyMetadata( true ) );

        // HasAudioDocument ///////////////////////////////////////////////////////////
        public bool HasAudioDocument
        {
            get => (bool)GetValue( HasAudioDocumentProperty );
            set => SetValue( HasAudioDocumentProperty, value );
        }

        /// <summary>
        /// Both document flags default to true until the owner sets them.
        /// </summary>
        public static readonly DependencyProperty HasAudioDocumentProperty
            = DependencyProperty.Register( nameof(HasAudioDocument),
                typeof(bool),
                typeof(MultimediaContent),
                new PropertyMetadata( true ) );

        // HasVideoDocument ///////////////////////////////////////////////////////////
        public bool HasVideoDocument
        {
            get => (bool)GetValue( HasVideoDocumentProperty );
            set => SetValue( HasVideoDocumentProperty, value );
        }

        public static readonly DependencyProperty HasVideoDocumentProperty
            = DependencyProperty.Register( nameof(HasVideoDocument),
                typeof(bool),
                typeof(MultimediaContent),
                new PropertyMetadata( true ) );

        // AudioPreviewProvider ///////////////////////////////////////////////////////
        public AudioPreviewProvider? AudioPreviewProvider
        {
            get => (AudioPreviewProvider?)GetValue( AudioPreviewProviderProperty );
            set => SetValue( AudioPreviewProviderProperty, value );
        }

        /// <summary>
        /// The change callback connects the provider to AudioPreviewAccessor, so assigning a
        /// provider is the only thing needed to get its preview.
        /// </summary>
        public static readonly DependencyProperty AudioPreviewProviderProperty
            = DependencyProperty.Register( nameof(AudioPreviewProvider),
                typeof(AudioPreviewProvider),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    null,
                    AudioPreviewProviderChanged
                ) );

        private static void AudioPreviewProviderChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ((MultimediaContent)d).AudioPreviewProviderChanged( (AudioPreviewProvider?)e.OldValue, (AudioPreviewProvider?)e.NewValue );
        }

        /// <summary>
        /// Unsubscribing first keeps a replaced provider's later PreviewAvailable from reaching
        /// this object; removing a handler that was never added is a no-op for C# events.
        /// </summary>
        private void AudioPreviewProviderChanged( AudioPreviewProvider? oldValue, AudioPreviewProvider? newValue )
        {
            if (oldValue is not null)
                oldValue.PreviewAvailable -= OnAudioPreviewAvailable;

            // The accessor belongs to the old provider, so it is disposed before anything new is
            // taken.
            AudioPreviewAccessor?.Dispose();
            AudioPreviewAccessor = null;

            if (newValue is not null)
            {
                // A ready preview is taken at once; otherwise the accessor is created later in
                // OnAudioPreviewAvailable.
                if (newValue.HasPreview)
                    AudioPreviewAccessor = newValue.GetPreviewAccessor();
                else
                    newValue.PreviewAvailable += OnAudioPreviewAvailable;
            }
        }

        /* Invoked by the AudioPreviewProvider when the preview is generated. */
        private void OnAudioPreviewAvailable( object? sender, EventArgs e )
        {
            // Events from a provider that was cleared or replaced since it was subscribed are
            // ignored.
            if (AudioPreviewProvider is null)
                return;

            if(AudioPreviewProvider != sender)
                return;

            // Any accessor already held is disposed so a repeated event does not leave two open.
            AudioPreviewAccessor?.Dispose();
            AudioPreviewAccessor = null;

            // If the event arrives without a preview, the provider is cleared; that assignment
            // runs AudioPreviewProviderChanged, which unsubscribes this handler.
            if (AudioPreviewProvider.HasPreview)
                AudioPreviewAccessor = AudioPreviewProvider.GetPreviewAccessor();
            else
                AudioPreviewProvider = null;
        }

        // AudioPreviewAccessor ///////////////////////////////////////////////////////
        public AudioPreviewAccessor? AudioPreviewAccessor
        {
            get => (AudioPreviewAccessor?)GetValue( AudioPreviewAccessorProperty );
            set => SetValue( AudioPreviewAccessorProperty, value );
        }

        /// <summary>
        /// This object disposes whatever accessor it holds when the provider changes, when a new
        /// preview arrives and in Dispose.
        /// </summary>
        public static readonly DependencyProperty AudioPreviewAccessorProperty
            = DependencyProperty.Register( nameof(AudioPreviewAccessor),
                typeof(AudioPreviewAccessor),
                typeof(MultimediaContent),
                new PropertyMetadata() );

        // VideoPreviewProvider ///////////////////////////////////////////////////////
        public VideoPreviewProvider? VideoPreviewProvider
        {
            get => (VideoPreviewProvider?)GetValue( VideoPreviewProviderProperty );
            set => SetValue( VideoPreviewProviderProperty, value );
        }

        /// <summary>
        /// Works like AudioPreviewProviderProperty for the video side, keeping VideoPreviewAccessor
        /// in step with the provider.
        /// </summary>
        public static readonly DependencyProperty VideoPreviewProviderProperty
            = DependencyProperty.Register( nameof(VideoPreviewProvider),
                typeof(VideoPreviewProvider),
                typeof(MultimediaContent),
                new PropertyMetadata(
                    null,
                    VideoPreviewProviderChanged
                ) );

        private static void VideoPreviewProviderChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ((MultimediaContent)d).VideoPreviewProviderChanged( (VideoPreviewProvider?)e.OldValue, (VideoPreviewProvider?)e.NewValue );
        }

        /// <summary>
        /// Same steps as the audio version: unsubscribe the old provider, dispose the old accessor,
        /// then take the new preview now or wait for PreviewAvailable.
        /// </summary>
        private void VideoPreviewProviderChanged( VideoPreviewProvider? oldValue, VideoPreviewProvider? newValue )
        {
            if (oldValue is not null)
                oldValue.PreviewAvailable -= OnVideoPreviewAvailable;

            VideoPreviewAccessor?.Dispose();
            VideoPreviewAccessor = null;

            if (newValue is not null)
            {
                if (newValue.HasPreview)
                    VideoPreviewAccessor = newValue.GetPreviewAccessor();
                else
                    newValue.PreviewAvailable += OnVideoPreviewAvailable;
            }
        }

        /* Invoked by the VideoPreviewProvider when the preview is generated. */
        private void OnVideoPreviewAvailable( object? sender, EventArgs e )
        {
            // Stale events from a provider that is no longer assigned are dropped.
            if (VideoPreviewProvider is null)
                return;

            if (VideoPreviewProvider != sender)
                return;

            VideoPreviewAccessor?.Dispose();
            VideoPreviewAccessor = null;

            // With no preview after the event the provider is cleared, which unsubscribes this
            // handler through VideoPreviewProviderChanged.
            if (VideoPreviewProvider.HasPreview)
                VideoPreviewAccessor = VideoPreviewProvider.GetPreviewAccessor();
            else
                VideoPreviewProvider = null;
        }

        // VideoPreviewAccessor ///////////////////////////////////////////////////////
        public VideoPreviewAccessor? VideoPreviewAccessor
        {
            get => (VideoPreviewAccessor?)GetValue( VideoPreviewAccessorProperty );
            set => SetValue( VideoPreviewAccessorProperty, value );
        }

        /// <summary>
        /// Disposed by this object on provider change, on a new preview and in Dispose.
        /// </summary>
        public static readonly DependencyProperty VideoPreviewAccessorProperty
            = DependencyProperty.Register( nameof(VideoPreviewAccessor),
                typeof(VideoPreviewAccessor),
                typeof(MultimediaContent),
                new PropertyMetadata() );

        //// IDisposable Members /////////////////////////////////////////////////////////
        public void Dispose()
        {
            // Uses SetValue, so it must run on the thread that owns this DependencyObject.
            Dispose( true );
        }

        private void Dispose( bool disposing )
        {
            // Accessors are released before generation is stopped, so no open accessor outlives
            // the work that fed it.
            AudioPreviewAccessor?.Dispose();
            VideoPreviewAccessor?.Dispose();

            AudioPreviewProvider?.StopPreviewGeneration();
            VideoPreviewProvider?.StopPreviewGeneration();

            // Each accessor is nulled before its provider, so the provider change callback that
            // follows finds no accessor and does not dispose it twice.
            AudioPreviewAccessor = null;
            // Clearing a provider runs its change callback, which also removes the
            // PreviewAvailable subscription.
            AudioPreviewProvider = null;
            VideoPreviewAccessor = null;
            VideoPreviewProvider = null;
        }
    }
}
