/*
 * Saves edited content for an existing text document source and carries its anchored data over to
 * the new version. Execution first notes the version id of the current medium. It then gets the
 * new contents and content mappings from DocumentContents and saves them through
 * BinaryDocumentSaveHelper, whose callback merges the edited stream with the original into a
 * versioned binary document. After a successful save the source points at the new medium and
 * records a modification. If an earlier version existed, quotations and transcript synchro points
 * are remapped from old text positions to new ones, and those whose text vanished are deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.Common.Text;
using Elara = RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Versioning;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Text;
using NLog;
using RangeInt = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text
{
    public sealed class EditDocumentAction : ProjectBusinessAction<Medium, NoExecuteParameters>
    {
        private Source _Source;
        private IDocumentContents _DocumentContents;

        public Source Source
        {
            get => _Source;
            set
            {
                // Null is rejected. Assigning the same reference keeps the existing validation
                // results, while a different instance clears them so rules are checked again.
                Contract.RequiresNotNull(value, "value");

                var changed = !ReferenceEquals(_Source, value);
                _Source = value;

                if (changed)
                {
                    ClearValidationResults();
                }
            }
        }

        public IDocumentContents DocumentContents
        {
            get => _DocumentContents;
            set
            {
                Contract.RequiresNotNull(value, "value");

                var changed = !ReferenceEquals(_DocumentContents, value);
                _DocumentContents = value;

                if (changed)
                {
                    ClearValidationResults();
                }
            }
        }
        /// <summary>
        /// Both values go through the property setters, so nulls are rejected at construction time.
        /// </summary>
        public EditDocumentAction(ProjectSession projectSession, Source source, IDocumentContents documentContents) : base(projectSession)
        {
            Source = source;
            DocumentContents = documentContents;
        }

        protected override BusinessAction.TransactionRequirementEnum TransactionRequirement => 
            BusinessAction.TransactionRequirementEnum.Requires;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            // The negated comparison also counts a null Source or a null Medium as an error, not
            // only a medium type other than Document.
            if (!(Source?.Medium?.MediaType == MediaContentType.Document))
            {
                ValidationErrors.Add(new NotTextDocumentError());
            }
        }

        protected override Medium InternalExecute(
            BusinessAction<Medium, NoExecuteParameters>.BusinessActionExecuteParameters executeParameters)
        {
            // The version id must be read before saving, because Source.Medium is replaced
            // afterwards. It is null when the medium is missing, empty or not a document, and then
            // location migration is skipped.
            var previousVersionId = GetTextDocument(Source?.Medium)?.VersionId;
            var (source, mappings) = DocumentContents.GetContents(Session, executeParameters.WorkUnit);
            // Only contents that implement IValidationFailureDiagnosticInformation provide a
            // callback; otherwise it is null.
            var diagnosticInfoCallback = (DocumentContents as IValidationFailureDiagnosticInformation)
                ?.GetCallback();
            
            var medium = BinaryDocumentSaveHelper.SaveDocument(
                source, 
                Session, 
                executeParameters.WorkUnit, 
                MigrateTextContentsParameters.ForDocumentUsage(),
                (_, documentStream) =>
                {
                    // The save callback turns the edited stream into a versioned document by
                    // merging it with the original content.
                    ConvertToVersionedDocument(documentStream, mappings, diagnosticInfoCallback);
                },
                false,
                out var _);


            if (medium == null)
            {
                return null;
            }

            // The source is changed only after a save that produced a medium; a null medium
            // returns early and leaves Source untouched.
            Source.Medium = medium;

            Source.RecordModification(Author);
            Source.RaisePropertyChanged(nameof(Source.CreationOrModificationTimestamp));

            if (previousVersionId != null)
            {
                MigrateLocations(medium, executeParameters.WorkUnit, previousVersionId.Value);
            }

            return medium;


        }

        private void ConvertToVersionedDocument(Stream editedDocumentStream, IEnumerable<ContentMapping> contentMappings, Func<string> diagnosticInfoCallback)
        {
            // The callback is a static on VersionedDocument, so it is swapped only for the merge.
            // The finally block restores the old one even if the merge throws.
            var oldCallback = VersionedDocument.ValidationFailureDiagnosticInformationCallback;
            VersionedDocument.ValidationFailureDiagnosticInformationCallback = diagnosticInfoCallback;
            try
            {
                WithOriginalDocumentStream(originalDocumentStream =>
                {
                    // With no original content, the callback writes no versioning data into the
                    // edited stream.
                    if (originalDocumentStream != null)
                    {
                        // The versioned document is built from the edited and original streams,
                        // the content mappings are applied, and the using block disposes it
                        // afterwards.
                        using (var definition = EditingServices.CreateVersionedBinaryDocument(editedDocumentStream, originalDocumentStream, true))
                        {
                            definition.Map(contentMappings);
                        }
                    }

                });
            }
            finally
            {
                VersionedDocument.ValidationFailureDiagnosticInformationCallback = oldCallback;
                
            }
        }

        /// <summary>
        /// Passes the action a readable stream of the current medium's content. When the accessor
        /// prefers files, the file is opened and closed around the action; otherwise the accessor's
        /// own stream is used.
        /// </summary>
        private void WithOriginalDocumentStream(Action<Stream> action)
        {
            var medium = Source.Medium;

            if (medium != null && medium.HasContent &&
                medium.MediaType == MediaContentType.Document)
            {
                var accessor = Session.GetDocumentContentAccessor(medium);
                if (accessor.PreferFile)
                {
                    accessor.ReadAccessFile(file =>
                    {
                        using (var stream = file.OpenRead())
                        {
                            action(stream);
                        }
                    });
                }
                else
                {
                    accessor.ReadAccessStream(stream =>
                    {
                        action(stream);
                    });
                }
            }
            else
            {
                // A missing, empty or non-document medium gives the action null instead of a
                // stream.
                action(null);
            }
        }

        /// <summary>
        /// Loads the current medium as an analytics document. It returns null under the same three
        /// conditions as WithOriginalDocumentStream.
        /// </summary>
        private Elara.Document GetTextDocument(Medium medium)
        {
            if (medium == null)
            {
                return null;
            }

            if (!medium.HasContent)
            {
                return null;
            }

            if (medium.MediaType != MediaContentType.Document)
            {
                return null;
            }

            Elara.Document document = null;
            
            var accessor = Session.GetDocumentContentAccessor(medium);
            if (accessor.PreferFile)
            {
                accessor.ReadAccessFile(file => 
                    document = Elara.Document.FromStream(file.OpenRead()));
            }
            else
            {
                accessor.ReadAccessStream(stream => 
                    document = Elara.Document.FromStream(stream));
            }

            return document;
        }

        /// <summary>
        /// The new medium is read twice. The versioned view finds the previous version and maps old
        /// ranges through it. The analytics view turns the mapped ranges into code-unit locations
        /// in the edited text.
        /// </summary>
        private void MigrateLocations(Medium newMedium, WorkUnit workUnit, Guid previousVersionId)
        {
            var accessor = Session.GetDocumentContentAccessor(newMedium);

            VersionedDocument sourceDocument = null;
            accessor.ReadAccessStream(stream => sourceDocument = BinaryVersionedDocument.FromStream(stream));

            Elara.Document editedDocument = null;
            accessor.ReadAccessStream(stream => 
                editedDocument = Elara.Document.FromStream(stream));

            var previousVersion = sourceDocument.GetVersion(previousVersionId);

            Log.Trace(() => $" -->> Converting quotations for document");
            foreach (var layer in Source.Layers)
            {
                // The loop runs over a copy of the quotations, so the delete action can change
                // layer.Quotations without disturbing it.
                foreach (var quotation in layer.Quotations.ToArray())
                {
                    Log.Trace(() => $"..retriving quotation location {(object)(quotation.Source as Document)?.Number ?? (quotation.Source as Memo)?.Name ?? string.Empty}:{quotation.Number}");
                    var textHasChanged = false;
                    var location = ConvertQuotationLocation(
                        sourceDocument,
                        editedDocument,
                        newMedium,
                        previousVersion,
                        quotation.Location, out textHasChanged);

                    // A null location means the quotation had no text location or its text no
                    // longer maps to any code units, so the quotation is deleted.
                    if (location != null)
                    {
                        Log.Trace(() => "..applying location");
                        quotation.Location = location;
                        if (textHasChanged)
                        {
                            Log.Trace(() => " >> updating plain text on quotation");

                            // The plain text is rebuilt from the new location only when the
                            // mapping reported a change. It is then cut to a conforming name of at
                            // most DefaultMaxLength.
                            var text = GetText(location, quotation, Session);
                            var name = new EntityNamingRule(true,
                                    QuotationPlaintextRule.DefaultMaxLength)
                                { Name = text }.ConformingName;

                            quotation.PlainText = name;
                            Log.Trace(() => " << updated plain text on quotation");
                        }
                    }
                    else
                    {
                        Log.Trace(() =>
                            $"..deleting quotation {(object)(quotation.Source as Document)?.Number ?? (quotation.Source as Memo)?.Name ?? string.Empty}:{quotation.Number} (has no location any more)");
                        var deleteAction = new DeleteQuotationsAction(Session, new[] { quotation });
                        deleteAction.Execute(workUnit);

                    }
                    

                }
            }

            Log.Trace(() => $" <<-- Converting quotations for document");
            // Only transcript Documents with synchro points get their synchro points remapped.
            if (Source is Document document)
            {
                if (document.IsTranscript && document.TranscriptExtension?.SynchroPoints != null)
                {
                    foreach (var synchroPoint in document.TranscriptExtension.SynchroPoints)
                    {
                        var location = ConvertSynchroPointLocation(
                            sourceDocument,
                            editedDocument,
                            newMedium,
                            previousVersion,
                            synchroPoint.TextLocation);

                        if (location != null)
                        {
                            synchroPoint.TextLocation = location;
                        }
                        else
                        {
                            var deleteAction = new DeleteSynchroPointAction(Session, synchroPoint);
                            // The delete runs only if the action is valid; otherwise the synchro
                            // point keeps its old location.
                            if (deleteAction.IsValid(workUnit))
                            {
                                deleteAction.Execute(workUnit);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Reads the text under the location in the quotation's source medium, up to its end.
        /// .Result blocks until the service finishes, and a null iterator gives an empty string.
        /// </summary>
        private string GetText(ILocation location, Quotation quotation, ProjectSession session)
        {
            var parameters = new TextualContentIteratorService.Parameters
            {
                LimitingLocation = location,
                Medium = quotation.Source.Medium,
            };

            var contentIterator = TextualContentIteratorService.Execute(session, parameters).Result;
            
            if (contentIterator == null)
            {
                return string.Empty;
            }

            return contentIterator.UpToEnd();
        }

        /// <summary>
        /// Non-text locations give null. If the range mapping reports no change, the original
        /// location object is returned as is. Otherwise the mapped range is converted to code units
        /// in the edited document, and a zero-length result gives null, which leads the caller to
        /// delete the quotation.
        /// </summary>
        private static TextLocation ConvertQuotationLocation(
            VersionedDocument sourceDocument,
            Elara.Document editedDocument,
            Medium newMedium,
            DocumentVersion previousVersion,
            Location location, out bool textHasChanged)
        {
            newMedium.ParameterNotUsed();

            textHasChanged = false;

            if (!(location is TextLocation textLocation))
            {
                return null;
            }

            var textRange = textLocation.TextRange;
            textRange = sourceDocument.TextRangeFromVersion(textRange, previousVersion, ref textHasChanged);

            if (textHasChanged)
            {
                var codeUnitsRange = editedDocument.CodeUnitRangeForTextRange(textRange);
                if (codeUnitsRange.Length <= 0)
                {
                    return null;
                }

                return editedDocument.TextLocationCodeUnitRange(codeUnitsRange);
            }

            return textLocation;
        }

        /// <summary>
        /// A collapsed range is a single position and is mapped by its start. Any mapping marked
        /// deleted gives null, but a zero-length result is kept, because a point has no length. A
        /// non-collapsed range is always remapped, and it gives null when it maps to zero code
        /// units.
        /// </summary>
        private static TextLocation ConvertSynchroPointLocation(
            VersionedDocument sourceDocument,
            Elara.Document editedDocument,
            Medium newMedium,
            DocumentVersion previousVersion,
            Location location)
        {
            newMedium.ParameterNotUsed();

            if (!(location is TextLocation textLocation))
            {
                return null;
            }

            var textRange = textLocation.TextRange;
            RangeInt codeUnitsRange;
            if (textRange.IsCollapsed)
            {
                var position = sourceDocument.TextPositionFromVersion(textRange.Start, previousVersion, out var mappings);
                if (mappings.Any(m => m.IsDeleted))
                {
                    return null;
                }

                textRange = new TextRange(position, position);
                codeUnitsRange = editedDocument.CodeUnitRangeForTextRange(textRange);
            }
            else
            {
                
                textRange = sourceDocument.TextRangeFromVersion(textRange, previousVersion);
               
                codeUnitsRange = editedDocument.CodeUnitRangeForTextRange(textRange);
                if (codeUnitsRange.Length <= 0)
                {
                    return null;
                }
            }

            return editedDocument.TextLocationCodeUnitRange(codeUnitsRange);



        }

        private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();
    }

    /// <summary>
    /// InternalCheckRules adds this error when the source's medium is not a text document.
    /// </summary>
    public class NotTextDocumentError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.NotTextDocumentError__This_is_not_a_text_document〳Period〵_Only_text_documents.UiString();
    }
}
