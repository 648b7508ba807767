/*
 * Makes thumbnails for survey media. The merit query accepts only a non-null medium that has
 * content and whose media type is Survey; anything else is reported as uncapable. Execution loads
 * the medium's preview table through SurveyPreviewTableLoader, lays its cells out in the preview
 * size derived from the requested thumbnail size, and renders those cells at the request's
 * horizontal and vertical pixel densities.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    /// <summary>
    /// Renders a small table snippet as the thumbnail of a survey medium, which has no image
    /// content of its own.
    /// </summary>
    internal class CreateSurveyMediaThumbnailService : CreateMediaThumbnailService
    {
        public CreateSurveyMediaThumbnailService(ProjectSession session)
            : base(session)
        {
        }

        /// <summary>
        /// The null check comes first, so HasContent and MediaType are read only on a real medium.
        /// </summary>
        internal static bool CanRender(Medium medium)
        {
            if (medium == null)
                return false;
            if (!medium.HasContent)
                return false;

            return medium.MediaType == MediaContentType.Survey;
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return CanRender(parameters.Medium) ? ServiceMerit.Normal : ServiceMerit.Uncapable;
        }

        protected override ThumbnailServiceResult InternalExecute(Parameters parameters)
        {
            DataTable dt = SurveyPreviewTableLoader.Load(Session, parameters.Medium, parameters.Medium.Name);
            // A missing table, or one with no columns, yields no thumbnail rather than an empty
            // grid.
            if (dt == null || dt.Columns.Count == 0)
                return null;

            Size size = GetPreviewSize(parameters.ThumbnailSize);
            var cells = SurveyTableThumbnailRenderer.LayOut(dt, size);
            var bmp = SurveyTableThumbnailRenderer.Render(cells, size, parameters.GetPixelsPerInchX(), parameters.GetPixelsPerInchY());
            return new ThumbnailServiceResult(bmp, false);
        }
    }
}
