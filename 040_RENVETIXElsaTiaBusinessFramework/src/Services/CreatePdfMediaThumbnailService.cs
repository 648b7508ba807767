/*
 * Thumbnail service for PDF media that renders page 1 into a bitmap sized to the requested
 * thumbnail bounds. The merit check accepts only a present medium with content and PDF type.
 * CreateThumbnail does the work; it is internal static, so it can be called with a session
 * directly. Rendering goes through PDFMediaContentExtractionService.ExtractBitmap.
 */
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using static RENVETIX.ElsaTia.Model.Services.Documents.CreateMediaThumbnailService;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.Services
{
    class CreatePdfMediaThumbnailService : CreateMediaThumbnailService
    {
        public CreatePdfMediaThumbnailService( ProjectSession session ) : base( session )
        { }

        protected override ServiceMerit InternalQueryMerit( Parameters parameters )
        {
            if ( parameters.Medium == null )
                return ServiceMerit.Uncapable;

            if ( parameters.Medium.HasContent == false )
                return ServiceMerit.Uncapable;

            if ( parameters.Medium.MediaType != MediaContentType.PDF )
                return ServiceMerit.Uncapable;

            return ServiceMerit.Normal;
        }

        protected override ThumbnailServiceResult InternalExecute( Parameters parameters )
        {
            return CreateThumbnail( Session, parameters );
        }

        internal static ThumbnailServiceResult CreateThumbnail( ProjectSession session, Parameters parameters )
        {
            // The preview bounds derived from the thumbnail size become the target width and
            // height of the image format.
            var bounds = GetPreviewBounds( parameters.ThumbnailSize );
            // Only page 1 is used. The rectangle is Rect.Empty, so no sub-area of the page is
            // given.
            ILocation graphicLocation = new PDFGraphicLocation(pageNumber: 1, rectangle: Rect.Empty);

            MediaContentExtractionImageFormat format = new (parameters.Medium, graphicLocation,
                MediaContentExtractionScope.MatchingSize, bounds.Width, bounds.Height);

            BitmapSource result = PDFMediaContentExtractionService.ExtractBitmap( session, format );
               
            // The extracted bitmap is returned as is, with no further scaling here.
            return new ThumbnailServiceResult( result, false );
        }

    }
}
