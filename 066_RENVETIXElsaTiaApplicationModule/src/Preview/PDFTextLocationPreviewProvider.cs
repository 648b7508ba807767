/*
 * Supplies PDF text-location previews: CreateVisual picks the limited-size or the full control
 * according to the flag given at construction. The Clear, Display and DisposeVisual calls forward
 * to the visual's IPreviewVisual implementation, and GetMerit reports whether a source and
 * location can be previewed.
 */
using System.Windows.Media;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Preview {
  public class PDFTextLocationPreviewProvider : IDocumentPreviewProvider {

    private readonly bool LimitedSize;

    public PDFTextLocationPreviewProvider(bool limitedSize) {
      this.LimitedSize = limitedSize;
    }

    /// <summary>
    /// The visual must implement IPreviewVisual; otherwise the as-cast yields null and the call
    /// throws a NullReferenceException.
    /// </summary>
    public void Clear(IPreviewer previewer, Visual visual) {
      (visual as IPreviewVisual).Clear(previewer);
    }

    public Visual CreateVisual(IPreviewer previewer) {
      return this.LimitedSize
             ? (Visual)new PDFTextLocationLimitedSizePreviewControl()
             : new PDFTextLocationPreviewControl();
    }

    public void Display(IPreviewer previewer, Visual visual, Source source, ILocation location, bool forceUpdate) {
      (visual as IPreviewVisual).Display(previewer, source, location, forceUpdate);
    }

    public void Display(IPreviewer previewer, Visual visual, LocationContext context, bool forceUpdate) {
      (visual as IPreviewVisual).Display(previewer, context, forceUpdate);
    }

    public void DisposeVisual(IPreviewer previewer, Visual visual) {
      (visual as IPreviewVisual).Dispose(previewer);
    }

    /// <summary>
    /// Returns None when there is no source, no medium or no current content handle, when the
    /// medium is not a page type, or when the location is not an IPDFTextLocation; only after all
    /// these checks is the result Compatible.
    /// </summary>
    public PreviewMerit GetMerit(IPreviewer previewer, Source source, ILocation location) {
      if(source == null) {
        return PreviewMerit.None;
      }
      if(source.Medium == null) {
        return PreviewMerit.None;
      }
      if(source.Medium.CurrentContentHandle == null) {
        return PreviewMerit.None;
      }
      if(source.Medium.MediaType != MediaContentType.Page) {
        return PreviewMerit.None;
      }
      if(location == null || !(location is IPDFTextLocation)) {
        return PreviewMerit.None;
      }
      return PreviewMerit.Compatible;
    }
  }
}
