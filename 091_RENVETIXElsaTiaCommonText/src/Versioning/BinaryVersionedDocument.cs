/*
 * Loads a versioned document from a binary stream and, through the nested storage class, records
 * mappings between an edited and an original document and writes them out as a version entry.
 * FromStream reads per-version records and turns each into a DocumentVersion linked to its
 * predecessor, then links each to its successor. The storage parses both streams up front,
 * collects the original-side range of each mapping, and checks that those ranges tile the whole
 * original. It disposes the streams unless told to keep them open.
 */
namespace RENVETIX.ElsaTia.Common.Text.Versioning;

#region Usings

using Analytics;

using System;
using Range = RENVETIX.ElsaTia.Common.Range;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Internal.BinaryDocumentFormat;
using Internal.BinaryDocumentFormat.Analytics;

#endregion

public class BinaryVersionedDocument : VersionedDocument {

    public static BinaryVersionedDocument FromStream(Stream stream) {
        Contract.RequiresNotNull(stream, nameof(stream));
        if ( (!stream.CanRead) || (!stream.CanSeek) ) {
            throw new ArgumentException("The stream must be readable and seakable.", nameof(stream));
        }

        var versionsInfos = BinaryHelperV1.ReadVersionedDocumentVersionInformations(stream);
        // A null result from the version reader is reported as an out-of-range stream argument.
        if ( versionsInfos == null ) {
            throw new ArgumentOutOfRangeException(nameof(stream));
        }

        // The factory receives the document being built, so every version can refer back to it;
        // each record is given the version created just before it, in stream order.
        return new BinaryVersionedDocument(document => {
            DocumentVersion previousVersion = null;
            var             versions        = new List<DocumentVersion>();
            foreach ( var versionInfo in versionsInfos ) {
                versions.Add(previousVersion =
                    versionInfo.CreateDocumentVersion(document, previousVersion)
                );
            }

            // Next links run backwards from the second-to-last version: with three versions, index
            // 1 points to 2 and index 0 to 1, and the last version gets no next link. With zero or
            // one version the loop does not run.
            for ( var index = versions.Count - 2; index >= 0; index-- ) {
                versions[index]
                    .SetNextVersion(versions[index + 1]);
            }

            return versions;
        });
    }

    private BinaryVersionedDocument(Func<VersionedDocument, IReadOnlyList<DocumentVersion>> documentVersionsFactory)
        : base(documentVersionsFactory) { }

    /// <summary>
    /// Holds one version's stored data in one of two shapes: a list of content mappings, or a
    /// code-unit length with run index tables. The second constructor leaves Mappings null, which
    /// CreateDocumentVersion uses to pick the matching DocumentVersion constructor.
    /// </summary>
    internal class VersionInformation {

        public IReadOnlyList<ContentMapping> Mappings;

        public IReadOnlyList<KeyValuePair<string, string>> MetaInformation;

        public IReadOnlyList<BookmarkRange> BookmarkRanges;

        private readonly int CodeUnitLength;

        private readonly CodeUnitIndexContentRunInfo[] CodeUnitIndexContentRunInfos;

        private readonly RunToCodeUnitIndexMapping[] RunToCodeUnitIndexMappings;

        public Guid Id { get; }

        public VersionInformation(Guid id, IReadOnlyList<ContentMapping> mappings, IReadOnlyList<KeyValuePair<string, string>> metaInformation,
                                  IReadOnlyList<BookmarkRange> bookmarkRanges) {
            Id             = id;
            Mappings       = mappings;
            MetaInformation    = metaInformation;
            BookmarkRanges = bookmarkRanges;
        }

        public VersionInformation(Guid id, IReadOnlyList<KeyValuePair<string, string>> metaInformation,
                                  IReadOnlyList<BookmarkRange> bookmarkRanges,
                                  int codeUnitLength,
                                  CodeUnitIndexContentRunInfo[] codeUnitIndexContentRunInfos, RunToCodeUnitIndexMapping[] runToCodeUnitIndexMappings) {
            Id                           = id;
            MetaInformation              = metaInformation;
            BookmarkRanges               = bookmarkRanges;
            CodeUnitLength               = codeUnitLength;
            CodeUnitIndexContentRunInfos = codeUnitIndexContentRunInfos;
            RunToCodeUnitIndexMappings   = runToCodeUnitIndexMappings;
        }

        public DocumentVersion CreateDocumentVersion(VersionedDocument document, DocumentVersion previousVersion) {
            DocumentVersion documentVersion;
            if ( Mappings == null ) {
                documentVersion = new DocumentVersion(document, Id, previousVersion,
                    MetaInformation, CodeUnitLength, CodeUnitIndexContentRunInfos, RunToCodeUnitIndexMappings
                );
            } else {
                documentVersion = new DocumentVersion(document, Id, previousVersion,
                    MetaInformation, Mappings
                );
            }

            // BookmarkRanges must be non-null here, since both constructors store it as given and
            // it is copied to an array.
            documentVersion.SetBookmarkRanges(
                BookmarkRanges.ToArray()
            );

            return documentVersion;
        }

    }

