/*
 * Plugs the common module into the UI host by creating its project and application modules and by
 * filling each new session with services. When an application session is created, it checks the
 * temp folder, sends terminal-server telemetry, handles pending update requests and lets the base
 * class process the session; only if all of that succeeds does it register the preference,
 * import-format, import and report services. A project session is first handed to the base class,
 * then gets services for shell execution, tool opening, drag and drop, reports, preferences,
 * groups, memos, context menus, deletion and the document viewer ribbon, and finally the
 * associated-document viewer manager is told that the session is ready.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments;
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.SystemInformation;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Legacy.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.Reports;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class UiPlugin: UiPluginBase
    {
	    public UiPlugin()
	    {
		    // Runs once for each plugin instance, before any session callback can use the report
		    // bundle helper.
		    SystemReportBundleHelper.Initialize();
		}

		/// <summary>
		/// The session argument is not used; every project session gets a new CommonProjectModule.
		/// </summary>
		public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
	    {
		    return new CommonProjectModule();
	    }

		public override IApplicationModule InstantiateApplicationModule(ApplicationUiSession session)
		{
			return new CommonApplicationModule();
		}

		/// <summary>
		/// Returning false reports to the host that the application session could not be set up;
		/// none of the services below are registered in that case.
		/// </summary>
		public override bool ApplicationUiSessionCreated(ApplicationUiSession session)
		{
			// A failing temp folder check stops setup at once, before telemetry, the update check
			// or the base class run.
			if (!TempFolderFullDialog.CheckTempFolder())
				return false;

            // Telemetry is optional, so any exception from it is swallowed and startup goes on.
            try
            {
                RENVETIX.ElsaTia.Common.Telemetry.Interfaces.ITelemetry.TrackEvent("Terminal Server", 
	                ("Type".NlsNeutral(), TerminalServerSupport.GetTelemetryInfo()));
            }
			catch (Exception)
            {
                // ignore all exceptions if we fail this
            }

            // Check if there are update requests from previous sessions before loading the rest of the application/project
            UpdateCheckHelper.OnApplicationUiSessionCreated(session);

            // The handler is attached before the base call, so it stays subscribed even when the
            // base class returns false.
            session.Disposed += ApplicationSession_Disposed;

            var result = base.ApplicationUiSessionCreated(session);
            // If the base class rejects the session, false is passed on and the services below are
            // left unregistered.
            if (!result)
                return false;

            // The factory delegate builds ApplicationPreferences from the session and UI service
            // it is given.
            session.RegisterService(typeof(GetApplicationPreferencesService), new GetApplicationPreferencesServiceImplementation((ses, uiService) =>
                    new ApplicationPreferences(ses, uiService)));
            session.RegisterService(typeof(QueryProjectImportFormatService), new QueryProjecImportFormatServiceImplementation());
            // ProjectImportService is registered here with several implementations, one for each
            // supported import source.
            session.RegisterService(typeof(ProjectImportService), new TransferBundleImportServiceImplementation());
            session.RegisterService(typeof(ProjectImportService), new MobileBundleImportServiceImplementation());
            session.RegisterService(typeof(ProjectImportService), new QDPAProjectImportServiceImplementation());
            session.RegisterService(typeof(ProjectImportService), new InvalidProjectImportServiceImplementation());
            session.RegisterService(typeof(SimpleListReportService), new SimpleListReportServiceImplementation());
            // A second QueryProjectImportFormatService implementation, for legacy formats, joins
            // the one registered above.
            session.RegisterService(typeof(QueryProjectImportFormatService), new QueryLegacyProjecImportFormatServiceImplementation());
            // Legacy import is registered after the other ProjectImportService implementations.
            session.RegisterService(typeof(ProjectImportService), new LegacyProjectImportServiceImplementation());

            return result;
		}

		private void ApplicationSession_Disposed(object sender, EventArgs e)
		{

        }

        /// <summary>
        /// Every service below is bound to this project session, and most take the session in their
        /// constructor.
        /// </summary>
        public override void ProjectUiSessionCreated(ProjectUiSession session)
        {
            // The base class handles the session first, so its setup is in place before these
            // registrations.
            base.ProjectUiSessionCreated(session);

            // These services are Session services ad thus must be registered in the ProjecUiSession
            session.RegisterService(typeof(ShellExecuteService), new ShellExecuteService());

            session.RegisterService(typeof(OpenPrimaryToolService), new OpenPrimaryToolService(session));
            session.RegisterService(typeof(OpenTextSearchHitlistService), new OpenTextSearchHitlistService(session));
            session.RegisterService(typeof(OpenMergeConflictControlService), new OpenMergeConflictControlService(session));
            session.RegisterService(typeof(ShowTagInTagManagerService), new ShowTagInTagManagerService(session));
            
            // DocumentDragDropService gets two implementations: a default one and one that adds
            // dropped files.
            session.RegisterService(typeof(DocumentDragDropService), new DefaultDocumentDragDropService(session));
            session.RegisterService(typeof(DocumentDragDropService), new AddFilesDocumentDragDropService(session));
            session.RegisterService(typeof(MemoDragDropService), new DefaultMemoDragDropService (session));
            session.RegisterService(typeof(QuotationDragDropService), new DefaultQuotationDragDropService(session));
            session.RegisterService(typeof(TagDragDropService), new DefaultTagDragDropService(session));
            session.RegisterService(typeof(FolderDragDropService), new DefaultFolderDragDropService(session));
            session.RegisterService(typeof(DocumentGroupDragDropService), new DefaultDocumentGroupDragDropService(session));
            session.RegisterService(typeof(MemoGroupDragDropService), new DefaultMemoGroupDragDropService(session));
            session.RegisterService(typeof(NetworkViewGroupDragDropService), new DefaultNetworkViewGroupDragDropService(session));
            session.RegisterService(typeof(NetworkViewDragDropService), new DefaultNetworkViewDragDropService(session));
            session.RegisterService(typeof(TagGroupDragDropService), new DefaultTagGroupDragDropService (session));
            // Dropping onto the application area adds the dropped files.
            session.RegisterService(typeof(ApplicationDragDropService), new AddFilesApplicationDragDropService(session));
            // Dropping users leads to a merge.
            session.RegisterService(typeof(UserDragDropService), new MergeUserDragDropService(session));

            session.RegisterService(typeof(CreateFreeCodesService), new CreateFreeCodesServiceImplementation(session));

            session.RegisterService(typeof(SaveProjectService), new SaveProjectServiceImplementation(session));
            
            session.RegisterService(typeof(ReportCreateAndOpenService), new ReportCreateAndOpenService(session));
            session.RegisterService(typeof(ReportGetSettingsService), new ReportGetSettingsService(session));
            // A SimpleListReportService is also registered in the application session; the project
            // session gets its own instance.
            session.RegisterService(typeof(SimpleListReportService), new SimpleListReportServiceImplementation());

            // Works like the application preferences factory, but builds ProjectPreferences.
            session.RegisterService(typeof(GetProjectPreferencesService), new GetProjectPreferencesServiceImplementation((ses, uiService) =>
                                                new ProjectPreferences(ses, uiService)));

            // Each group kind (documents, tags, memos, network views) gets a service for plain
            // groups and one for smart groups, keyed by the generic group and member types.
            session.RegisterService(typeof(NewGroupService<DocumentGroup, Document>), new NewDocumentGroupServiceImplementation(session));
            session.RegisterService(typeof(NewSmartGroupService<DocumentGroup>), new NewSmartDocumentGroupServiceImplementation(session));

            session.RegisterService(typeof(NewGroupService<TagGroup, Tag>), new NewTagGroupServiceImplementation(session));
            session.RegisterService(typeof(NewSmartGroupService<TagGroup>), new NewSmartTagGroupServiceImplementation(session));
            
            session.RegisterService(typeof(NewGroupService<MemoGroup, Memo>), new NewMemoGroupServiceImplementation(session));
            session.RegisterService(typeof(NewSmartGroupService<MemoGroup>), new NewSmartMemoGroupServiceImplementation(session));
            
            session.RegisterService(typeof(NewGroupService<NetworkViewGroup, NetworkView>), new NewNetworkGroupServiceImplementation(session));
            session.RegisterService(typeof(NewSmartGroupService<NetworkViewGroup>), new NewSmartNetworkViewGroupServiceImplementation(session));

            session.RegisterService(typeof(OpenWordCruncherService), new OpenWordCruncherService(session));

            session.RegisterService(typeof(NewMemoService), new NewMemoServiceImplementation(session));
            
            session.RegisterService(typeof(CreateContextMenuService), new CreateContextMenuServiceImplementation(session));

            session.RegisterService(typeof(DeleteEntityService), new DeleteEntityServiceImplementation(session));

            // Unlike the services around it, the ribbon extension is created without the session.
            session.RegisterService(typeof(DocumentViewerHostRibbonExtensionService), new Documents.StandardDocumenViewerHostRibbonExtensionService());

            // Comes last so that the associated-document viewer manager starts only after every
            // project service above has been registered.
            AssociatedDocuments.AssociatedDocumentViewerManager.ProjectUiSessionReady(session);
        }

        
	}
}
