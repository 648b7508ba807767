/*
 * Displays one audio or video document as a WPF control and coordinates a player, a timeline model
 * and, for transcripts, a transcript navigator. LoadDocument resolves the medium: a transcript's
 * multimedia medium, or the document's own medium. It then builds a MultimediaContent model
 * holding length, zoom range and preview providers, creates a player through the abstract
 * CreatePlayer hook, and hands both to PlayerBusinessLogic. Changes to the content's dependency
 * properties are observed through property descriptors and routed to handlers that seek the
 * player, pass positions to the navigator, auto-scroll the zoom range and size a template column.
 * Show and play requests that arrive before content or player exist are stored and replayed when
 * the media opens. Derived viewers fill in hooks such as SetDocumentExtent, BindMultimediaContent,
 * SetGlobalZoomAndScroll and LoadSettings.
 */
using Fluent;
using MediaFoundation;
using MediaFoundation.ReadWrite;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Coordination;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MediaKit;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Video;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia;
#region ShellMMDocumentViewer
#endregion
#region MultimediaDocumentViewerBasic
[System.Windows.Markup.ContentProperty("Content")]
public abstract partial class MultimediaDocumentViewerBasic : Control, IBasicDocumentViewer, INotifyPropertyChanged, ITranscriptMultimediaSupport, ITranscriptSupport {
  /// <summary>
  /// Setting DataContext to the viewer itself lets template bindings resolve against its own
  /// properties. PlayerBusinessLogic must exist before any LoadDocument call, because LoadDocument
  /// initializes it with the new content and player.
  /// </summary>
  public MultimediaDocumentViewerBasic() {
    DataContext = this;
    Loaded += OnLoaded;
    CommandBindings.Add(new CommandBinding(MediaCommands.Play, PlayPauseCommand_Executed));
    PlayerBusinessLogic = new PlayerBusinessLogic();
    CreateCommands();
  }
  #region INotifyPropertyChanged Members
  public event PropertyChangedEventHandler? PropertyChanged;
  /// <summary>
  /// Copies the handler to a local first, so an unsubscribe between the null check and the call
  /// cannot leave a null delegate to invoke.
  /// </summary>
  protected void OnPropertyChanged(string propertyName) {
    PropertyChangedEventHandler? handler = PropertyChanged;
    if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
  }
  /// <summary>
  /// Re-raises every dependency property change as INotifyPropertyChanged, so dependency-backed
  /// properties such as Player notify through both mechanisms.
  /// </summary>
  protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
    base.OnPropertyChanged(e);
    OnPropertyChanged(e.Property.Name);
  }
  #endregion INotifyPropertyChanged Members

  #region IBasicDocumentViewer Members
  public virtual void SetDocumentViewerHost(DocumentViewerHost host)
   => DocumentViewerHost = host;
  /// <summary>
  /// Only Document sources are accepted; every other Source kind is rejected.
  /// </summary>
  public bool CanLoadDocument(Source source) => source is Document;
  public bool CanUnloadDocument() => true;
  /// <summary>
  /// The order of steps matters. The old medium is unhooked before being replaced, content is built
  /// before the player, and PlayerBusinessLogic is initialized only once both exist. Session must
  /// already be set through SetDocumentViewerHost, because it is dereferenced with the
  /// null-forgiving operator.
  /// </summary>
  public void LoadDocument(Source source, IEnumerable<Layer> layers) {
    CurrentDocument = source as Document;
    if(DocumentMedium != null) {
      DocumentMedium.PropertyChanged-= OnDocumentMediumPropertyChanged;
    }
    if(CurrentDocument != null) {      
      // For transcripts the viewer listens to the multimedia medium, so that a replaced content
      // handle triggers a full reload through OnDocumentMediumPropertyChanged.
      if(CurrentDocument.IsTranscript) {
        DocumentMedium = CurrentDocument.TranscriptExtension!.MultimediaMedium;
        DocumentMedium.PropertyChanged+= OnDocumentMediumPropertyChanged;
      } else {
        DocumentMedium = CurrentDocument.Medium;
      }
    }
    // Assigning the property runs MultimediaContentChanged, which unhooks and disposes the
    // previous content and subscribes to the new one.
    MultimediaContent = GetMultimediaContent();
    BindMultimediaContent();
    LoadPlayer();
    SetDocumentExtent();

    if (CurrentDocument is { IsTranscript: true }) {
      SetupTranscriptNavigator();
    }
    PlayerBusinessLogic.Initialize(Session!, MultimediaContent, Player);
    // IsDocumentFullyLoaded is computed from MultimediaContent, so its change has to be announced
    // by hand.
    OnPropertyChanged("IsDocumentFullyLoaded");

    // True when the medium is one that the repair action reports as needing a link repair.
    // RestrictViewerHeight depends on it and is announced right after.
    ShowEmptyState = Model.BusinessModel.Documents.RepairLinkedDocumentSourceAction.IsMediumForRepair(DocumentMedium, Session!);
      
    OnPropertyChanged( nameof(RestrictViewerHeight));
  }

  /// <summary>
  /// Gets the session's navigator and registers the medium with this viewer, so selections and play
  /// positions can flow between transcript and media.
  /// </summary>
  private void SetupTranscriptNavigator() {
    ServiceResult<TranscriptNavigationService,TranscriptNavigator?> tnService 
      = TranscriptNavigationService.Execute(Session!);
    TranscriptNavigator = tnService.Result;
    TranscriptNavigator.Register(DocumentMedium, this);
  }

  /// <summary>
  /// Clearing MultimediaContent disposes it through the change callback. CurrentDocument is
  /// deliberately left set, because UnloadTranscriptNavigator passes it to Unregister.
  /// </summary>
  public void UnloadDocument(bool forceUnload) {
    if(DocumentMedium != null) {
      DocumentMedium.PropertyChanged-= OnDocumentMediumPropertyChanged;
    }
    MultimediaContent = null;
    UnloadPlayer();
    SetDocumentExtent();
    UnloadTranscriptNavigator();
    OnPropertyChanged("IsDocumentFullyLoaded");
  }

  private void UnloadTranscriptNavigator() {
    if (TranscriptNavigator != null) {
      TranscriptNavigator.Unregister(DocumentMedium, CurrentDocument!);
      TranscriptNavigator = null;
    }
  }

  #region Not implemented members
  /// <summary>
  /// No-op. A medium whose content handle is replaced is handled instead through the
  /// PropertyChanged subscription set up in LoadDocument.
  /// </summary>
  void IBasicDocumentViewer.DocumentMediumChanged(Source source, Medium oldMedium, Medium newMedium) { }
  #endregion
  /// <summary>
  /// Non-multimedia locations are ignored.
  /// </summary>
  public void ShowLocation(ILocation location) {
    if(location is not IMultimediaLocation ml) return;
    ShowLocation(ml.Interval.FirstIndex, ml.Interval.LastIndex);
  }
  /// <summary>
  /// Widens the zoom range just enough to include the requested interval, plus padding on each side
  /// that had to grow. Example: zoom 10000–40000, request 50000–55000. Start stays 10000 and end
  /// becomes 55000; distance is 45000*3/20 = 6750, so only the end is padded, to 61750, and the
  /// result is clamped to 0..Length. The range only ever grows here.
  /// </summary>
  internal void ShowLocation(long startPosition, long endPosition) {
    if (MultimediaContent == null) {
      // Without content yet, the request is stored and replayed from OnPlayerMediaOpened when its
      // Length is positive.
      DeferredShowLocation = LongRange.StartEnd(startPosition, endPosition);
      return;
    }
    DeferredShowLocation = LongRange.Empty;
    LongRange neededArea = LongRange.StartEnd(startPosition, endPosition);
    LongRange currentArea = MultimediaContent.ZoomRange;

    // Nothing to do when both ends already lie inside the visible zoom range.
    if (neededArea.Start.IsBetween(currentArea.Start, currentArea.End) 
        && neededArea.End.IsBetween(currentArea.Start, currentArea.End)) return;

    long start = currentArea.Start <= neededArea.Start ? currentArea.Start : neededArea.Start;
    long end = neededArea.End <= currentArea.End ? currentArea.End : neededArea.End;

    long distance = (end - start).Abs() * 3 / 20;
    if (start != currentArea.Start) start -= distance;
    if (end != currentArea.End) end += distance;
    currentArea = LongRange.StartEnd(start.AtLeast(0), end.AtMost(MultimediaContent.Length));
    MultimediaContent.ZoomRange = currentArea;
  }
  /// <summary>
  /// The viewer reports itself ready at once and never raises a readiness change; "fully loaded"
  /// simply means content exists.
  /// </summary>
  bool IBasicDocumentViewer.IsDocumentViewerReady => true;
  event EventHandler? IBasicDocumentViewer.IsDocumentViewerReadyChanged { add { } remove { } }
  bool IBasicDocumentViewer.IsDocumentFullyLoaded => MultimediaContent!=null;
  #endregion IBasicDocumentViewer Members

  /// <summary>
  /// Only audio documents restrict the viewer height, and not while the empty repair state is
  /// shown.
  /// </summary>
  public bool RestrictViewerHeight => MultimediaContent?.HasAudioDocument == true && !ShowEmptyState;
  #region Play & Stop
  /// <summary>
  /// Positions are multiplied by 10000 to build Time values, the inverse of the division by 10000
  /// used when reading player positions. With continueBeyond the player seeks and keeps playing;
  /// otherwise it plays only the start–end segment. Returns false and stores the request when no
  /// open player exists yet.
  /// </summary>
  internal bool PlayLocation(long startPosition, long endPosition, bool continueBeyond) {
    if (Player == null || Player.State == PlayerState.Closed) {
      DeferredPlayLocation = LongRange.StartEnd(startPosition, endPosition);
      return false;
    }
    Time start = new (startPosition * 10000L);
    if (continueBeyond)
      Player.SetPosition(start);
    else {
      var end = new Time(endPosition*10000L);
      Player.SetSegment(start, end);
    }
    Player.Play();
    // The pending request is cleared only after a successful start, so a replay that succeeds is
    // not repeated.
    DeferredPlayLocation = LongRange.Empty;
    return true;
  }
  #endregion
  #region private methods
  /// <summary>
  /// Sets IsNavigationDisabled for the duration of the action and restores it in finally, even if
  /// the action throws. While it is set, Indicate ignores calls coming back from the navigator.
  /// </summary>
  private void DisableIndicationWhile(Action action) {
    IsNavigationDisabled=true;
    try {
      action();
    } finally {
      IsNavigationDisabled=false;
    }
  }
  /// <summary>
  /// Sends a location to the transcript navigator with indication suppressed, so the echo the
  /// navigator may send back does not re-seek this viewer.
  /// </summary>
  private void PropagateLocation(ILocation location)
   => DisableIndicationWhile(()=>
     TranscriptNavigator?.PropagateLocation(CurrentDocument!, location, true, false));

  public void SeekToStartLocationOfSelection() {
    var location = TranscriptNavigator?.GetStartLocationForSelection(CurrentDocument!);
    if(location!=null) Indicate(location);
  }
  /// <summary>
  /// Forward selections indicate the second location and backward selections the first.
  /// </summary>
  public void Indicate(ILocation first, ILocation second, bool isForwardSelection=true)
    => Indicate(isForwardSelection ? second : first);
  /// <summary>
  /// Scrolls the zoom range to the location, then moves the indicated position by executing the
  /// content's SeekCommand with a timeline position type.
  /// </summary>
  private void Indicate(ILocation first) {
    if (IsNavigationDisabled) return;
    ShowLocation(first);
    if (MultimediaContent != null && first is IMultimediaLocation loc) {
      var start = loc.Interval.FirstIndex;
      MultimediaContent.SeekCommand.Execute(new PositionEventArgs(start, PositionType.Timeline));
    }
  }
  #endregion

  #region Playing functions
  private void PlayPauseCommand_Executed(object sender, ExecutedRoutedEventArgs e) {
    PlayerBusinessLogic.PlayPause();
  }
  /// <summary>
  /// Example: IndicatedPosition 15000 of Length 60000 gives 0.25. With a Length of 0 the double
  /// division yields NaN or infinity instead of throwing.
  /// </summary>
  public double GetNormalizedProgress()
   => (double)MultimediaContent!.IndicatedPosition / MultimediaContent.Length;
  /// <summary>
  /// Inverse of GetNormalizedProgress: 0.25 of 60000 indicates position 15000. The cast to int
  /// truncates fractions.
  /// </summary>
  public void ApproximateIndicate(double normalizedProgress) {
    var length = MultimediaContent!.Length;
    var next = normalizedProgress*length;
    Indicate(MultimediaLocation.ForStart((int)next));
  }
  public IMultimediaLocation GetCurrentLocation()
   => MultimediaLocation.ForStart((int)MultimediaContent!.IndicatedPosition);
  public IMultimediaLocation GetLastLocation()
   => MultimediaLocation.ForStart((int)MultimediaContent!.DocumentLength);
  #endregion

  public bool IsPlaying => Player?.State == PlayerState.Playing;
  /// <summary>
  /// Maps navigator media controls onto the player logic. It returns false when there is no player,
  /// when Pause is requested while not playing, or for a control not listed. The FastForward cases
  /// pass fractions from 0.1 to 0.9 to FastForwardNumber.
  /// </summary>
  public bool PerformPlayer(TranscriptNavigator.MediaControl control) {
    if (Player == null) return false;
    var handled = false;
    switch(control) {
      case TranscriptNavigator.MediaControl.Play:
        PlayerBusinessLogic.Play();
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.Pause:
        if(Player.State == PlayerState.Playing) {
          Player.Pause();
          handled = true;
        }
        break;
      case TranscriptNavigator.MediaControl.Stop:
        PlayerBusinessLogic.Stop();
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.PlayPause:
        PlayerBusinessLogic.PlayPause();
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.MuteUnmute:
        PlayerBusinessLogic.MuteUnmute();
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.FastForward10:
        PlayerBusinessLogic.FastForwardNumber(0.1);
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.FastForward20:
        PlayerBusinessLogic.FastForwardNumber(0.2);
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.FastForward30:
        PlayerBusinessLogic.FastForwardNumber(0.3);
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.FastForward40:
        PlayerBusinessLogic.FastForwardNumber(0.4);
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.FastForward50:
        PlayerBusinessLogic.FastForwardNumber(0.5);
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.FastForward60:
        PlayerBusinessLogic.FastForwardNumber(0.6);
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.FastForward70:
        PlayerBusinessLogic.FastForwardNumber(0.7);
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.FastForward80:
        PlayerBusinessLogic.FastForwardNumber(0.8);
        handled = true;
        break;
      case TranscriptNavigator.MediaControl.FastForward90:
        PlayerBusinessLogic.FastForwardNumber(0.9);
        handled = true;
        break;
      }
    return handled;
  }
  /// <summary>
  /// Skips repeated positions, so the navigator is told only about real changes. The field starts
  /// at -1, so the first position always passes.
  /// </summary>
  private void PropagatePosition(long newPosition) {
    if (AssociatedDocumentNavigationLastPosition == newPosition) return;
    AssociatedDocumentNavigationLastPosition = newPosition;
    PropagateLocation(MultimediaLocation.ForStart((int)newPosition));
  }

  /// <summary>
  /// Positions reach the navigator only while playing; auto-scrolling is attempted on every player
  /// position change.
  /// </summary>
  private void OnMultimediaContentPlayerPositionChanged() {
    if (Player != null && Player.State == PlayerState.Playing) {
      PropagatePosition(MultimediaContent!.IndicatedPosition);
    }
    if (MultimediaContent != null) AutoScroll(MultimediaContent.IndicatedPosition);
  }
  #region MultimediaContent
  public MultimediaContent? MultimediaContent {
    get => (MultimediaContent)GetValue(MultimediaContentProperty);
    set => SetValue(MultimediaContentProperty, value);
  } public static readonly DependencyProperty MultimediaContentProperty
      = DependencyProperty.Register("MultimediaContent",typeof(MultimediaContent),
            typeof(MultimediaDocumentViewerBasic), new PropertyMetadata(null, MultimediaContentChanged));

  /// <summary>
  /// The watched properties live on MultimediaContent, so changes are observed through
  /// DependencyPropertyDescriptor subscriptions. They are removed from the old content before it is
  /// disposed, which keeps the descriptors from holding on to the old content and this viewer. The
  /// viewer owns each content instance and disposes it when it is replaced.
  /// </summary>
  private static void MultimediaContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
    var viewer = (MultimediaDocumentViewerBasic)d;
    var lDpd = DependencyPropertyDescriptor.FromProperty(MultimediaContent.LengthProperty, typeof(MultimediaContent));
    var ipDpd = DependencyPropertyDescriptor.FromProperty(MultimediaContent.IndicatedPositionProperty, typeof(MultimediaContent));
    var ppDpd = DependencyPropertyDescriptor.FromProperty(MultimediaContent.PlayerPositionProperty, typeof(MultimediaContent));
    var spDpd = DependencyPropertyDescriptor.FromProperty(MultimediaContent.SeekPositionProperty, typeof(MultimediaContent));
    var zrDpd = DependencyPropertyDescriptor.FromProperty(MultimediaContent.ZoomRangeProperty, typeof(MultimediaContent));
    var vsDpd = DependencyPropertyDescriptor.FromProperty(MultimediaContent.ViewportSizeProperty, typeof(MultimediaContent));
    var toDpd = DependencyPropertyDescriptor.FromProperty(MultimediaContent.TimelineOrientationProperty, typeof(MultimediaContent));
    var oldContent = (MultimediaContent?)e.OldValue;
    if (oldContent != null) {
      lDpd?.RemoveValueChanged(oldContent, viewer.MultimediaContent_LengthChanged);
      ipDpd?.RemoveValueChanged(oldContent, viewer.MultimediaContent_IndicatedPositionChanged);
      ppDpd?.RemoveValueChanged(oldContent, viewer.MultimediaContent_PlayerPositionChanged);
      spDpd?.RemoveValueChanged(oldContent, viewer.MultimediaContent_SeekPositionChanged);
      zrDpd?.RemoveValueChanged(oldContent, viewer.MultimediaContent_ZoomRangeChanged);
      vsDpd?.RemoveValueChanged(oldContent, viewer.MultimediaContent_ViewportSizeChanged);
      toDpd?.RemoveValueChanged(oldContent, viewer.MultimediaContent_TimelineOrientationChanged);
      oldContent.Dispose();
    }
    var newContent = (MultimediaContent?)e.NewValue;
    if (newContent != null) {
      lDpd?.AddValueChanged(newContent, viewer.MultimediaContent_LengthChanged);
      ipDpd?.AddValueChanged(newContent, viewer.MultimediaContent_IndicatedPositionChanged);
      ppDpd?.AddValueChanged(newContent, viewer.MultimediaContent_PlayerPositionChanged);
      spDpd?.AddValueChanged(newContent, viewer.MultimediaContent_SeekPositionChanged);
      zrDpd?.AddValueChanged(newContent, viewer.MultimediaContent_ZoomRangeChanged);
      vsDpd?.AddValueChanged(newContent, viewer.MultimediaContent_ViewportSizeChanged);
      toDpd?.AddValueChanged(newContent, viewer.MultimediaContent_TimelineOrientationChanged);
    }
    // Refreshes extent, the derived hook, zoom and splitter minimum for the new content, or for
    // none; the splitter width itself is left unchanged.
    viewer.SetDocumentExtent();
    viewer.OnMultimediaContentChanged();
    viewer.OnMultimediaContentZoomRangeChanged();
    viewer.SetSplitterWidth(false, null);
  }
  /// <summary>
  /// Hook for derived viewers, called after each content replacement, including replacement with
  /// null.
  /// </summary>
  protected virtual void OnMultimediaContentChanged() {
  }
  private void MultimediaContent_LengthChanged(object? sender, EventArgs args)
    => SetDocumentExtent();
  private void MultimediaContent_IndicatedPositionChanged(object? sender, EventArgs args)
    { }
  private void MultimediaContent_PlayerPositionChanged(object? sender, EventArgs args)
    => OnMultimediaContentPlayerPositionChanged();
  private void MultimediaContent_SeekPositionChanged(object? sender, EventArgs args)
    => OnMultimediaContentSeekPositionChanged();
  private void MultimediaContent_ZoomRangeChanged(object? sender, EventArgs args)
    => OnMultimediaContentZoomRangeChanged();
  private void MultimediaContent_ViewportSizeChanged(object? sender, EventArgs args)
    => OnMultimediaContentViewportSizeChanged();
  private void MultimediaContent_TimelineOrientationChanged(object? sender, EventArgs args)
    => OnMultimediaContentTimelineOrientationChanged();
  /// <summary>
  /// Both flags are reset first. Then a resampled channel count of 1 marks mono and counts above 1
  /// mark stereo, while 0 or a missing accessor leaves both false.
  /// </summary>
  private void SetAudioChannelType(MultimediaContent content) {
    content.IsAudioChannelMono = false;
    content.IsAudioChannelStereo = false;
    if (content.AudioPreviewAccessor != null) {
      var channels = content.AudioPreviewAccessor.ResampleHeader.Channels;
      if (channels == 1) {
        content.IsAudioChannelMono = true;
        return;
      }
      if (channels > 1) {
        content.IsAudioChannelStereo = true;
      }
    }
  }
  /// <summary>
  /// Without presentation info the content gets every component hidden and a length of 0, and no
  /// zoom range is set. Otherwise the preview providers are created and set up, and the length is
  /// read from the presentation duration.
  /// </summary>
  private MultimediaContent GetMultimediaContent() {
    var result = new MultimediaContent(this);

    var presentationInfo = PresentationInfoServices.GetPresentationInfo(DocumentMedium, Session!);
    if (presentationInfo == null) {
      result.IsTimelineAudioComponentVisible = false;
      result.IsZoomlineAudioComponentVisible = false;
      result.HasAudioDocument = false;
      result.HasVideoDocument = false;
      result.DocumentLength = 0;
      return result;
    }

    result.PresentationInfo = presentationInfo;

    if (presentationInfo.HasAudio) {
      result.AudioPreviewProvider = AudioPreviewProvider.Factory.GetPreviewProvider(DocumentMedium, Session!);
      // When the audio preview still has to be generated, the channel type is set later by
      // AudioPreviewProvider_PreviewAvailable; otherwise it is set right away.
      if (result.AudioPreviewProvider != null && result.AudioPreviewProvider.HasPreview == false) {
        result.AudioPreviewProvider.GeneratePreview();
        result.AudioPreviewProvider.PreviewAvailable+= AudioPreviewProvider_PreviewAvailable;
      } else {
        SetAudioChannelType(result);
      }
    } else {
      result.IsTimelineAudioComponentVisible = false;
      result.IsZoomlineAudioComponentVisible = false;
    }
    if (presentationInfo.HasVideo) {
      result.VideoPreviewProvider = VideoPreviewProvider.Factory.GetPreviewProvider(DocumentMedium, Session!);
      if (result.VideoPreviewProvider != null && result.VideoPreviewProvider.HasPreview == false) {
        result.VideoPreviewProvider.GeneratePreview();
      }
    } else {
      result.IsTimelineVideoComponentVisible = false;
      result.IsZoomlineVideoComponentVisible = false;
    }
    // These flags come from the medium type, not from the streams present. A video medium with an
    // audio track gets an audio preview but HasAudioDocument false.
    result.HasAudioDocument = DocumentMedium.MediaType == MediaContentType.Audio;
    result.HasVideoDocument = DocumentMedium.MediaType == MediaContentType.Video;
    // Duration divided by 10000 gives the content's position units; a missing duration yields 0.
    result.DocumentLength = (presentationInfo.Duration ?? Time.Zero).Value / 10000;
    // The initial zoom window starts at 0. A document shorter than 30.Secs() is shown whole;
    // longer ones show only that first window.
    result.ZoomRange = 0L.RangeWithLength(Math.Min(result.DocumentLength, 30.Secs()));
    result.SetPosition(0);

    return result;
  }
  protected virtual void BindMultimediaContent()
  { }
  /// <summary>
  /// Sets the channel type once the generated preview arrives, and unsubscribes so this happens
  /// only once.
  /// </summary>
  void AudioPreviewProvider_PreviewAvailable(object? sender, EventArgs e) {
    if(MultimediaContent!=null) {
      SetAudioChannelType(MultimediaContent);
      MultimediaContent.AudioPreviewProvider!.PreviewAvailable-= AudioPreviewProvider_PreviewAvailable;
    }
  }
  #endregion MultimediaContent
  #region Player
  public PlayerViewModel? Player {
    get => (PlayerViewModel)GetValue(PlayerProperty);
    set => SetValue(PlayerProperty, value);
  } public static readonly DependencyProperty PlayerProperty
      = DependencyProperty.Register("Player", typeof(PlayerViewModel), typeof(MultimediaDocumentViewerBasic));

  /// <summary>
  /// Any previous player is unloaded first. A successful player gets its events wired and is
  /// registered with the session's content coordinator. A null player takes the failure path, and
  /// Player is still assigned, so a stale player never remains.
  /// </summary>
  private void LoadPlayer() {
    UnloadPlayer();

    var player = CreatePlayer();

    if (player != null) {
      player.PropertyChanged+= OnPlayerPropertyChanged;
      player.MediaOpened += OnPlayerMediaOpened;
      player.MediaFailed += OnPlayerMediaFailed;
      MultimediaContentCoordinator.FromSession(Session!)
       .RegisterContent(player);
    } else {
      FailedOpeningMedium();
    }
    Player = player;
  }
  /// <summary>
  /// The player's duration replaces the length estimated from presentation info. Pending play and
  /// show requests are then replayed, play first.
  /// </summary>
  private void OnPlayerMediaOpened() {
    if (Player == null) return;
    if (MultimediaContent != null)
      MultimediaContent.DocumentLength = Player.Duration!.Value / 10000;
    if (DeferredPlayLocation.Length > 0)
      PlayLocation(DeferredPlayLocation.Start, DeferredPlayLocation.End, false);
    if (DeferredShowLocation.Length > 0)
      ShowLocation(DeferredShowLocation.Start, DeferredShowLocation.End);
  }
  private void OnPlayerMediaFailed(string obj) => FailedOpeningMedium();

  /// <summary>
  /// Each failure is recorded in the session. A warning is shown only by viewers that override
  /// ShowFailedMediumWarning, with one message for linked content and another for all other cases.
  /// </summary>
  private void FailedOpeningMedium() {
    SaveLoadFailed();
    if(!ShowFailedMediumWarning) return;
    if (CurrentDocument != null 
        && DocumentMedium != null 
        && DocumentMedium.CurrentContentHandle != null 
        && 
        DocumentMedium.CurrentContentHandle.LocationType == MediaContentLocationType.Link) {
      UiService.Warn(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__ATLASti_could_not_open_the_multimedia_document〳Period〵_〳Newline〵〳Newline〵This_document.UiString(),
                     UiStrings.Global__Cannot_Open_Multimedia_File.UiString());
    } else {
      UiService.Warn(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__ATLASti_could_not_open_the_multimedia_document〳Period〵_〳Newline〵〳Newline〵If_you.UiString(),
                     UiStrings.Global__Cannot_Open_Multimedia_File.UiString());
    }
  }
  /// <summary>
  /// Keeps a session-wide list of media that failed to load under a custom property. An existing
  /// stored list is reused; a missing one, or a value of another type, is replaced by a new list.
  /// Each medium is added only once, and the list is written back every time.
  /// </summary>
  private void SaveLoadFailed() {
    var medium = DocumentMedium;
    var session = Session;
    var list = new List<Medium>();
    var attribute = "MMLoadFailed".NlsNeutral();
    if (session!.HasCustomProperty(attribute)) {
      list = session!.GetCustomProperty(attribute) as List<Medium>;
      if (list == null) list = new List<Medium>();
    }
    if (list.Contains(medium!) == false) list.Add(medium!);
    session!.SetCustomProperty(attribute, list);
  }


  /// <summary>
  /// Returns null, which leads to the failure path, when there is no document or medium, when the
  /// medium is neither audio nor video, or when its main content does not exist. Otherwise it wraps
  /// the accessor in a content handle for the abstract overload.
  /// </summary>
  private PlayerViewModel? CreatePlayer() {
    if (CurrentDocument == null) return null;
    if (DocumentMedium == null) return null;
    if (DocumentMedium.MediaType != MediaContentType.Audio && DocumentMedium.MediaType !=MediaContentType.Video) return null;
    MediaAccessor mediaAccessor = new MediaAccessor(Session!, DocumentMedium);
    if (!mediaAccessor.GetMainAccess().ContentExists()) return null;

    var content = new MediumBasedMultimediaContentHandle(mediaAccessor);

    return CreatePlayer(content);
  }
  /// <summary>
  /// Derived viewers create the concrete player here; returning null is treated as a failed
  /// opening.
  /// </summary>
  protected abstract PlayerViewModel? CreatePlayer(MultimediaContentHandle content);
  /// <summary>
  /// The player is unregistered from the coordinator before it is stopped and disposed.
  /// Registration is skipped when the session is already gone. Handlers are detached before Player
  /// is cleared.
  /// </summary>
  private void UnloadPlayer() {
    if (Player == null) return;
    if (Session != null) MultimediaContentCoordinator.FromSession(Session).UnregisterContent(Player);
    Player.Stop();
    Player.Dispose();

    Player.PropertyChanged-= OnPlayerPropertyChanged;
    Player.MediaOpened -= OnPlayerMediaOpened;
    Player.MediaFailed -= OnPlayerMediaFailed;
    Player = null;
  }
  /// <summary>
  /// Only Position changes are forwarded; other player properties are ignored here.
  /// </summary>
  private void OnPlayerPropertyChanged(object? sender, PropertyChangedEventArgs e) {
    var player = (PlayerViewModel) sender!;
    switch (e.PropertyName) {
      case nameof(PlayerViewModel.Position):
        OnPlayerPositionChanged(player.Position);
        break;
    }
  }
  /// <summary>
  /// Writes the player position, divided by 10000, into the content. The descriptor subscription on
  /// PlayerPositionProperty then routes it to OnMultimediaContentPlayerPositionChanged.
  /// </summary>
  private void OnPlayerPositionChanged(Time position) {
    if (MultimediaContent == null) return;
    MultimediaContent.SetValue(MultimediaContent.PlayerPositionProperty, position.Value / 10000);
  }
  #endregion Player
  #region Eventhandlers
  /// <summary>
  /// A seek at or past the document end pauses a playing player before repositioning it. The seek
  /// is then passed to the navigator and may scroll the zoom range.
  /// </summary>
  private void OnMultimediaContentSeekPositionChanged() {
    if (MultimediaContent == null) return;
    if (Player != null) {
      if (Player.State == PlayerState.Playing && MultimediaContent.SeekPosition >= MultimediaContent.DocumentLength) {
        Player.Pause();
      }
      Player.SetPosition(new Time(MultimediaContent.SeekPosition * 10000));
    }
    PropagatePosition(MultimediaContent.SeekPosition);
    AutoScroll(MultimediaContent.SeekPosition);
  }
  private void OnLoaded(object sender, RoutedEventArgs e) => SetFocus();
  /// <summary>
  /// Takes the keyboard focus, so the player's key bindings reach this viewer.
  /// </summary>
  private void SetFocus() => Focus();
  /// <summary>
  /// Takes focus only when no child element has handled the click.
  /// </summary>
  protected override void OnMouseDown(MouseButtonEventArgs e) {
    base.OnMouseDown(e);
    if (e.Handled == false) SetFocus();
  }

  private void OnMultimediaContentZoomRangeChanged() {
    SetGlobalZoomAndScroll();      
  }
  /// <summary>
  /// Queued at Background priority, which runs after pending layout and render work, so that
  /// derived zoom code sees the settled viewport size.
  /// </summary>
  private void OnMultimediaContentViewportSizeChanged()
   => Dispatcher.InvokeAsync(SetGlobalZoomAndScroll, DispatcherPriority.Background);
  /// <summary>
  /// Hook for derived viewers to recompute zoom and scroll state; it runs after zoom range and
  /// viewport size changes.
  /// </summary>
  internal virtual void SetGlobalZoomAndScroll()
  {}
  #endregion Eventhandlers
  #region Overrides
  /// <summary>
  /// A left click on the template's content container toggles play and pause. The splitter minimum
  /// is refreshed without changing its width.
  /// </summary>
  public override void OnApplyTemplate() {
    base.OnApplyTemplate();
    var uie = GetTemplateChild("PART_ContentContainer".NlsNeutral()) as UIElement;
    if(uie!=null) uie.MouseDown+= OnContentContainerMouseDown;
    
    SetSplitterWidth(false, null);
  }

  /// <summary>
  /// Clicks already handled by inner elements, and buttons other than the left one, do not toggle
  /// playback.
  /// </summary>
  private void OnContentContainerMouseDown(object sender, MouseButtonEventArgs e) {
    if(e.Handled || e.ChangedButton!=MouseButton.Left) return;
    ((ICommand)PlayerBusinessLogic.PausePlayCommand).Execute(null);
  }

  #endregion Overrides

  #region Orientation
  
  private void OnMultimediaContentTimelineOrientationChanged() {
    SetSplitterWidth(true, null);
  }
  /// <summary>
  /// Does nothing without content or without the template column. Without an override, horizontal
  /// orientation halves the current width and vertical doubles it. Example: ActualWidth 200 gives
  /// 100 horizontally with MinWidth 31, or 400 vertically with MinWidth 62, before clamping to
  /// MinWidth..MaxWidth. With setWidth false only MinWidth is updated.
  /// </summary>
  protected void SetSplitterWidth(bool setWidth, double? overrideWidth) {
    if (MultimediaContent == null) return;
    var splitterColumn = GetTemplateChild("PART_VerticalMultimediaLinesColumn".NlsNeutral()) as ColumnDefinition;
    if (splitterColumn == null) return;
    double width = overrideWidth ?? splitterColumn.ActualWidth;
    if (MultimediaContent.TimelineOrientation == Orientation.Horizontal) {
      if (!overrideWidth.HasValue) width /= 2;
      splitterColumn.MinWidth = 31.0;
    } else {
      if(!overrideWidth.HasValue) width *= 2;
      splitterColumn.MinWidth = 2 * 31.0;
    }
    width = width.AtMost(splitterColumn.MaxWidth).AtLeast(splitterColumn.MinWidth);
    if(setWidth) splitterColumn.Width = new GridLength(width);
  }
  #endregion

  #region Settings
  /// <summary>
  /// Hook for derived viewers to store their settings; the base stores nothing.
  /// </summary>
  protected virtual void SaveSettings(SimpleValueDictionary settings) {
  }

  /// <summary>
  /// Each stored visibility flag is combined with the presence of its stream, so saved settings
  /// cannot show a component for a stream the medium lacks. PresentationInfo must be set, which
  /// holds only when content was built with presentation info. The stored splitter width,
  /// defaulting to 31.0, is applied through the override path and still clamped.
  /// </summary>
  protected virtual void LoadSettings(SimpleValueDictionary settings) {
    MultimediaContent!.IsTimelineAudioComponentVisible = settings.GetBoolean("TimelineAudio".NlsNeutral(), MultimediaContent.IsTimelineAudioComponentVisible) && MultimediaContent.PresentationInfo!.HasAudio;
    MultimediaContent.IsTimelineVideoComponentVisible = settings.GetBoolean("TimelineVideo".NlsNeutral(), MultimediaContent.IsTimelineVideoComponentVisible) && MultimediaContent.PresentationInfo!.HasVideo;
    MultimediaContent.IsZoomlineAudioComponentVisible = settings.GetBoolean("ZoomlineAudio".NlsNeutral(), MultimediaContent.IsZoomlineAudioComponentVisible) && MultimediaContent.PresentationInfo!.HasAudio;
    MultimediaContent.IsZoomlineVideoComponentVisible = settings.GetBoolean("ZoomlineVideo".NlsNeutral(), MultimediaContent.IsZoomlineVideoComponentVisible) && MultimediaContent.PresentationInfo.HasVideo;
    var vertical = settings.GetBoolean("VerticalTimeline".NlsNeutral(), MultimediaContent.TimelineOrientation == Orientation.Vertical);
    MultimediaContent.TimelineOrientation = vertical ? Orientation.Vertical : Orientation.Horizontal;

    MultimediaContent.AutoScrollMargin = settings.GetBoolean("AutoScrollMargin".NlsNeutral(), MultimediaContent.AutoScrollMargin);

    SetSplitterWidth(true, settings.GetDouble("VerticalSplitterWidth".NlsNeutral(), 31.0));
  }

  /// <summary>
  /// Only with AutoScrollMargin enabled. Scrolls when the user seeks anywhere other than on the
  /// zoomline, or during playback without user seeking. The window keeps its width, centered on the
  /// position and clamped to the content. Example: width 20000 and length 60000. Position 50000
  /// gives 40000–60000; position 55000 still gives 40000–60000; position 5000 gives 0–20000.
  /// </summary>
  private void AutoScroll(long position) {
    var content = MultimediaContent;
    if(content is null) return;
    if (!content.AutoScrollMargin) return;
    var playerState = Player?.State ?? PlayerState.Closed;
    if(content.IsUserSeeking 
          && content.PositionType!=PositionType.Zoomline
        || (!content.IsUserSeeking
          && playerState==PlayerState.Playing)) {
      var width = content.ZoomRange.Length;
      var right = (position - width/2).AtLeast(0) + width;
      right = right.AtMost(content.Length);
      var newZoomRange = LongRange.StartEnd((right-width).AtLeast(0), right);
      content.ZoomRange = newZoomRange;
      return;
    }
  }

  #endregion
  /// <summary>
  /// Hook run on load, on unload, on length changes and on content replacement, so derived viewers
  /// can size their document area.
  /// </summary>
  protected virtual void SetDocumentExtent()
  { }

  #region Commands
  private void CreateCommands() {
    RepairLinkedSourceCommand = new GenericCommand(RepairLinkedSource_CanExecute,RepairLinkedSource_Execute);
    FileDropCommand = new GenericCommand<IDataObject>(FileDropCommand_CanExecute,FileDropCommand_Execute);
  }

  /// <summary>
  /// A replaced content handle reloads the whole document asynchronously at Background priority,
  /// rather than from inside the change notification itself.
  /// </summary>
  private void OnDocumentMediumPropertyChanged(object? sender, PropertyChangedEventArgs e) {
    if (e.PropertyName == nameof(Medium.CurrentContentHandle)) {
      Dispatcher.InvokeAsync(() => { 
        LoadDocument(CurrentDocument!,CurrentDocument!.Layers);
      }
        , DispatcherPriority.Background );
    }
  }
  public GenericCommand? RepairLinkedSourceCommand {
    get => (GenericCommand)GetValue(RepairLinkedSourceCommandProperty);
    set => SetValue(RepairLinkedSourceCommandProperty, value);
  } public static readonly DependencyProperty RepairLinkedSourceCommandProperty
      = DependencyProperty.Register("RepairLinkedSourceCommand", typeof(GenericCommand), typeof(MultimediaDocumentViewerBasic));

  /// <summary>
  /// Enabled only when the current medium is reported as needing repair.
  /// </summary>
  private bool RepairLinkedSource_CanExecute() {
    return Model.BusinessModel.Documents.RepairLinkedDocumentSourceAction.IsMediumForRepair(this.DocumentMedium, this.Session!);
  }

  /// <summary>
  /// Works only for transcripts whose multimedia medium needs repair. It asks the user for a
  /// replacement file, and on success refreshes the command state and reloads the document.
  /// </summary>
  private void RepairLinkedSource_Execute() {
    if (!CurrentDocument!.IsTranscript || CurrentDocument.TranscriptExtension == null) return;
    if (!Model.BusinessModel.Documents.RepairLinkedDocumentSourceAction.IsMediumForRepair(CurrentDocument.TranscriptExtension.MultimediaMedium, this.Session!)) return;
    if (Common.AddDocuments.Helper.AskForDocumentSourceReplacementFileAndRepair(CurrentDocument.TranscriptExtension.MultimediaMedium, Session!, UiService, UiStrings.Global__Repair_Link.UiString())) {
      RepairLinkedSourceCommand!.OnCanExecuteChanged();
      LoadDocument(CurrentDocument, CurrentDocument.Layers);
    }
  }

  public GenericCommand<IDataObject?>? FileDropCommand {
    get => (GenericCommand<IDataObject?>)GetValue(FileDropCommandProperty);
    set => SetValue(FileDropCommandProperty, value);
  } public static readonly DependencyProperty FileDropCommandProperty
      = DependencyProperty.Register("FileDropCommand", typeof(GenericCommand<IDataObject?>), typeof(MultimediaDocumentViewerBasic));
  /// <summary>
  /// Accepts a drop only when it carries file-drop data and the medium needs repair.
  /// </summary>
  private bool FileDropCommand_CanExecute(IDataObject? dataObject) {
    return dataObject is
      { } dob && dob.GetDataPresent(DataFormats.FileDrop) &&
      Model.BusinessModel.Documents.RepairLinkedDocumentSourceAction.IsMediumForRepair(this.DocumentMedium, this.Session!);
  }
  /// <summary>
  /// Exactly one dropped file is accepted. Data that is not a string array, or holds several files,
  /// is ignored. A successful link repair reloads the document.
  /// </summary>
  private void FileDropCommand_Execute(IDataObject? dataObject) {
    if (dataObject == null) return;
    if (!CurrentDocument!.IsTranscript || CurrentDocument.TranscriptExtension == null) return;
    if (!Model.BusinessModel.Documents.RepairLinkedDocumentSourceAction.IsMediumForRepair(CurrentDocument.TranscriptExtension.MultimediaMedium, this.Session!)) return;
    if (dataObject.GetData(DataFormats.FileDrop) is not string[] files || files.Length != 1) return;
    var file = files.First();
    if (Common.AddDocuments.Helper.RepairMediumLink(CurrentDocument.TranscriptExtension.MultimediaMedium, Session!, UiService, UiStrings.Global__Repair_Link.UiString(), file) == true) {
      LoadDocument(CurrentDocument, CurrentDocument.Layers);
    }
  }

  /// <summary>
  /// Notifies only when the value actually changes.
  /// </summary>
  public bool ShowEmptyState {
    get => _ShowEmptyState;
    set {
      bool modified = !(_ShowEmptyState == value);
      _ShowEmptyState = value;
      if (modified)
        OnPropertyChanged(nameof(ShowEmptyState));
    }
  }

  #endregion
  #region properties
  #region properties of ITranscriptSupport
  public TranscriptNavigator? TranscriptNavigator {
    get => (TranscriptNavigator)GetValue(TranscriptNavigatorProperty);
    set => SetValue(TranscriptNavigatorProperty, value);
  }
   public static readonly DependencyProperty TranscriptNavigatorProperty
      = DependencyProperty.Register(nameof(TranscriptNavigator), typeof(TranscriptNavigator), typeof(MultimediaDocumentViewerBasic));
   #endregion properties of ITranscriptSupport

  public virtual bool HasContextMenu => true;

  /// <summary>
  /// False in the base class, so failures are only recorded unless a derived viewer opts in to
  /// warnings.
  /// </summary>
  public virtual bool ShowFailedMediumWarning => false;

  public DocumentViewerHost DocumentViewerHost {
    get => (DocumentViewerHost)GetValue(DocumentViewerHostProperty);
    set => SetValue(DocumentViewerHostProperty, value);
  } public static readonly DependencyProperty DocumentViewerHostProperty
    = DependencyProperty.Register(nameof(DocumentViewerHost), typeof(DocumentViewerHost), typeof(MultimediaDocumentViewerBasic));
  /// <summary>
  /// The ContentProperty attribute on the class makes XAML child content land in this property.
  /// </summary>
  public object? Content {
    get => GetValue(ContentProperty);
    set => SetValue(ContentProperty, value);
  } 
  public static readonly DependencyProperty ContentProperty
      = DependencyProperty.Register("Content", typeof(object), typeof(MultimediaDocumentViewerBasic), new PropertyMetadata(null, ContentChanged));
  private static void ContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
    var viewer = (MultimediaDocumentViewerBasic) d;
  }
  /// <summary>
  /// The rotation is applied at most once. When Content is a VideoElement and the rotation is not
  /// Ror0, the angle is set to the format's integer value and the flag is cleared. If Content is
  /// not yet a video element, the flag stays set so a later call can still apply it.
  /// </summary>
  public void ApplyRotation() {
    if(MultimediaContent==null || MultimediaContent.PresentationInfo==null) return;
    var rotation = MultimediaContent.PresentationInfo.RotationFormat;
    if(ApplyRotationFormat) {
      var video = Content as VideoElement;
      if(video!=null && rotation!=MFVideoRotationFormat.Ror0) {
        video.RotationAngle = (int) rotation;
        ApplyRotationFormat = false;
      }
    }
  }

  /// <summary>
  /// Session and UiService come from the host, so both are null until SetDocumentViewerHost has
  /// run.
  /// </summary>
  public ProjectUiSession? Session => DocumentViewerHost?.Session;

  public Document? CurrentDocument { get; private set; }
  public IBasicUiService? UiService => DocumentViewerHost?.UiService;
  /// <summary>
  /// Notifies only when a different instance is assigned, compared by reference.
  /// </summary>
  public Medium? DocumentMedium {
    get => _DocumentMedium;
    set {
      bool modified=!ReferenceEquals(_DocumentMedium,value);
      _DocumentMedium=value;
      if(modified) OnPropertyChanged(nameof(DocumentMedium));
    }
  } private Medium? _DocumentMedium;

  public PlayerBusinessLogic PlayerBusinessLogic
  {
    get { return _PlayerBusinessLogic; }
    set
    {
      bool modified = !ReferenceEquals(_PlayerBusinessLogic, value);
      _PlayerBusinessLogic = value;
      if (modified) OnPropertyChanged(nameof(PlayerBusinessLogic));
    }
  }
  private PlayerBusinessLogic? _PlayerBusinessLogic;
  #region private fields
  /// <summary>
  /// Set only while DisableIndicationWhile runs, to suppress Indicate.
  /// </summary>
  private bool IsNavigationDisabled=false;
  private bool ApplyRotationFormat=true;
  /// <summary>
  /// -1 marks that no position has been propagated yet, so the first one always passes
  /// PropagatePosition.
  /// </summary>
  private long AssociatedDocumentNavigationLastPosition=-1;
  /// <summary>
  /// LongRange.Empty means no pending request; OnPlayerMediaOpened replays only ranges with a
  /// positive Length.
  /// </summary>
  private LongRange DeferredPlayLocation=LongRange.Empty;
  private LongRange DeferredShowLocation=LongRange.Empty;
  private bool _ShowEmptyState=false;
  public const double  Spacing = 0.0;
  #endregion
  #endregion properties
  #region static members
  /// <summary>
  /// Registers the default style key, so the theme style for this type is looked up; derived types
  /// that do not override the key inherit it.
  /// </summary>
  static MultimediaDocumentViewerBasic() {
    DefaultStyleKeyProperty.OverrideMetadata(typeof(MultimediaDocumentViewerBasic), new FrameworkPropertyMetadata(typeof(MultimediaDocumentViewerBasic)));
  }
  #endregion static members
}
#endregion MultimediaDocumentViewerBasic
