/*
 * Supplies textual content iterators for AText media. The merit check requires a medium that has
 * content of type ATextDocument. InternalExecute loads the text document and restricts the
 * iterator to the limiting location only when that location is a text location. If the limiting
 * location is absent or of another kind, the whole document is iterated. Both iterators honor the
 * NormalizeText flag.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services
{
    using RENVETIX.ElsaTia.Common.Services;
    using RENVETIX.ElsaTia.Common.Text.Analytics;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.Model.QuotationLocation;
    using RENVETIX.ElsaTia.Model.Services.Documents;
    using RENVETIX.ElsaTia.Model.TextualContentIteration;

    public class TextMediumTextualContentIteratorService
        : TextualContentIteratorService
    {
        public TextMediumTextualContentIteratorService(
            ProjectSession sesison)
            : base(sesison)
        { }

        protected override ServiceMerit InternalQueryMerit(
            TextualContentIteratorService.Parameters parameters)
        {
            if (parameters.Medium == null)
            {
                return ServiceMerit.Uncapable;
            }

            if (!parameters.Medium.HasContent)
            {
                return ServiceMerit.Uncapable;
            }

            if (parameters.Medium.MediaType != MediaContentType.ATextDocument)
            {
                return ServiceMerit.Uncapable;
            }

            return ServiceMerit.Normal;
        }

        protected override ITextualContentIterator? InternalExecute(
            TextualContentIteratorService.Parameters parameters)
        {
            Document textDocument = Session.GetTextDocument(parameters.Medium);

            // A limiting location that is not an ITextLocation is ignored rather than rejected, so
            // the iterator covers the whole document.
            if (parameters.LimitingLocation is ITextLocation limitingTextLocation)
            {
                return new TextContentIterator(textDocument, limitingTextLocation, parameters.NormalizeText);
            }

            return new TextContentIterator(textDocument, parameters.NormalizeText);
        }
    }
}
