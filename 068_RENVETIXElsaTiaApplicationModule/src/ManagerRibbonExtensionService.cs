/*
 * Lets several providers add ribbon templates and tabs for one manager view model. A derived
 * service calls Execute, which wraps the view model in a Parameters object and runs the session's
 * multiple-provider execution with it. Providers add pairs through AddRibonItems, and these are
 * then read back as a ManagerRibbonExtensionResult.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
   using System.Collections.Generic;
   using RENVETIX.ElsaTia.Common;
   using RENVETIX.ElsaTia.Common.Services;
   using RENVETIX.ElsaTia.Model.Core;
   using RENVETIX.ElsaTia.UI.Ribbons;


   /// <summary>
   /// Base for ribbon extension providers.
   /// </summary>
   public abstract class ManagerRibbonExtensionService<TViewModel> : MultipleProviderServiceBase<ManagerRibbonExtensionService<TViewModel>.Parameters>
   {
      /// <summary>
      /// Execute this service in a session
      /// </summary>
      protected static ManagerRibbonExtensionResult Execute<TService>(ProjectSession session, TViewModel viewModel)
         where TService : ManagerRibbonExtensionService<TViewModel>
      {
         Contract.RequiresNotNull(session, nameof(session));
         Contract.RequiresNotNull(viewModel, nameof(viewModel));

         Parameters parameters = new Parameters(viewModel);
         // Providers fill this same parameters instance during the call, so the result is read
         // only after it returns.
         session.ExecuteMultipleProviderService<TService, Parameters>(parameters);

         return parameters.GetResult();
      }

      protected override void CheckParameters(Parameters parameters)
      {
         Contract.RequiresNotNull(parameters, nameof(parameters));
      }

      protected override ServiceMerit InternalQueryMerit(Parameters parameters)
      {
         // Unless overridden, each provider reports the application-module minimum merit.
         return new(ServiceMerit.MeritEnum.ApplicationModuleMin);
      }

      /// <summary>
      /// Parameter
      /// </summary>
      public class Parameters
      {
         public TViewModel ViewModel { get; }

         readonly List<RibbonTemplateCollection> Templates = new();
         readonly List<RibbonTabsCollection> RibbonTabs = new();

         public Parameters(TViewModel viewModel)
         {
            Contract.RequiresNotNull(viewModel, nameof(viewModel));

            this.ViewModel = viewModel;
         }

         /// <summary>
         /// Both arguments are checked before either list changes, so a null argument leaves the
         /// two lists the same length.
         /// </summary>
         public void AddRibonItems(RibbonTemplateCollection templates, RibbonTabsCollection ribbonTabs)
         {
            Contract.RequiresNotNull(templates, nameof(templates));
            Contract.RequiresNotNull(ribbonTabs, nameof(ribbonTabs));
            
            this.Templates.Add(templates);
            this.RibbonTabs.Add(ribbonTabs);
         }

         internal ManagerRibbonExtensionResult GetResult()
         {
            return new ManagerRibbonExtensionResult(
               Templates.AsReadOnly(),
               RibbonTabs.AsReadOnly());
         }
      }
   }
}
