/*
 * Full-size plain-text preview for text media. Each Display call loads the analyzed document for
 * the given source and caches it until the source changes or an update is forced. It then fills
 * the TextBox with the substring for a text location or with the whole text.
 */
using System.Windows.Controls;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Preview
{
    using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;
  /// <summary>
  /// Interaction logic for PlainTextDocumentPreviewControl.xaml
  /// </summary>
  public partial class PlainTextDocumentPreviewControl : UserControl, IPreviewVisual
  {
    #region Private Properties

    private ProjectUiSession Session { get; }

    private CachedDocumentInfo? CachedDocument;

    #endregion

    #region Fabric

    /// <summary>
    /// The provider is registered for MediaContentType.Text and builds instances through the
    /// private constructor, which is the one that sets Session.
    /// </summary>
    public static IDocumentPreviewProvider GetDocumentPreviewProvider() {
      return new GenericDocumentPreviewProvider<PlainTextDocumentPreviewControl>(
        MediaContentType.Text, (session, parameters) => new PlainTextDocumentPreviewControl(session, parameters)
      );
    }

    #endregion

    #region Initialization

    public PlainTextDocumentPreviewControl() {
      this.InitializeComponent();
    }

    private PlainTextDocumentPreviewControl(ProjectUiSession session, PreviewDisplayParameters parameters) : this() {
      this.Session = session;
      this.DisplayParameters = parameters;
    }

    #endregion

    #region Document Display Parameters

    public PreviewDisplayParameters DisplayParameters { get; }

    #endregion

    #region IPreviewVisual Members

    double IPreviewVisual.VerticalLocationOffset => 0.0;
    double IPreviewVisual.LocationHeight => base.Height;

    /// <summary>
    /// The context overload forwards its Document and Location to the source-based overload, so
    /// both share one caching path.
    /// </summary>
    void IPreviewVisual.Display(IPreviewer previewer, LocationContext context, bool forceUpdate) {
      ((IPreviewVisual)this).Display(previewer, context.Document, context.Location, forceUpdate);
    }

    void IPreviewVisual.Display(
      IPreviewer previewer, Source source, ILocation location, bool forceUpdate) {
      
      if (this.SourceChanged(forceUpdate, source)) {
        this.CachedDocument = null;
        Document? atextDocument = this.Session.GetTextDocument(source);
        // If the session returns no document, CachedDocument stays null, so the next call for the
        // same source tries the lookup again.
        if (atextDocument != null)
          this.CachedDocument = new CachedDocumentInfo(source, atextDocument);
      }

      if (this.CachedDocument != null)
      {
        // Non-text locations, including null, fall through to the full document text.
        if (location is ITextLocation tl)
          this.TextBox.Text = this.CachedDocument.AtextDocument.SubstringForTextLocation(tl);
        else
          this.TextBox.Text = this.CachedDocument.AtextDocument.Text;
      }
      else
      {
        this.TextBox.Text = null;
      }
    }

    /// <summary>
    /// Returns true when forced, when nothing is cached, or when the cached source != the requested
    /// one.
    /// </summary>
    private bool SourceChanged(bool forceUpdate, Source source)
    {
      if (forceUpdate) return true;
      if (this.CachedDocument == null) return true;
      return this.CachedDocument.Source != source;
    }

    private class CachedDocumentInfo
    {
      public readonly Source Source;
      public readonly Document AtextDocument;

      public CachedDocumentInfo(Source source, Document atextDocument)
      {
        Contract.RequiresNotNull(source, nameof(source));
        Contract.RequiresNotNull(atextDocument, nameof(atextDocument));

        this.Source = source;
        this.AtextDocument = atextDocument;
      }
    }

    void IPreviewVisual.Clear(IPreviewer previewer) {
      // Clear empties the text box but keeps the cached document, whereas Dispose drops the cache
      // and leaves the text.
      this.TextBox.Text = null;
    }

    void IPreviewVisual.Dispose(IPreviewer previewer) {
      this.CachedDocument = null;
    }

    #endregion
  }
}
