using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia;

/// <summary>
/// The full viewer of an audio or video document in a document window: it shows a
/// <see cref="MultimediaDocumentViewerBasic"/> (timeline, player) and gives the document window
/// the annotation bounds of the quotations. Document units are milliseconds along the timeline.
/// </summary>
public abstract class MultimediaDocumentViewer : ContentControl, IDocumentViewer
{
  protected MultimediaDocumentViewer(MultimediaDocumentViewerBasic basicViewer) {
    BasicViewer = basicViewer ?? throw new ArgumentNullException(nameof(basicViewer));
    Content = basicViewer;
    BasicViewer.PropertyChanged += OnBasicViewerPropertyChanged;
    Resources["MultiMediaStatusBar".NlsNeutral()] = CreateStatusBar();
  }

  /// <summary>
  /// The status bar that the document window takes from this viewer's resources: the elapsed
  /// (or remaining) time and the length of the medium.
  /// </summary>
  private Fluent.StatusBar CreateStatusBar() {
    var statusBar = new Fluent.StatusBar();
    foreach (var path in new[] { "PlayerBusinessLogic.ElapsedOrRemainingPosition".NlsNeutral(), "PlayerBusinessLogic.Duration".NlsNeutral() }) {
      var text = new TextBlock();
      text.SetBinding(TextBlock.TextProperty, new Binding(path) { Source = BasicViewer });
      statusBar.Items.Add(new StatusBarItem { Content = text });
    }
    return statusBar;
  }

  /// <summary>
  /// The viewer that plays the medium and shows its timeline.
  /// </summary>
  public MultimediaDocumentViewerBasic BasicViewer { get; }

  public MultimediaContent? MultimediaContent => BasicViewer.MultimediaContent;

  public PlayerViewModel? Player => BasicViewer.Player;

  public PlayerBusinessLogic PlayerBusinessLogic => BasicViewer.PlayerBusinessLogic;

  public DocumentViewerHost? DocumentViewerHost { get; private set; }

  /// <summary>
  /// The application setting that stores this viewer's width.
  /// </summary>
  protected abstract ApplicationSetting<double> WidthSetting { get; }

  /// <summary>
  /// Seeks by a scroll distance beyond the timeline: pixels of the timeline are turned into
  /// milliseconds by the zoomed range per timeline size.
  /// </summary>
  internal void UpdateSeekPosition(double pixels) {
    var content = MultimediaContent;
    if (content == null || content.TimelineSize <= 0) return;
    var milliseconds = (long)(pixels * content.ZoomRange.Length / content.TimelineSize);
    var position = (content.IndicatedPosition - milliseconds).AtLeast(0).AtMost(content.DocumentLength);
    content.SetPosition(position);
  }

  private void OnBasicViewerPropertyChanged(object? sender, PropertyChangedEventArgs e) {
    OnPropertyChanged(e.PropertyName!);
    if (e.PropertyName == nameof(MultimediaDocumentViewerBasic.MultimediaContent)) {
      OnPropertyChanged(nameof(DocumentExtent));
      AnnotationBoundsChanged?.Invoke(this, new AnnotationBoundsChangedEventArgs());
    }
  }

  #region INotifyPropertyChanged Members
  public event PropertyChangedEventHandler? PropertyChanged;
  protected void OnPropertyChanged(string propertyName)
    => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
  #endregion

  #region IBasicDocumentViewer Members
  public bool CanLoadDocument(Source source) => BasicViewer.CanLoadDocument(source);
  public bool CanUnloadDocument() => BasicViewer.CanUnloadDocument();
  public void LoadDocument(Source source, IEnumerable<Layer> layers) => BasicViewer.LoadDocument(source, layers);
  public void UnloadDocument(bool forceUnload) => BasicViewer.UnloadDocument(forceUnload);
  void IBasicDocumentViewer.DocumentMediumChanged(Source source, Medium oldMedium, Medium newMedium)
    => ((IBasicDocumentViewer)BasicViewer).DocumentMediumChanged(source, oldMedium, newMedium);
  bool IBasicDocumentViewer.IsDocumentViewerReady => ((IBasicDocumentViewer)BasicViewer).IsDocumentViewerReady;
  event EventHandler? IBasicDocumentViewer.IsDocumentViewerReadyChanged {
    add => ((IBasicDocumentViewer)BasicViewer).IsDocumentViewerReadyChanged += value;
    remove => ((IBasicDocumentViewer)BasicViewer).IsDocumentViewerReadyChanged -= value;
  }
  bool IBasicDocumentViewer.IsDocumentFullyLoaded => ((IBasicDocumentViewer)BasicViewer).IsDocumentFullyLoaded;
  public void SetDocumentViewerHost(DocumentViewerHost host) {
    DocumentViewerHost = host;
    BasicViewer.SetDocumentViewerHost(host);
  }
  public bool RestrictViewerHeight => BasicViewer.RestrictViewerHeight;
  #endregion

