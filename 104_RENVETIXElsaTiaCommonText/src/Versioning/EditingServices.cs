/*
 * Builds a version definition over a versioned document storage, read either from binary streams
 * or from XML, and the caller records content mappings between original and edited runs into it.
 * Each typed Map method builds a ContentMapping and passes it through the central Map, which
 * validates it and hands it to the storage. Any exception along the way is recorded before it is
 * rethrown. Disposing the definition finalizes the new version in the storage, but only if no call
 * ever failed, and then disposes the storage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace RENVETIX.ElsaTia.Common.Text.Versioning
{
    public static class EditingServices
    {
        /// <summary>
        /// Creates editing services for single document with one version, to map code unit indexes to text ranges and text container content runs.
        /// </summary>
        public static IDocumentVersionDefinition CreateVersionedBinaryDocument(Stream editedDocumentStream, Stream originalDocumentStream, Boolean keepStreamsOpen = false)
        {
            // Only this binary overload checks its streams for null; the XML overloads hand their
            // arguments straight to the storage.
            Contract.RequiresNotNull(editedDocumentStream,   nameof(editedDocumentStream));
            Contract.RequiresNotNull(originalDocumentStream, nameof(originalDocumentStream));

            return new DocumentVersionDefinition(BinaryVersionedDocument.VersionedDocumentStorage.CreateVersionedDocumentStorage(editedDocumentStream, originalDocumentStream, keepStreamsOpen));
        }

        public static IDocumentVersionDefinition CreateVersionedXmlDocument(Stream editedDocumentXml, Stream originalDocumentXml, XmlWriter writer, Boolean validateSchema = true)
        {
            return new DocumentVersionDefinition(XmlVersionedDocument.VersionedDocumentStorage.CreateVersionedDocumentStorage(editedDocumentXml, originalDocumentXml, writer, validateSchema));
        }

        public static IDocumentVersionDefinition CreateVersionedXmlDocument(String editedDocumentXml, String originalDocumentXml, XmlWriter writer, Boolean validateSchema = true)
        {
            return new DocumentVersionDefinition(XmlVersionedDocument.VersionedDocumentStorage.CreateVersionedDocumentStorage(editedDocumentXml, originalDocumentXml, writer, validateSchema));
        }

        /// <summary>
        /// Wraps one storage for the lifetime of a single version being defined. The intended
        /// sequence is to create it, make any number of Map calls, and then Dispose it to finalize.
        /// </summary>
        private sealed class DocumentVersionDefinition : IDocumentVersionDefinition, IDisposable, IDocumentVersionDefinitionDiagnostics
        {
            /// <summary>
            /// Set to null by Dispose. Map checks this to reject use after disposal, and
            /// diagnostics then return null.
            /// </summary>
            private IVersionedDocumentStorage DocumentStorage;

            /// <summary>
            /// Captured once at construction. Dispose passes it to FinalizeVersion, so later
            /// changes to the storage's current id do not affect which version is finalized.
            /// </summary>
            public Guid VersionId { get; }
            
            public DocumentVersionDefinition(IVersionedDocumentStorage documentStorage)
            {
                DocumentStorage = documentStorage;
                VersionId       = documentStorage.CurrentVersionId;

                // The version being defined must not already be among the ids the storage reports.
                if (documentStorage.GetVersionIds().Any(id => id == VersionId))
                {
                    throw new Exception("Version Id must be unique within the edited document. Probably cause is attempt to create a version document from an existing non-edited document.");
                }
            }

            public void MapMatchingTextContent(Int32 originalRunId, Int32 originalTextOffset, Int32 editedRunId, Int32 editedTextOffset, Int32 length)
            {
                // The factory call can throw before Map runs, so each wrapper records the failure
                // itself. When the failure comes from Map, the flag is set twice, which has no
                // further effect.
                try
                {
                    Map(ContentMapping.MapMatchingTextContent(originalRunId, originalTextOffset, editedRunId, editedTextOffset, length));
                }

                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            public void MapMatchingAtomicRun(Int32 originalRunId, Int32 editedRunId, Int32 length)
            {
                try
                {
                    Map(ContentMapping.MapMatchingAtomicRun(originalRunId, editedRunId, length));
                }

                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            public void MapDeletedTextContent(Int32 originalRunId, Int32 originalTextOffset, Int32 length, Int32 editedRunId, Int32 editedTextOffset)
            {
                try
                {
                    Map(ContentMapping.MapDeletedTextContent(originalRunId, originalTextOffset, length, editedRunId, editedTextOffset));
                }
                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            public void MapDeletedTextContent(Int32 originalRunId, Int32 originalTextOffset, Int32 length, Int32 editedRunId, RelativePosition editedPosition)
            {
                try
                {
                    Map(ContentMapping.MapDeletedTextContent(originalRunId, originalTextOffset, length, editedRunId, editedPosition));
                }
                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            public void MapDeletedAtomicRun(Int32 originalRunId, Int32 length, Int32 editedRunId, Int32 editedTextOffset)
            {
                try
                {
                    Map(ContentMapping.MapDeletedAtomicRun(originalRunId, length, editedRunId, editedTextOffset));
                }
                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            public void MapDeletedAtomicRun(Int32 originalRunId, Int32 length, Int32 editedRunId, RelativePosition editedPosition)
            {
                try
                {
                    Map(ContentMapping.MapDeletedAtomicRun(originalRunId, length, editedRunId, editedPosition));
                }
                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            public void MapAddedTextContent(Int32 originalRunId, Int32 originalTextOffset, Int32 editedRunId, Int32 editedTextOffset, Int32 length)
            {
                try
                {
                    Map(ContentMapping.MapAddedTextContent(originalRunId, originalTextOffset, editedRunId, editedTextOffset, length));
                }
                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            public void MapAddedTextContent(Int32 originalRunId, RelativePosition originalPosition, Int32 editedRunId, Int32 editedTextOffset, Int32 length)
            {
                try
                {
                    Map(ContentMapping.MapAddedTextContent(originalRunId, originalPosition, editedRunId, editedTextOffset, length));
                }
                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            public void MapAddedAtomicRun(Int32 originalRunId, Int32 originalTextOffset, Int32 editedRunId, Int32 length)
            {
                try
                {
                    Map(ContentMapping.MapAddedAtomicRun(originalRunId, originalTextOffset, editedRunId, length));
                }
                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            public void MapAddedAtomicRun(Int32 originalRunId, RelativePosition originalPosition, Int32 editedRunId, Int32 length)
            {
                try
                {
                    Map(ContentMapping.MapAddedAtomicRun(originalRunId, originalPosition, editedRunId, length));
                }
                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            /// <summary>
            /// Once set, this never resets. A single failed call, even one the caller caught and
            /// recovered from, stops Dispose from finalizing the version.
            /// </summary>
            private Boolean HadException = false;

            public void Map(ContentMapping mapping)
            {
                try
                {
                    // The validity check comes before the disposed check. An invalid mapping sent
                    // to a disposed definition therefore reports ArgumentOutOfRangeException
                    // rather than ObjectDisposedException.
                    if (!mapping.IsValid)
                    {
                        throw new ArgumentOutOfRangeException(nameof(mapping));
                    }

                    if (DocumentStorage == null)
                    {
                        throw new ObjectDisposedException(ToString());
                    }

                    DocumentStorage.Map(mapping);
                }
                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            /// <summary>
            /// Mappings go to the storage one at a time, so any that were passed before a failing
            /// one stay mapped. The failure still blocks finalization, and a null sequence is
            /// flagged the same way.
            /// </summary>
            public void Map(IEnumerable<ContentMapping> mappings)
            {
                try
                {
                    Contract.RequiresNotNull(mappings, nameof(mappings));

                    foreach (var mapping in mappings)
                    {
                        Map(mapping);
                    }
                }
                catch (Exception)
                {
                    ExceptionOccurred();

                    throw;
                }
            }

            /// <summary>
            /// The version is finalized before the storage is disposed, and only when no call has
            /// failed. A second Dispose finds DocumentStorage null and does nothing.
            /// </summary>
            public void Dispose()
            {
                if (DocumentStorage != null)
                {
                    if (!HadException)
                    {
                        DocumentStorage.FinalizeVersion(VersionId);
                    }

                    DocumentStorage.Dispose();
                }

                DocumentStorage = null;
            }

            private void ExceptionOccurred()
            {
                HadException = true;
            }

            String IDocumentVersionDefinitionDiagnostics.GetDiagnosticText()
            {
                return DocumentStorage?.GetDiagnosticText();
            }

            public override String ToString()
            {
                return base.ToString() + $" Version: {VersionId}";
            }
        }

        /// <summary>
        /// The contract each storage backend fills: it reports the current and previous version
        /// ids, accepts mappings, finalizes a version, lists known version ids and gives diagnostic
        /// text.
        /// </summary>
        internal interface IVersionedDocumentStorage : IDisposable
        {
            Guid CurrentVersionId  { get; }
            Guid PreviousVersionId { get; }

            void   Map(ContentMapping mapping);
            void   FinalizeVersion(Guid versionId);
            Guid[] GetVersionIds();
            
            String GetDiagnosticText();
        }
    }
}
