/*
 * Registers the default service implementations on the sessions. The project-session overload
 * first runs a pending settings upgrade. It then maps each service type to one instance, often a
 * concrete subclass under its abstract base type, so the base type's Execute reaches that
 * subclass. The application-session overload registers printing and deep-link handling. It also
 * builds the language-to-URI table for manuals, samples, tutorials, trainings, website and MCP
 * pages, and hands it to LanguageUriMappingService with a default manual URI.
 */
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Settings;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DeepLinks;
using System;


namespace RENVETIX.ElsaTia.UI.Services
{
  internal static class ServiceRegistrations
  {
    internal static void RegisterServices(ProjectUiSession session)
    {
      Contract.RequiresNotNull(session, nameof(session));

      // The flag is cleared only after Upgrade returns and is saved together with the settings. If
      // Upgrade throws, the flag stays true and the upgrade is tried again on the next run.
      if (UI.Properties.Settings.Default.CallUpgrade)
      {
        try
        {
          UI.Properties.Settings.Default.Upgrade();
          UI.Properties.Settings.Default.CallUpgrade = false;

          UI.Properties.Settings.Default.SilentSave();
        }
        catch (Exception)
        {
          //Upgrade Settings failed. Will attempt to call next time (still True)          
        }
      }

      // Each call pairs a service type with the instance the session runs for it; here a request
      // made through OpenDocumentService reaches CannotOpenDocumentService.
      session.RegisterService(typeof(OpenDocumentService), new CannotOpenDocumentService(session));
      session.RegisterService(typeof(DefaultDocumentActionService), new OpenDocumentDefaultDocumentActionService(session));
      session.RegisterService(typeof(DefaultDocumentGroupActionService), new OpenDefaultDocumentGroupActionService(session));
      session.RegisterService(typeof(DefaultQuotationActionService), new ShowQuotationActionService(session));
      session.RegisterService(typeof(DefaultDeepLinkActionService), new ShowDeepLinkActionService(session));
      // Searches started through SearchWebInBrowserService.Execute land in the Bing
      // implementation.
      session.RegisterService(typeof(SearchWebInBrowserService), new SearchBingInBrowserService(session));
      // Registered under its own type; it claims a request only when the source is one of the
      // project's documents or memos.
      session.RegisterService(typeof(ShowLocationActionService), new ShowLocationActionService(session));
      session.RegisterService(typeof(ClearLocationActionService), new ClearLocationActionService(session));
      session.RegisterService(typeof(DefaultMemoActionService), new DefaultMemoActionService(session));
      session.RegisterService(typeof(DefaultMemoGroupActionService), new OpenDefaultMemoGroupActionService(session));
      session.RegisterService(typeof(DefaultTagActionService), new DefaultTagActionService(session));
      // These two instances are built without a session.
      session.RegisterService(typeof(GetActivePrimaryItemService), new GetActivePrimaryItemService());
      session.RegisterService(typeof(DocumentPreviewProviderService), new FallbackDocumentPreviewProviderService());
      session.RegisterService(typeof(EditMemoService), new EditMemoService(session));
      session.RegisterService(typeof(OpenBrowserService), new GenericOpenBrowserService(session));
      session.RegisterService(typeof(TranscriptNavigationService), new TranscriptNavigationService(session));
      session.RegisterService(typeof(DefaultNetworkGroupActionService), new OpenDefaultNetworkGroupActionService(session));
      session.RegisterService(typeof(OpenEntityService), new OpenEntityService(session));
    }

