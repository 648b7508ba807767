using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MultimediaLines
{
    /// <summary>
    /// Interaction logic for VerticalTimelineControl.xaml
    /// </summary>
    public partial class VerticalTimelineControl : MultimediaLineControl
    {
        /// <summary>
        /// Gets orientation of the timeline
        /// </summary>
        public override Orientation Orientation {
            get {
                return Orientation.Vertical;
            }
        }

        /// <summary>
        /// The width of the Vertical timeline control
        /// </summary>
        public const double DefaultWidth = 121.0;

        /// <summary>
        /// Initializes a new instance of the VerticalTimelineControl class
        /// </summary>
        public VerticalTimelineControl()
        {
            InitializeComponent();

            this.ContainerGrid.DataContext = this;
        }

        /// <summary>
        /// Occurs when the length of the container changes
        /// </summary>
        protected override void OnLengthChanged()
        {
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
                // The audio column collapses to zero width when hidden, and the video column does
                // the same below; each column is independent, so both can be hidden.
                this.AudioColumn.MaxWidth = double.PositiveInfinity;
            } else
            {
                this.AudioColumn.MaxWidth = 0;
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

            if (newValue)
            {
                this.VideoColumn.MaxWidth = double.PositiveInfinity;
            }
            else
            {
                this.VideoColumn.MaxWidth = 0;
            }
        }
    }
}