    internal class VersionedDocumentStorage : VersionedDocument.VersionedDocumentStorage {

        /// <summary>
        /// Only the edited stream must be readable, writable and seekable; the original stream is
        /// checked only for null here.
        /// </summary>
        public static VersionedDocumentStorage CreateVersionedDocumentStorage(Stream documentStream, Stream originalDocumentStream, bool keepStreamsOpen) {
            Contract.RequiresNotNull(documentStream, nameof(documentStream));
            Contract.RequiresNotNull(originalDocumentStream, nameof(originalDocumentStream));
            if ( (!documentStream.CanRead) || (!documentStream.CanSeek) || (!documentStream.CanWrite) ) {
                throw new ArgumentException("The stream must be readable, writable and seakable.", nameof(documentStream));
            }

            Document document;
            var pos = documentStream.Position;
            // Each parse restores the stream position even when parsing throws, leaving the stream
            // where the caller had it.
            try {
                document = Document.FromStream(documentStream);
            } finally {
                documentStream.Position = pos;
            }

            Document originalDocument = null;
            pos = originalDocumentStream.Position;
            try {
                originalDocument = Document.FromStream(originalDocumentStream);
            } finally {
                originalDocumentStream.Position = pos;
            }

            return new VersionedDocumentStorage(document, originalDocument, documentStream, originalDocumentStream, keepStreamsOpen);
        }

        /// <summary>
        /// Collects the original-side range of every mapping passed to Map, for the coverage check
        /// in ValidateMappings.
        /// </summary>
        private readonly List<Range> OriginalRanges = [];

        private readonly Stream DocumentStream;

        private readonly Stream OriginalDocumentStream;

        private readonly bool KeepStreamsOpen;

        private VersionedDocumentStorage(Document editedDocument, Document originalDocument, Stream documentStream, Stream originalDocumentStream, bool keepStreamsOpen)
            : base(editedDocument, originalDocument, editedDocument.VersionId, originalDocument.VersionId) {
            DocumentStream         = documentStream;
            OriginalDocumentStream = originalDocumentStream;
            KeepStreamsOpen        = keepStreamsOpen;
        }

        public override void Map(ContentMapping mapping) {
            base.Map(mapping);
            // Takes Item2 of the newest ContentMappings entry, which relies on base.Map having
            // appended this mapping last.
            OriginalRanges.Add(ContentMappings.Last()
                .Item2
            );
        }

        protected override void FinalizeVersionWorker() {
            // The record is stored under PreviousVersionId and carries only the Item1 part of each
            // mapping, along with the original document's meta information and bookmarks.
            var versionInfo = new VersionInformation(PreviousVersionId,
                ContentMappings.Select(t => t.Item1)
                    .ToArray(),
                OriginalDocument.MetaInformation,
                OriginalDocument.BookmarkRanges
            );
            BinaryHelperV1.WriteVersionedDocumentVersionInformation(DocumentStream, OriginalDocumentStream,
                versionInfo
            );
        }

        protected override void ValidateMappings() {
            base.ValidateMappings();

            // The 'IsValid' property ensures a sorted and total mapping.
            if ( !(OriginalDocument is null) ) {
                // After sorting, each range must start exactly where the previous one ended, and
                // the total must reach the original's code-unit length. Ranges of length 5 at 0
                // and at 5 pass for length 10. A range at 6 after one ending at 4 throws with 5 vs
                // 6, and overlaps fail the same way.
                OriginalRanges.Sort((a, b) => a.CompareTo(b));

                var codeUnitIndex = 0;
                foreach ( var originalRange in OriginalRanges ) {
                    if ( codeUnitIndex != originalRange.Start ) {
                        throw new Exception($"The original and edited document must be mapped entirely. There is some mismatch between code unit index {codeUnitIndex} and {originalRange.Start}.");
                    }

                    codeUnitIndex += originalRange.Length;
                }

                if ( codeUnitIndex != OriginalDocument.CodeUnitLength ) {
                    throw new Exception($"The original and edited document must be mapped entirely. There is some mismatch between code unit index {codeUnitIndex} and the end of the document.");
                }

            }
        }

        public override void Dispose() {
            // When KeepStreamsOpen is set, both streams are left for the caller to dispose.
            if ( !KeepStreamsOpen ) {
                DocumentStream.Dispose();
                OriginalDocumentStream?.Dispose();
            }
        }
        public override Guid[] GetVersionIds() {
            // Version ids are re-read from the original stream on every call, and its position is
            // restored afterwards even if reading fails.
            var origninalDocumentStreamPosition = OriginalDocumentStream.Position;
            try {
                return BinaryVersionedDocument.FromStream(OriginalDocumentStream)
                    .DocumentVersions.Select(dv => dv.Id)
                    .ToArray();
            } finally {
                OriginalDocumentStream.Position = origninalDocumentStreamPosition;
            }
        }
    }
}