  #region IDocumentViewer Members
  public event EventHandler<AnnotationBoundsChangedEventArgs>? AnnotationBoundsChanged;

  /// <summary>
  /// Quotations are shown by the timeline; the layers need no further display here.
  /// </summary>
  public void DisplayLayers(IEnumerable<Layer> layers) { }

  /// <summary>
  /// The document is as long as the medium, in milliseconds.
  /// </summary>
  public Size DocumentExtent => new Size(0, MultimediaContent?.DocumentLength ?? 0);

  public AnnotationBounds GetAnnotationBounds(ILocation location, AnnotationRefreshAndLayoutContext context) {
    if (location is not IMultimediaLocation ml || MultimediaContent == null) return AnnotationBounds.Invalid;
    long first = ml.Interval.FirstIndex;
    long last = ml.Interval.LastIndex;
    return new AnnotationBounds(AnnotationBounds.AnnotationBoundsKind.Unscaled, 0, first, 0, Math.Max(0, last - first));
  }

  public void ShowLocation(ILocation location) => BasicViewer.ShowLocation(location);

  public Thickness DocumentPadding => new Thickness(0);

  public GridLength DefaultWidth {
    get => (GridLength)GetValue(DefaultWidthProperty);
    set => SetValue(DefaultWidthProperty, value);
  }
  public static readonly DependencyProperty DefaultWidthProperty = DependencyProperty.Register(nameof(DefaultWidth),
      typeof(GridLength), typeof(MultimediaDocumentViewer), new FrameworkPropertyMetadata(new GridLength(1, GridUnitType.Star), OnDefaultWidthChanged));

  private static void OnDefaultWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
    var viewer = (MultimediaDocumentViewer)d;
    if (viewer.DocumentViewerHost != null)
      viewer.WidthSetting.SetValue(viewer.DocumentViewerHost.Session.ApplicationSession, ((GridLength)e.NewValue).Value);
  }

  public bool ShowDummyMarginGridSplitter => false;

  FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle) {
    try {
      return FloatingPosition.GetPositionForRelativeWindow(this, relativeToRectangle, desiredSize);
    } catch (Exception) {
      return null;
    }
  }
  #endregion
}

/// <summary>
/// The full viewer of an audio document.
/// </summary>
public class AudioDocumentViewer : MultimediaDocumentViewer
{
  public static readonly ApplicationSetting<double> DocumentViewerWidthSetting =
    new ApplicationSetting<double>(new DoubleSettingDefinition(new Guid("{6B0D3C52-2F7E-4A55-9C3E-5A2E8F0B7A41}".NlsNeutral()), 1.0));

  public AudioDocumentViewer() : base(new AudioDocumentViewerBasic()) { }

  protected override ApplicationSetting<double> WidthSetting => DocumentViewerWidthSetting;
}

/// <summary>
/// The full viewer of a video document.
/// </summary>
public class VideoDocumentViewer : MultimediaDocumentViewer
{
  public static readonly ApplicationSetting<double> DocumentViewerWidthSetting =
    new ApplicationSetting<double>(new DoubleSettingDefinition(new Guid("{0E7A9C14-6D3B-4F8A-B2C5-1F4D7E9A3C68}".NlsNeutral()), 1.0));

  public VideoDocumentViewer() : base(new VideoDocumentViewerBasic()) { }

  protected override ApplicationSetting<double> WidthSetting => DocumentViewerWidthSetting;
}
