/*
 * Opens the project, document, quotation or text location named by a deep reference, using this
 * service's own project session, another open project session, or a newly opened project.
 * InternalExecute first copies the reference's project, document, quotation and range ids into
 * instance properties, which OpenQuotation, OpenDocument and GetLocationContext then read, so that
 * copy must come first. OpenQuotation tries the quotation, then the text range, and falls back to
 * the whole document, returning error text that is empty on success. Non-empty error text is shown
 * through the UI service last chosen and forces a Failure result before one "Feature.DeepLink"
 * telemetry event is sent.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.UI.Services;

#region class ShowQuotationURLActionService

/// <summary>
/// Service to handle interaction with URLs pointing to ATLAS.ti quotation locations.
/// </summary>
internal class ShowQuotationURLActionService : DefaultQuotationURLActionService
{
    /// <summary>
    /// Used only to find the local library entry whose ProjectUuid matches the link.
    /// </summary>
    private Guid ProjectId { get; set; }
    /// <summary>
    /// Phase and result are shared between OpenQuotation, which sets them optimistically, and
    /// InternalExecute, which overrides them on error and reports them.
    /// </summary>
    private DeepLinkPhase LinkPhase { get; set; }
    private DeepLinkTelemetryResults DeepLinkResult { get; set; }

    public string TelemetryStringResults { get; set; }
    public string TelemetryStringPhase { get; set; }

    internal enum DeepLinkTelemetryResults {Unchanged, Failure, Success }
    internal enum DeepLinkPhase { Unknown, CheckForValidDeepLink, FindEntityForUUID, OpenEntity }
    private Guid DocumentId { get; set; }
    private Guid QuotationId { get; set; }
    private Range TextRange { get; set; }

    public ShowQuotationURLActionService(ProjectUiSession session) : base(session)
    {
    }

    /// <summary>
    /// With an application session ProjectSession stays null, which InternalExecute handles through
    /// a null-conditional check.
    /// </summary>
    public ShowQuotationURLActionService(ApplicationUiSession session) : base(session)
    {
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        // Rated uncapable whenever no Reference is set; InternalExecute reads the reference's ids
        // without its own null check.
        return parameters.Reference != null ? ServiceMerit.Normal : ServiceMerit.Uncapable;
    }

    protected override void InternalExecute(Parameters parameters)
    {
        var errorMessage = UiString.Empty;
        var uiService = parameters.UiService;
        // Stores the link's ids in the instance properties that the opening helpers read; as
        // written it always returns true.
        if (ProcessParamsAndCheckValid(parameters.Reference))
        {
            // Locate the project's library ID via the project info
            var projectInfo = ApplicationSession.LocalLibrary.ProjectInfos.OrderByDescending(m => m.LastOpened)
                .FirstOrDefault(m => m.ProjectUuid.Equals(ProjectId));
            // Ordering by LastOpened descending means that if several library entries share the
            // project UUID, the most recently opened one is used; null means none matched.
            if (projectInfo != null)
            {
                var projectLibraryId = projectInfo.LibraryUuid;
                // Check for currently open project
                if (ProjectSession?.CurrentLibrary.Uuid.Equals(projectLibraryId) == true)
                {
                    ProjectSession.MainWindow.EnsureVisible();
                    // The caller's UI service is replaced by the window's own only when that
                    // window is active; otherwise messages still go through the caller's service.
                    if (IsSessionActive(ProjectSession))
                        uiService = ProjectSession.MainWindow.UiService;
                    // The phase FindEntityForUUID marks a link into this service's own project;
                    // links resolved through other or newly opened sessions report OpenEntity.
                    errorMessage = OpenQuotation(ProjectSession, uiService, DeepLinkPhase.FindEntityForUUID);
                }
                else
                {
                    // Look through all open projects looking for a UUID matching the library UUID
                    var session = ApplicationSession.ProjectUiSessions.FirstOrDefault(
                        ses => ses.CurrentLibrary.Uuid.Equals(projectLibraryId));
                    // Open the project first if it's not open
                    if (session == null)
                    {
                        // The project is opened from the library entry found above, with the
                        // caller's UI service, since no session for it exists yet.
                        var newSession = ApplicationSession.OpenProject(projectInfo, uiService);
                        if (IsSessionActive(newSession))
                            uiService = newSession.MainWindow?.UiService;
                        errorMessage = OpenQuotation(newSession, uiService, DeepLinkPhase.OpenEntity);
                    }
                    // Or use an existing project
                    else
                    {
                        session.MainWindow.EnsureVisible();
                        if (IsSessionActive(session))
                            uiService = session.MainWindow.UiService;
                        errorMessage = OpenQuotation(session, uiService, DeepLinkPhase.OpenEntity);
                    }
                }
            }
            else
            {
                DeepLinkResult = DeepLinkTelemetryResults.Failure;
                LinkPhase = DeepLinkPhase.Unknown;
                errorMessage = UiStrings.ShowQuotationURLActionService__The_project_could_not_be_found〳Period〵.UiString();
            }
        }
        else
        {
            DeepLinkResult = DeepLinkTelemetryResults.Unchanged;
            LinkPhase = DeepLinkPhase.Unknown;
            errorMessage = UiStrings.ShowQuotationURLActionService__The_link_is_not_valid〳Period〵.UiString();
        }

        // Any non-blank message, including the fallback message from OpenDocument, overrides the
        // Success set in OpenQuotation, so failed links report Failure with phase Unknown.
        if (!string.IsNullOrWhiteSpace((string)errorMessage))
        {
            DeepLinkResult = DeepLinkTelemetryResults.Failure;
            LinkPhase = DeepLinkPhase.Unknown;
            uiService.Error(errorMessage, UiStrings.ShowQuotationURLActionService__Unable_to_Open_Link.UiString());
        }
        // Telemetry is sent once per execution, whether it succeeded or failed.
        ReportTelemetryData(DeepLinkResult, LinkPhase);
    }

    private static void ReportTelemetryData(DeepLinkTelemetryResults deepLinkTelemetryResults, DeepLinkPhase linkPhase)
    {
        // Enum values are mapped to fixed neutral strings; anything not matched keeps "Unchanged"
        // or "unknown".
        var resultString = "Unchanged".NlsNeutral();
        if (deepLinkTelemetryResults == DeepLinkTelemetryResults.Failure)
            resultString = "Failure".NlsNeutral();
        else if (deepLinkTelemetryResults == DeepLinkTelemetryResults.Success)
            resultString = "Success".NlsNeutral();
        var phaseString = "unknown".NlsNeutral();
        if (linkPhase == DeepLinkPhase.FindEntityForUUID)
            phaseString = "Find entity for UUID".NlsNeutral();
        else if (linkPhase == DeepLinkPhase.CheckForValidDeepLink)
            phaseString = "Check for valid deep link URL".NlsNeutral();
        else if (linkPhase == DeepLinkPhase.OpenEntity)
            phaseString = "Open entity".NlsNeutral();

        // Exceptions from telemetry are swallowed so that tracking problems cannot interrupt the
        // link handling that already happened.
        try
        {
            ITelemetry.TrackEvent(
                "Feature.DeepLink",
                ("Result".NlsNeutral(), resultString),
                ("Phase".NlsNeutral(), phaseString)
                );
        }
        catch (Exception)
        {
        }
    }

    private bool IsSessionActive(ProjectUiSession session)
    {
        // A session without a main window counts as inactive, so its UI service is never chosen.
        if (session.MainWindow == null) return false;
        return session.MainWindow.IsActive();
    }

    private UiString OpenQuotation(ProjectUiSession session, IUiService uiService, DeepLinkPhase phase)
    {
        // Success and the caller's phase are set up front; InternalExecute replaces them with
        // Failure and Unknown when this method returns a message.
        DeepLinkResult = DeepLinkTelemetryResults.Success;
        LinkPhase = phase;
        // A quotation id takes priority over the range; an unknown quotation id skips the range
        // and goes straight to opening the document.
        if (QuotationId != Guid.Empty)
        {
            // Find the quotation and activate it
            var quotation = ((IQueryContext<Quotation>)session.Project).AllQueryElements.FirstOrDefault(m => m.Id.Equals(QuotationId));
            if (quotation != null)
            {
                DefaultQuotationActionService.Execute(session, new DefaultQuotationActionService.Parameters
                {
                    Quotation = quotation,
                    UiService = uiService,
                });
                return UiString.Empty;
            }
            // Failed to find the quotation; activate the document if it exists
            return OpenDocument(session, uiService);
        }

        // A link with no quotation but a non-empty range, such as a text passage, is shown through
        // ShowLocationActionService; if the range cannot be resolved, control falls through to
        // opening the document.
        if (TextRange != Range.Empty)
        {
            // Find a location
            var locationContext = GetLocationContext(session);
            if (locationContext != null)
            {
                ShowLocationActionService.Execute(session, new ShowLocationActionService.Parameters
                {
                    Source = locationContext.Document,
                    Location = locationContext.Location,
                    Activate = true,
                    WasMouseInitiated = true,
                });
                return UiString.Empty;
            }
        }

        // Activate the document if we have a location but couldn't find the location
        return OpenDocument(session, uiService);
    }

    private UiString OpenDocument(ProjectUiSession session, IUiService uiService)
    {
        // A document missing from the project yields the document-not-found message, which
        // InternalExecute shows as an error.
        var document = ((IQueryContext<Document>)session.Project).AllQueryElements.FirstOrDefault(m => m.Id.Equals(DocumentId));
        if (document == null)
        {
            // Failed to find the document
            return UiStrings.ShowQuotationURLActionService__The_document_could_not_be_found〳Period〵.UiString();
        }

        // OpenNewOrReturnExisting reuses a viewer already open for the document, and the viewer is
        // kept from taking focus while it opens.
        var result = OpenDocumentService.Execute(session, new OpenDocumentService.Parameters
        {
            Source = document,
            UiService = uiService,
            OpenMode = OpenDocumentService.OpenMode.OpenNewOrReturnExisting,
            ProhibitDocumentViewerFromTakingFocus = true,
        });
        var viewer = result.Result;
        // The viewer's focus flag is saved before its primary item is activated and restored in
        // finally, so no change made during activation remains, even if MakeActive throws.
        var savedFlag = viewer.AllowDocumentViewerToTakeFocus;
        try
        {
            viewer.PrimaryItem?.MakeActive();
        }
        finally
        {
            viewer.AllowDocumentViewerToTakeFocus = savedFlag;
        }

        // A link that names only the document is fully served here; otherwise opening the document
        // instead of the quotation or location is still reported to the user as an error.
        if (QuotationId == Guid.Empty && TextRange == Range.Empty)
            return UiString.Empty;
        // Example: a link with a quotation id that no longer exists opens its document here, yet
        // still returns the quotation-not-found message.
        return UiStrings.ShowQuotationURLActionService__The_quotation_could_not_be_found〳Period〵.UiString();
    }

    private LocationContext GetLocationContext(ProjectUiSession session)
    {
        var document = GetDocument(session);
        if (document != null)
        {
            // For a text document the range is converted through its code-unit mapping; if no text
            // model is returned, the PDF check below is still tried.
            if (document.IsTextDocument)
            {
                var textDocument = session.GetTextDocument(document);
                if (textDocument != null)
                {
                    return new LocationContext(document, textDocument.TextLocationCodeUnitRange(TextRange));
                }
            }
            if (document.IsPDFDocument)
            {
                var pdfModel = GetPdfModel(document, session);
                if (pdfModel != null)
                {
                    // A range that does not map onto the PDF gives a null location, and the method
                    // then returns null.
                    var location = pdfModel.ToLocation(TextRange);
                    if (location != null)
                    {
                        return new LocationContext(document, location);
                    }
                }
            }
        }
        return null;
    }

    private CompactPdfDocumentWithLocations GetPdfModel(Document document, ProjectUiSession session)
    {
        // The PDF model is loaded from the document's medium within the ambient transaction; the
        // as cast yields null for any other model type.
        var access = new MediaAccessor(session, document.Medium);
        var action = new LoadPDFDocumentModelAction(access, session);
        return action.Execute(WorkUnit.FromAmbientTransaction()) as CompactPdfDocumentWithLocations;
    }

    private Document GetDocument(ProjectUiSession session)
    {
        // The null-conditional chain returns null when the session, project or document list is
        // null, or when no document has the id.
        return session?.Project?.Documents?.FirstOrDefault(d => d.Id == DocumentId);
    }

    private bool ProcessParamsAndCheckValid(DeepReference reference)
    {
        // A QuotationId of Guid.Empty or a range equal to Range.Empty means the link does not name
        // that part, which steers the fallbacks in OpenQuotation and OpenDocument.
        ProjectId = reference.ProjectId;
        DocumentId = reference.DocumentId;
        QuotationId = reference.QuotationId;
        TextRange = reference.Range;
        return true;
    }
}
#endregion
