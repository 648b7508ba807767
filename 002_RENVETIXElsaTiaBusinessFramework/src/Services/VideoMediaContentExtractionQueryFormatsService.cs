/*
 * Reports which content-extraction formats a video medium offers: exactly one image-sequence
 * format, tied to the medium and to the caller's limiting location. Only existing video media with
 * content are accepted.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Services
{
    public class VideoMediaContentExtractionQueryFormatsService : MediaContentExtractionQueryFormatsService
    {
        #region members
        #endregion

        #region public methods

        public VideoMediaContentExtractionQueryFormatsService(ProjectSession sesison)
            : base(sesison)
        {
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Audio media, empty media and a missing medium are all refused, so InternalExecute can
        /// use parameters.Medium without a null check.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            if (parameters.Medium is null) return ServiceMerit.Uncapable;
            if (!parameters.Medium.HasContent) return ServiceMerit.Uncapable;
            if (parameters.Medium.MediaType != MediaContentType.Video) return ServiceMerit.Uncapable;

            return ServiceMerit.Normal;
        }

        protected override IReadOnlyCollection<MediaContentExtractionFormat> InternalExecute(Parameters parameters)
        {
            // The single format is built in a list and returned as an array, which satisfies
            // IReadOnlyCollection. The limiting location is passed on as given, possibly null.
            return new List<MediaContentExtractionFormat> { new MediaContentExtractionImageSequenceFormat(parameters.Medium, parameters.LimitingLocation) }.ToArray();
        }
        #endregion
    }
}
