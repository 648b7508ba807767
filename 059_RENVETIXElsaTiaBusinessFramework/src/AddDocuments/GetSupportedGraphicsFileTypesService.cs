/*
 * Adds the graphic image formats that can be added as documents to a file-type list supplied by
 * the caller, as a specialization of the shared file-type service bound to a project session.
 * Every entry gets the same localized description and the Graphic media content type, so these
 * formats are grouped together.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Graphics.AddDocuments
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.MediaModel;

    internal class GetSupportedGraphicsFileTypesService
        : GetSupportedFileTypesService
    {
        public GetSupportedGraphicsFileTypesService(ProjectSession session) : base(session)
        {
        }

        /// <summary>
        /// Appends seven entries without clearing the list, so entries already present stay, and a
        /// second run would add duplicates.
        /// </summary>
        protected override void InternalExecute(Parameters parameters)
        {
            // Looked up once and shared by all seven entries.
            var description = UiStrings.GetSupportedGraphicsFileTypesService__Graphic_Documents.UiString();

            parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "png".NlsNeutral(), Description = description, MediaContentType = MediaContentType.Graphic });
            // Both spellings, jpg and jpeg, get their own entry, as do tif and tiff; extensions
            // carry no leading dot.
            parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "jpg".NlsNeutral(), Description = description, MediaContentType = MediaContentType.Graphic });
            parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "jpeg".NlsNeutral(), Description = description, MediaContentType = MediaContentType.Graphic });
            parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "tif".NlsNeutral(), Description = description, MediaContentType = MediaContentType.Graphic });
            parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "tiff".NlsNeutral(), Description = description, MediaContentType = MediaContentType.Graphic });
            parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "gif".NlsNeutral(), Description = description, MediaContentType = MediaContentType.Graphic });
            parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "bmp".NlsNeutral(), Description = description, MediaContentType = MediaContentType.Graphic });
        }
    }
}
