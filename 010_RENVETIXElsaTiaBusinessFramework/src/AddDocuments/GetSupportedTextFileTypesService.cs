/*
 * Registers the file types the text import accepts. InternalExecute appends eight entries to the
 * caller's FileTypes list: odt, doc, docx, rtf, txt, ooxml, html and htm. Every entry shares one
 * localized description and the Text media content type, so all of them appear under the same
 * label and are treated as text documents.
 */
using JetBrains.Annotations;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AddDocuments
{
    internal class GetSupportedTextFileTypesService : GetSupportedFileTypesService
    {
        /// <summary>
        /// Only hands the session to the base service, which owns it.
        /// </summary>
        public GetSupportedTextFileTypesService([NotNull] ProjectSession session)
            : base(session)
        {
        }

        protected override void InternalExecute(Parameters parameters)
        {
            // The description is looked up once and reused for all eight entries. Changing it
            // renames the whole group at once.
            var typeAsDescription = UiStrings.GetSupportedTextFileTypesService__Text_Documents.UiString();
            // Entries are appended to the list the caller passed in. Nothing here removes or
            // checks for entries that are already present. Extensions are given without a leading
            // dot.
            parameters.FileTypes.Add(new FileTypeInfo
            {
                FileExtension = "odt".NlsNeutral(),
                Description = typeAsDescription,
                MediaContentType = MediaContentType.Text
            });

            parameters.FileTypes.Add(new FileTypeInfo
            {
                FileExtension = "doc".NlsNeutral(),
                Description = typeAsDescription,
                MediaContentType = MediaContentType.Text
            });

            parameters.FileTypes.Add(new FileTypeInfo
            {
                FileExtension = "docx".NlsNeutral(),
                Description = typeAsDescription,
                MediaContentType = MediaContentType.Text
            });

            // rtf gets the same Text content type and description as the word-processor formats.
            parameters.FileTypes.Add(new FileTypeInfo
            {
                FileExtension = "rtf".NlsNeutral(),
                Description = typeAsDescription,
                MediaContentType = MediaContentType.Text
            });

            parameters.FileTypes.Add(new FileTypeInfo
            {
                FileExtension = "txt".NlsNeutral(),
                Description = typeAsDescription,
                MediaContentType = MediaContentType.Text
            });

            parameters.FileTypes.Add(new FileTypeInfo
            {
                FileExtension = "ooxml".NlsNeutral(),
                Description = typeAsDescription,
                MediaContentType = MediaContentType.Text
            });

            // html and htm are registered separately, so both spellings are accepted.
            parameters.FileTypes.Add(new FileTypeInfo
            {
                FileExtension = "html".NlsNeutral(),
                Description = typeAsDescription,
                MediaContentType = MediaContentType.Text
            });

            parameters.FileTypes.Add(new FileTypeInfo
            {
                FileExtension = "htm".NlsNeutral(),
                Description = typeAsDescription,
                MediaContentType = MediaContentType.Text
            });
        }
    }
}
