using System;
using System.ComponentModel;
using System.Windows;
using MediaFoundation;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Preview;

/// <summary>
/// Shows one audio or video document in a preview: the location to play, a player made on
/// demand, and the played position as a fraction of the document's length.
/// </summary>
internal abstract class PreviewerViewModel : INotifyPropertyChanged, IDisposable
{
    private PlayerViewModel _Player;
    private Visibility _ContentVisibility = Visibility.Collapsed;
    private Visibility _PlaceholderVisibility = Visibility.Visible;
    private bool AutoPlayPending;
    private bool Disposed;

    protected PreviewerViewModel(ProjectUiSession session, Document document, ApplicationSetting<bool> autoPlaySetting)
    {
        Session = session ?? throw new ArgumentNullException(nameof(session));
        Document = document;
        AutoPlaySetting = autoPlaySetting;
        // The length is known before any player is opened, so the position can be shown at once.
        var duration = document == null ? null : PresentationInfoServices.GetPresentationInfo(document, session)?.Duration;
        DocumentLength = duration.HasValue ? duration.Value.Value / 10000 : 0;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    #region Properties

    public ProjectUiSession Session { get; }

    public Document Document { get; }

    /// <summary>
    /// The setting that tells whether the location plays as soon as it is shown; null never plays.
    /// </summary>
    public ApplicationSetting<bool> AutoPlaySetting { get; set; }

    /// <summary>
    /// The length of the document in milliseconds; 0 when unknown.
    /// </summary>
    public long DocumentLength { get; private set; }

    /// <summary>
    /// The location that the preview shows.
    /// </summary>
    public IMultimediaLocation Location { get; private set; }

    public PlayerViewModel Player
    {
        get => _Player;
        private set
        {
            if (ReferenceEquals(_Player, value))
                return;
            _Player = value;
            OnPropertyChanged(nameof(Player));
        }
    }

    public Visibility ContentVisibility
    {
        get => _ContentVisibility;
        set
        {
            if (_ContentVisibility == value)
                return;
            _ContentVisibility = value;
            OnPropertyChanged(nameof(ContentVisibility));
        }
    }

    public Visibility PlaceholderVisibility
    {
        get => _PlaceholderVisibility;
        set
        {
            if (_PlaceholderVisibility == value)
                return;
            _PlaceholderVisibility = value;
            OnPropertyChanged(nameof(PlaceholderVisibility));
        }
    }

    /// <summary>
    /// The played position as a fraction of the document's length (0 to 1); -1 when there is no
    /// position to show.
    /// </summary>
    public double Position
    {
        get
        {
            if (DocumentLength <= 0)
                return -1;
            long position;
            if (Player != null && Player.State != PlayerState.Closed)
                position = Player.Position.Value / 10000;
            else if (Location != null)
                position = Location.Interval.FirstIndex;
            else
                return -1;
            return (double)position / DocumentLength;
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Shows the location: the player, when open, moves to its start and stops at its end.
    /// </summary>
    public void UpdatePosition(IMultimediaLocation location)
    {
        Location = location;
        MoveToLocation();
        OnPropertyChanged(nameof(Position));
    }

    /// <summary>
    /// Plays the location when the auto play setting asks for it; a player not yet open plays once
    /// it has opened.
    /// </summary>
    public void CheckAutoPlay()
    {
        var autoPlay = AutoPlaySetting != null && Session.ApplicationSession != null && Session.ApplicationSession.GetSetting(AutoPlaySetting);
        if (!autoPlay)
            return;
        if (Player != null && Player.State != PlayerState.Closed)
            Player.Play();
        else
            AutoPlayPending = true;
    }

    /// <summary>
    /// Makes the player of the document and opens it.
    /// </summary>
    public void LoadAndOpenPlayer()
    {
        if (Disposed || Player != null || Document?.Medium == null)
            return;
        var mediaAccessor = new MediaAccessor(Session, Document.Medium);
        if (!mediaAccessor.GetMainAccess().ContentExists())
            return;
        var player = CreatePlayer(new MediumBasedMultimediaContentHandle(mediaAccessor));
        player.PropertyChanged += OnPlayerPropertyChanged;
        player.MediaOpened += OnPlayerMediaOpened;
        Player = player;
        _ = player.Open();
    }

    protected abstract PlayerViewModel CreatePlayer(MultimediaContentHandle content);

    public void Stop()
    {
        AutoPlayPending = false;
        Player?.Stop();
    }

    /// <summary>
    /// The pointer moved over the preview; the preview follows only clicks.
    /// </summary>
    public void MouseMoved(double position)
    {
    }

    /// <summary>
    /// A click plays from the clicked fraction of the document, or pauses when playing.
    /// </summary>
    public void MouseClicked(double position)
    {
        if (Player == null)
        {
            AutoPlayPending = true;
            LoadAndOpenPlayer();
            return;
        }
        if (Player.State == PlayerState.Playing)
        {
            Player.Pause();
            return;
        }
        if (Player.State == PlayerState.Closed)
            return;
        Player.SetPosition(new Time((long)(position * DocumentLength) * 10000));
        Player.Play();
    }

    private void MoveToLocation()
    {
        if (Player == null || Player.State == PlayerState.Closed || Location == null)
            return;
        Player.SetSegment(new Time(Location.Interval.FirstIndex * 10000L), new Time(Location.Interval.LastIndex * 10000L));
    }

    private void OnPlayerMediaOpened()
    {
        if (Player != null && Player.Duration != Time.Zero)
            DocumentLength = Player.Duration.Value / 10000;
        MoveToLocation();
        if (AutoPlayPending)
        {
            AutoPlayPending = false;
            Player?.Play();
        }
    }

    private void OnPlayerPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(PlayerViewModel.Position) || e.PropertyName == nameof(PlayerViewModel.State))
            OnPropertyChanged(nameof(Position));
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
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
        if (!disposing || Player == null)
            return;
        Player.PropertyChanged -= OnPlayerPropertyChanged;
        Player.MediaOpened -= OnPlayerMediaOpened;
        Player.Stop();
        Player.Dispose();
        Player = null;
    }

    #endregion
}

/// <summary>
/// Shows a video document in a preview; the video element shows the frames of its player.
/// </summary>
internal class VideoPreviewerViewModel : PreviewerViewModel
{
    public VideoPreviewerViewModel(ProjectUiSession session, Document document, ApplicationSetting<bool> autoPlaySetting)
        : base(session, document, autoPlaySetting)
    {
        ContentVisibility = Visibility.Visible;
    }

    protected override PlayerViewModel CreatePlayer(MultimediaContentHandle content)
        => new VideoPlayerViewModel(Players.Player.CreatePlayer<VideoPlayer>(), content);

    /// <summary>
    /// Gets the player as the video element takes it; null while no player is made.
    /// </summary>
    public MediaKit.IVideoPlayer VideoPlayer => Player as VideoPlayerViewModel;
}
