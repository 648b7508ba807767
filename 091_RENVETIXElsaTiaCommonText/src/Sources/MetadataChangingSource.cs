using System;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
    /// <summary>
    /// Emits a source into a destination with other document data (the document's version id);
    /// structure, styles, text and run ids are passed on unchanged.
    /// </summary>
    public static class MetadataChangingSource
    {
        /// <summary>
        /// Emits <paramref name="source"/> into <paramref name="destination"/> as a document whose
        /// version id is <paramref name="versionId"/>.
        /// </summary>
        public static void ChangeDocumentVersionId(ISource source, IDestination destination, Guid versionId)
        {
            Contract.RequiresNotNull(source, nameof(source));
            Contract.RequiresNotNull(destination, nameof(destination));

            using (var builder = new DocumentBuilder(destination, nameof(MetadataChangingSource)))
            using (var changingBuilder = new DocumentBuilder(new Destination(builder, versionId), nameof(MetadataChangingSource)))
            {
                source.Emit(changingBuilder);
            }
        }

        private sealed class Destination : ForwardingDestination
        {
            private readonly Guid VersionId;

            public Destination(DocumentBuilder builder, Guid versionId)
                : base(builder, true)
            {
                VersionId = versionId;
            }

            public override void StartDocument(IDocument document)
            {
                Builder.StartDocument(VersionId, document.MetaInformation);
            }
        }
    }
}
