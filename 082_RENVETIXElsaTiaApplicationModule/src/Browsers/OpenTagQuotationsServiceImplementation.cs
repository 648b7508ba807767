/*
 * Opens the quotation browser for a tag by passing it to OpenQuotationBrowserService as the
 * entity. The caller's area, caption, floating position and open-new-browser flag are forwarded as
 * they are.
 */
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Browsers
{
    class OpenTagQuotationsServiceImplementation : OpenTagQuotationsService
    {
        public OpenTagQuotationsServiceImplementation(RENVETIX.ElsaTia.UI.ProjectUiSession session) : base(session)
        {
            
        }

        /// <summary>
        /// Merit is fixed at Normal whatever the parameters are.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return ServiceMerit.Normal;
        }

        protected override void InternalExecute(Parameters parameters)
        {
            // Floating comes from GetShouldFloat applied to the parameters, not from a single
            // field copied across.
            OpenQuotationBrowserService.Execute(base.Session, new OpenQuotationBrowserService.Parameters()
            {
                Area = parameters.Area,
                Entity = parameters.Tag,
                Caption = parameters.Caption,
                Floating = GetShouldFloat(parameters),
                FloatingPosition = parameters.FloatingPosition,
                OpenNewBrowser = parameters.OpenNewBrowser, 
            });
        }

    }
}
