using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MultimediaLines
{
    /// <summary>
    /// Interaction logic for HorizontalTimelineControl.xaml
    /// </summary>
    public partial class HorizontalTimelineControl : MultimediaLineControl
    {
        /// <summary>
        /// Gets orientation of the timeline
        /// </summary>
        public override Orientation Orientation {
            get {
                return Orientation.Horizontal;
            }
        }

        /// <summary>
        /// The height of the hororintal timeline control
        /// </summary>
        public const double DefaultHeight = 31;

        /// <summary>
        /// Timer that checks whether the mouse is still over the container
        /// </summary>
        private DispatcherTimer MouseCheckTimer;

        /// <summary>
        /// Initializes a new instance of the HorizontalTimelineControl class
        /// </summary>
        public HorizontalTimelineControl()
        {
            InitializeComponent();

            // Bindings inside the grid resolve against this control rather than an inherited data
            // context.
            this.ContainerGrid.DataContext = this;

            // Initialize and start the timer
            MouseCheckTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(100)
            };
            // The timer starts only on mouse enter and stops itself once the pointer is outside
            // the grid; it closes the popup because a leave event alone may not arrive while the
            // popup sits over the grid.
            MouseCheckTimer.Tick += MouseCheckTimer_Tick;
        }

        /// <summary>
        /// Occurs when the length of the container changes
        /// </summary>
        protected override void OnLengthChanged()
        {
            // The new Length is pushed to the content, so its timeline size always matches the
            // usable strip length.
            base.OnLengthChanged();
            if (MultimediaContent != null)
            {
                MultimediaContent.TimelineSize = this.Length;
            }
        }

        /// <summary>
        /// Occurs when the visibility of the audio component of changes
        /// </summary>
        /// <param name="oldValue">The old value of the property IsAudioComponentVisible</param>
        /// <param name="newValue">The new value of the property IsAudioComponentVisible</param>
        protected override void IsAudioComponentVisibleChanged(bool oldValue, bool newValue)
        {
            base.IsAudioComponentVisibleChanged(oldValue, newValue);

            if (newValue)
            {
                // An infinite maximum lets the star row take its full share again; zero collapses
                // it without removing the waveform from the tree.
                this.AudioRow.MaxHeight = double.PositiveInfinity;
            } else
            {
                this.AudioRow.MaxHeight = 0;
            }
        }

        /// <summary>
        /// Occurs when the visibility of the video component of changes
        /// </summary>
        /// <param name="oldValue">The old value of the property IsVideoComponentVisible</param>
        /// <param name="newValue">The new value of the property IsVideoComponentVisible</param>
        protected override void IsVideoComponentVisibleChanged(bool oldValue, bool newValue)
        {
            base.IsVideoComponentVisibleChanged(oldValue, newValue);
        }

        /// <summary>
        /// Occurs when the mouse hovers over any part of the horizontal timeline
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            Point mousePoint = e.GetPosition(ContainerGrid);

            // The horizontal strip maps the X coordinate to a media position.
            long positionAtMouse = waveformControl.ScreenToPosition(mousePoint.X);

            // Positions outside the waveform's visible range leave the indicator where it was
            // instead of following into the spacing margins.
            if (positionAtMouse >= waveformControl.StartPosition && positionAtMouse <= waveformControl.EndPosition)
            {
                // Centres the indicator on the pointer and shifts it 0.6 units left; it sits 4
                // units above the bottom of the grid. For example, with X = 100 and an indicator
                // 40 wide, the offset is 100 - 20 - 0.6 = 79.4.
                PositionIndicatorPopup.HorizontalOffset = mousePoint.X - positionIndicator.ActualWidth / 2 - 0.6;
                PositionIndicatorPopup.VerticalOffset = ContainerGrid.ActualHeight - 4;
                positionIndicator.Position = (int)positionAtMouse;
            }
        }

        /// <summary>
        /// Occurs when the mouse moves into the horizontal timeline
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            // The popup opens at once and the timer then watches for the pointer leaving.
            PositionIndicatorPopup.IsOpen = true;
            MouseCheckTimer.Start(); // Start the timer to continuously check mouse position
        }
        
        /// <summary>
        /// Occurs when the mouse leaves the position movement area to checks if the it's outside
        /// </summary>
        private void MouseCheckTimer_Tick(object sender, System.EventArgs e)
        {
            // Check if the mouse is still inside the ContainerGrid
            if (!IsMouseOverContainerGrid())
            {
                PositionIndicatorPopup.IsOpen = false;
                MouseCheckTimer.Stop();
            }
        }

        /// <summary>
        /// Cheks if the mouse is inside the area in which the position movement is allowed
        /// </summary>
        private bool IsMouseOverContainerGrid()
        {
            Point mousePosition = Mouse.GetPosition(ContainerGrid);
            // The test uses the grid's own rendered bounds in its own coordinates, so the popup
            // area outside the grid counts as outside.
            Rect containerRect = new Rect(0, 0, ContainerGrid.ActualWidth, ContainerGrid.ActualHeight);
            if (containerRect.Contains(mousePosition))
            {
                return true;
            } else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Providers a base class for both type of timelines
    /// </summary>
    public abstract class MultimediaLineControl : UserControl
    {
        /// <summary>
        /// Gets the orientation of the control
        /// </summary>
        public abstract Orientation Orientation { get; }

        /// <summary>
        /// Initializes a new instance of the MultimediaLineControl class
        /// </summary>
        public MultimediaLineControl()
        {
            SizeChanged += OnSizeChanged;
        }

        #region MultimediaContent Dependency Property
        public static readonly DependencyProperty MultimediaContentProperty =
            DependencyProperty.Register("MultimediaContent", typeof(MultimediaContent), typeof(MultimediaLineControl),
                new PropertyMetadata(default(MultimediaContent), MultimediaContentChanged));

        /// <summary>
        /// Gets or sets the complete display object
        /// </summary>
        public MultimediaContent MultimediaContent {
            get {
                return (MultimediaContent)GetValue(MultimediaContentProperty);
            }
            set {
                SetValue(MultimediaContentProperty, value);
            }
        }

        /// <summary>
        /// Occurs when the MultimediaContent property has been changed
        /// </summary>
        private static void MultimediaContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MultimediaLineControl _this = (MultimediaLineControl)d;
            // Forced, so new content receives the current length even when the length itself has
            // not changed.
            _this.CalculateLength(true);
        }
        #endregion

        #region Spacing Dependency Property
        public static readonly DependencyProperty SpacingProperty =
            DependencyProperty.Register("Spacing", typeof(double), typeof(MultimediaLineControl),
                new PropertyMetadata(0.0));

        /// <summary>
        /// Gets or sets the space at the beginning and end that is not used for showing the waveform
        /// </summary>
        public double Spacing {
            get {
                return (double)GetValue(SpacingProperty);
            }
            set {
                SetValue(SpacingProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Gets the length of the timeline that can be used to show the multimedia
        /// </summary>
        protected double Length {
            get;
            private set;
        }

        /// <summary>
        /// Updates the Length property based on the current height/width of the control
        /// </summary>
        /// <param name="forceUpdate">Specifies whether the value of the Length property should be calculated no matter the current load state</param>
        private void CalculateLength(bool forceUpdate)
        {
            // Length runs along the strip's orientation, minus Spacing at both ends, and never
            // drops below zero. For example, a width of 500 with Spacing 10 gives 480; a width of
            // 15 with Spacing 10 gives 0.
            double length = this.Orientation == System.Windows.Controls.Orientation.Vertical ? this.ActualHeight : this.ActualWidth;
            length = System.Math.Max(length - 2 * Spacing, 0);
            // Unforced calls raise OnLengthChanged only when the value really differs, because
            // both the render-size override and SizeChanged call this for one resize.
            if (forceUpdate || length != Length)
            {
                Length = length;
                OnLengthChanged();
            }
        }
        
        /// <summary>
        /// Occurs when the length of the container changes
        /// </summary>
        protected virtual void OnLengthChanged()
        {

        }

        /// <summary>
        /// Handles the re-rendering event to recalculate the length of the timeline.
        /// </summary>
        /// <param name="sizeInfo">A collection of per-dimension size-change information.</param>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            CalculateLength(false);
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            CalculateLength(false);
        }

        #region IsAudioComponentVisible Dependency Property
        public static readonly DependencyProperty IsAudioComponentVisibleProperty =
            DependencyProperty.Register("IsAudioComponentVisible", typeof(bool), typeof(MultimediaLineControl),
                new PropertyMetadata(true, IsAudioComponentVisibleChanged));

        /// <summary>
        /// Gets or sets whether the audio component should be visible
        /// </summary>
        public bool IsAudioComponentVisible {
            get {
                return (bool)GetValue(IsAudioComponentVisibleProperty);
            }
            set {
                SetValue(IsAudioComponentVisibleProperty, value);
            }
        }

        /// <summary>
        /// Occurs when the property IsAudioComponentVisible has been changed.
        /// </summary>
        private static void IsAudioComponentVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MultimediaLineControl control = (MultimediaLineControl)d;
            // Static dependency-property callbacks pass the change on to the virtual instance
            // method, so subclasses can override it.
            control.IsAudioComponentVisibleChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        /// <summary>
        /// Occurs when the visibility of the audio component of changes.
        /// </summary>
        /// <param name="oldValue">The old value of the property IsAudioComponentVisible</param>
        /// <param name="newValue">The new value of the property IsAudioComponentVisible</param>
        protected virtual void IsAudioComponentVisibleChanged(bool oldValue, bool newValue)
        {

        }
        #endregion

        #region IsVideoComponentVisible Dependency Property
        public static readonly DependencyProperty IsVideoComponentVisibleProperty =
            DependencyProperty.Register("IsVideoComponentVisible", typeof(bool), typeof(MultimediaLineControl),
                new PropertyMetadata(true, IsVideoComponentVisibleChanged));

        /// <summary>
        /// Gets or sets whether the video component should be visible
        /// </summary>
        public bool IsVideoComponentVisible {
            get {
                return (bool)GetValue(IsVideoComponentVisibleProperty);
            }
            set {
                SetValue(IsVideoComponentVisibleProperty, value);
            }
        }

        /// <summary>
        /// Occurs when the property IsVideoComponentVisible has been changed.
        /// </summary>
        private static void IsVideoComponentVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MultimediaLineControl control = (MultimediaLineControl)d;
            control.IsVideoComponentVisibleChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        /// <summary>
        /// Occurs when the visibility of the video component of changes
        /// </summary>
        /// <param name="oldValue">The old value of the property IsVideoComponentVisible</param>
        /// <param name="newValue">The new value of the property IsVideoComponentVisible</param>
        protected virtual void IsVideoComponentVisibleChanged(bool oldValue, bool newValue)
        {

        }
        #endregion

        #region DocumentViewerhost dependency Property
        public static readonly DependencyProperty DocumentViewerHostProperty =
            DependencyProperty.Register("DocumentViewerHost", typeof(ElsaTia.UI.Documents.DocumentViewerHost), typeof(MultimediaLineControl));

        /// <summary>
        /// Gets or sets DocumentViewerHost
        /// </summary>
        public ElsaTia.UI.Documents.DocumentViewerHost DocumentViewerHost {
            get {
                return (ElsaTia.UI.Documents.DocumentViewerHost)GetValue(DocumentViewerHostProperty);
            }
            set {
                SetValue(DocumentViewerHostProperty, value);
            }
        }
        #endregion
    }
}
