/*
 * Works out why a document viewer has no content to show, turns that state into a title and a
 * description, and repairs the missing content through the project session. A repair first runs
 * the repair service on the host's document, with a location taken from a single dropped file or
 * with no location. If that repair succeeds, the folder of the repaired content is passed to the
 * same service for each project document that still has no content, and the host's document is
 * then reopened. Every method reads the host's session and document at call time, and repair does
 * nothing unless the session is open.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.Documents;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.Internals
{
  public class MissingContentDocumentBusinessLogic : StandardDocumentBusinessLogic
  {

    public MissingContentDocumentBusinessLogic(DocumentViewerHost documentViewerHost) :
      base(documentViewerHost)
    {
    }

    #region MissingContent...

    /// <summary>
    /// The order of checks decides the state: a declaration of missing content wins over an
    /// existence test. Linked and non-linked content are only told apart when the content neither
    /// exists nor is declared missing. Unknown and ContentIdentifierMismatch are never returned
    /// here.
    /// </summary>
    public MissingContentState GetMissingContentState(Source source)
    {
      MediaContentHandle contentHandle = source.Medium?.CurrentContentHandle;
      if (contentHandle == null)
        return MissingContentState.InvalidHandle;

      var contentAccess = DocumentViewerHost?.Session.GetContentReadAccess(contentHandle);
      if (contentAccess == null)
        return MissingContentState.InvalidHandle;
      if (contentAccess.ContentIsDeclaredAsMissing())
        return MissingContentState.ContentMissing;
      if (contentAccess.ContentExists())
        return MissingContentState.ContentAvailable;

      if (contentHandle.LocationType == MediaContentLocationType.LinkedContent)
        return MissingContentState.LinkedContentUnavailable;

      return MissingContentState.NonLinkedContentUnavailable;
    }

    /// <summary>
    /// Only ContentAvailable gets its own title. Every other state, including Unknown, falls to the
    /// shared "unavailable" title.
    /// </summary>
    public string GetMissingContentTitle(Document document, MissingContentState missingContentState)
    {
      string result = null;

      #region I18N part 4 of 7

      switch (missingContentState)
      {
        case MissingContentState.ContentAvailable:  result = "Document content available.".NlsNeutral(); break;
        default:                                    result = "Document content unavailable.".NlsNeutral(); break;
      }

      #endregion

      return result;
    }


    /// <summary>
    /// InvalidHandle shares its text with NonLinkedContentUnavailable. Unknown and
    /// ContentIdentifierMismatch reach the default branch.
    /// </summary>
    public string GetMissingContentDescription(Document document, MissingContentState missingContentState)
    {
      string result = null;

      #region I18N part 5 of 7

      switch (missingContentState)
      {
        case MissingContentState.ContentAvailable:
          result = "Close this tab and open the document again.".NlsNeutral();
          break;
        case MissingContentState.NonLinkedContentUnavailable:
        case MissingContentState.InvalidHandle:
          result = "Unable to retrieve document content.".NlsNeutral();
          break;
        case MissingContentState.LinkedContentUnavailable:
          result = UiStrings.MissingContentDocumentBusinessLogic__The_document_content_seems_to_be_unavailable〳Period〵〳Newline〵Repair_the_link.UiString();
          break;
        case MissingContentState.ContentMissing:
          result = UiStrings.MissingContentDocumentBusinessLogic__The_document_content_is_missing〳Period〵〳Newline〵Repair_the_link_to_make.UiString();
          break;
        default:
          result = UiStrings.MissingContentDocumentBusinessLogic__Unable_to_retrieve_document_content〳Period〵.UiString();
          break;
      }
      #endregion

      return result;
    }
    #endregion



    /// <summary>
    /// Checks only that the drag data offers the file-drop format, not how many entries it holds,
    /// so a multi-file drop can pass here and still be ignored by Execute.
    /// </summary>
    public bool FileDropCommand_CanExecute(IDataObject dataObject)
    {
      if (dataObject != null)
        return (dataObject.GetDataPresent(DataFormats.FileDrop));
      else
        return false;
    }


    public void FileDropCommand_Execute(IDataObject dataObject)
    {
      if (dataObject == null)
        return;

      string[] fsEntriesInformation = dataObject.GetData(DataFormats.FileDrop) as string[];
      // Exactly one dropped entry is accepted. For example, a drop of two files returns here
      // without any repair or notification.
      if (fsEntriesInformation == null || fsEntriesInformation.Length != 1)
        return;

      string alternativeFileSystemLocation = fsEntriesInformation.First();
      RepairMissingContentWithFileSystemLocation(alternativeFileSystemLocation);
    }

    /// <summary>
    /// Passes null, so the repair service gets no alternative location for the host's document.
    /// </summary>
    public void RepairMissingContent()
    {
      RepairMissingContentWithFileSystemLocation(null);
    }

    /// <summary>
    /// On failure the user is notified and the document is not reopened. On success the other
    /// documents are repaired, and their results are neither checked nor reported.
    /// </summary>
    public void RepairMissingContentWithFileSystemLocation(string fileSystemLocation)
    {

      #region DocumentViewerHost or session not valid

      ProjectSession session = DocumentViewerHost?.Session;
      if (session == null || session.State != SessionState.Open)
        return;

      var result = false;
      #endregion

      var document = DocumentViewerHost?.Document;
      if (document == null)
        return;

      // The parameter is replaced by the folder of the repaired content. The other documents are
      // therefore repaired against that folder, not against the dropped path.
      fileSystemLocation = TryToRepairMissingContentWithFileSystemLocation(document, fileSystemLocation);
      result = !string.IsNullOrEmpty(fileSystemLocation);
      if (result)
      {
        foreach (var documentWithMissingContent in GetDocumentsWithMissingContent(session))
        {
          TryToRepairMissingContentWithFileSystemLocation(documentWithMissingContent, fileSystemLocation);
        }
      }

      #region Notify

      if (!result)
      {
        DocumentViewerHost?.UiService?.Notify(UiStrings.MissingContentDocumentBusinessLogic__The_problem_could_not_be_solved〳Period〵.UiString());
        return;
      }
      // AllowAlreadyOpen lets the service reopen the document even though its tab is already open,
      // so the viewer can show the repaired content.
      OpenDocumentService.Parameters openDocumentServiceParameters = new OpenDocumentService.Parameters()
      {
        UiService = DocumentViewerHost.UiService,
        Source = DocumentViewerHost.Document,
        OpenMode = OpenDocumentService.OpenMode.AllowAlreadyOpen
      };

      OpenDocumentService.Execute(session, openDocumentServiceParameters);
      #endregion

    }
    /// <summary>
    /// Returns the folder of the repaired content, or null when the session is not open or the
    /// service did not report a completed repair.
    /// </summary>
    private string TryToRepairMissingContentWithFileSystemLocation(Document document, string fileSystemLocation)
    {

      #region DocumentViewerHost or session not valid

      ProjectSession session = DocumentViewerHost?.Session;
      if (session == null || session.State != SessionState.Open)
        return null;
      #endregion

      RepairMissingDocumentContentService.Parameters repairMissingDocumentContentServiceParameters = new RepairMissingDocumentContentService.Parameters()
      {
        Document = document,
        AlternativeFileSystemLocation = fileSystemLocation
      };

      var repairResult = session.ExecuteService<RepairMissingDocumentContentService, RepairMissingDocumentContentService.Parameters, RepairResult>(repairMissingDocumentContentServiceParameters);
      // All three conditions must hold. Result is tested for null before HasBeenRepaired is read.
      if (repairResult.Result != null && repairResult.WasExecuted && repairResult.Result.HasBeenRepaired)
        return GetDocumentPath(document);

      return null;
    }

    /// <summary>
    /// Returns the directory of the content location, or an empty string when no file exists there,
    /// which the caller treats like a failed repair. For example, a location of D:\Docs\a.pdf that
    /// exists yields D:\Docs.
    /// </summary>
    private string GetDocumentPath(Document document)
    {
      string documentPath = string.Empty;

      FileInfo fileInfo = new FileInfo(document.Medium.CurrentContentHandle.ContentLocation);
      if (fileInfo.Exists)
        documentPath = fileInfo.DirectoryName;

      return documentPath;
    }

    /// <summary>
    /// Called only after the host's document has been repaired, so the list reflects content state
    /// at that moment.
    /// </summary>
    private List<Document> GetDocumentsWithMissingContent(ProjectSession projectSession)
    {
      List<Document> result = new List<Document>();
      foreach (var document in projectSession.Project.Documents)
      {
        // Only documents with a known media type count, so media without content is never offered
        // for repair. Documents without a medium, handle or read access are skipped.
        MediaContentHandle contentHandle = document.Medium?.CurrentContentHandle;
        if (contentHandle != null && document.Medium.MediaType != MediaContentType.Unknown && projectSession.GetContentReadAccess(contentHandle)?.ContentExists() == false)
          result.Add(document);
      }

      return result;
    }
  }
}
