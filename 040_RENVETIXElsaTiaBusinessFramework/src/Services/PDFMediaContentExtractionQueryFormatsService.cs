/*
 * Service that tells callers which extraction formats a PDF medium offers for a location. A
 * missing location or a text location yields a single text format. A graphic location yields a
 * single image format, sized from its rectangle converted from 72 to 96 dpi. Any other location
 * yields no formats.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.Services
{
    public class PDFMediaContentExtractionQueryFormatsService : MediaContentExtractionQueryFormatsService
    {
        public PDFMediaContentExtractionQueryFormatsService( ProjectSession sesison ) : base( sesison ) { }

        protected override ServiceMerit InternalQueryMerit( MediaContentExtractionQueryFormatsService.Parameters parameters )
        {
            if ( parameters.Medium == null )
                return ServiceMerit.Uncapable;

            if ( parameters.Medium.HasContent == false )
                return ServiceMerit.Uncapable;

            if ( parameters.Medium.MediaType != MediaContentType.PDF )
                return ServiceMerit.Uncapable;

            return ServiceMerit.Normal;
        }

        protected override IReadOnlyCollection<MediaContentExtractionFormat> InternalExecute(MediaContentExtractionQueryFormatsService.Parameters parameters)
        {
            // The null check comes first, so a null LimitingLocation still gets a text format,
            // which carries null as its location.
            if ( parameters.LimitingLocation == null ||  parameters.LimitingLocation is IPDFTextLocation )
            {
                IReadOnlyCollection<MediaContentExtractionFormat> formats =
                [
                    new ( parameters.Medium, parameters.LimitingLocation,
                        MediaContentExtractionFormatType.Text )
                ];
                return formats;
            }

            // Locations of any other kind produce an empty collection rather than null.
            if ( parameters.LimitingLocation is not IPDFGraphicLocation pdfGraphicLocation)
                return [];

            List<MediaContentExtractionFormat> result = new();

            // no need to verify if the bounds make sense, the behavior is defined clearly
            var bounds = pdfGraphicLocation.ToRect();

            // hardcoded - for now it always exports from 72 dpi to 96 dpi
            double scaleFactor = 96.0 / 72;
            
            // For example, a graphic rectangle 72 wide and 144 high gives an image format of 96 by
            // 192.
            result.Add( new MediaContentExtractionImageFormat( parameters.Medium, parameters.LimitingLocation,
                bounds.Width * scaleFactor, bounds.Height * scaleFactor ));

            // The single-entry list is returned as an array.
            return result.ToArray();
        }
    }
}
