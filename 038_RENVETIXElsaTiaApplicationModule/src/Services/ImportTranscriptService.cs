/*
 * Imports a transcript for a multimedia document. An open-file dialog starts in the remembered
 * document-import folder, then ImportTranscriptForMediumService runs against the document's medium
 * inside a cancellable UI work unit. The folder of the chosen file is saved for the next dialog.
 * When queried, the service reports AboveNormal merit.
 */
using System;
using System.Collections.Generic;
using System.IO;

using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;


namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Services
{
  public class ImportTranscriptService : DefaultImportTranscriptService
  {
    public ImportTranscriptService( ProjectUiSession session ) :
      base( session )
    {
    }

    protected override void InternalExecute( DefaultImportTranscriptService.Parameters parameters )
    {
      string? filename = RequestTranscriptFile();
      // RequestTranscriptFile returns an empty string when the dialog is cancelled, so nothing is
      // imported and no work unit starts.
      if ( string.IsNullOrEmpty( filename ) )
      {
        return;
      }
      // The multimedia document's medium receives the transcript's timestamp anchors.
      var multimediaMedium = parameters.MultimediaDocument.Medium;

      UiService.ExecuteWork( true, UiStrings.Global__Transcript_Import.UiString(), UiStrings.Global__Transcript_Import.UiString(), UiStrings.Global__Importing_Transcript.UiString(), UiStrings.Global__Transcript_Import_Completed.UiString(), UiStrings.Global__Transcript_Import_Cancelled.UiString(),
          UiStrings.Global__Transcript_Import_Failed.UiString(), ( wu ) =>
          {
            // Lets the user stop the running import from the progress UI.
            wu.AsyncClient.IsCancelEnabled = true;

            // Runs the transcript import pipeline on the file (as a transcript file item, the only
            // location its resolve step takes) and links the anchors to the medium. No document
            // (an aborted or failed pipeline) is reported as Failed, and any other result as
            // Completed.
            var (transcript, _) = ImportTranscriptForMediumService.Execute( Session, wu, multimediaMedium, filename!, 0, false, null );

            return transcript == null
                 ? WorkUnit.WorkOutcome.Failed
                 : WorkUnit.WorkOutcome.Completed;
          } );
    }

    /// <summary>
    /// This is null when the session has no main window. Both RequestTranscriptFile and
    /// InternalExecute dereference it, so they expect a main window to exist.
    /// </summary>
    private IBasicUiService? UiService =>
      Session.MainWindowOrNull?.UiService;

    /// <summary>
    /// Returns the same merit whatever the parameters are.
    /// </summary>
    protected override ServiceMerit InternalQueryMerit( DefaultImportTranscriptService.Parameters parameters )
    {
      return new ServiceMerit( ServiceMerit.MeritEnum.AboveNormal );
    }

    /// <summary>
    /// Returns the chosen path, or an empty string on cancel. On success it stores the file's
    /// folder as the last-used document-import folder.
    /// </summary>
    private string? RequestTranscriptFile()
    {
      string? lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain( Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTIMPORT, false );
      // The dialog opens in the remembered folder with the first filter entry selected, and link
      // files are not resolved.
      var openParameters = new OpenFilennameParameters()
      {
        DialogTitle = string.Empty,
        DefaultExtension = "rtf".NlsNeutral(),
        FileTypeFilter = "Transcript files (*.rtf)|*.rtf|(*.*)|*.*".NlsNeutral(),
        DereferenceLinks = false,
        FilterIndex = 0,
        DefaultDirectory = lastUsedFolder
      };

      var filename = UiService!.AskForOpenFileName( openParameters );
      if ( string.IsNullOrEmpty( filename ) )
      {
        return string.Empty;
      }

      string? directory = Path.GetDirectoryName( filename );
      // The folder is saved only when it differs, compared ignoring case. For example, a last
      // folder of "Imports" and a chosen file in "imports" count as equal, so nothing is written.
      if ( !lastUsedFolder!.Equals( directory, StringComparison.InvariantCultureIgnoreCase ) )
      {
        LastUsedFolderUtility.SaveLastUsedFolderByDomain( Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTIMPORT, directory! );
      }

      return filename;
    }
  }
}
