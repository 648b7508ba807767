/*
 * Builds a version definition over a binary or XML storage that pairs an edited document with its
 * original, then records content mappings into it. Callers create the definition through a factory
 * method, make their Map calls, and then dispose it. Each mapping is checked and forwarded to the
 * storage as it arrives. Any exception in a mapping call sets a flag, and Dispose finalizes the
 * version only while that flag is clear. The storage is disposed in either case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

namespace RENVETIX.ElsaTia.Common.Text.Versioning;

public static class EditingServices
{
    /// <summary>
    /// Both streams are required; keepStreamsOpen is passed on to the binary storage.
    /// </summary>
    public static IDocumentVersionDefinition CreateVersionedBinaryDocument(Stream editedDocumentStream, Stream originalDocumentStream, bool keepStreamsOpen = false)
    {
        Contract.RequiresNotNull(editedDocumentStream, nameof(editedDocumentStream));
        Contract.RequiresNotNull(originalDocumentStream, nameof(originalDocumentStream));

        var documentStorage = BinaryVersionedDocument.VersionedDocumentStorage.CreateVersionedDocumentStorage(editedDocumentStream, originalDocumentStream, keepStreamsOpen);
        return new DocumentVersionDefinition(documentStorage);
    }

    /// <summary>
    /// The XML overloads hand the writer and the validateSchema flag to the XML storage, reading
    /// from either streams or strings.
    /// </summary>
    public static IDocumentVersionDefinition CreateVersionedXmlDocument(Stream editedDocumentXml, Stream originalDocumentXml, XmlWriter writer, bool validateSchema = true)
    {
        var documentStorage = XmlVersionedDocument.VersionedDocumentStorage.CreateVersionedDocumentStorage(editedDocumentXml, originalDocumentXml, writer, validateSchema);
        return new DocumentVersionDefinition(documentStorage);
    }

    public static IDocumentVersionDefinition CreateVersionedXmlDocument(string editedDocumentXml, string originalDocumentXml, XmlWriter writer, bool validateSchema = true)
    {
        var documentStorage = XmlVersionedDocument.VersionedDocumentStorage.CreateVersionedDocumentStorage(editedDocumentXml, originalDocumentXml, writer, validateSchema);
        return new DocumentVersionDefinition(documentStorage);
    }

    /// <summary>
    /// Wraps one storage for the lifetime of one new version; after Dispose the storage field is
    /// null.
    /// </summary>
    sealed class DocumentVersionDefinition : IDocumentVersionDefinition, IDisposable, IDocumentVersionDefinitionDiagnostics
    {
        #region Fields
        IVersionedDocumentStorage DocumentStorage;
        /// <summary>
        /// Set by any failing mapping call and never cleared; it decides whether Dispose finalizes
        /// the version.
        /// </summary>
        bool HadException;
        #endregion
        #region Properties
        public Guid VersionId { get; }

        #endregion
        #region Life cycle
        public DocumentVersionDefinition(IVersionedDocumentStorage documentStorage)
        {
            DocumentStorage = documentStorage;
            // The id is captured once, so Dispose finalizes the same version the mappings were
            // written to.
            VersionId = documentStorage.CurrentVersionId;
            // Construction fails when the storage already lists its current id among its version
            // ids.
            if (documentStorage.GetVersionIds().Any(id => id == VersionId)) throw new Exception("Version Id must be unique within the edited document. Probably cause is attempt to create a version document from an existing non-edited document.");
        }
        #endregion
        #region Methods
        /// <summary>
        /// Each typed wrapper builds a ContentMapping through its factory and passes it to Map; the
        /// catch also covers a factory that throws, so such a failure still blocks finalization.
        /// </summary>
        public void MapMatchingTextContent(int originalRunId, int originalTextOffset, int editedRunId, int editedTextOffset, int length)
        {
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
        public void MapMatchingAtomicRun(int originalRunId, int editedRunId, int length)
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
        public void MapDeletedTextContent(int originalRunId, int originalTextOffset, int length, int editedRunId, int editedTextOffset)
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
        public void MapDeletedTextContent(int originalRunId, int originalTextOffset, int length, int editedRunId, RelativePosition editedPosition)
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

        public void MapDeletedAtomicRun(int originalRunId, int length, int editedRunId, int editedTextOffset)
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

        public void MapDeletedAtomicRun(int originalRunId, int length, int editedRunId, RelativePosition editedPosition)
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

        public void MapAddedTextContent(int originalRunId, int originalTextOffset, int editedRunId, int editedTextOffset, int length)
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

        public void MapAddedTextContent(int originalRunId, RelativePosition originalPosition, int editedRunId, int editedTextOffset, int length)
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

        public void MapAddedAtomicRun(int originalRunId, int originalTextOffset, int editedRunId, int length)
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

        public void MapAddedAtomicRun(int originalRunId, RelativePosition originalPosition, int editedRunId, int length)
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

        public void Map(ContentMapping mapping)
        {
            try
            {
                // Invalid mappings are rejected before the disposal check, and a disposed
                // definition throws ObjectDisposedException with ToString as the object name.
                if (!mapping.IsValid) throw new ArgumentOutOfRangeException(nameof(mapping));
                if (DocumentStorage is null) throw new ObjectDisposedException(ToString());
                DocumentStorage.Map(mapping);
            }
            catch (Exception)
            {
                ExceptionOccurred();
                throw;
            }
        }

        public void Map(IEnumerable<ContentMapping> mappings)
        {
            try
            {
                Contract.RequiresNotNull(mappings, nameof(mappings));
                // Mappings are forwarded one at a time, so those before a failing one have already
                // reached the storage; the recorded failure keeps the version from being
                // finalized.
                foreach (var mapping in mappings) Map(mapping);
            }
            catch (Exception)
            {
                ExceptionOccurred();
                throw;
            }
        }

        #endregion
        #region IDisposable
        /// <summary>
        /// Finalizes the version only when no mapping call failed, always disposes the storage, and
        /// clears the field so that a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (DocumentStorage is not null)
            {
                if (!HadException) DocumentStorage.FinalizeVersion(VersionId);
                DocumentStorage.Dispose();
            }
            DocumentStorage = null;
        }

        private void ExceptionOccurred()
        {
            HadException = true;
        }
        #endregion

        #region Diagnostics
        string IDocumentVersionDefinitionDiagnostics.GetDiagnosticText()
        {
            // Returns null once disposed.
            return DocumentStorage?.GetDiagnosticText();
        }

        public override string ToString()
        {
            return base.ToString() + $" Version: {VersionId}";
        }
        #endregion
    }
    /// <summary>
    /// What the definition needs from a storage: the current id at construction, one Map per
    /// mapping, FinalizeVersion at Dispose, and the version id list for the uniqueness check.
    /// </summary>
    internal interface IVersionedDocumentStorage : IDisposable
    {
        Guid CurrentVersionId { get; }
        Guid PreviousVersionId { get; }
        void Map(ContentMapping mapping);
        void FinalizeVersion(Guid versionId);
        Guid[] GetVersionIds();
        string GetDiagnosticText();
    }
}
