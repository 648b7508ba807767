/*
 * Supplies the text iterator for GIS media in a project session. It claims a request only when the
 * request carries a medium of the GIS entity type and a limiting location. It then answers with an
 * iterator that turns that location into text.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.BusinessFramework.GIS.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.GIS
{
    public class GISTextualContentIteratorService : TextualContentIteratorService
    {
        public GISTextualContentIteratorService(ProjectSession session)
            : base(session)
        {
        }

        /// <summary>
        /// Either missing input makes the service unusable, so both checks come before the media
        /// type is read; a non-GIS medium also gets Uncapable.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(TextualContentIteratorService.Parameters parameters)
        {
            if (parameters.Medium == null)
                return ServiceMerit.Uncapable;

            if (parameters.LimitingLocation == null)
                return ServiceMerit.Uncapable;

            if (parameters.Medium.MediaType == Model.MediaModel.MediaContentType.GisEntity)
                return ServiceMerit.Normal;

            return ServiceMerit.Uncapable;
        }

        /// <summary>
        /// The text of a GIS quotation is its location: the coordinates, with the address where one is found.
        /// </summary>
        protected override ITextualContentIterator InternalExecute(TextualContentIteratorService.Parameters parameters)
        {
            // The cast expects a camera location; any other location type throws
            // InvalidCastException here.
            return new GISLocationContentIterator((ICameraLocation)parameters.LimitingLocation);
        }
    }
}
