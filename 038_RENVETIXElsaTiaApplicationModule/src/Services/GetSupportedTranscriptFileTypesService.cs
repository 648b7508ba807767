/*
 * Adds two transcript file types, the "srt" and "vtt" extensions, to the list gathered by a
 * GetSupportedFileTypesService call, and tags each as TranscriptFile content so callers can tell
 * them apart from other media.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;


namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Services
{
  public class GetSupportedTranscriptFileTypesService : GetSupportedFileTypesService
  {
    public GetSupportedTranscriptFileTypesService( ProjectSession session ) :
      base( session )
    {
    }

    protected override void InternalExecute( GetSupportedFileTypesService.Parameters parameters )
    {
      // One localized description is fetched once and shared by both entries, so both appear under
      // the same label.
      UiString uiString = UiStrings.Global__Transcript_Files.UiString();
      // Add appends to the collection passed in, so entries already in it are kept.
      parameters.FileTypes.Add( new GetSupportedFileTypesService.FileTypeInfo() { FileExtension = "srt".NlsNeutral(), Description = uiString, MediaContentType = MediaContentType.TranscriptFile } );
      parameters.FileTypes.Add( new GetSupportedFileTypesService.FileTypeInfo() { FileExtension = "vtt".NlsNeutral(), Description = uiString, MediaContentType = MediaContentType.TranscriptFile } );
    }
  }
}
