/*
 * Connects the managers module to the UI. It hands each project session a new ProjectModule and
 * registers application-wide services when an application UI session starts. When a project UI
 * session starts, it registers the project-level services that open managers and browsers, create
 * smart groups, tags and codes, and merge codes. Finally it hooks the browser and manager handlers
 * to the main window opening and the session closing. Base setup always runs before this plugin's
 * own registrations.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers;

public class UiPlugin : UiPluginBase
{
   public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
   {
      return new ProjectModule();
   }

   public override bool ApplicationUiSessionCreated(ApplicationUiSession session)
   {
      // If base setup reports failure, nothing is registered and the failure is passed on to the
      // caller.
      if(!base.ApplicationUiSessionCreated(session))
         return false;


      // The service receives a factory rather than a ready object, so an ApplicationPreferences is
      // built from whatever session and UI service the service passes into the lambda.
      session.RegisterService(typeof(GetApplicationPreferencesService), new GetApplicationPreferencesServiceImplementation((ses, uiService) => new ApplicationPreferences(ses, uiService)));

      session.RegisterService(typeof(Common.Services.SystemReportExensionService), new Managers.Services.SystemReportExensionServiceImplementation());

      return true;
   }

   public override void ProjectUiSessionCreated(ProjectUiSession session)
   {
      // Base registrations come first, so the registrations below are added to whatever the base
      // class set up.
      base.ProjectUiSessionCreated(session);


      // Each of these implementations is built with the project session, so it is tied to that one
      // project window.
      session.RegisterService(typeof(CodingToolService), new Services.CodingToolServiceImplementation(session));

      session.RegisterService(typeof(OpenQuotationReaderService), new Services.OpenQuotationReaderServiceImplementation(session));

      session.RegisterService(typeof(OpenDocumentsManagerService), new OpenDocumentsManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenTagsManagerService), new OpenTagsManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenQuotationsManagerService), new OpenQuotationsManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenMemosManagerService), new OpenMemosManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenNetworkViewsManagerService), new OpenNetworkViewsManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenLinksManagerService), new OpenLinksManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenUserManagerService), new OpenUserManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenRelationTypeManagerService), new OpenRelationTypeManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenDocumentGroupsManagerService), new OpenDocumentGroupsManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenMemoGroupsManagerService), new OpenMemoGroupsManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenNetworkViewGroupsManagerService), new OpenNetworkViewGroupsManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenTagGroupsManagerService), new OpenTagGroupsManagerServiceImplementation(session));

      session.RegisterService(typeof(ShowTagInTagManagerService), new RENVETIX.ElsaTia.ApplicationModules.Managers.Services.ShowTagInTagManagerServiceImplementation(session));

      session.RegisterService(typeof(OpenMemoQuotationsService), new ApplicationModules.Managers.Browsers.OpenMemoQuotationsServiceImplementation(session));
      session.RegisterService(typeof(OpenTagQuotationsService), new ApplicationModules.Managers.Browsers.OpenTagQuotationsServiceImplementation(session));
      session.RegisterService(typeof(Common.Browsers.OpenQuotationBrowserService), new Services.OpenQuotationBrowserServiceImplementation(session));

      session.RegisterService(typeof(CreateSmartGroupSnapshotService), new Managers.Services.CreateSmartGroupSnapshotServiceImplementation(session));

      session.RegisterService(typeof(CreateSmartTagService), new Common.Services.CreateSmartTagServiceImplementation(session));

      session.RegisterService(typeof(CreateGISDocumentService), new Common.Services.CreateGISDocumentService(session));

      // Two implementations, one for the tag manager and one for the quotation manager, are
      // registered under the same service type. How both are kept or resolved is up to
      // RegisterService.
      session.RegisterService(typeof(CreateFreeCodesService), new Managers.Services.CreateFreeCodesInTagManagerService(session));

      session.RegisterService(typeof(CreateFreeCodesService), new Managers.Services.CreateFreeCodesInQuotationManagerService(session));

      session.RegisterService(typeof(MergeCodesService), new Common.Services.MergeCodesServiceImplementation(session));

      // Unlike the others, these two default implementations are constructed without the session.
      session.RegisterService(typeof(RENVETIX.ElsaTia.UI.Services.CreateNewRelationService), new RENVETIX.ElsaTia.ApplicationModules.Managers.Services.DefaultCreateNewRelationService());

      session.RegisterService(typeof(CreateNewCategoryValueAndCodeService), new RENVETIX.ElsaTia.ApplicationModules.Managers.Services.DefaultCreateNewCategoryValueAndCodeService());

      // Both helpers are subscribed with method groups. Each pair reacts to the main window
      // opening and to the session closing, which gives them a place to set up and tear down
      // per-session state.
      session.MainWindow.Opened += BrowserHelper.MainWindowOpened;
      session.Closing += BrowserHelper.SessionClosing;

      session.MainWindow.Opened += OpenManagerHandler.MainWindowOpened;
      session.Closing += OpenManagerHandler.SessionClosing;
   }
}
