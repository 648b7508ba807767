/*
 * Expands text locations inside AText media. The merit check returns Normal only for a medium that
 * has content of type ATextDocument and a location implementing ITextLocation. InternalExecute
 * loads the text document and passes it, together with the location and the requested expansion
 * type, to TextDocumentLocationExpansionService, returning that service's result.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services
{
    using RENVETIX.ElsaTia.Common.Services;
    using RENVETIX.ElsaTia.Common.Text.Analytics;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.Model.QuotationLocation;
    using RENVETIX.ElsaTia.Model.Services.Text;

    internal class TextMediumTextualLocationExpansionService
        : TextualLocationExpansionService
    {
        public TextMediumTextualLocationExpansionService(ProjectSession session)
            : base(session)
        { }

        protected override ServiceMerit InternalQueryMerit(
            TextualLocationExpansionService.Parameters parameters)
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

            // This check guarantees the cast to ITextLocation in InternalExecute succeeds for
            // every request that reaches it.
            if (!(parameters.Location is ITextLocation))
            {
                return ServiceMerit.Uncapable;
            }

            return ServiceMerit.Normal;
        }

        protected override ILocation? InternalExecute(
            TextualLocationExpansionService.Parameters parameters)
        {
            // The merit check has already ensured that the medium holds AText content, so a text
            // document can be loaded from it.
            Document textDocument = Session.GetTextDocument(parameters.Medium);

            var textLocation = (ITextLocation)parameters.Location!;

            return TextDocumentLocationExpansionService.Execute(
                Session,
                textDocument,
                textLocation,
                parameters.ExpansionType).Result;
        }
    }
}