    internal static void RegisterServices(ApplicationUiSession applicationUiSession)
    {
      Contract.RequiresNotNull(applicationUiSession, nameof(applicationUiSession));

      // The application session gets its own ShowDeepLinkActionService, built from the application
      // session instead of a project session.
      applicationUiSession.RegisterService(typeof(PrinterService), new PrinterService(applicationUiSession));
      applicationUiSession.RegisterService(typeof(DefaultDeepLinkActionService), new ShowDeepLinkActionService(applicationUiSession));

      // Each map ties a topic and a language code to one URI. Manuals have English, German and
      // Spanish entries; samples, tutorials, trainings and website have English, Spanish, German
      // and French; MCP has English and Spanish only, which makes 21 maps in all.
      var manualVariables = new LanguageToUriMap(LanguageUriMappingService.Topic.Manual, "en", "https://manuals.vendor.example/Win/en/manual/index.html");
      var manualVariablesGerman = new LanguageToUriMap(LanguageUriMappingService.Topic.Manual, "de", "https://manuals.vendor.example/Win/de/manual/index.html");
      var manualVariablesSpanish = new LanguageToUriMap(LanguageUriMappingService.Topic.Manual, "es", "https://manuals.vendor.example/Win/es/manual/index.html");
      var samplesVariables = new LanguageToUriMap(LanguageUriMappingService.Topic.Samples, "en", "https://vendor.example/sample-projects");
      var samplesVariablesSpanish = new LanguageToUriMap(LanguageUriMappingService.Topic.Samples, "es", "https://vendor.example/es/sample-projects");
      var samplesVariablesGerman = new LanguageToUriMap(LanguageUriMappingService.Topic.Samples, "de", "https://vendor.example/de/sample-projects");
      var samplesVariablesFrench = new LanguageToUriMap(LanguageUriMappingService.Topic.Samples, "fr", "https://vendor.example/fr/sample-projects");
      var tutorialsVariables = new LanguageToUriMap(LanguageUriMappingService.Topic.Tutorials, "en", "https://vendor.example/video-tutorials");
      var tutorialsVariablesSpanish = new LanguageToUriMap(LanguageUriMappingService.Topic.Tutorials, "es", "https://vendor.example/es/video-tutorials");
      var tutorialsVariablesGerman = new LanguageToUriMap(LanguageUriMappingService.Topic.Tutorials, "de", "https://vendor.example/de/video-tutorials");
      var tutorialsVariablesFrench = new LanguageToUriMap(LanguageUriMappingService.Topic.Tutorials, "fr", "https://vendor.example/fr/video-tutorials");
      var trainingVariables = new LanguageToUriMap(LanguageUriMappingService.Topic.Trainings, "en", "https://vendor.example/trainings");
      var trainingVariablesSpanish = new LanguageToUriMap(LanguageUriMappingService.Topic.Trainings, "es", "https://vendor.example/es/trainings");
      var trainingVariablesGerman = new LanguageToUriMap(LanguageUriMappingService.Topic.Trainings, "de", "https://vendor.example/de/trainings");
      var trainingVariablesFrench = new LanguageToUriMap(LanguageUriMappingService.Topic.Trainings, "fr", "https://vendor.example/fr/trainings");
      var websiteVariables = new LanguageToUriMap(LanguageUriMappingService.Topic.Website, "en", "https://vendor.example");
      var websiteVariablesSpanish = new LanguageToUriMap(LanguageUriMappingService.Topic.Website, "es", "https://vendor.example/es");
      var websiteVariablesGerman = new LanguageToUriMap(LanguageUriMappingService.Topic.Website, "de", "https://vendor.example/de");
      var websiteVariablesFrench = new LanguageToUriMap(LanguageUriMappingService.Topic.Website, "fr", "https://vendor.example/fr");
      var mcpVariables = new LanguageToUriMap(LanguageUriMappingService.Topic.Mcp, "en", "https://manuals.vendor.example/Win/en/manual/MCP/MCPIntroduction.html");
      var mcpVariablesSpanish = new LanguageToUriMap(LanguageUriMappingService.Topic.Mcp, "es", "https://manuals.vendor.example/Win/es/manual/MCP/MCPIntroduction_es.html");

      // The leading URI is the same page as the English manual entry, and all 21 maps follow as
      // the remaining arguments.
      applicationUiSession.RegisterService(typeof(LanguageUriMappingService), new LanguageUriMappingService("https://manuals.vendor.example/Win/en/manual/index.html",
        manualVariables, manualVariablesGerman, manualVariablesSpanish,
        samplesVariables, samplesVariablesSpanish, samplesVariablesGerman, samplesVariablesFrench,
        tutorialsVariables, tutorialsVariablesSpanish, tutorialsVariablesGerman, tutorialsVariablesFrench,
        trainingVariables, trainingVariablesSpanish, trainingVariablesGerman, trainingVariablesFrench,
        websiteVariables, websiteVariablesSpanish, websiteVariablesGerman, websiteVariablesFrench,
        mcpVariables, mcpVariablesSpanish));
    }
  }
}
