/*
 * Text contents backed by an ISource, saved to an ATEXT 3 medium through BinaryDocumentSaveHelper,
 * optionally with an analytical document. A source bound to its creating thread is first rendered
 * into memory, so later saves read from that buffer and not from the original source.
 */
using System.IO;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.Services;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Text
{
	public class SourceBasedTextContents : ITextContents
	{
		[NotNull]
		public static SourceBasedTextContents FromThreadSafeSource([NotNull] ISource source)
		{
			Contract.RequiresNotNull(source, nameof(source));
			return new SourceBasedTextContents(source);
		}

		[NotNull]
		public static SourceBasedTextContents FromThreadBoundSource([NotNull] ISource source)
		{
			Contract.RequiresNotNull(source, nameof(source));

			var stream = new MemoryStream();
			// Images are embedded in the buffer, and the document is written with forDocument
			// false.
			var destination = new BinaryDocumentDestination(stream, false, new BinaryDocumentDestinationParameters { ImageDestinationConverter = EmbeddedImageDestinationConverter.Default });
			source.Emit(new DocumentBuilder(destination, "Untitled"));
			stream.Position = 0;
			// The buffer is read back through BinaryDocumentSource with NullImageLoader.NoImages
			// as its image loader.
			return new SourceBasedTextContents(BinaryDocumentSource.FromStream(stream, NullImageLoader.NoImages));
		}

		[NotNull]
		private ISource Source { get; }

		private SourceBasedTextContents(ISource source)
		{
			Source = source;
		}

		/// <summary>
		/// Asks the wrapped source; for thread-bound input this is the in-memory copy.
		/// </summary>
		public bool IsEmpty => Source.IsEmpty();


		#region ITextContents Members

		public Medium Save(ProjectSession session, WorkUnit workUnit, MigrateTextContentsParameters migrateTextContentsParameters)
		{
			return BinaryDocumentSaveHelper.SaveDocument(Source, session, workUnit, migrateTextContentsParameters);
		}

		public Medium Save(ProjectSession session, WorkUnit workUnit, out Document document, MigrateTextContentsParameters migrateTextContentsParameters)
		{
			// Passing true requests the analytical document, built in the same pass that writes
			// the medium.
			return BinaryDocumentSaveHelper.SaveDocument(Source, session, workUnit, migrateTextContentsParameters, true, out document);
		}

		#endregion
	}
}
