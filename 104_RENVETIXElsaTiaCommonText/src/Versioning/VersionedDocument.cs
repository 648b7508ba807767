/*
 * Maps text ranges and positions from any earlier document version into the current one by walking
 * the chain of versions, one step at a time, through each version's FromThisVersionToNextVersion.
 * The nested storage type collects the content mappings between an original and an edited
 * document, each keyed by its code-unit range in the original. Those mappings are checked when the
 * version is finalized: sort, validate, then hand off to the subclass worker. Validation requires
 * the mappings to tile both documents exactly, with lengths that match each mapping's kind, and
 * failures carry a diagnostic dump of both documents' structure.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using static RENVETIX.ElsaTia.Common.Text.Editing.EditingServices;
using static RENVETIX.ElsaTia.DebugSupport.StringExtensions;

namespace RENVETIX.ElsaTia.Common.Text.Versioning
{
    /// <summary>
    /// Base for documents whose version history comes from a factory supplied by the subclass; the
    /// last entry of that history is treated as the current version.
    /// </summary>
    public abstract class VersionedDocument
    {
        /// <summary>
        /// Gets the current document version as the last element of 
        /// <see cref="DocumentVersions">DocumentVersions</see>.
        /// </summary>
        public DocumentVersion CurrentVersion => DocumentVersions[DocumentVersions.Count - 1];

        /// <summary>
        /// Gets the versioning information including the mappings from one version to the other.
        /// </summary>
        public IReadOnlyList<DocumentVersion> DocumentVersions { get; }

        protected VersionedDocument(Func<VersionedDocument, IReadOnlyList<DocumentVersion>> documentVersionsFactory)
        {
            Contract.RequiresNotNull(documentVersionsFactory, nameof(documentVersionsFactory));
            // The factory receives this object while base construction is still running, so any
            // state set in a derived constructor body is not yet assigned when the factory runs.
            DocumentVersions = documentVersionsFactory(this);
        }

        public DocumentVersion GetVersion(Guid id)
        {
            // Searches newest to oldest, so if two versions share an id the later one wins; an id
            // with no match ends in the exception below.
            for (int i = DocumentVersions.Count - 1; i >= 0; --i)
            {
                if (DocumentVersions[i].Id == id)
                {
                    return DocumentVersions[i];
                }
            }

            throw new ArgumentOutOfRangeException(nameof(id));
        }

        /// <summary>
        /// Maps a text range from a previous version into the content equivalent in the latest document version. Not all content ranges may be representable
        /// in the latest version, in which case the smallest text range that carries semantics for the requested text range is returned.
        /// </summary>
        public TextRange TextRangeFromVersion(TextRange range, DocumentVersion sourceVersion)
        {
            Contract.RequiresNotNull(sourceVersion, nameof(sourceVersion));
            TextRange answer = range;
            // Each pass maps the range one version forward and then steps to the next version, so
            // a source two versions behind takes two hops; if the source is already current, the
            // range comes back unchanged.
            while (!sourceVersion.IsCurrentVersion)
            {
                answer = sourceVersion.FromThisVersionToNextVersion(answer); 
                sourceVersion = sourceVersion.NextVersion;
            }
            return answer;
        }

        /// <summary>
        /// Maps a text position from a previous version into the content equivalent in the latest document version. Not all content ranges may be representable
        /// in the latest version, in which case the smallest text range that carries semantics for the requested text position is returned.
        /// </summary>
        public TextPosition TextPositionFromVersion(TextPosition position, DocumentVersion sourceVersion)
        {
            // The cast to a nullable array selects the private overload and means no per-step
            // mappings are recorded.
            return TextPositionFromVersion(position, sourceVersion, (ContentMapping[]?)null);
        }

        public TextPosition TextPositionFromVersion(TextPosition position, DocumentVersion sourceVersion, out ContentMapping[] mappings)
        {
            Contract.RequiresNotNull(sourceVersion, nameof(sourceVersion));

            int count = 0;
            // Counts the hops to the current version first, so the array is sized exactly; for
            // example, a source two versions back gives count 2 and two recorded mappings.
            for (DocumentVersion dv = sourceVersion; !dv.IsCurrentVersion; dv = dv.NextVersion)
            {
                ++count;
            }
            mappings = new ContentMapping[count];
            // The filled array is ordered oldest hop first: entry 0 maps the source version to its
            // successor.
            return TextPositionFromVersion(position, sourceVersion, mappings);
        }

        /// <summary>
        /// Maps a text position from a previous version into the content equivalent in the latest document version. Not all content ranges may be representable
        /// in the latest version, in which case the smallest text range that carries semantics for the requested text position is returned.
        /// </summary>
        private TextPosition TextPositionFromVersion(TextPosition position, DocumentVersion sourceVersion, ContentMapping[]? mappings)
        {
            Contract.RequiresNotNull(sourceVersion, nameof(sourceVersion));

            var mappingIndex = 0;
            TextPosition answer = position;
            while (!sourceVersion.IsCurrentVersion)
            {
                // The mapping that produced this step's result is captured so callers of the out
                // overload can inspect every hop.
                answer = sourceVersion.FromThisVersionToNextVersion(answer, out ContentMapping mapping);
                sourceVersion = sourceVersion.NextVersion;
                if (mappings != null)
                {
                    mappings[mappingIndex++] = mapping;
                }
            }
            return answer;
        }

        /// <summary>
        /// Gets or sets a callback that may be set temporarily while policy validation tests are being run in the context of an exeption
        /// being logged and its associated [hopefully] useful diagnostic text being dumped to the log file. 
        /// </summary>
        public static Func<string> ValidationFailureDiagnosticInformationCallback { get; set; }

        /// <summary>
        /// Holds one version step from an original document to an edited one, collecting its
        /// content mappings and checking that they fully cover both documents before the version is
        /// finalized.
        /// </summary>
        internal abstract class VersionedDocumentStorage : IVersionedDocumentStorage, IDisposable, ContentMappingException.IDiagnosticProvider
        {
            // Specific Versioned Documents should have the core information they need... 
            protected readonly RENVETIX.ElsaTia.Common.Text.Analytics.Document EditedDocument;
            /// <summary>
            /// The document the edit started from; mapping ranges are measured in its code units
            /// when they are collected.
            /// </summary>
            protected readonly RENVETIX.ElsaTia.Common.Text.Analytics.Document OriginalDocument;
            /// <summary>
            /// Each entry pairs a mapping with its code-unit range in the original document; the
            /// list is in insertion order until FinalizeVersion sorts it.
            /// </summary>
            protected IReadOnlyList<(ContentMapping, Range)> ContentMappings => _ContentMappings;

            public abstract void Dispose();
            public abstract Guid[] GetVersionIds();
            protected abstract void FinalizeVersionWorker();

            /// <summary>
            /// Id of the edited document's version; the diagnostic dump labels it as the edited
            /// side, and only this id is accepted by FinalizeVersion.
            /// </summary>
            public Guid CurrentVersionId { get; }
            /// <summary>
            /// Id of the original document's version, shown against the original side in the
            /// diagnostic dump.
            /// </summary>
            public Guid PreviousVersionId { get; }
            private readonly List<(ContentMapping, Range)> _ContentMappings = new List<(ContentMapping, Range)>();

            public VersionedDocumentStorage(RENVETIX.ElsaTia.Common.Text.Analytics.Document editedDocument, RENVETIX.ElsaTia.Common.Text.Analytics.Document originalDocument,
                Guid currentVersionId, Guid previousVersionId)
            {
                Contract.RequiresNotNull(editedDocument, nameof(editedDocument));
                Contract.RequiresNotNull(originalDocument, nameof(originalDocument));

                EditedDocument = editedDocument;
                OriginalDocument = originalDocument;
                CurrentVersionId = currentVersionId;
                PreviousVersionId = previousVersionId;
            }

            public virtual void Map(ContentMapping mapping)
            {
                var range = mapping.OriginalTextRange;
                // The text range is converted to original-document code units here, because
                // sorting and the coverage check both work in those units.
                var codeUnitRange = OriginalDocument.CodeUnitRangeForTextRange(range);
                _ContentMappings.Add((mapping, codeUnitRange));
            }

            public void FinalizeVersion(Guid versionId)
            {
                // Only the version this storage was built for may be finalized; any other id
                // throws before anything is sorted.
                if (CurrentVersionId != versionId)
                {
                    throw new InvalidOperationException();
                }

                // Sorting by original code-unit range must come before validation, which walks the
                // ranges left to right; the subclass worker runs only if validation does not
                // throw.
                _ContentMappings.Sort((a, b) => a.Item2.CompareTo(b.Item2));
                ValidateMappings();
                FinalizeVersionWorker();
            }

            /// <summary>
            /// Validates the content mappings to ensure coverage and proper order in both documents. Throws exceptions (for now) if inconsistencies are found.
            /// </summary>
            protected virtual void ValidateMappings()
            {
                // First checks coverage of the original document, then rebuilds each mapping's
                // range in edited-document code units for the length checks and a second coverage
                // pass.
                ValidateMappings(OriginalDocument, _ContentMappings);
                (ContentMapping, Range)[] editedDocumentMappings = new (ContentMapping, Range)[_ContentMappings.Count];
                for (int i = 0; i < editedDocumentMappings.Length; ++i)
                {
                    var contentMapping = _ContentMappings[i].Item1;
                    var textRange = contentMapping.EditedTextRange;
                    var codeUnitRange = EditedDocument.CodeUnitRangeForTextRange(textRange);
                    editedDocumentMappings[i] = (contentMapping, codeUnitRange);
                    var originalDocumentMappedLength = _ContentMappings[i].Item2.Length;
                    var editedDocumentMappedLength = codeUnitRange.Length;

                    // Deleted content exists only in the original, so only the original length is
                    // checked; added content is checked only against the edited length, and
                    // matched content against both. Text content is expected to span TextLength
                    // code units, other content AtomicRunLength.
                    if (contentMapping.IsDeleted)
                    {
                        var expectedMappedLength = contentMapping.IsDeletedTextContent ? contentMapping.TextLength : contentMapping.AtomicRunLength;
                        if (expectedMappedLength != originalDocumentMappedLength)
                        {
                            throw new ContentMappingException(this,
                                string.Format("The original and edited document must be mapped correctly. The mapping {0} should have " +
                                    "length {1} in the original document.", contentMapping, originalDocumentMappedLength));
                        }
                    }
                    else if (contentMapping.IsAdded)
                    {
                        var expectedMappedLength = contentMapping.IsAddedTextContent ? contentMapping.TextLength : contentMapping.AtomicRunLength;
                        if (expectedMappedLength != editedDocumentMappedLength)
                        {
                            throw new ContentMappingException(this,
                                string.Format("The original and edited document must be mapped correctly. The mapping {0} should have " +
                                    "length {1} in the edited document.", contentMapping, editedDocumentMappedLength));
                        }
                    }
                    else
                    {
                        var expectedMappedLength = contentMapping.IsMatchingTextContent ? contentMapping.TextLength : contentMapping.AtomicRunLength;
                        if (expectedMappedLength != originalDocumentMappedLength)
                        {
                            throw new ContentMappingException(this,
                                string.Format("The original and edited document must be mapped correctly. The mapping {0} should have " +
                                    "length {1} in the original document.", contentMapping, originalDocumentMappedLength));
                        }
                        if (expectedMappedLength != editedDocumentMappedLength)
                        {
                            throw new ContentMappingException(this,
                                string.Format("The original and edited document must be mapped correctly. The mapping {0} should have " +
                                    "length {1} in the edited document.", contentMapping, editedDocumentMappedLength));
                        }
                    }
                }
                // Mappings sorted by original position need not be in order in the edited
                // document, so they are sorted again by edited range before its coverage check.
                Array.Sort(editedDocumentMappings, (a, b) => a.Item2.CompareTo(b.Item2));
                ValidateMappings(EditedDocument, editedDocumentMappings);
            }

            private void ValidateMappings(RENVETIX.ElsaTia.Common.Text.Analytics.Document document, IReadOnlyList<(ContentMapping, Range)> contentMappings)
            {
                int index = 0;
                foreach (var item in contentMappings)
                {
                    var range = item.Item2;
                    // Each range must start exactly where the previous one ended: ranges starting
                    // at 0 with length 3, then at 3 with length 5, pass and leave index at 8,
                    // while a gap or overlap throws.
                    if (index != range.Start)
                    {
                        throw new ContentMappingException(this,
                            string.Format("The original and edited document must be mapped entirely. There is some mismatch between code unit index " +
                            "{0} and " +
                                "{1} in the edited document.", index, range.Start));
                    }
                    index += range.Length;
                }

                // The ranges must reach the document's end; with no mappings at all this passes
                // only for a document of zero code units.
                if (index != document.CodeUnitLength)
                {
                    throw new ContentMappingException(this,
                        string.Format("The original and edited document must be mapped entirely. There is some mismatch between code unit index {0} and " +
                            "the end of the edited document.", index));
                }
            }

            /// <summary>
            /// Emits information useful for diagnosing content mapping validation failures.
            /// </summary>
            public string GetDiagnosticText()
            {
                StringBuilder sb = new StringBuilder();
                EmitDocumentInfo(sb, NlsNeutral("Original"), PreviousVersionId, OriginalDocument);
                EmitDocumentInfo(sb, NlsNeutral("Edited"), CurrentVersionId, EditedDocument);

                // The static callback is optional; its text is appended only when it is set and
                // returns something non-empty.
                string? ExtraInfo = VersionedDocument.ValidationFailureDiagnosticInformationCallback?.Invoke();
                if (!string.IsNullOrEmpty(ExtraInfo))
                {
                    sb.AppendLine("============= Additional Info =============\n" + ExtraInfo);
                }
                return sb.ToString();
            }

            private static void EmitDocumentInfo(StringBuilder sb, string title, Guid versionId, RENVETIX.ElsaTia.Common.Text.Analytics.Document document)
            {
                sb.AppendLine(string.Format("========= {0} ========= Ver: {1} =========", title, versionId));
                // A null document gets only its header line.
                if (document == null)
                {
                    return;
                }
                sb.AppendLine(string.Format("{0}", document.VersionId));
                // The document itself is listed first, then each paragraph indented four spaces
                // and each paragraph's content indented eight, giving a three-level outline.
                EmitContentInfo(sb, document, string.Empty);
                foreach (var paragraph in document.Paragraphs)
                {
                    EmitContentInfo(sb, paragraph, NlsNeutral("    "));
                    foreach (var content in paragraph.Content)
                    {
                        EmitContentInfo(sb, content, NlsNeutral("        "));
                    }
                }
            }

            private static void EmitContentInfo(StringBuilder sb, IContent content, string padding)
            {
                if (content == null)
                {
                    return;
                }
                // One line per item: padding, text range, code-unit range in parentheses, and the
                // runtime type name, so mismatched ranges can be matched to the content that owns
                // them.
                sb.AppendLine(string.Format("{0}{1} ({2}) : {3}", padding, content.TextRange, content.CodeUnitRange, content.GetType().Name));
            }
        }
    }
}
