/*
 * Renders a thumbnail for text media by emitting the document's text, at most its first 8000
 * natural characters, into a WPF flow document. It then lays out the first 362×512 page over
 * white, scales it into the thumbnail area and captures it as a frozen bitmap.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Preview
{
  internal class CreateTextMediaThumbnailService : CreateMediaThumbnailService
  {
    #region Initialization

    public CreateTextMediaThumbnailService(ProjectSession session)
      : base(session)
    {
    }

    #endregion

    #region Performing the Service

    /// <summary>
    /// Only media that exist, have content and have the Text media type are accepted; every other
    /// case returns Uncapable.
    /// </summary>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      if (parameters.Medium == null) return ServiceMerit.Uncapable;
      if (parameters.Medium.HasContent == false) return ServiceMerit.Uncapable;

      if (parameters.Medium.MediaType != Model.MediaModel.MediaContentType.Text)
        return ServiceMerit.Uncapable;

      return ServiceMerit.Normal;
    }

    protected override ThumbnailServiceResult InternalExecute(Parameters parameters)
    {
      // A medium without a text source yields no thumbnail (null).
      ISource? source = this.Session.GetTextDocumentSource(parameters.Medium);
      if (source == null) return null;

      Document? atextDocument = this.Session.GetTextDocument(parameters.Medium);
      // The source supplies the content, while the analyzed document converts natural offsets into
      // the text range used for truncation.
      if (atextDocument == null) return null;

      string fontFamilyName = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("DefaultFontFamily");
      var fdDestination = new FlowDocumentDestination(
        fontFamily: (System.Windows.Media.FontFamily)Application.Current.FindResource(fontFamilyName)
      );
      // The builder feeds fdDestination, whose flow document is paginated below once the source
      // has been emitted.
      var db = new DocumentBuilder(fdDestination, "Untitled");

      // for documents with more than 8000 characters:
      // use just the first 8000 characters
      if (atextDocument.NaturalLength > 8000)
      {
        var textRange = atextDocument.TextRangeForNaturalRange(RENVETIX.ElsaTia.Common.Range.StartLength(0, 8000));

        // SlicingSource restricts emission to the given text range, so only the first 8000 natural
        // characters reach the builder.
        var subsetSource = new SlicingSource(source, new[] { textRange });
        subsetSource.Emit(db);
      }
      else
      {
        source.Emit(db);
      }

      Size pageSize = new Size(362, 512);
      Size mediaThumbnailSize = CreateMediaThumbnailService.GetPreviewSize(parameters.ThumbnailSize);

      // the preview takes 70.71 % of the thumbnail width and the full thumbnail height
      Size maximized = new Size((int)(mediaThumbnailSize.Width * 0.70711).RoundUp(), (int)(mediaThumbnailSize.Height));

      DocumentPaginator paginator = ((IDocumentPaginatorSource)fdDestination.Document).DocumentPaginator;
      // Layout uses this fixed page size, and only page 0 is rendered below, so text beyond the
      // first page never reaches the thumbnail.
      paginator.PageSize = pageSize;

      DrawingVisual rub = new DrawingVisual();
      using (DrawingContext dc = rub.RenderOpen())
      {
        dc.DrawRectangle(System.Windows.Media.Brushes.White, null, new Rect(pageSize));
      }
      // The page visual is added as a child so it draws on top of the white rectangle painted in
      // rub's own content.
      rub.Children.Add(paginator.GetPage(0).Visual);
      rub.Transform = new ScaleTransform(
        maximized.Width / pageSize.Width, 
        maximized.Height / pageSize.Height
      );

      var rt = new System.Windows.Media.Imaging.RenderTargetBitmap(
        (int)maximized.Width, (int)maximized.Height, 
        parameters.GetPixelsPerInchX(), parameters.GetPixelsPerInchY(),
        PixelFormats.Pbgra32
      );
      rt.Render(rub);

      // Freezing makes the bitmap read-only so it can be used from threads other than the one that
      // rendered it.
      rt.Freeze();

      // return an 'uncached' thumbnail
      return new ThumbnailServiceResult(rt, false);
    }

    #endregion
  }
}
