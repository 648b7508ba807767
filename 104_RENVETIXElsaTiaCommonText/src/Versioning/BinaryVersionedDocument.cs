/*
 * Reads and writes the version history of a binary document. FromStream reads one record per
 * version from a seekable stream and gives the base class a factory that, given the owning
 * document, turns each record into a DocumentVersion linked to the one before it and then links
 * each to the one after. VersionInformation holds one version's record in either a mapping form or
 * a code-unit table form. VersionedDocumentStorage parses an edited and an original document from
 * two streams, collects the original code-unit range each mapping covers, checks that those ranges
 * cover the original exactly, and writes the new record back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.Versioning
{
    public class BinaryVersionedDocument : VersionedDocument
    {
        public static BinaryVersionedDocument FromStream(Stream stream)
        {
            Contract.RequiresNotNull(stream, nameof(stream));
            // Both reading and seeking are required; a null result from the reader is reported as
            // an out-of-range stream argument.
            if (!stream.CanRead || !stream.CanSeek)
                throw new ArgumentException("The stream must be readable and seakable.".NlsNeutral(), nameof(stream));

            var versionsInfo = BinaryHelperV1.ReadVersionedDocumentVersionInformations(
                stream: stream);

            if (versionsInfo == null)
                throw new ArgumentOutOfRangeException(nameof(stream));
            
            return new BinaryVersionedDocument(
                document => 
                {
                    // The first version gets a null predecessor; each later one is created with
                    // the version built just before it.
                    DocumentVersion previousVersion = null;
                    var versions = new List<DocumentVersion>();
                    foreach (var vi in versionsInfo)
                        versions.Add(
                            previousVersion = vi.CreateDocumentVersion(document, previousVersion));

                    // Forward links can only be set once all versions exist, so a second pass
                    // walks backwards from the next-to-last version; the last version gets no
                    // successor, and with fewer than two versions the loop does not run.
                    for (var i = versions.Count -2; i >= 0; i--)
                        versions[i].SetNextVersion(versions[i + 1]);

                    return versions;
                }
            );
        }

        BinaryVersionedDocument(Func<VersionedDocument, IReadOnlyList<DocumentVersion>> documentVersionsFactory) : base(documentVersionsFactory)
        {
        }

        /// <summary>
        /// One version's stored data. The first constructor fills Mappings; the second carries a
        /// code-unit length and run tables instead and leaves Mappings null, which is what
        /// CreateDocumentVersion uses to choose the DocumentVersion constructor.
        /// </summary>
        internal class VersionInformation
        {
            public Guid Id { get; }
            public IReadOnlyList<ContentMapping> Mappings;
            public IReadOnlyList<KeyValuePair<string, string>> MetaInformation;
            public IReadOnlyList<BookmarkRange> BookmarkRanges;

            readonly int CodeUnitLength;
            readonly CodeUnitIndexContentRunInfo[] CodeUnitIndexContentRunInfos;
            RunToCodeUnitIndexMapping[] RunToCodeUnitIndexMappings;

            public VersionInformation(
                Guid id, 
                IReadOnlyList<ContentMapping> mappings,
                IReadOnlyList<KeyValuePair<string, string>> metaInformation,
                IReadOnlyList<BookmarkRange> bookmarkRanges)
            {
                Id = id;
                Mappings = mappings;
                MetaInformation = metaInformation;
                BookmarkRanges = bookmarkRanges;
            }

            public VersionInformation(
                Guid id, 
                IReadOnlyList<KeyValuePair<string, string>> metaInformation,
                IReadOnlyList<BookmarkRange> bookmarkRanges,
                int codeUnitLength,
                CodeUnitIndexContentRunInfo[] codeUnitIndexContentRunInfos,
                RunToCodeUnitIndexMapping[] runToCodeUnitIndexMappings)
            {
                Id = id;
                MetaInformation = metaInformation;
                BookmarkRanges = bookmarkRanges;
                CodeUnitLength = codeUnitLength;
                CodeUnitIndexContentRunInfos = codeUnitIndexContentRunInfos;
                RunToCodeUnitIndexMappings = runToCodeUnitIndexMappings;
            }

            public DocumentVersion CreateDocumentVersion(VersionedDocument document, DocumentVersion previousVersion)
            {
                DocumentVersion version;
                if (Mappings == null)
                    version = new DocumentVersion(document, Id, previousVersion, MetaInformation, CodeUnitLength, CodeUnitIndexContentRunInfos, RunToCodeUnitIndexMappings);
                else
                    version = new DocumentVersion(document, Id, previousVersion, MetaInformation, Mappings);

                // BookmarkRanges must be non-null here; the version receives its own array copy.
                version.SetBookmarkRanges(BookmarkRanges.ToArray());

                return version;
            }
        }

        internal class VersionedDocumentStorage : VersionedDocument.VersionedDocumentStorage
        {
            readonly Stream DocumentStream;
            readonly Stream OriginalDocumentStream;
            readonly bool KeepStreamsOpen;

            /// <summary>
            /// The edited stream must be readable, writable and seekable, and both streams must be
            /// non-null. Each stream's position is restored after parsing, even when parsing
            /// throws, so later reads and writes start where the caller left it.
            /// </summary>
            public static VersionedDocumentStorage CreateVersionedDocumentStorage(
                Stream documentStream, 
                Stream originalDocumentStream,
                bool keepStreamsOpen)
            {
                Contract.RequiresNotNull(documentStream, nameof(documentStream));
                Contract.RequiresNotNull(originalDocumentStream, nameof(originalDocumentStream));
                if (!documentStream.CanRead || !documentStream.CanSeek || !documentStream.CanWrite)
                    throw new ArgumentException("The stream must be readable, writable and seakable.".NlsNeutral(), nameof(documentStream));

                var originalPosition = documentStream.Position;
                Document document;
                try
                {
                    document = Document.FromStream(documentStream);
                }
                finally
                {
                    documentStream.Position = originalPosition;
                }

                Document originalDocument = null;
                originalPosition = originalDocumentStream.Position;
                try
                {
                    originalDocument = Document.FromStream(originalDocumentStream);
                }
                finally
                {
                    originalDocumentStream.Position = originalPosition;
                }

                return new VersionedDocumentStorage(document, originalDocument, documentStream, originalDocumentStream, keepStreamsOpen);
            }

            /// <summary>
            /// Code-unit ranges in the original document covered by each mapping, collected by Map
            /// in call order and checked by ValidateMappings.
            /// </summary>
            readonly List<Range> OriginalRanges = new List<Range>();

            VersionedDocumentStorage(
                Document editedDocument, 
                Document originalDocument, 
                Stream documentStream, 
                Stream originalDocumentStream,
                bool keepStreamsOpen) : 
                base(editedDocument, originalDocument, editedDocument.VersionId, originalDocument.VersionId)
            {
                DocumentStream = documentStream;
                OriginalDocumentStream = originalDocumentStream;
                KeepStreamsOpen = keepStreamsOpen;
            }

            /// <summary>
            /// The base class records the mapping first; the original range is tracked only when an
            /// original document exists.
            /// </summary>
            public override void Map(ContentMapping mapping)
            {
                base.Map(mapping);
                if (OriginalDocument != null)
                {
                    var originalTextRange = mapping.OriginalTextRange;
                    
                    var originalRange = OriginalDocument.CodeUnitRangeForTextRange(originalTextRange);
                    OriginalRanges.Add(originalRange);
                }
            }

            /// <summary>
            /// The record is stored under PreviousVersionId, with the mappings taken from the first
            /// item of each ContentMappings entry, plus the original document's metadata and
            /// bookmarks.
            /// </summary>
            protected override void FinalizeVersionWorker()
            {
                var versionInformation = new VersionInformation(
                    id: PreviousVersionId,
                    mappings: ContentMappings.Select(t => t.Item1).ToArray(),
                    metaInformation: OriginalDocument.MetaInformation,
                    bookmarkRanges: OriginalDocument.BookmarkRanges);

                BinaryHelperV1.WriteVersionedDocumentVersionInformation(
                    documentStream: DocumentStream,
                    originalDocumentStream: OriginalDocumentStream,
                    versionInformation: versionInformation);
            }

            protected override void ValidateMappings()
            {
                base.ValidateMappings();

                if (OriginalDocument != null)
                {
                    // After sorting, each range must start exactly where the previous one ended,
                    // and the last must end at the original's length. Example: on an original of
                    // 10 code units, ranges starting at 0 and 5, each 5 long, pass (idx goes 0, 5,
                    // 10); if the second started at 6, idx 5 would differ and throw.
                    OriginalRanges.Sort((a, b) => a.CompareTo(b));

                    var idx = 0;
                    foreach (var range in OriginalRanges)
                    {
                        if (idx != range.Start)
                            throw new Exception($"The original and edited document must be mapped entirely. There is some mismatch between code unit index {idx} and {range.Start}.");
                        idx += range.Length;
                    }

                    if (idx != OriginalDocument.CodeUnitLength)
                        throw new Exception($"The original and edited document must be mapped entirely. There is some mismatch between code unit index {idx} and the end of the document.");
                }
            }

            /// <summary>
            /// With KeepStreamsOpen set, neither stream is disposed here; otherwise both are, the
            /// original only if non-null.
            /// </summary>
            public override void Dispose()
            {
                if (KeepStreamsOpen)
                    return;

                DocumentStream.Dispose();
                OriginalDocumentStream?.Dispose();
            }

            /// <summary>
            /// Re-reads the version records from the original stream through FromStream and returns
            /// their ids, restoring the stream position afterwards even on failure.
            /// </summary>
            public override Guid[] GetVersionIds()
            {
                var originalPosition = OriginalDocumentStream.Position;
                try
                {
                    return 
                        FromStream(OriginalDocumentStream).DocumentVersions
                            .Select(dv => dv.Id)
                            .ToArray();
                }
                finally
                {
                    OriginalDocumentStream.Position = originalPosition;
                }
            }
        }
    }
}
