/*
 * Base for services that let several providers add ribbon templates and tabs to a manager view
 * model. Execute wraps the view model in a Parameters object, has the session run the providers of
 * TService against it, and then returns the collected items as a ManagerRibbonExtensionResult.
 * Providers contribute through AddRibonItems, which requires both collections, so the two lists
 * stay the same length.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.ApplicationModules.Managers;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public abstract class ManagerRibbonExtensionService<TViewModel> : MultipleProviderServiceBase<ManagerRibbonExtensionService<TViewModel>.Parameters>
    {
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Every query reports high priority, whatever the parameters.
            return new ServiceMerit(ServiceMerit.MeritEnum.HighPriority);
        }

        protected static ManagerRibbonExtensionResult Execute<TService>(ProjectSession session, TViewModel viewModel)
            where TService : ManagerRibbonExtensionService<TViewModel>
        {
            Contract.RequiresNotNull(session, nameof(session));
            Contract.RequiresNotNull(viewModel, nameof(viewModel));

            Parameters parameters = new Parameters(viewModel);

            // Providers fill the parameters during this call, so the result is read only after it
            // returns.
            session.ExecuteMultipleProviderService<TService, Parameters>(parameters);

            return parameters.GetResult();
        }

        public class Parameters
        {
            public TViewModel ViewModel { get; }

            /// <summary>
            /// These lists are kept parallel: each AddRibonItems call appends one entry to both.
            /// </summary>
            private readonly List<RibbonTemplateCollection> Templates = new List<RibbonTemplateCollection>();
            private readonly List<RibbonTabsCollection> RibbonTabs = new List<RibbonTabsCollection>();

            public Parameters(TViewModel viewModel)
            {
                Contract.RequiresNotNull(viewModel, nameof(viewModel));
                ViewModel = viewModel;
            }

            public void AddRibonItems(RibbonTemplateCollection templates, RibbonTabsCollection ribbonTabs)
            {
                Contract.RequiresNotNull(templates, nameof(templates));
                Contract.RequiresNotNull(ribbonTabs, nameof(ribbonTabs));

                Templates.Add(templates);
                RibbonTabs.Add(ribbonTabs);
            }

            internal ManagerRibbonExtensionResult GetResult()
            {
                // AsReadOnly wraps the lists without copying them, so the result reflects any
                // later additions to this Parameters object.
                return new ManagerRibbonExtensionResult(Templates.AsReadOnly(), RibbonTabs.AsReadOnly());
            }
        }
    }
}
