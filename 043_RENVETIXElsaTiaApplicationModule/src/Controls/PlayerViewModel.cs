using System;
using System.ComponentModel;
using System.Threading.Tasks;
using MediaFoundation;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Coordination;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls
{
    /// <summary>
    /// The view side of a <see cref="Players.Player"/>: the content it plays, its state and
    /// position for bindings, and the playback rate steps of a <see cref="PlaybackRateController"/>.
    /// </summary>
    public abstract class PlayerViewModel : INotifyPropertyChanged, IDisposable, ICoordinatedMultimediaContent
    {
        private bool Disposed;

        protected PlayerViewModel(Player player, MultimediaContentHandle content)
        {
            Player = player ?? throw new ArgumentNullException(nameof(player));
            Content = content;
            PlaybackRateController = new PlaybackRateController();
            PlaybackRateController.PropertyChanged += OnPlaybackRateControllerPropertyChanged;
            Player.PropertyChanged += OnPlayerPropertyChanged;
            Player.MediaOpened += OnPlayerMediaOpened;
            Player.MediaFailed += OnPlayerMediaFailed;
        }

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Occurs when the media has been opened.
        /// </summary>
        public event Action MediaOpened;

        /// <summary>
        /// Occurs when the media could not be opened.
        /// </summary>
        public event Action<string> MediaFailed;

        /// <summary>
        /// Occurs when the player switches to playing.
        /// </summary>
        public event EventHandler StartedPlaying;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the player.
        /// </summary>
        protected Player Player { get; }

        /// <summary>
        /// Gets the content that the player opens.
        /// </summary>
        public MultimediaContentHandle Content { get; }

        /// <summary>
        /// Gets the steps of the playback rate.
        /// </summary>
        public PlaybackRateController PlaybackRateController { get; }

        public PlayerState State => Player.State;

        public Time Position => Player.Position;

        /// <summary>
        /// Gets the duration of the opened media; zero while unknown.
        /// </summary>
        public Time Duration => Player.Duration ?? Time.Zero;

        public bool HasAudio => Player.HasAudio;

        public bool HasVideo => Player.HasVideo;

        public float Volume
        {
            get => Player.Volume;
            set => Player.Volume = value;
        }

        /// <summary>
        /// Gets a value indicating whether the opened media can be played faster or slower.
        /// </summary>
        public bool SupportsPlaybackRate
        {
            get
            {
                var support = Player.PlaybackRateSupport;
                return support.HasValue
                       && (support.Value.FastestForward.Normal ?? 1f) != (support.Value.SlowestForward.Normal ?? 1f);
            }
        }

        public float FastestSupportedPlaybackRate => PlaybackRateController.FastestSupportedPlaybackRate;

        public float SlowestSupportedPlaybackRate => PlaybackRateController.SlowestSupportedPlaybackRate;

        public float PlaybackRate
        {
            get => Player.PlaybackRate;
            set => PlaybackRateController.PlaybackRate = value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens the content on the dispatcher's next turn, so the caller's layout comes first.
        /// </summary>
        public Task<bool> Open()
        {
            return System.Windows.Threading.Dispatcher.CurrentDispatcher
                         .InvokeAsync(() => !Disposed && Player.Open(Content)).Task;
        }

        public void Play() => Player.Play();

        public void Pause() => Player.Pause();

        public void Stop() => Player.Stop();

        public void SetPosition(Time position) => Player.SetPosition(position);

        public void SetSegment(Time start, Time end) => Player.SetSegment(start, end);

        /// <summary>
        /// Another player started: this one pauses.
        /// </summary>
        public void StopPlaying() => Player.Pause();

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnPlayerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Players.Player.State):
                    OnPropertyChanged(nameof(State));
                    if (Player.State == PlayerState.Playing)
                        StartedPlaying?.Invoke(this, EventArgs.Empty);
                    break;
                case nameof(Players.Player.PlaybackRateSupport):
                    UpdatePlaybackRateSupport();
                    break;
                case nameof(Players.Player.PlaybackRate):
                    PlaybackRateController.PlaybackRate = Player.PlaybackRate;
                    OnPropertyChanged(nameof(PlaybackRate));
                    break;
                default:
                    OnPropertyChanged(e.PropertyName);
                    break;
            }
        }

        private void OnPlaybackRateControllerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PlaybackRateController.PlaybackRate) && SupportsPlaybackRate)
                Player.PlaybackRate = PlaybackRateController.PlaybackRate;
        }

        private void UpdatePlaybackRateSupport()
        {
            if (SupportsPlaybackRate)
            {
                var support = Player.PlaybackRateSupport.Value;
                PlaybackRateController.InitializePlaybackRateSupport(support.SlowestForward.Normal ?? 1f, support.FastestForward.Normal ?? 1f, Player.PlaybackRate);
            }
            else
            {
                PlaybackRateController.DisablePlaybackRateSupport();
            }
            OnPropertyChanged(nameof(SupportsPlaybackRate));
            OnPropertyChanged(nameof(FastestSupportedPlaybackRate));
            OnPropertyChanged(nameof(SlowestSupportedPlaybackRate));
        }

        private void OnPlayerMediaOpened() => MediaOpened?.Invoke();

        private void OnPlayerMediaFailed(string message) => MediaFailed?.Invoke(message);

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (Disposed)
                return;
            Disposed = true;
            if (!disposing)
                return;
            Player.PropertyChanged -= OnPlayerPropertyChanged;
            Player.MediaOpened -= OnPlayerMediaOpened;
            Player.MediaFailed -= OnPlayerMediaFailed;
            PlaybackRateController.PropertyChanged -= OnPlaybackRateControllerPropertyChanged;
            Player.Dispose();
        }

        #endregion
    }

    /// <summary>
    /// View model of an <see cref="AudioPlayer"/>.
    /// </summary>
    public class AudioPlayerViewModel : PlayerViewModel
    {
        public AudioPlayerViewModel(AudioPlayer player, MultimediaContentHandle content) : base(player, content)
        {
        }
    }

    /// <summary>
    /// View model of a <see cref="VideoPlayer"/>; a video element shows its frames.
    /// </summary>
    public class VideoPlayerViewModel : PlayerViewModel, MediaKit.IVideoPlayer
    {
        private readonly VideoPlayer VideoPlayer;

        public VideoPlayerViewModel(VideoPlayer player, MultimediaContentHandle content) : base(player, content)
        {
            VideoPlayer = player;
        }

        event Action MediaKit.IVideoPlayer.MediaOpened
        {
            add => VideoPlayer.MediaOpened += value;
            remove => VideoPlayer.MediaOpened -= value;
        }

        public event Action MediaClosed
        {
            add => VideoPlayer.MediaClosed += value;
            remove => VideoPlayer.MediaClosed -= value;
        }

        event Action<string> MediaKit.IVideoPlayer.MediaFailed
        {
            add => VideoPlayer.MediaFailed += value;
            remove => VideoPlayer.MediaFailed -= value;
        }

        public event Action NewAllocatorFrame
        {
            add => VideoPlayer.NewAllocatorFrame += value;
            remove => VideoPlayer.NewAllocatorFrame -= value;
        }

        public event WPFEVRPresenter.NewAllocatorSurfaceDelegate NewAllocatorSurface
        {
            add => VideoPlayer.NewAllocatorSurface += value;
            remove => VideoPlayer.NewAllocatorSurface -= value;
        }
    }
}
