/*
 * Turns the content of imported exchange sources (text, notes, pictures, PDFs, audio, video) into
 * project media and registers each medium on its source. It can also attach a converter that later
 * maps the source's selections to quotations. Text goes through a temporary file: plain text is
 * rewritten as UTF-8 with a byte order mark and docx is copied out, then either is read and saved
 * as a medium. Other content is imported from the source's preferred content entry, falling back
 * to a missing-content placeholder when allowed. If no medium results, the source is left
 * untouched.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{
    public class MediaContentConverter
    {
        /// <summary>
        /// Supplies session, bundle, work unit, import settings and the missing-media list, which
        /// the properties below read from it on each access.
        /// </summary>
        public ProjectBuilder ProjectBuilder { get; }

        public RENVETIX.ElsaTia.Model.Core.ProjectSession ProjectSession => ProjectBuilder.ProjectSession;

        public ProjectBundle ProjectBundle => ProjectBuilder.ProjectBundle;
        public RENVETIX.ElsaTia.Model.Core.WorkUnit CurrentWorkUnit => ProjectBuilder.CurrentWorkUnit;

        public MediaContentConverter(ProjectBuilder projectBuilder)
        {
            ProjectBuilder = projectBuilder;
        }

        /// <summary>
        /// Notes carry an optional text source; a note without one is skipped.
        /// </summary>
        internal void RetrieveAndApplyMediumForNote(QDPXNote note)
        {
            QDPXTextSource textSource = note.TextSource;
            if (textSource == null)
            {
                return;
            }

            // Runs with prepareForDocumentUsage left false, so no converter is registered here;
            // the plain-text converter is attached afterwards only if a medium was actually set.
            RetrieveAndApplyMediumFor(textSource);

            if (textSource.Medium != null)
            {
                PlainTextSelectionToQuotationConverter selectionConverter = new Import.Converter.PlainTextSelectionToQuotationConverter(ProjectSession, textSource);
                textSource.RegisterQuotationConverter(selectionConverter);
            }
        }

        /// <summary>
        /// Forces the plain-text content entry and document usage, so the medium is prepared as a
        /// document and a selection converter is registered with it.
        /// </summary>
        internal void RetrieveAndApplyPlainTextDocumentMediumFor(QDPXGenericTextSource source)
        {
            RetrieveAndApplyMediumFor(source, true, source.PlainTextContentEntry);
        }

        internal void RetrieveAndApplyMediumFor(QDPXGenericTextSource source, bool prepareForDocumentUsage = false, ContentEntry preferredContentEntry = null)
        {
            // An explicit entry wins over the source's preferred one; if both are null, the medium
            // is built from the PlainTextContent string instead.
            preferredContentEntry = preferredContentEntry ?? source.PreferredDocumentContentEntry;
            Medium medium = (preferredContentEntry == null) ? GetTextMediumForPlainText(source.PlainTextContent, prepareForDocumentUsage) : GetTextMediumFor(preferredContentEntry, prepareForDocumentUsage);
            if (medium == null)
            {
                return;
            }

            SelectionToQuotationConverter selectionConverter = null;
            // A converter is chosen only for document usage: text sources get the plain-text
            // converter, every other generic text source the transcript converter.
            if (prepareForDocumentUsage)
                if (source is QDPXTextSource)
                    selectionConverter = new Import.Converter.PlainTextSelectionToQuotationConverter(ProjectSession, source as QDPXTextSource);
                else
                    selectionConverter = new Import.Converter.TranscriptSelectionToQuotationConverter(ProjectSession, source as QDPXTranscriptSource);

            source.RegisterMedium(medium, selectionConverter);
        }

        internal void RetrieveAndApplyMediumFor(QDPXPictureSource source, bool initializeSelectionConverter = false)
        {
            ContentEntry contentEntry = source.PreferredDocumentContentEntry;
            // Tries the picture's content entry first; if that yields nothing, falls back to a
            // placeholder medium, which exists only when missing content may be tolerated.
            Medium medium = GetGraphicMediumFor(contentEntry) ?? TryCreateMissingContentMedium(source,MediaContentType.Graphic);
            if (medium == null)
            {
                return;
            }

            // Without the flag, the medium is registered with a null converter.
            SelectionToQuotationConverter selectionConverter = initializeSelectionConverter ? new Import.Converter.PictureSelectionToQuotationConverter(ProjectSession, source) : null;

            source.RegisterMedium(medium, selectionConverter);
        }

        private Medium GetGraphicMediumFor(ContentEntry contentEntry)
        {
            return MigrateDocumentMediumFor(contentEntry, MediaContentType.Graphic);
        }

        internal void RetrieveAndApplyMediumFor(QDPXPDFSource source, bool initializeSelectionConverter = false)
        {
            ContentEntry contentEntry = source.PreferredDocumentContentEntry;
            // Same fallback pattern as pictures, using the Document content type for PDFs.
            Medium medium = GetPDFMediumFor(contentEntry) ?? TryCreateMissingContentMedium(source, MediaContentType.Document);
            if (medium == null)
            {
                return;
            }

            SelectionToQuotationConverter selectionConverter = initializeSelectionConverter ? new Import.Converter.PDFSelectionToQuotationConverter(ProjectSession, source) : null;

            source.RegisterMedium(medium, selectionConverter);
        }

        private Medium GetPDFMediumFor(ContentEntry contentEntry)
        {
            return MigrateDocumentMediumFor(contentEntry, MediaContentType.Document);
        }

        internal void RetrieveAndApplyMediumFor(QDPXAudioSource source, bool initializeSelectionConverter = false)
        {
            // Audio and video share GetMultimediaMediumFor and differ only in the placeholder's
            // content type and the converter class.
            Medium medium = GetMultimediaMediumFor(source) ?? TryCreateMissingContentMedium(source, MediaContentType.Audio);
            if (medium == null)
            {
                return;
            }

            SelectionToQuotationConverter selectionConverter = initializeSelectionConverter ? new Import.Converter.AudioSelectionToQuotationConverter(ProjectSession, source) : null;

            source.RegisterMedium(medium, selectionConverter);
        }

        internal void RetrieveAndApplyMediumFor(QDPXVideoSource source, bool initializeSelectionConverter = false)
        {
            Medium medium = GetMultimediaMediumFor(source) ?? TryCreateMissingContentMedium(source, MediaContentType.Video);
            if (medium == null)
            {
                return;
            }

            SelectionToQuotationConverter selectionConverter = initializeSelectionConverter ? new Import.Converter.VideoSelectionToQuotationConverter(ProjectSession, source) : null;

            source.RegisterMedium(medium, selectionConverter);
        }

        private Medium GetMultimediaMediumFor(QDPXMultimediaSource source)
        {
            ContentEntry contentEntry = source.PreferredDocumentContentEntry;
            // The content type follows the runtime type: an audio source maps to Audio, any other
            // multimedia source to Video.
            MediaContentType mediaContentType = (source is QDPXAudioSource) ? MediaContentType.Audio : MediaContentType.Video;

            Medium medium = MigrateDocumentMediumFor(contentEntry, mediaContentType);
            return medium;
        }

        /// <summary>
        /// Returns null for a missing entry so callers can fall back to
        /// TryCreateMissingContentMedium. Otherwise it imports the entry's contents through the
        /// ProjectBuilder, keeping the extension the import component asks for.
        /// </summary>
        private Medium MigrateDocumentMediumFor(ContentEntry contentEntry, MediaContentType mediaContentType)
        {
            if (contentEntry == null)
            {
                return null;
            }

            ContentEntry verifiedContentEntry = contentEntry;
            MediaImportComponent importContents = verifiedContentEntry.GetMediaImportComponent();
            Medium medium = ProjectBuilder.ImportMedium(mediaContentType, importContents, importContents.DesiredFileExtension, true);

            return medium;
        }

        private Medium TryCreateMissingContentMedium(QDPXSource source, MediaContentType mediaContentType)
        {
            // Placeholders are created only when the builder allows continuing without content and
            // the source names a raw content path.
            if (!ProjectBuilder.ContinueOnMissingContent)
            {
                return null;
            }
            if (source == null || string.IsNullOrEmpty(source.RawContentPath))
            {
                return null;
            }

            //generate a content identifier for each source that can be safely deterministically computed
            byte[] hash = MD5.HashData(System.Text.Encoding.UTF8.GetBytes(source.RawContentPath));
            ContentIdentifier contentIdentifier = new ContentIdentifier(0, hash);

            FileSystemLibrary fileLibrary = new FileSystemLibrary();
            MediaContentHandle ownerId = fileLibrary.GetMissingContentHandle(contentIdentifier);
            // The medium is owned by the current user of the session and points at the
            // missing-content handle rather than at real file data.
            Medium medium = Medium.ForPrivateUseOn(ownerId, mediaContentType, ProjectSession.CurrentUser);

            MediaAccessor mediaAccessor = new MediaAccessor(fileLibrary, medium);
            // Keeps the original file's extension and the source name on the medium, e.g. a path
            // ending in "interview.mp3" gives ".mp3".
            string extension = Path.GetExtension(source.RawContentPath);
            mediaAccessor.UpdateMedium(source.Name, extension, mediaContentType, null);

            // Migrates the placeholder inside the builder's current work unit; a null action
            // result leaves cm null.
            Medium cm = new MigrateMediumAction(ProjectSession, mediaAccessor, RENVETIX.ElsaTia.Model.BusinessModel.Documents.LinkedMediaSupportRule.DefaultForLinked(), true).Execute(CurrentWorkUnit)?.Medium;
            if (cm != null)
            {
                // Only successfully created placeholders are reported, naming the file but not its
                // full path.
                ProjectBuilder.MissingMediaDescriptions.Add($"Document '{source.Name}': linked media file not found ({Path.GetFileName(source.RawContentPath)}) — imported without media (can be re-linked).");
            }
            return cm;
        }

        private Medium GetTextMediumForPlainText(string plainTextContent, bool prepareForDocumentUsage = true)
        {
            FileInfo encodedPlainTextFile = StorePlainTextInTempUTF8withBOMFile(plainTextContent);
            return MigrateDocumentMediumFromPlainTextFile(encodedPlainTextFile, true, prepareForDocumentUsage);
        }

        /// <summary>
        /// Dispatches on the entry's extension, compared case-insensitively, so ".TXT" and ".txt"
        /// take the same path. An empty extension and any other type (e.g. ".rtf") are logged and
        /// yield null.
        /// </summary>
        private Medium GetTextMediumFor(ContentEntry contentEntry, bool prepareForDocumentUsage = true)
        {
            if (string.IsNullOrEmpty(contentEntry.FileExtension))
            {
                BundleModelProcessor.Log.Warn("unexpected text file type");
                return null;
            }

            if (contentEntry.FileExtension.Equals(".txt",StringComparison.OrdinalIgnoreCase))
            {
                // Re-encodes the entry's text before parsing, so whatever encoding its byte order
                // mark indicates ends up as UTF-8 with a BOM.
                FileInfo encodedPlainTextFile = StorePlainTextInTempUTF8withBOMFile(contentEntry);
                return MigrateDocumentMediumFromPlainTextFile(encodedPlainTextFile, true, prepareForDocumentUsage);
            }

            if (contentEntry.FileExtension.Equals(".docx", StringComparison.OrdinalIgnoreCase))
            {
                FileInfo docxFile = StoreDocxInTempFile(contentEntry);
                return ConvertAndMigrateDocxDocumentToMedium(docxFile, prepareForDocumentUsage);
            }

            BundleModelProcessor.Log.Warn("unsupported text file type");
            return null;
        }

        private Medium ConvertAndMigrateDocxDocumentToMedium(FileInfo docxFile, bool prepareForDocumentUsage)
        {
            using(FileStream inputStream = docxFile.OpenRead())
            {
                // Parses the docx from the open file stream; the medium is saved before the using
                // block closes that stream.
                RichTextDocumentSource richTextDocumentSource = new RichTextDocumentSource(inputStream,null, null);
                return MigrateDocumentSourceToMedium(richTextDocumentSource, prepareForDocumentUsage);
            }
        }

        private FileInfo StorePlainTextInTempUTF8withBOMFile(string plainText)
        {
            FileInfo tempPlainTextFile = InitializeNewTempFile(".txt");

            // Encoding.UTF8 makes the writer emit a byte order mark at the start of the file,
            // which gives the method its name.
            using(var textWriter = new StreamWriter(tempPlainTextFile.FullName,false,encoding:System.Text.Encoding.UTF8))
            {
                textWriter.Write(plainText);
            }

            // Refresh is needed because FileInfo caches its state; without it Exists would still
            // report the state from before the write.
            tempPlainTextFile.Refresh();
            if (!tempPlainTextFile.Exists)
            {
                return null;
            }

            return tempPlainTextFile;
        }

        private FileInfo StorePlainTextInTempUTF8withBOMFile(ContentEntry verifiedPlainTextContentEntry)
        {
            Stream contentStream = verifiedPlainTextContentEntry.OpenContentStream();
            if (contentStream == null)
            {
                return null;
            }

            // Decodes as UTF-8 unless a byte order mark names another encoding; disposing the
            // reader also closes the content stream.
            using (var reader = new StreamReader(contentStream, encoding: System.Text.Encoding.UTF8, detectEncodingFromByteOrderMarks: true))
            {
                return StorePlainTextInTempUTF8withBOMFile(reader.ReadToEnd());
            }
        }

        private FileInfo StoreDocxInTempFile(ContentEntry verifiedPlainTextContentEntry)
        {
            FileInfo tempDocxFile = InitializeNewTempFile(".docx");

            // Copies the raw docx bytes unchanged; no text decoding happens on this path.
            using (Stream contentStream = verifiedPlainTextContentEntry.OpenContentStream())
            using(Stream outputFileStream = tempDocxFile.OpenWrite())
            {
                contentStream.CopyTo(outputFileStream);
            }

            return tempDocxFile;
        }

        private FileInfo InitializeNewTempFile(string extension)
        {
            // Only builds a unique path in the temp folder, a 32-digit hex GUID without hyphens
            // plus the extension, e.g. "…\3f2a…9c.docx"; the file itself is created by whoever
            // writes to it.
            return new FileInfo(Path.Combine(Path.GetTempPath(),System.Guid.NewGuid().ToString("N")+extension) );
        }

        private Medium MigrateDocumentMediumFromPlainTextFile(FileInfo encodedPlainTextFile, bool deleteOrigialFile = true, bool prepareForDocumentUsage = true)
        {
            Medium medium = null;
            // A null file arrives when writing the temporary text did not produce a file.
            if (encodedPlainTextFile == null)
            {
                return null;
            }

            // The whole file is read into memory as one string before being turned into a text
            // source.
            var plainTextSource = new PlainTextSource(FileHelper.ReadAllText(encodedPlainTextFile.FullName));
            medium = MigrateDocumentSourceToMedium(plainTextSource,prepareForDocumentUsage);

            if (medium == null)
            {
                return null;
            }

            // The temporary file is deleted only after a medium was created; a failed delete is
            // logged, not thrown, so the medium is still returned.
            if (deleteOrigialFile)
            {
                try
                {
                    encodedPlainTextFile.Delete();
                }
                catch (Exception)
                {
                    BundleModelProcessor.Log.Warn("Failed to delete temporary text file");
                }
            }

            return medium;
        }

        private RENVETIX.ElsaTia.Model.CoreModel.Medium MigrateDocumentSourceToMedium(ISource source, bool prepareForDocumentUsage)
        {
            // Both plain text and docx sources end here: the parameters decide whether the
            // contents are prepared for document usage.
            var textContents = SourceBasedTextContents.FromThreadSafeSource(source);
            var migrationParameters = prepareForDocumentUsage ? MigrateTextContentsParameters.ForDocumentUsage() : MigrateTextContentsParameters.ForNonDocumentUsage();
            // Saves under the ambient transaction's work unit, not under CurrentWorkUnit as the
            // placeholder path does.
            return textContents.Save(ProjectSession, RENVETIX.ElsaTia.Model.Core.WorkUnit.FromAmbientTransaction(), migrationParameters);
        }
    }
}
