/*
 * Handles a request to open a tag's quotations by forwarding it to the quotation reader service.
 * The tag, floating position, new-window flag and UI service are copied across, and the floating
 * decision comes from OpenTagQuotationsService.GetShouldFloat.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
    internal class OpenTagQuotationsServiceImplementation : OpenTagQuotationsService
    {
        public OpenTagQuotationsServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        /// <summary>
        /// Normal merit for every parameter set.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(OpenTagQuotationsService.Parameters parameters)
        {
            return ServiceMerit.Normal;
        }

        protected override void InternalExecute(OpenTagQuotationsService.Parameters parameters)
        {
            // OpenNewBrowser maps to OpenNewWindow, so the caller's choice between reusing and
            // opening a new reader window is kept.
            OpenQuotationReaderService.Parameters parameters2 = new OpenQuotationReaderService.Parameters
            {
                Entity = parameters.Tag,
                Floating = OpenTagQuotationsService.GetShouldFloat(parameters),
                FloatingPosition = parameters.FloatingPosition,
                OpenNewWindow = parameters.OpenNewBrowser,
                UiService = parameters.UiService
            };

            OpenQuotationReaderService.Execute(base.Session, parameters2);
        }
    }
}
