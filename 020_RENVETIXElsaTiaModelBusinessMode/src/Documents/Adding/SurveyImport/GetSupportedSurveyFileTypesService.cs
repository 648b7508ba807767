/*
 * Adds the survey input formats to the shared list of supported file types. It does this as a
 * provider of GetSupportedFileTypesService that appends entries to the parameters it receives.
 * Each of the four extensions gets the same localized survey description and the Excel media
 * content type, csv and ods included.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport
{
    // Summary:
    //     Service that adds the supported survey input file types to GetSupportedFileTypesService.
    public class GetSupportedSurveyFileTypesService : GetSupportedFileTypesService
    {
        public GetSupportedSurveyFileTypesService(ProjectSession session) : base(session)
        {
        }

        protected override void InternalExecute(GetSupportedFileTypesService.Parameters parameters)
        {
            UiString typeDescription = UiStrings.Global__Survey_Documents.UiString();
          
            // Entries are appended, not replaced, so types that other providers put into the same
            // parameters object remain. Extensions are given without a leading dot.
            parameters.FileTypes.Add(new GetSupportedFileTypesService.FileTypeInfo() { FileExtension = "xls".NlsNeutral(), Description = typeDescription, MediaContentType = MediaContentType.EXCEL });
            parameters.FileTypes.Add(new GetSupportedFileTypesService.FileTypeInfo() { FileExtension = "xlsx".NlsNeutral(), Description = typeDescription, MediaContentType = MediaContentType.EXCEL });
            parameters.FileTypes.Add(new GetSupportedFileTypesService.FileTypeInfo() { FileExtension = "csv".NlsNeutral(), Description = typeDescription, MediaContentType = MediaContentType.EXCEL });
            parameters.FileTypes.Add(new GetSupportedFileTypesService.FileTypeInfo() { FileExtension = "ods".NlsNeutral(), Description = typeDescription, MediaContentType = MediaContentType.EXCEL });
        }
    }
}
