/*
 * Shows the quotations of a memo by handing it to OpenQuotationBrowserService as the entity. The
 * caption is formatted from the memo's Grounding and Name, and the panel floats in the Size11
 * area.
 */
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Browsers
{
    class OpenMemoQuotationsServiceImplementation : OpenMemoQuotationsService
    {
        public OpenMemoQuotationsServiceImplementation(ProjectUiSession session) : base(session)
        {
        }


        protected override void InternalExecute(Parameters parameters)
        {
            // Floating and Area are fixed here, so any floating or area choice from the caller is
            // not passed on.
            var memo = parameters.Memo;

            OpenQuotationBrowserService.Execute(
                Session,  new OpenQuotationBrowserService.Parameters()
                {
                    Entity = memo, Caption = string.Format(UiStrings.ShowQuotationsMemoActionService__InternalExecute__Caption, memo.Grounding, memo.Name).UiString(), Floating = true, Area = ContentArea.Size11
                });
        }



    }
}
