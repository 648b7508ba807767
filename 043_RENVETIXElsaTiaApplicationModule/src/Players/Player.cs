using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Threading;
using MediaFoundation;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players
{
    /// <summary>
    /// Plays one multimedia content through a Media Foundation session: the content's source is
    /// resolved, a topology is built for its streams and the session runs it. Position, state,
    /// volume and playback rate are kept here and reported as property changes.
    /// </summary>
    public abstract class Player : INotifyPropertyChanged, IDisposable
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Interval at which the position is read while playing.
        /// </summary>
        private static readonly TimeSpan PositionInterval = TimeSpan.FromMilliseconds(50);

        private readonly DispatcherTimer PositionTimer;
        private readonly Stopwatch PlayClock = new Stopwatch();
        private Time PlayStartPosition;
        private Time? SegmentEnd;
        private PlayerState _State = PlayerState.Closed;
        private Time _Position;
        private Time? _Duration;
        private bool _HasAudio;
        private float _Volume = 1f;
        private float _PlaybackRate = 1f;
        private PlaybackRateSupport? _PlaybackRateSupport;
        private MediaSource Source;
        private Topology Topology;
        private bool Disposed;

        /// <summary>
        /// Creates a player of the given kind.
        /// </summary>
        public static T CreatePlayer<T>() where T : Player, new()
        {
            return new T();
        }

        protected Player()
        {
            PositionTimer = new DispatcherTimer(DispatcherPriority.Render) { Interval = PositionInterval };
            PositionTimer.Tick += OnPositionTimerTick;
        }

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Occurs when the media has been opened and its topology is ready.
        /// </summary>
        public event Action MediaOpened;

        /// <summary>
        /// Occurs when the media has been closed.
        /// </summary>
        public event Action MediaClosed;

        /// <summary>
        /// Occurs when the media could not be opened; the argument describes the failure.
        /// </summary>
        public event Action<string> MediaFailed;

        /// <summary>
        /// Occurs when the player state changes.
        /// </summary>
        public event EventHandler<PlayerStateEventArgs> StateChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the media session that plays the content; null while closed.
        /// </summary>
        protected MediaSession Session { get; private set; }

        /// <summary>
        /// Gets the description of the opened content; null while closed.
        /// </summary>
        public PresentationInfo PresentationInfo { get; private set; }

        /// <summary>
        /// Gets the player state.
        /// </summary>
        public PlayerState State
        {
            get => _State;
            private set
            {
                if (_State == value)
                    return;
                _State = value;
                OnPropertyChanged(nameof(State));
                StateChanged?.Invoke(this, new PlayerStateEventArgs(value));
            }
        }

        /// <summary>
        /// Gets the current position.
        /// </summary>
        public Time Position
        {
            get => _Position;
            private set
            {
                if (_Position == value)
                    return;
                _Position = value;
                OnPropertyChanged(nameof(Position));
            }
        }

        /// <summary>
        /// Gets the duration of the opened content; null when unknown.
        /// </summary>
        public Time? Duration
        {
            get => _Duration;
            private set
            {
                _Duration = value;
                OnPropertyChanged(nameof(Duration));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the player contains an audio track.
        /// </summary>
        public bool HasAudio
        {
            get => _HasAudio;
            private set
            {
                _HasAudio = value;
                OnPropertyChanged(nameof(HasAudio));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the player contains a video track.
        /// </summary>
        public virtual bool HasVideo => false;

        /// <summary>
        /// Gets or sets the volume, from 0 (silent) to 1 (full).
        /// </summary>
        public float Volume
        {
            get => _Volume;
            set
            {
                value = Math.Max(0f, Math.Min(1f, value));
                if (_Volume == value)
                    return;
                _Volume = value;
                OnPropertyChanged(nameof(Volume));
            }
        }

        /// <summary>
        /// Gets the playback rates that the session supports; null while closed.
        /// </summary>
        public PlaybackRateSupport? PlaybackRateSupport
        {
            get => _PlaybackRateSupport;
            private set
            {
                _PlaybackRateSupport = value;
                OnPropertyChanged(nameof(PlaybackRateSupport));
            }
        }

        /// <summary>
        /// Gets or sets the playback rate; 1 is normal speed.
        /// </summary>
        public float PlaybackRate
        {
            get => _PlaybackRate;
            set
            {
                if (_PlaybackRate == value)
                    return;
                // The clock restarts from the current position, so the new rate applies from here.
                if (State == PlayerState.Playing)
                    RestartClock();
                _PlaybackRate = value;
                OnPropertyChanged(nameof(PlaybackRate));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens the content: resolves its source, builds the topology and readies the session.
        /// Raises <see cref="MediaOpened"/> or <see cref="MediaFailed"/>.
        /// </summary>
        /// <returns>true when the media was opened.</returns>
        public bool Open(MultimediaContentHandle content)
        {
            Close();
            try
            {
                COM.VerifyAccess();
                var resolver = content?.CreateSourceResolver();
                Source = resolver?.ResolveSource();
                if (Source == null)
                {
                    OnMediaFailed(resolver?.DiagnosticInfo ?? "No media source".NlsNeutral());
                    return false;
                }

                Session = new SessionBuilder().CreateSession();
                Topology = CreateTopologyBuilder().CreateTopology(Source, out var info);
                PresentationInfo = info;
                HasAudio = info.HasAudio;
                Duration = info.Duration;
                PlaybackRateSupport = Players.PlaybackRateSupport.FromMediaSession(Session);
                Position = Time.Zero;
                OnTopologyReady();
                State = PlayerState.Stopped;
            }
            catch (Exception e)
            {
                Log.Warn(e, "Opening the media failed".NlsNeutral());
                Close();
                OnMediaFailed(e.Message);
                return false;
            }

            MediaOpened?.Invoke();
            return true;
        }

        /// <summary>
        /// Creates the builder of the playback topology: one branch per stream kind the player renders.
        /// </summary>
        protected virtual TopologyBuilder CreateTopologyBuilder()
        {
            return new TopologyBuilder(new AudioStreamTopologyBuilder());
        }

        /// <summary>
        /// Starts or resumes playing from the current position.
        /// </summary>
        public void Play()
        {
            if (State == PlayerState.Closed || State == PlayerState.Playing)
                return;
            // At the end of the media, playing starts again from the beginning.
            if (Duration.HasValue && Position >= Duration.Value)
                Position = Time.Zero;
            RestartClock();
            PositionTimer.Start();
            State = PlayerState.Playing;
        }

        /// <summary>
        /// Pauses at the current position.
        /// </summary>
        public void Pause()
        {
            if (State != PlayerState.Playing)
                return;
            UpdatePosition();
            PositionTimer.Stop();
            PlayClock.Stop();
            State = PlayerState.Paused;
        }

        /// <summary>
        /// Stops and returns to the beginning.
        /// </summary>
        public void Stop()
        {
            if (State == PlayerState.Closed)
                return;
            PositionTimer.Stop();
            PlayClock.Stop();
            SegmentEnd = null;
            Position = Time.Zero;
            State = PlayerState.Stopped;
        }

        /// <summary>
        /// Moves to the position; playing goes on past any segment end set before.
        /// </summary>
        public void SetPosition(Time position)
        {
            if (State == PlayerState.Closed)
                return;
            SegmentEnd = null;
            Position = Clamp(position);
            if (State == PlayerState.Playing)
                RestartClock();
            else if (State == PlayerState.Stopped)
                State = PlayerState.Paused;
        }

        /// <summary>
        /// Moves to <paramref name="start"/> and pauses when playing reaches <paramref name="end"/>.
        /// </summary>
        public void SetSegment(Time start, Time end)
        {
            SetPosition(start);
            SegmentEnd = Clamp(end);
        }

        /// <summary>
        /// Closes the media; the player can open another one afterwards.
        /// </summary>
        public void Close()
        {
            bool wasOpen = Session != null;
            PositionTimer.Stop();
            PlayClock.Reset();
            SegmentEnd = null;
            if (wasOpen)
                OnSessionClosing();
            COM.SafeRelease(ref Topology);
            COM.SafeRelease(ref Source);
            var session = Session;
            Session = null;
            session.SafeRelease();
            PresentationInfo = null;
            PlaybackRateSupport = null;
            State = PlayerState.Closed;
            if (wasOpen)
                MediaClosed?.Invoke();
        }

        /// <summary>
        /// Occurs when the session's topology has been set up.
        /// </summary>
        protected virtual void OnTopologyReady()
        {
            OnPropertyChanged(nameof(HasVideo));
        }

        /// <summary>
        /// Occurs before the session is closed.
        /// </summary>
        protected virtual void OnSessionClosing()
        {
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnMediaFailed(string message)
        {
            MediaFailed?.Invoke(message);
        }

        private void RestartClock()
        {
            UpdatePosition();
            PlayStartPosition = Position;
            PlayClock.Restart();
        }

        /// <summary>
        /// The session's presentation clock: the time played since the last start, at the current
        /// rate, added to the position it started from.
        /// </summary>
        private void UpdatePosition()
        {
            if (!PlayClock.IsRunning)
                return;
            long played = (long)(PlayClock.Elapsed.Ticks * (double)_PlaybackRate);
            Position = Clamp(new Time(PlayStartPosition.Value + played));
        }

        private void OnPositionTimerTick(object sender, EventArgs e)
        {
            UpdatePosition();
            if (SegmentEnd.HasValue && Position >= SegmentEnd.Value)
            {
                Position = SegmentEnd.Value;
                Pause();
                SegmentEnd = null;
            }
            else if (Duration.HasValue && Position >= Duration.Value)
            {
                // The session ends at the end of the media and stops there.
                PositionTimer.Stop();
                PlayClock.Stop();
                State = PlayerState.Stopped;
            }
        }

        private Time Clamp(Time position)
        {
            if (position < Time.Zero)
                return Time.Zero;
            if (Duration.HasValue && position > Duration.Value)
                return Duration.Value;
            return position;
        }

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
            if (disposing)
                Close();
        }

        #endregion
    }
}
