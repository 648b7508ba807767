/*
 * Acts on a deep reference by finding or opening the project session it points to and then showing
 * the referenced item in that session. InternalExecute first copies the document id, quotation id
 * and text range from the reference into fields, and every later helper that reads those fields
 * depends on that step coming first. It then picks a project and either reuses the current
 * session, reuses another open session or opens a new one, and hands off to OpenEntity. OpenEntity
 * sends quotations through OpenQuotation and OpenDocument, and looks up other types with
 * FindEntity. Each path records a result and a phase in private properties. A non-empty error
 * message turns these into Failure and is shown to the user, and the pair is then sent as one
 * telemetry event.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using Range = RENVETIX.ElsaTia.Common.Range;
using DeepReference = RENVETIX.ElsaTia.Model.DeepReference;

namespace RENVETIX.ElsaTia.UI.Services.DeepLinks
{
    internal class ShowDeepLinkActionService : DefaultDeepLinkActionService
    {
        /// <summary>
        /// ReportTelemetryData turns these values into fixed telemetry text. Any value without a
        /// branch there is reported as "Unchanged".
        /// </summary>
        internal enum DeepLinkTelemetryResults
        {
            Unchanged = 0,
            Failure = 1,
            Success = 2
        }

        /// <summary>
        /// Marks where the link handling ended. ReportTelemetryData maps it to text, and any value
        /// without a branch there is reported as "unknown".
        /// </summary>
        internal enum DeepLinkPhase
        {
            Unknown = 0,
            CheckForValidDeepLink = 1,
            FindEntityForUUID = 2,
            OpenEntity = 3
        }

        // reference stuff
        private Guid DocumentId;
        /// <summary>
        /// QuotationId and TextRange hold per-call state copied from the reference. An empty Guid
        /// or Range.Empty means that part is absent, and this decides which route OpenQuotation
        /// takes.
        /// </summary>
        private Guid QuotationId;
        private Range TextRange;


        // telemetry stuff
        private DeepLinkTelemetryResults DeepLinkResult { get; set; }
        /// <summary>
        /// DeepLinkResult and LinkPhase are assigned on each branch of InternalExecute and read
        /// once at its end by ReportTelemetryData.
        /// </summary>
        private DeepLinkPhase LinkPhase { get; set; }
        public string TelemetryStringResults { get; set; }
        public string TelemetryStringPhase { get; set; }

        public ShowDeepLinkActionService(ProjectUiSession session)
            : base(session)
        {
        }

        public ShowDeepLinkActionService(ApplicationUiSession session)
            : base(session)
        {
        }


        /// <summary>
        /// Any non-null reference makes the service capable. The contents of the reference are not
        /// inspected here.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return parameters.Reference != null ? ServiceMerit.Normal : ServiceMerit.Uncapable;
        }

        protected override void InternalExecute(Parameters parameters)
        {
            UiString errorMessage = UiString.Empty;
            var uiService = parameters.UiService;
            DeepReference reference = parameters.Reference;

            // Must run before the helpers below, because it fills DocumentId, QuotationId and
            // TextRange, which OpenQuotation, OpenDocument and GetLocationContext read.
            if (ProcessParamsAndCheckValid(reference))
            {
                // An empty ProjectId is passed as null rather than as Guid.Empty. The predicate is
                // true for project infos whose library is the current library of some open project
                // session.
                ProjectInfo projectInfo = AtlasDeepLink.SelectProjectInfo(
                    reference.ProjectId == System.Guid.Empty ? null : (System.Nullable<System.Guid>)reference.ProjectId,
                    reference.LibraryId,
                    this.ApplicationSession.LocalLibrary.ProjectInfos,
                    pi => this.ApplicationSession.ProjectUiSessions.Any(s => s.CurrentLibrary?.Uuid == pi.LibraryUuid));
                if (projectInfo != null)
                {
                    Guid resolvedLibraryId = projectInfo.LibraryUuid;
                    // ProjectSession may be null, so it is checked first. When it already shows
                    // the resolved library, the link is handled there and the phase recorded is
                    // FindEntityForUUID instead of OpenEntity.
                    if (ProjectSession != null && ProjectSession.CurrentLibrary.Uuid.Equals(resolvedLibraryId))
                    {
                        ProjectSession.MainWindow.EnsureVisible();
                        if (IsSessionActive(ProjectSession))
                            uiService = ProjectSession.MainWindow.UiService;
                        errorMessage = OpenEntity(ProjectSession, uiService,
                            DeepLinkPhase.FindEntityForUUID, reference);
                    }
                    else
                    {
                        // Another open session that shows the same library is reused instead of
                        // opening the project a second time.
                        ProjectUiSession existingSession = ApplicationSession.ProjectUiSessions
                            .FirstOrDefault(ses => ses.CurrentLibrary.Uuid.Equals(resolvedLibraryId));

                        if (existingSession == null)
                        {
                            // No open session has this library, so the project is opened with the
                            // caller's uiService before the entity is shown in it.
                            ProjectUiSession session = ApplicationSession.OpenProject(projectInfo, uiService);
                            if (IsSessionActive(session))
                                uiService = session.MainWindow?.UiService;
                            errorMessage = OpenEntity(session, uiService, DeepLinkPhase.OpenEntity, reference);
                        }
                        else
                        {
                            existingSession.MainWindow.EnsureVisible();
                            if (IsSessionActive(existingSession))
                                uiService = existingSession.MainWindow.UiService;
                            errorMessage = OpenEntity(existingSession, uiService, DeepLinkPhase.OpenEntity,
                                reference);
                        }
                    }
                }
                else
                {
                    // No project matched, so the result is Failure with phase Unknown and a
                    // project-not-found message.
                    DeepLinkResult = DeepLinkTelemetryResults.Failure;
                    LinkPhase = DeepLinkPhase.Unknown;
                    errorMessage = global::RENVETIX.ElsaTia.I18N.UiStrings.ShowQuotationURLActionService__The_project_could_not_be_found〳Period〵.UiString();
                }
            }
            else
            {
                // This branch records Unchanged, but its message is non-empty, so the block below
                // overwrites the result with Failure before it is reported.
                DeepLinkResult = DeepLinkTelemetryResults.Unchanged;
                LinkPhase = DeepLinkPhase.Unknown;
                errorMessage = global::RENVETIX.ElsaTia.I18N.UiStrings.ShowQuotationURLActionService__The_link_is_not_valid〳Period〵.UiString();
            }

            
            
            // Any non-empty message ends as Failure with phase Unknown, even on paths that
            // recorded Success. For example, a Document link whose id matches nothing sets Success
            // in OpenEntity, returns the not-valid message, and is reported as Failure with phase
            // unknown.
            if (!string.IsNullOrWhiteSpace((string)errorMessage))
            {
                DeepLinkResult = DeepLinkTelemetryResults.Failure;
                LinkPhase = DeepLinkPhase.Unknown;
                // Important to use uiService instead of parameters.UiService as the newly opened
                // project will install a new UiService during startup.
                uiService.Error(errorMessage, UiStrings.ShowQuotationURLActionService__Unable_to_Open_Link.UiString());
            }

            // Runs after every branch above, so one telemetry event is sent per completed
            // execution.
            ReportTelemetryData(DeepLinkResult, LinkPhase);
        }

        /// <summary>
        /// Maps the enums to fixed neutral strings. For example, (Success, OpenEntity) becomes
        /// Result "Success" and Phase "Open entity".
        /// </summary>
        private static void ReportTelemetryData(DeepLinkTelemetryResults deepLinkTelemetryResults,
            DeepLinkPhase linkPhase)
        {
            string results = "Unchanged".NlsNeutral();
            if (deepLinkTelemetryResults == DeepLinkTelemetryResults.Failure)
                results = "Failure".NlsNeutral();
            else if (deepLinkTelemetryResults == DeepLinkTelemetryResults.Success)
                results = "Success".NlsNeutral();

            string phase = "unknown".NlsNeutral();
            if (linkPhase == DeepLinkPhase.FindEntityForUUID)
                phase = "Find entity for UUID".NlsNeutral();
            else if (linkPhase == DeepLinkPhase.CheckForValidDeepLink)
                phase = "Check for valid deep link URL".NlsNeutral();
            else if (linkPhase == DeepLinkPhase.OpenEntity)
                phase = "Open entity".NlsNeutral();

            // These key/value tuples become the properties of the Feature.DeepLink event.
            var prop = new (string key, string value)[]
            {
                ("Result".NlsNeutral(), results),
                ("Phase".NlsNeutral(), phase)
            };

            try
            {
                ITelemetry.TrackEvent("Feature.DeepLink", prop);
            }
            catch (Exception)
            {
                // eat exception - it shouldn't bother the user.
            }
        }

        /// <summary>
        /// Returns true only when the main window exists and reports itself active. A null window
        /// counts as inactive instead of throwing.
        /// </summary>
        private bool IsSessionActive(ProjectUiSession session)
        {
            return session.MainWindow != null && session.MainWindow.IsActive();
        }


        /// <summary>
        /// Returns an empty UiString when it succeeds and a localized message when it fails.
        /// InternalExecute treats any non-empty value as an error.
        /// </summary>
        private UiString OpenEntity(ProjectUiSession session, IUiService uiService,
            DeepLinkPhase phase, DeepReference reference)
        {
            // A Project link is done once the session is shown; no entity lookup is needed.
            if (reference.EntityType == DeepLinkEntityType.Project)
            {
                DeepLinkResult = DeepLinkTelemetryResults.Success;
                LinkPhase = phase;
                return UiString.Empty;
            }

            // OpenQuotation records its own result and phase.
            if (reference.EntityType == DeepLinkEntityType.Quotation)
            {
                return OpenQuotation(session, uiService, phase);
            }
            else
            {
                // Success is recorded before the lookup. A failed lookup returns a message, which
                // InternalExecute then turns into Failure.
                DeepLinkResult = DeepLinkTelemetryResults.Success;
                LinkPhase = phase;

                var entity = FindEntity(session, reference);
                if (entity == null)
                    return global::RENVETIX.ElsaTia.I18N.UiStrings.ShowQuotationURLActionService__The_link_is_not_valid〳Period〵.UiString();

                var openEntityParameters = new OpenEntityService.Parameters(entity);
                // The entity is opened through OpenEntityService, executed on the target session.
                session.ExecuteService<OpenEntityService, OpenEntityService.Parameters>(openEntityParameters);
            }
            return UiString.Empty;
        }


        /// <summary>
        /// Searches the collection that matches the entity type. Any type without a case here
        /// returns null, and OpenEntity then reports the link as not valid.
        /// </summary>
        private Entity? FindEntity(ProjectUiSession session, DeepReference reference)
        {
            switch (reference.EntityType)
            {
                case DeepLinkEntityType.Document:
                    return ((IQueryContext<Document>)session.Project).AllQueryElements.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.Memo:
                    return ((IQueryContext<Memo>)session.Project).AllQueryElements.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.Code:
                    return ((IQueryContext<Tag>)session.Project).AllQueryElements.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.Network:
                    return ((IQueryContext<NetworkView>)session.Project).AllQueryElements.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.Folder:
                    // A folder id is searched across the folder trees, not in a single flat
                    // collection.
                    return FindFolder(session.Project, reference.EntityId);
                case DeepLinkEntityType.DocumentGroup:
                    return session.Project.DocumentGroups.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.MemoGroup:
                    return session.Project.MemoGroups.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.CodeGroup:
                    return session.Project.TagGroups.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.NetworkGroup:
                    return session.Project.NetworkViewGroups.FirstOrDefault(e => e.Id == reference.EntityId);
            }

            return null;
        }

        private RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder? FindFolder(Project project, Guid folderId)
        {
            // The roots are searched in this order and null roots are skipped. The first tree that
            // contains the id supplies the result.
            foreach (RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder rootFolder in new[]
                     {
                         project.DocumentFolder,
                         project.MemoFolder,
                         project.TagFolder,
                         project.NetworkFolder
                     })
            {
                if (rootFolder != null)
                {
                    RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder? found = FindFolderInTree(rootFolder, folderId);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Performs a depth-first, pre-order search: a folder is checked before its child folders,
        /// and entries that are not folders are ignored. For example, with root R containing A, and
        /// A containing B, a search for B checks R, then A, then B.
        /// </summary>
        private static RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder? FindFolderInTree(
            RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder folder, Guid folderId)
        {
            if (folder.Id == folderId)
            {
                return folder;
            }

            foreach (RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder child in folder.Entries.OfType<
                         RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder>())
            {
                RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder? found = FindFolderInTree(child, folderId);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        private UiString OpenQuotation(ProjectUiSession session, IUiService uiService, DeepLinkPhase phase)
        {
            // Success and the phase are set up front. Any message returned below still becomes
            // Failure in InternalExecute.
            DeepLinkResult = DeepLinkTelemetryResults.Success;
            LinkPhase = phase;
            // The order of preference is the quotation id first, then the text range, then the
            // document alone.
            if (QuotationId != System.Guid.Empty)
            {
                var quotation = ((IQueryContext<Quotation>)session.Project).AllQueryElements.FirstOrDefault(m =>
                    m.Id.Equals(QuotationId));
                if (quotation != null)
                {
                    var openEntityParameters = new DefaultQuotationActionService.Parameters()
                    {
                        WasMouseInitiated = false,
                        Quotation = quotation,
                        UiService = uiService
                    };

                    DefaultQuotationActionService.Execute(session, openEntityParameters);
                    return UiString.Empty;
                }

                // A quotation id that matches nothing falls back to opening the document.
                return OpenDocument(session, uiService);
            }
            else 
            if (TextRange != Range.Empty)
            {
                // With no quotation id but a non-empty range, the range is converted to a location
                // in the document and shown there. If no location can be built, control falls
                // through to OpenDocument.
                var context = GetLocationContext(session);
                if (context != null)
                {
                    ShowLocationActionService.Execute(session, new ShowLocationActionService.Parameters()
                    {
                        WasMouseInitiated = true,
                        Source = context.Document,
                        Location = context.Location,
                        Activate = true
                    });

                    return UiString.Empty;
                }


            }

            return OpenDocument(session, uiService);
        }

        /// <summary>
        /// Returns the document-not-found message if no document has DocumentId. Otherwise it opens
        /// the document without letting the viewer take focus, activates its primary item, and
        /// returns the quotation-not-found message, which InternalExecute shows as an error.
        /// </summary>
        private UiString OpenDocument(ProjectUiSession session, IUiService uiService)
        {
            var document = ((IQueryContext<Document>)session.Project).AllQueryElements.FirstOrDefault(m =>
                m.Id.Equals(DocumentId));

            if (document == null)
                return global::RENVETIX.ElsaTia.I18N.UiStrings.ShowQuotationURLActionService__The_document_could_not_be_found〳Period〵.UiString();

            var openDocumentResult = OpenDocumentService.Execute(session, new OpenDocumentService.Parameters()
            { 
                Source = document, 
                UiService = uiService, 
                OpenMode = OpenDocumentService.OpenMode.OpenNewOrReturnExisting, 
                ProhibitDocumentViewerFromTakingFocus = true
            });

            DocumentViewerHost documentViewerHost = openDocumentResult.Result;
            // The host's focus flag is saved here and restored in finally, so it is put back even
            // if MakeActive throws.
            var allowFocus = documentViewerHost.AllowDocumentViewerToTakeFocus;

            try
            {
                documentViewerHost.PrimaryItem?.MakeActive();
            }
            finally
            {
                documentViewerHost.AllowDocumentViewerToTakeFocus = allowFocus;
            }
            
            return global::RENVETIX.ElsaTia.I18N.UiStrings.ShowQuotationURLActionService__The_quotation_could_not_be_found〳Period〵.UiString();
        }

        /// <summary>
        /// For a text document the range is mapped through code units, and for a PDF document it
        /// goes through a loaded PDF model. Returns null when the document, its model or the
        /// location cannot be obtained. If a text document's model is null, the PDF check still
        /// runs.
        /// </summary>
        private LocationContext? GetLocationContext(ProjectUiSession session)
        {
            var document = GetDocument(session);
            if (document != null)
            {
                if (document.IsTextDocument)
                {
                    var textDocument = session.GetTextDocument(document);
                    if (textDocument != null)
                        return new LocationContext(document, textDocument.TextLocationCodeUnitRange(TextRange));
                }

                if (document.IsPDFDocument)
                {
                    var pdfModel = GetPdfModel(document, session);
                    if (pdfModel != null)
                    {
                        ILocation? location = pdfModel.ToLocation(TextRange);
                        if (location != null)
                        {
                            return new LocationContext(document, location);
                        }
                    }
                }
            }

            return null;
        }
        
        private Model.PDF.CompactPdfDocumentWithLocations? GetPdfModel(Document document, ProjectUiSession session)
        {
            // The load action reads the document's medium through a MediaAccessor bound to this
            // session.
            RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF.LoadPDFDocumentModelAction loadPdfAction = new
            (new Model.MediaModel.MediaAccessor(session, document.Medium), session);

            // Executes within the ambient transaction's work unit. The as-cast yields null when
            // the loaded model is not this PDF type, and GetLocationContext treats that as no
            // location.
            return loadPdfAction.Execute(RENVETIX.ElsaTia.Model.Core.WorkUnit.FromAmbientTransaction())
                as Model.PDF.CompactPdfDocumentWithLocations;
        }

        private Document? GetDocument(ProjectUiSession session)
        {
            // The null-conditional chain returns null instead of throwing when the session,
            // project or document list is missing. This lookup uses Documents, whereas
            // OpenDocument queries through IQueryContext.
            return session?.Project?.Documents?.FirstOrDefault(d => d.Id == DocumentId);
        }

        /// <summary>
        /// Copies the ids and the range into fields for the helpers and returns true.
        /// </summary>
        private bool ProcessParamsAndCheckValid(DeepReference reference)
        {
            // Don't check the validity of the reference.ProjectId because it may or may
            // not be set by the caller.
            
            DocumentId = reference.DocumentId;
            QuotationId = reference.QuotationId;
            TextRange = reference.Range;
            return true;
        }
    }
}
