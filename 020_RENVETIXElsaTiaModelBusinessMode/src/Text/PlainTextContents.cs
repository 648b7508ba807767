/*
 * Text contents holding one plain string, saved as a one-paragraph document with a single text
 * run. Save with a session goes through BinaryDocumentSaveHelper to create a medium. Save with a
 * stream writes the same document straight to that stream, without a migration or work unit. A
 * DesiredFontHeight of -1 means the default character style.
 */
using System.IO;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.Services;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Text
{
    public class PlainTextContents : ITextContents
    {
        public string Text { get; set; }
        public double DesiredFontHeight { get; set; } = -1;

        public PlainTextContents(string text)
        {
            Text = text;
            DesiredFontHeight = -1;
        }
        
        public PlainTextContents(string text, double desiredFontHeight)
        {
            Text = text;
            DesiredFontHeight = desiredFontHeight;
        }

        /// <summary>
        /// Null and empty strings count as empty; a string of only whitespace does not.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(Text);

        public Medium Save(ProjectSession session, WorkUnit workUnit, MigrateTextContentsParameters migrateTextContentsParameters)
        {
            return BinaryDocumentSaveHelper.SaveDocument(CreateSource( migrateTextContentsParameters.UsedForDocument ), session, workUnit, migrateTextContentsParameters);
        }

        public void Save(Stream output, bool forDocument = false)
        {
            var saveParameters = new BinaryDocumentDestinationParameters();
            // Default destination parameters, so no image converter is set for this direct write.
            var destination = new BinaryDocumentDestination(output, forDocument, saveParameters);
            var source = CreateSource(forDocument);
            source.Emit(new DocumentBuilder(destination, "Untitled"));
        }

        private ISource CreateSource(bool forDocument)
        {
            return new GenericSource(
                builder =>
                {
                    // Document-bound output needs a version id, so a copy with a valid one is
                    // started; TargetDocumentParameters is left unchanged.
                    if (forDocument)
                    {
                        builder.StartDocument(TargetDocumentParameters.CopyWithValidVersionId());
                    }
                    else
                    {
                        builder.StartDocument(TargetDocumentParameters);
                    }
                    builder.StartParagraph(RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle.Default);

                    CharacterStyle style = CharacterStyle.Default;
                    // Any other value, e.g. 12, gives the default font family at
                    // FontSize.FromPoints(12); -1 keeps CharacterStyle.Default.
                    if (DesiredFontHeight != -1)
                    {
                        style = new CharacterStyle(FontFamily.Default, FontSize.FromPoints(DesiredFontHeight));
                    }

                    // A null Text still produces a run, with empty text.
                    builder.EmitTextRun(style, Text ?? string.Empty);

                    builder.EndDocument();
                });
        }

        public DocumentParameters TargetDocumentParameters { get; set; }

        public void AddTargetDocumentMetaInformation(string name, string value)
        {
            Contract.RequiresNotEmptyOrWhiteSpace(name, nameof(name));
            // Each call replaces the parameters with a copy that has one more entry.
            TargetDocumentParameters = TargetDocumentParameters.CopyWithAdditionalMetaInformation(name, value);
        }
    }
}
