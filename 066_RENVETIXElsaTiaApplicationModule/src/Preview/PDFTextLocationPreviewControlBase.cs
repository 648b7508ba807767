/*
 * Shows a text preview of a location in a PDF-backed document and exposes the vertical extents of
 * that location and of a co-occurring one. Display either hands off to DisplayCooccurrency, or
 * loads the document model through GetDocumentInfo, caching it per document, and then has a
 * subclass-supplied TextResultBuilder build the text. The start, co-occurrence and end runs that
 * the builder yields are kept, and the offset and height properties read character rectangles from
 * them.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using RENVETIX.ElsaTia.UI.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Preview {

  public abstract class PDFTextLocationPreviewControlBase : UserControl, ICoocurringPreviewVisual, IPreviewVisual {

    #region Abstract members

    /// <summary>
    /// Called from the base constructor before any derived constructor body runs, so overrides must
    /// not rely on state set by the derived class or on Session.
    /// </summary>
    protected abstract void InitializeComponentOverride();
    protected abstract void ClearContentsOverride();
    /// <summary>
    /// Display uses this short overload when the context has no highlights; the long overload is
    /// used when the surrounding text is shown with a location background brush.
    /// </summary>
    protected abstract TextResultBuilder CreateTextResultBuilderOverride(ICommonTextAdaptor source, SolidColorBrush highlight);
    protected abstract TextResultBuilder CreateTextResultBuilderOverride(ICommonTextAdaptor source, SolidColorBrush highlight, bool showEnvironment, SolidColorBrush locationBackground);

    #endregion

    /// <summary>
    /// Holds the document model for the most recently displayed document; it is reused while
    /// contexts refer to that document and replaced otherwise.
    /// </summary>
    private CachedDocumentInfo CachedDocument;

    #region Construction

    public PDFTextLocationPreviewControlBase() {
      this.InitializeComponentOverride();

      // TryFindResource yields null for a missing key and the as-cast yields null for a non-brush
      // resource, so any of these brushes may be null.
      this.HighlightBrush = base.TryFindResource("QuotationReader.Location.Highlight".NlsNeutral()) as SolidColorBrush;
      this.LocationBackground = base.TryFindResource("QuotationReader.Location.Background".NlsNeutral()) as SolidColorBrush;
      this.QuotationBackground = base.TryFindResource("QuotationReader.Location.Background".NlsNeutral()) as SolidColorBrush;
      this.CooccurrentBackground = base.TryFindResource("QuotationReader.Location.CoocBackground".NlsNeutral()) as SolidColorBrush;
    }

    /// <summary>
    /// Session is assigned only after the parameterless constructor, including
    /// InitializeComponentOverride, has finished.
    /// </summary>
    public PDFTextLocationPreviewControlBase(ProjectUiSession session) : this() {
      this.Session = session;
    }

    #endregion

    public ProjectUiSession Session { get; }

    #region ICoocurringPreviewVisual Members

    private Run StartRun { get; set; }

    private Run CoocRun { get; set; }

    private Run EndRun { get; set; }

    private bool IsOuterOverlap { get; set; }

    /// <summary>
    /// Both co-occurrence values fall back to 0 when CoocRun is null, which is always the case
    /// after a plain Display.
    /// </summary>
    public double VerticalCoocLocationOffset => this.CoocRun?.ContentStart?.GetCharacterRect(LogicalDirection.Forward).Top ?? 0D;
    public double VerticalCoocLocationEnd => this.CoocRun?.ContentEnd?.GetCharacterRect(LogicalDirection.Backward).Bottom ?? 0D;

    /// <summary>
    /// With an outer overlap the span runs from the co-occurrence top to the location bottom. For
    /// example, a co-occurrence top of 40, a co-occurrence bottom of 90 and a location bottom of
    /// 120 give 50 normally and 80 with an outer overlap.
    /// </summary>
    public double CoocLocationHeight => !this.IsOuterOverlap
      ? this.VerticalCoocLocationEnd - this.VerticalCoocLocationOffset
      : this.VerticalLocationEnd - this.VerticalCoocLocationOffset;

    public double VerticalLocationOffset => this.StartRun?.ContentStart?.GetCharacterRect(LogicalDirection.Forward).Top ?? 0D;
    public double VerticalLocationEnd => this.EndRun?.ContentEnd?.GetCharacterRect(LogicalDirection.Backward).Bottom ?? 0D;

    /// <summary>
    /// Mirrors CoocLocationHeight: with an outer overlap the location span ends at the
    /// co-occurrence bottom, so a location top of 10 and a co-occurrence bottom of 90 give 80.
    /// </summary>
    public double LocationHeight => !this.IsOuterOverlap
      ? this.VerticalLocationEnd - this.VerticalLocationOffset
      : this.VerticalCoocLocationEnd - this.VerticalLocationOffset;

    #endregion

    #region IPreviewVisual Members

    private SolidColorBrush HighlightBrush { get; }
    private SolidColorBrush LocationBackground { get; }
    private SolidColorBrush QuotationBackground { get; }
    private SolidColorBrush CooccurrentBackground { get; }

    void IPreviewVisual.Display(IPreviewer previewer, LocationContext context, bool forceUpdate) {
      Contract.RequiresNotNull(previewer, nameof(previewer));
      Contract.RequiresNotNull(context, nameof(context));

      // if co-occurring -> display cooccurring preview and return
      if (context.CooccurringContext != null) {
        // Co-occurrence has its own brushes and run bookkeeping, so the ordinary path below is
        // skipped entirely.
        this.DisplayCooccurrency(previewer, context);
        return;
      }

      if(this.CachedDocument == null || this.CachedDocument.Document != context.Document) {
        this.CachedDocument = this.GetDocumentInfo(previewer.Session, context.Document);
      }


      // When loading fails the control is cleared, so the previous document's text does not stay
      // visible.
      if(this.CachedDocument == null) {
        this.ClearContentsOverride();
        return;
      }

      // if highlights exist then display location and highlights else display location only
      var builder = context.Highlights.Any() ?
        this.CreateTextResultBuilderOverride(this.CachedDocument, this.HighlightBrush, true, context.IsUnresolved ? this.LocationBackground : this.QuotationBackground) :
        this.CreateTextResultBuilderOverride(this.CachedDocument, this.HighlightBrush);

      builder.BuildLocationContext(context);

      // CoocRun and IsOuterOverlap are reset so no earlier co-occurring display carries over.
      this.StartRun = builder.StartRun;
      this.CoocRun = null;
      this.IsOuterOverlap = false;
      this.EndRun = builder.EndRun;
    }

    void IPreviewVisual.Display(IPreviewer previewer, Source source, ILocation location, bool forceUpdate) {
      (this as IPreviewVisual).Display(previewer, new LocationContext(source, location), forceUpdate);
    }

    void IPreviewVisual.Clear(IPreviewer previewer) {
      this.ClearContentsOverride();
    }

    /// <summary>
    /// Only drops the cached model so that a later display reloads it; the content already shown
    /// stays as it is.
    /// </summary>
    void IPreviewVisual.Dispose(IPreviewer previewer) {
      this.CachedDocument = null;
    }

    #endregion

    /// <summary>
    /// Uses the co-occurrence brush as the highlight and the quotation brush as the background.
    /// Without a co-occurring context it still uses these brushes but builds a plain location
    /// context, and CoocRun is then whatever that builder reports.
    /// </summary>
    public void DisplayCooccurrency(IPreviewer previewer, LocationContext context) {
      if (this.CachedDocument == null || this.CachedDocument.Document != context.Document) {
        this.CachedDocument = this.GetDocumentInfo(previewer.Session, context.Document);
      }

      if (this.CachedDocument == null) {
        this.ClearContentsOverride();
        return;
      }

      var builder = this.CreateTextResultBuilderOverride(this.CachedDocument, this.CooccurrentBackground, true, this.QuotationBackground);
      var coocContext = context.CooccurringContext;

      if(coocContext != null) {
        builder.BuildCooccurringLocationContext(context, coocContext);
      }
      else {
        builder.BuildLocationContext(context);
      }

      this.StartRun = builder.StartRun;
      this.CoocRun = builder.CoocRun;
      this.IsOuterOverlap = builder.IsOuterOverlap;
      this.EndRun = builder.EndRun;
    }

    #region Implementation of helper methods

    /// <summary>
    /// Loads the document's medium into a PDF model inside a transactionless work unit. A result
    /// that is not a CompactPdfDocumentWithLocations becomes null, and both display paths then
    /// clear the control.
    /// </summary>
    private CachedDocumentInfo GetDocumentInfo(ProjectSession session, Document document) {

      var pdfDocumentModel = new LoadPDFDocumentModelAction(
                                    new MediaAccessor(session, document.Medium), session)
                                  .Execute(WorkUnit.CreateTransactionless()) as CompactPdfDocumentWithLocations;

      if (pdfDocumentModel == null) {
        return null;
      }

      return new CachedDocumentInfo(document, pdfDocumentModel);
    }

    #endregion

    /// <summary>
    /// Pairs the Document, which serves as the cache key, with its loaded model, and acts as the
    /// text source handed to the builders.
    /// </summary>
    private class CachedDocumentInfo : ICommonTextAdaptor {
      public Document Document { get; }
      public readonly CompactPdfDocumentWithLocations PdfDocument;
      
      public CachedDocumentInfo(Document document, CompactPdfDocumentWithLocations pdf) {
        Contract.RequiresNotNull(document, nameof(document));
        Contract.RequiresNotNull(pdf, nameof(pdf));
        
        this.Document = document;
        this.PdfDocument = pdf;
      }
      
      string ICommonTextAdaptor.GetText(ElsaTia.Common.Range naturalRange) 
        => this.PdfDocument?.GetText(naturalRange) ?? string.Empty;
      
      int ICommonTextAdaptor.Length => this.PdfDocument.Length;
      
      ElsaTia.Common.Range ICommonTextAdaptor.ToRange(ILocation location) 
        => this.PdfDocument?.ToAbsoluteRange(location as IPDFTextLocation) ?? ElsaTia.Common.Range.Empty;
    }
  }
}
