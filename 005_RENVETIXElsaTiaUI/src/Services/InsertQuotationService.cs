/*
 * Declares the parameter contract for services that return a quotation string, holding the UI
 * service to work with and the project session given at construction; the session is stored
 * without a null check.
 */
namespace RENVETIX.ElsaTia.UI.Services
{
    using ElsaTia.Common.Internal;
    using Common;
    using ElsaTia.Common.Services;

    public abstract class InsertQuotationService : ServiceBase<InsertQuotationService.Parameters, string>
    {
        public struct Parameters
        {
            public IBasicUiService UiService;
        }

        public ProjectUiSession Session;

        public InsertQuotationService(ProjectUiSession session)
        {
            this.Session = session;
        }

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
        }
    }
}
