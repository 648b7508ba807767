/*
 * Handles a request to open a memo's quotations by forwarding the memo and UI service to the
 * quotation reader service, always as a floating window.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
    internal class OpenMemoQuotationsServiceImplementation : OpenMemoQuotationsService
    {
        public OpenMemoQuotationsServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        protected override void InternalExecute(OpenMemoQuotationsService.Parameters parameters)
        {
            // Only the memo, the floating flag and the UI service are passed on; position and
            // new-window choice stay unset.
            OpenQuotationReaderService.Parameters parameters2 = new OpenQuotationReaderService.Parameters
            {
                Entity = parameters.Memo,
                Floating = true,
                UiService = parameters.UiService
            };

            OpenQuotationReaderService.Execute(base.Session, parameters2);
        }
    }
}
