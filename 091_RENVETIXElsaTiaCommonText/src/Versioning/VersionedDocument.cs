/*
 * Keeps an ordered chain of document versions, the last being current, and carries text ranges and
 * positions from an older version forward one step at a time until the current version. The nested
 * storage collects content mappings between an original document (the previous version) and an
 * edited one (the current version). Mappings can be added in any order through Map.
 * FinalizeVersion then sorts them, checks that their spans exactly tile both documents with
 * matching lengths, and only then runs the subclass worker. The storage passes itself to the
 * mapping exception factories, so failures can report a dump of both documents.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common.Text.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.Versioning
{
    public abstract class VersionedDocument
    {
        #region Static members

        /// <summary>
        /// Shared by all instances and read only when diagnostic text is built; if it is null or
        /// returns null or empty text, no extra section is written.
        /// </summary>
        public static Func<string> ValidationFailureDiagnosticInformationCallback
        {
            get;
            set;
        }

        #endregion

        #region Inner Types
        /// <summary>
        /// Holds the mappings for one version step, each paired with its code-unit span in the
        /// original document.
        /// </summary>
        internal abstract class VersionedDocumentStorage : EditingServices.IVersionedDocumentStorage,
            IDisposable, ContentMappingException.IDiagnosticProvider
        {
            protected abstract void FinalizeVersionWorker();

            public Guid CurrentVersionId { get; }
            public Guid PreviousVersionId { get; }
            protected readonly Document EditedDocument;
            protected readonly Document OriginalDocument;
            /// <summary>
            /// The original span is computed once in Map and cached, so sorting and validation
            /// reuse it without converting text ranges again.
            /// </summary>
            private readonly List<(ContentMapping mapping, Range spanInOriginal)> _ContentMappings = new();
            protected IReadOnlyList<(ContentMapping mapping, Range spanInOriginal)> ContentMappings => _ContentMappings;

            public VersionedDocumentStorage(Document editedDocument, Document originalDocument, Guid currentVersionId, Guid previousVersionId)
            {
                Contract.RequiresNotNull(editedDocument, nameof(editedDocument));
                Contract.RequiresNotNull(originalDocument, nameof(originalDocument));

                EditedDocument = editedDocument;
                OriginalDocument = originalDocument;
                CurrentVersionId = currentVersionId;
                PreviousVersionId = previousVersionId;
            }

            /// <summary>
            /// Converts the mapping's original text range into code units right away and appends
            /// it; nothing is checked here, so gaps, overlaps and duplicates only surface in
            /// FinalizeVersion.
            /// </summary>
            public virtual void Map(ContentMapping mapping)
            {
                var originalRange = mapping.OriginalTextRange;
                var originalCodeUnitRange = OriginalDocument.CodeUnitRangeForTextRange(originalRange);
                _ContentMappings.Add((mapping, originalCodeUnitRange));
            }

            /// <summary>
            /// Only the storage's own current version id is accepted. Sorting must come first
            /// because the coverage walk expects spans in order, and the worker runs only if
            /// validation did not throw.
            /// </summary>
            public void FinalizeVersion(Guid versionId)
            {
                if (CurrentVersionId != versionId)
                    throw new InvalidOperationException();
                _ContentMappings.Sort((a, b) => a.spanInOriginal.CompareTo(b.spanInOriginal));
                ValidateMappings();
                FinalizeVersionWorker();
            }

            /// <summary>
            /// Checks coverage of the original, then checks each mapping's length, building its
            /// edited span along the way, and finally checks coverage of the edited document using
            /// those spans sorted on their own.
            /// </summary>
            protected virtual void ValidateMappings()
            {
                ValidateMappings(OriginalDocument, _ContentMappings);

                var contentMappings = new (ContentMapping, Range)[_ContentMappings.Count];
                for (int i = 0; i < contentMappings.Length; ++i)
                {
                    var (contentMapping, spanInOriginal) = _ContentMappings[i];
                    var spanInEdited = EditedDocument.CodeUnitRangeForTextRange(contentMapping.EditedTextRange);
                    contentMappings[i] = (contentMapping, spanInEdited);
                    // For the checks below, text content uses TextLength and anything else uses
                    // AtomicRunLength. Deleted mappings are compared only with the original span,
                    // added ones only with the edited span, and all others with both.
                    var commonLength = spanInOriginal.Length;
                    // We know that a content mapping cannot be both deleted and added at once.
                    // Therefore, we check whether either `Original` length or `Edited` length
                    // matches the mapping lengths of the text.
                    var deleted = contentMapping.IsDeleted;
                    var added = contentMapping.IsAdded;
                    if (deleted)
                    {
                        var mappingLength = contentMapping switch
                        {
                            { IsDeletedTextContent: true } => contentMapping.TextLength,
                            var _ => contentMapping.AtomicRunLength,
                        };
                        if (mappingLength != commonLength)
                            throw ContentMappingException.ForIncorrectMappingWithLengthMismatchAgainstOriginalDocument(this, contentMapping, commonLength);
                    }
                    else if (added)
                    {
                        var mappingLength = contentMapping switch
                        {
                            { IsAddedTextContent: true } => contentMapping.TextLength,
                            var _ => contentMapping.AtomicRunLength,
                        };
                        commonLength = spanInEdited.Length;
                        if (mappingLength != commonLength)
                            throw ContentMappingException.ForIncorrectMappingWithLengthMismatchAgainstEditedDocument(this, contentMapping, commonLength);
                    }
                    else
                    {
                        // Example: a matching text mapping with TextLength 5 passes only if both
                        // its original and edited spans are 5 code units long. An edited span of 4
                        // throws the edited-document length error.
                        var mappingLength = contentMapping switch
                        {
                            { IsMatchingTextContent: true } => contentMapping.TextLength,
                            var _ => contentMapping.AtomicRunLength,
                        };
                        if (mappingLength != commonLength)
                            throw ContentMappingException.ForIncorrectMappingWithLengthMismatchAgainstOriginalDocument(this, contentMapping, commonLength);

                        commonLength = spanInEdited.Length;
                        if (mappingLength != commonLength)
                            throw ContentMappingException.ForIncorrectMappingWithLengthMismatchAgainstEditedDocument(this, contentMapping, commonLength);
                    }
                }
                // The spans are sorted again because the coverage walk needs the edited spans in
                // ascending order, not in the order of the original.
                Array.Sort(contentMappings, (a, b) => a.Item2.CompareTo(b.Item2));
                ValidateMappings(EditedDocument, contentMappings);
            }

            /// <summary>
            /// Each span must start exactly where the previous one ended, beginning at 0, and the
            /// total must equal the document's code-unit length. Example: spans starting at 0 with
            /// length 3 and at 3 with length 4 pass for a 7-unit document. A second span starting
            /// at 4 fails (expected 3), and the same spans fail in an 8-unit document at the end
            /// check. An empty list passes only for an empty document.
            /// </summary>
            private void ValidateMappings(Document document, IReadOnlyList<(ContentMapping, Range)> contentMappings)
            {
                var expectedStart = 0;
                foreach (var (contentMapping, spanInDocument) in contentMappings)
                {
                    var start = spanInDocument.Start;
                    if (expectedStart != start)
                        throw ContentMappingException.ForIncompleteMappingWithMismatchAtSpecialIndexForStartOfRange(this, expectedStart, start);
                    expectedStart += spanInDocument.Length;
                }
                if (expectedStart != document.CodeUnitLength)
                    throw ContentMappingException.ForIncompleteMappingWithMismatchAtSpecialIndexAtEnd(this, expectedStart);
            }

            /// <summary>
            /// Builds the text reported with a mapping exception: the original under the previous
            /// version id, the edited document under the current one, then any callback text in its
            /// own section.
            /// </summary>
            public string GetDiagnosticText()
            {
                var sb = new StringBuilder();
                EmitDocumentInfo(sb, "Original".NlsNeutral(), PreviousVersionId, OriginalDocument);
                EmitDocumentInfo(sb, "Edited".NlsNeutral(), CurrentVersionId, EditedDocument);
                var additionalInfo = ValidationFailureDiagnosticInformationCallback?.Invoke();
                if (!string.IsNullOrEmpty(additionalInfo))
                    sb.AppendLine($"============= Additional Info =============\n{additionalInfo}");
                return sb.ToString();
            }

            /// <summary>
            /// The header is always written, even for a null document. After it come the document's
            /// version id and its own line, then each paragraph indented four spaces with its
            /// contents indented eight.
            /// </summary>
            private static void EmitDocumentInfo(StringBuilder sb, string title, Guid versionId, Document document)
            {
                sb.AppendLine($"========= {title} ========= Ver: {versionId} =========");
                if (document is null)
                    return;
                sb.AppendLine($"{document.VersionId}");
                EmitContentInfo(sb, document, string.Empty);
                foreach (var paragraph in document.Paragraphs)
                {
                    EmitContentInfo(sb, paragraph, "    ".NlsNeutral());
                    foreach (var content in paragraph.Content)
                        EmitContentInfo(sb, content, "        ".NlsNeutral());
                }
            }

            /// <summary>
            /// Writes one line per element: text range, code-unit range in parentheses, and runtime
            /// type name. Null entries are skipped.
            /// </summary>
            private static void EmitContentInfo(StringBuilder sb, IContent content, string padding)
            {
                if (content is null)
                    return;
                sb.AppendLine($"{padding}{content.TextRange} ({content.CodeUnitRange}) : {content.GetType().Name}");
            }

            public abstract Guid[] GetVersionIds();

            public abstract void Dispose();
        }
        #endregion

        #region Construction

        /// <summary>
        /// The factory receives this instance so the versions can refer back to it. It runs during
        /// base construction, before any derived constructor body.
        /// </summary>
        protected VersionedDocument(Func<VersionedDocument, IReadOnlyList<DocumentVersion>> documentVersionsFactory)
        {
            Contract.RequiresNotNull(documentVersionsFactory, nameof(documentVersionsFactory));

            DocumentVersions = documentVersionsFactory(this);
        }

        #endregion

        #region Public Interface

        public IReadOnlyList<DocumentVersion> DocumentVersions
        {
            get;
        }

        /// <summary>
        /// Assumes the factory produced at least one version.
        /// </summary>
        public DocumentVersion CurrentVersion => DocumentVersions[^1];

        /// <summary>
        /// Searches from newest to oldest, so a duplicate id resolves to the latest version; an
        /// unknown id throws ArgumentOutOfRangeException.
        /// </summary>
        public DocumentVersion GetVersion(Guid id)
        {
            for (int i = DocumentVersions.Count - 1; i >= 0; --i)
            {
                if (DocumentVersions[i].Id == id)
                    return DocumentVersions[i];
            }
            throw new ArgumentOutOfRangeException(nameof(id));
        }

        /// <summary>
        /// Applies each version's forward mapping in turn, following NextVersion until the current
        /// version. A range already in the current version comes back unchanged.
        /// </summary>
        public TextRange TextRangeFromVersion(TextRange range, DocumentVersion sourceVersion)
        {
            Contract.RequiresNotNull(sourceVersion, nameof(sourceVersion));

            var result = range;
            for (; !sourceVersion.IsCurrentVersion; sourceVersion = sourceVersion.NextVersion)
                result = sourceVersion.FromThisVersionToNextVersion(result);
            return result;
        }

        /// <summary>
        /// The flag is not reset here, so whatever the caller passes in goes into every step.
        /// </summary>
        public TextRange TextRangeFromVersion(TextRange range, DocumentVersion sourceVersion, ref bool textHasChanged)
        {
            Contract.RequiresNotNull(sourceVersion, nameof(sourceVersion));

            TextRange result = range;
            for (; !sourceVersion.IsCurrentVersion; sourceVersion = sourceVersion.NextVersion)
                result = sourceVersion.FromThisVersionToNextVersion(result, ref textHasChanged);
            return result;
        }

        /// <summary>
        /// A null array tells the worker not to record mappings.
        /// </summary>
        public TextPosition TextPositionFromVersion(TextPosition position, DocumentVersion sourceVersion) => TextPositionFromVersion(position, sourceVersion, (ContentMapping[])null);

        /// <summary>
        /// Counts the steps first so the array has exactly one slot per transition; slot i holds
        /// the mapping used when leaving the i-th version after the source. The array is empty when
        /// the source is already current.
        /// </summary>
        public TextPosition TextPositionFromVersion(TextPosition position, DocumentVersion sourceVersion, out ContentMapping[] mappings)
        {
            Contract.RequiresNotNull(sourceVersion, nameof(sourceVersion));

            {
                var mappingsCount = 0;
                for (var d = sourceVersion; !d.IsCurrentVersion; d = d.NextVersion)
                    ++mappingsCount;
                mappings = new ContentMapping[mappingsCount];
            }
            return TextPositionFromVersion(position, sourceVersion, mappings);
        }

        /// <summary>
        /// Walks the same chain as the range overloads and stores each step's mapping in order when
        /// an array is given.
        /// </summary>
        private TextPosition TextPositionFromVersion(TextPosition position, DocumentVersion sourceVersion, ContentMapping[] mappings)
        {
            Contract.RequiresNotNull(sourceVersion, nameof(sourceVersion));

            var index = 0;
            TextPosition result = position;
            for (; !sourceVersion.IsCurrentVersion; sourceVersion = sourceVersion.NextVersion)
            {
                result = sourceVersion.FromThisVersionToNextVersion(result, out var mapping);
                if (mappings is not null)
                    mappings[index++] = mapping;
            }
            return result;
        }

        #endregion
    }
}
