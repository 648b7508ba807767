/*
 * Size-limited text preview that highlights a location, and optionally a co-occurring second
 * location, inside a TextBox. Each display path first refreshes a per-source cache of the analyzed
 * document and subscribes to the source's Medium changes so an edited document is reloaded. A
 * TextResultBuilder then fills the TextBox and reports the runs where the passages start and end.
 * Those runs are kept so the offset and height properties can measure the highlighted passages in
 * the laid-out text.
 */
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using RENVETIX.ElsaTia.UI.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Preview
{
    using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;
  /// <summary>
  /// Interaction logic for PlainTextLimitedSizeDocumentPreviewControl.xaml
  /// </summary>
  public partial class PlainTextLimitedSizeDocumentPreviewControl : UserControl, ICoocurringPreviewVisual
  {
    #region Private Properties

    public ProjectUiSession Session { get; } 

    private CachedDocumentInfo? CachedDocument;

    #endregion

    #region Fabric

    public static IDocumentPreviewProvider GetDocumentPreviewProvider() {
      return new GenericDocumentPreviewProvider<PlainTextLimitedSizeDocumentPreviewControl>(
        MediaContentType.Text, (session, parameters) => new PlainTextLimitedSizeDocumentPreviewControl(session, parameters)
      );
    }

    #endregion

    #region Initialization

    public PlainTextLimitedSizeDocumentPreviewControl() {
      this.InitializeComponent();
      // Brushes come from resources by key; TryFindResource does not throw for a missing key, and
      // the as cast leaves the property null if the resource is not a SolidColorBrush.
      this.HighlightBrush = base.TryFindResource(StringExtensions.NlsNeutral("QuotationReader.Location.Highlight")) as SolidColorBrush;
      this.LocationBackground = base.TryFindResource(StringExtensions.NlsNeutral("QuotationReader.Location.Background")) as SolidColorBrush;
      this.QuotationBackground = base.TryFindResource(StringExtensions.NlsNeutral("QuotationReader.Location.Background")) as SolidColorBrush;
      this.CooccurrentBackground = base.TryFindResource(StringExtensions.NlsNeutral("QuotationReader.Location.CoocBackground")) as SolidColorBrush;
    }

    private PlainTextLimitedSizeDocumentPreviewControl(ProjectUiSession session, PreviewDisplayParameters parameters) : this() {
      this.Session = session;
      this.DisplayParameters = parameters;
    }

    #endregion

    #region Document Highlighted Text Display

    private SolidColorBrush HighlightBrush { get; }

    private SolidColorBrush LocationBackground { get; }

    private SolidColorBrush QuotationBackground { get; }

    private SolidColorBrush CooccurrentBackground { get; }

    #endregion

    #region Document Display Parameters

    public PreviewDisplayParameters DisplayParameters { get; }

    #endregion

    /// <summary>
    /// Set by the last Display; the offset and height properties below read them, so they must be
    /// updated after each build.
    /// </summary>
    private Run? StartRun { get; set; }
    private Run? CoocRun { get; set; }
    private Run? EndRun { get; set; }
    /// <summary>
    /// Copied from the builder; when true, each height below is measured from its own start to the
    /// other passage's end.
    /// </summary>
    private bool IsOuterOverlap { get; set; }

    public double VerticalCoocLocationOffset { // for co-oc
      // Top edge of the co-occurring run's first character, or 0 when no co-occurring run is set.
      get => this.CoocRun?.ContentStart?.GetCharacterRect(LogicalDirection.Forward).Top ?? 0;
    }

    public double VerticalCoocLocationEnd {
      get => this.CoocRun?.ContentEnd?.GetCharacterRect(LogicalDirection.Backward).Bottom ?? 0;
    }
        
    public double CoocLocationHeight {
      get {
        // Example: the location spans 100..160 and the co-occurring passage spans 140..220.
        // Without outer overlap this gives 220 − 140 = 80; with it, 160 − 140 = 20.
        if (this.IsOuterOverlap == false)
          return this.VerticalCoocLocationEnd - this.VerticalCoocLocationOffset;

        return this.VerticalLocationEnd - this.VerticalCoocLocationOffset;
      }
    }

    public double VerticalLocationOffset {  // for single in-vivo locations
      get => this.StartRun?.ContentStart?.GetCharacterRect(LogicalDirection.Forward).Top ?? 0;
    }

    public double VerticalLocationEnd { // for single in-vivo locations
      get => this.EndRun?.ContentEnd?.GetCharacterRect(LogicalDirection.Backward).Bottom ?? 0;
    }

    public double LocationHeight {
      get {
        if (this.IsOuterOverlap == false) 
          return this.VerticalLocationEnd - this.VerticalLocationOffset;

        // With the same numbers, LocationHeight is 160 − 100 = 60 normally and 220 − 100 = 120
        // under outer overlap.
        return this.VerticalCoocLocationEnd - this.VerticalLocationOffset;
      }
    }

    void IPreviewVisual.Display(
      IPreviewer previewer, LocationContext context, bool forceUpdate) {

      // A context carrying a co-occurring context is handled entirely by DisplayCooccurrency,
      // which also sets CoocRun and IsOuterOverlap.
      if (context.CooccurringContext != null) {
        this.DisplayCooccurrency(previewer, context);
        return;
      }

      if (this.CachedDocument == null ||
          this.CachedDocument.Source != context.Source) {

        // The old source's handler is removed before the cache is replaced, so only the currently
        // displayed source can trigger a reload.
        if (this.CachedDocument != null)
          this.UnRegisterForDocumentSave(this.CachedDocument.Source);

        this.CachedDocument = null;
        Document? atextDocument = this.Session.GetTextDocument(context.Source);
        if (atextDocument != null) {
          this.CachedDocument = new CachedDocumentInfo(
            context.Source, atextDocument
          );
          // Registration happens only when a document was found; if none is, the cache stays null
          // and the next call retries the lookup.
          this.RegisterForDocumentSave(context.Source);
        }
      }

      if (this.CachedDocument == null) {
        this.TextBox.Text = null;
        return;
      }

      TextResultBuilder builder;
      // Missing display parameters count as not showing the location background.
      if (this.DisplayParameters?.ShowLocationBackground ?? false) {
        // Unresolved locations get LocationBackground, others QuotationBackground;
        // CloneCurrentValue hands the builder its own copy, so changes to it do not reach the
        // resource brush.
        SolidColorBrush bg = context.IsUnresolved
          ? this.LocationBackground.CloneCurrentValue()
          : this.QuotationBackground.CloneCurrentValue();

        builder = new TextResultBuilder(
          this.TextBox,
          this.CachedDocument,
          this.HighlightBrush,
          showEnvironment: true,
          locationBackground: bg
        );
      }
      else {
        builder = new TextResultBuilder(
          this.TextBox, 
          this.CachedDocument,
          this.HighlightBrush,
          showEnvironment: false,
          locationBackground: null
        );
      }
        
      builder.BuildLocationContext(context);

      // CoocRun and IsOuterOverlap are reset here, as a plain location has no second passage.
      this.StartRun = builder.StartRun;
      this.EndRun = builder.EndRun;
      this.CoocRun = null;
      this.IsOuterOverlap = false;
    }

    public void DisplayCooccurrency(IPreviewer previewer, LocationContext context) {

      if (this.CachedDocument == null ||
          this.CachedDocument.Source != context.Source) {

        if (this.CachedDocument != null)
          this.UnRegisterForDocumentSave(this.CachedDocument.Source);

        this.CachedDocument = null;
        Document? atextDocument = this.Session.GetTextDocument(context.Source);
        if (atextDocument != null) {
          this.CachedDocument = new CachedDocumentInfo(
            context.Source, atextDocument
          );
          this.RegisterForDocumentSave(context.Source);
        }
      }

      if (this.CachedDocument == null) {
        this.TextBox.Text = null;
        return;
      }

      // Here the co-occurrence brush is passed as the highlight and the quotation brush as the
      // location background, with showEnvironment always true.
      TextResultBuilder builder = new TextResultBuilder(
        this.TextBox, 
        this.CachedDocument,
        this.CooccurrentBackground,
        showEnvironment: true,
        this.QuotationBackground
      );

      LocationContext? coocContext = context.CooccurringContext;
      if (coocContext != null) {
        builder.BuildCooccurringLocationContext(context, coocContext);
      }
      else {
        // Reached when this public method is called with a context that has no co-occurring
        // context; the run state then comes from a single-location build.
        builder.BuildLocationContext(context);
      }

      this.StartRun = builder.StartRun;
      this.CoocRun = builder.CoocRun;
      this.IsOuterOverlap = builder.IsOuterOverlap;
      this.EndRun = builder.EndRun;
    }

    void IPreviewVisual.Display(IPreviewer previewer, Source source, ILocation location, bool forceUpdate) {
      if (this.CachedDocument == null ||
          this.CachedDocument.Source != source) {

        if (this.CachedDocument != null)
          this.UnRegisterForDocumentSave(this.CachedDocument.Source);

        this.CachedDocument = null;
        Document? atextDocument = this.Session.GetTextDocument(source);
        if (atextDocument != null) {
          this.CachedDocument = new CachedDocumentInfo(
            source, atextDocument
          );
          this.RegisterForDocumentSave(source);
        }
      }

      // Clearing the runs makes all offset and height properties report 0 for this unhighlighted
      // view.
      this.StartRun = null;
      this.EndRun = null;
      this.CoocRun = null;
      this.IsOuterOverlap = false;

      if (this.CachedDocument != null)
      {
        if (location is ITextLocation tl) {
          this.TextBox.Text = this.CachedDocument.AtextDocument.SubstringForTextLocation(tl);
        }
        else
        {
          this.TextBox.Text = this.CachedDocument.AtextDocument.Text;
        }
      }
      else
      {
        this.TextBox.Text = null;
      }
    }

    /// <summary>
    /// Besides pairing source and document, exposes the document to the builder through
    /// ICommonTextAdaptor in natural-offset terms: length, text for a natural range, and the
    /// natural range of a location.
    /// </summary>
    private class CachedDocumentInfo : ICommonTextAdaptor
    {
      public readonly Source Source;
      public readonly Document AtextDocument;

      public CachedDocumentInfo(Source source, Document atextDocument) {
        Contract.RequiresNotNull(source, nameof(source));
        Contract.RequiresNotNull(atextDocument, nameof(atextDocument));

        this.Source = source;
        this.AtextDocument = atextDocument;
      }

      int ICommonTextAdaptor.Length => this.AtextDocument.NaturalLength;
      string ICommonTextAdaptor.GetText(Range naturalRange) {
        return this.AtextDocument.SubstringForNaturalRange(naturalRange);
      }
      Range ICommonTextAdaptor.ToRange(ILocation location) {
        // The location is cast with as, so a non-text location is passed on as null.
        return this.AtextDocument.NaturalRangeForTextLocation(location as ITextLocation);
      }
    }

    void IPreviewVisual.Clear(IPreviewer previewer) {
      this.TextBox.Text = null;
    }

    void IPreviewVisual.Dispose(IPreviewer previewer) {
      // Only the cache is dropped; the displayed text and the run state stay as they are.
      this.CachedDocument = null;
    }

    #region For PreviewControl Saving

    // when the user updates the document, we need to update it
    private void RegisterForDocumentSave(Source source)
    {
      // PropertyChangedEventManager holds the subscription weakly, so the source does not keep
      // this control alive; only changes to Source.Medium are delivered.
      PropertyChangedEventManager.AddHandler(source, this.Document_PropertyChanged, nameof(Source.Medium));
    }

    private void UnRegisterForDocumentSave(Source source)
    {
      if (source == null) return;
      PropertyChangedEventManager.RemoveHandler(source, this.Document_PropertyChanged, nameof(Source.Medium));
    }

    private void Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName != nameof(Source.Medium)) return;
      // The reload is posted to the control's dispatcher, so it runs on the UI thread whichever
      // thread raised the change.
      this.Dispatcher.InvokeAsync(this.DocumentUpdated);
    }

    private void DocumentUpdated()
    {
      // Only a cached source is reloaded; the TextBox content is not rebuilt here, so the new
      // document shows on the next Display call.
      if (this.CachedDocument == null) return;

      var existingSource = this.CachedDocument.Source;
      this.CachedDocument = null;
      Document? atextDocument = this.Session.GetTextDocument(existingSource);
      if (atextDocument != null)
        this.CachedDocument = new CachedDocumentInfo(existingSource, atextDocument);
    }

    #endregion
  }
}
