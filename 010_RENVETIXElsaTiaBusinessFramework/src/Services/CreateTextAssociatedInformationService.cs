/*
 * Decides whether a medium should get a text lookup table and then builds one. The merit query
 * returns Normal only for a medium that exists, has content, is HyperText and has no lookup table
 * yet; every other case is Uncapable. Execute hands the medium to CreateTextLookupTableAction
 * within the caller's work unit and returns the action's result unchanged.
 */
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Html;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services
{
    /// <summary>
    /// Provides creation of text meta information to a medium with text content.
    /// </summary>
    public class CreateTextAssociatedInformationService : CreateAssociatedInformationService
    {
        public CreateTextAssociatedInformationService(RENVETIX.ElsaTia.Model.Core.ProjectSession session)
            : base(session)
        {
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            if (parameters.Medium == null)
                return ServiceMerit.Uncapable;
            if (!parameters.Medium.HasContent)
                return ServiceMerit.Uncapable;
            if (!(parameters.Medium.MediaType == MediaContentType.HyperText))
                return ServiceMerit.Uncapable;
            // A medium that already has a lookup table is declined, so a repeated query does not
            // offer to build a second one.
            if (RENVETIX.ElsaTia.Model.Text.TextLookupTableServices.ContainsLookupTable(parameters.Medium))
                return ServiceMerit.Uncapable;

            return ServiceMerit.Normal;
        }

        protected override object InternalExecute(Parameters parameters)
        {
            // Execute does not repeat the merit checks, so the action receives Medium exactly as
            // given.
            var result = new CreateTextLookupTableAction(Session, parameters.Medium).Execute(parameters.WorkUnit);
            return result;
        }
    }
}
