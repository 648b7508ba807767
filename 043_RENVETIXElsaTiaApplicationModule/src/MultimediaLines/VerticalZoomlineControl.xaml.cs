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
    /// Interaction logic for VerticalZoomlineControl.xaml
    /// </summary>
    public partial class VerticalZoomlineControl : MultimediaLineControl
    {
        /// <summary>
        /// The width of the Vertical timeline control
        /// </summary>
        public const double DefaultWidth = 31;

        /// <summary>
        /// Timer that checks whether the mouse is still over the container
        /// </summary>
        private DispatcherTimer MouseCheckTimer;

        /// <summary>
        /// Gets orientation of the timeline
        /// </summary>
        public override Orientation Orientation {
            get {
                return Orientation.Vertical;
            }
        }

        // Flag to check if it's the first time the mouse is pressed
        private bool IsFirstTimeMousePress = true;

        /// <summary>
        /// Initializes a new instance of the VerticalZoomlineControl class
        /// </summary>
        public VerticalZoomlineControl()
        {
            InitializeComponent();

            this.ContainerGrid.DataContext = this;

            // Initialize and start the timer
            MouseCheckTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(100)
            };
            MouseCheckTimer.Tick += MouseCheckTimer_Tick;
        }

        /// <summary>
        /// Occurs when the visibility of the audio component of changes
        /// </summary>
        /// <param name="oldValue">The old value of the property IsAudioComponentVisible</param>
        /// <param name="newValue">The new value of the property IsAudioComponentVisible</param>
        protected override void IsAudioComponentVisibleChanged(bool oldValue, bool newValue)
        {
            base.IsAudioComponentVisibleChanged(oldValue, newValue);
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
        /// Occurs when the mouse hovers over any part of the vertical zoomline
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            Point mousePoint = e.GetPosition(ContainerGrid);

            // The vertical zoom strip maps the Y coordinate to a media position.
            long positionAtMouse = waveformControl.ScreenToPosition(mousePoint.Y);

            if (positionAtMouse >= waveformControl.StartPosition && positionAtMouse <= waveformControl.EndPosition)
            {
                // The popup moves only vertically, 6 units above the pointer.
                PositionIndicatorPopup.VerticalOffset = mousePoint.Y - 6;
                positionIndicator.Position = (int)positionAtMouse;
            }

            // While the left mouse button is pressed, close the popup after the first move
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if(MouseCheckTimer.IsEnabled)
                {
                    if(IsFirstTimeMousePress)
                    {
                        // The flag is reset after closing, so the next press skips one move again.
                        IsFirstTimeMousePress = false;
                        return;
                    }
                    PositionIndicatorPopup.IsOpen = false;
                    MouseCheckTimer.Stop(); // Stop the timer
                    IsFirstTimeMousePress = true;
                }
                return;
            }
            else
            {
                // Reopen the popup once the button has been released
                if (!MouseCheckTimer.IsEnabled)
                {
                    PositionIndicatorPopup.IsOpen = true;
                    MouseCheckTimer.Start(); // Start the timer to continuously check mouse position
                }
            }
        }

        /// <summary>
        /// Occurs when the mouse moves into the vertical zoomline
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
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
}
