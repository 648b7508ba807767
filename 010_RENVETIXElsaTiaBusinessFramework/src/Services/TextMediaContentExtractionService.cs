/*
 * Extracts plain text from AText media for the media content extraction framework.
 * InternalQueryMerit answers Normal only for requests of text format whose medium has content of
 * type ATextDocument, and Uncapable otherwise. InternalExecute obtains a textual content iterator
 * through TextualContentIteratorService, passing the optional limiting location and the
 * normalization flag. It returns everything the iterator yields up to the end as the result.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services
{
    using RENVETIX.ElsaTia.Common.Services;
    using RENVETIX.ElsaTia.Common.Text.Analytics;
    using RENVETIX.ElsaTia.Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.Model.QuotationLocation;
    using RENVETIX.ElsaTia.Model.Services.Documents;
    using RENVETIX.ElsaTia.Model.TextualContentIteration;

    public class TextMediaContentExtractionService
        : MediaContentExtractionService
    {
        public TextMediaContentExtractionService(ProjectSession sesison)
            : base(sesison)
        { }

        /// <summary>
        /// Each check that fails returns Uncapable, so the framework only calls InternalExecute for
        /// requests that pass all of them.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(
            MediaContentExtractionService.Parameters parameters)
        {
            MediaContentExtractionFormat format = parameters.Format;
            if (format == null)
            {
                return ServiceMerit.Uncapable;
            }

            if (format.BaseType != MediaContentExtractionFormatType.Text)
            {
                return ServiceMerit.Uncapable;
            }

            Medium medium = format.Medium;
            if (medium == null)
            {
                return ServiceMerit.Uncapable;
            }

            if (!medium.HasContent)
            {
                return ServiceMerit.Uncapable;
            }

            if (medium.MediaType != MediaContentType.ATextDocument)
            {
                return ServiceMerit.Uncapable;
            }

            return ServiceMerit.Normal;
        }

        protected override MediaContentExtractionResult? InternalExecute(
            MediaContentExtractionService.Parameters parameters)
        {
            MediaContentExtractionFormat format = parameters.Format;
            // The merit check has already ensured that Medium is non-null and holds AText content,
            // which the null-forgiving operator relies on.
            Medium medium = format.Medium!;

            var contentIterationParameters
                = new TextualContentIteratorService.Parameters(medium, format.LimitingLocation);
            contentIterationParameters.NormalizeText = parameters.NormalizeText;
            ITextualContentIterator? textualContentIterator
                = TextualContentIteratorService.Execute(Session, contentIterationParameters).Result;
            // When no iterator service handles the medium, no result is produced and null is
            // returned.
            if (textualContentIterator != null)
            {
                return new MediaContentExtractionResult(format, textualContentIterator.UpToEnd());
            }

            return null;
        }
    }
}
