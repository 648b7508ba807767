/*
 * Offers "pdf" plus every extension registered for PDF conversion as selectable file types. All of
 * them share the same PDF description and the Document_PDF content type, which ShouldProcess in
 * the annotation step checks for. The registered extensions follow the built-in PDF entry in
 * dictionary key order.
 */
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.AddDocuments
{
    /// <summary>
    /// A business action to create options for supported file types.
    /// </summary>
    class GetSupportedPDFFileTypesService : GetSupportedFileTypesService
    {
        public GetSupportedPDFFileTypesService(ProjectSession session)
            : base(session) { }

        protected override void InternalExecute(Parameters parameters)
        {
            // One description instance is shared by all added entries, so the converted formats
            // are listed under the same PDF label.
            UiString description = UiStrings.GetSupportedPDFFileTypesService__PDF_Documents.UiString();
            parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "pdf".NlsNeutral(), Description = description, MediaContentType = Model.MediaModel.MediaContentType.Document_PDF });

            foreach (string extension in RENVETIXDocumentToPDFConverter.RegisteredPDFConversionExtensions.Keys)
            {
                parameters.FileTypes.Add(new FileTypeInfo { FileExtension = extension, Description = description, MediaContentType = Model.MediaModel.MediaContentType.Document_PDF });
            }
        }
    }
}
