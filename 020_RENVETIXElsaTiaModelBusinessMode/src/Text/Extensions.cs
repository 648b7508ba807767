/*
 * Extension methods on ProjectSession that open a stored text medium either as an ISource for
 * re-emitting (ATEXT 3 or AHTML) or as an analytical document (ATEXT 3 only). Further helpers tag
 * AHTML source parameters with the content identifier of the medium. Each reader returns null for
 * a null medium, a medium without content, or an unsupported media type. Each reads through the
 * session's content accessor and uses a file when the accessor prefers one.
 */
using System;
using System.IO;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Ahtml;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Common.Text.Versioning.Merging;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using Analytics = RENVETIX.ElsaTia.Common.Text.Analytics;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Text
{
	public static class Extensions
	{
		[CanBeNull]
		public static ISource GetTextDocumentSource(this ProjectSession session, [CanBeNull] Medium medium, bool failAssertIfAhtml = true, bool addDocumentVersionToAhtml = false)
		{
			Contract.RequiresNotNull(session, nameof(session));
			if (medium == null)
				return null;

			if (!medium.HasContent)
				return null;

			if (medium.MediaType == MediaContentType.ATEXT30)
			{
				BinaryDocumentSource source = null;

				var contentAccessor = session.GetDocumentContentAccessor(medium, true);
				if (contentAccessor == null)
					return null;

				if (contentAccessor.PreferFile)
				{
					// Reading from a file lets linked images be loaded relative to that file's
					// directory.
					contentAccessor.ReadAccessFile(file => { source = BinaryDocumentSource.FromStream(file.OpenRead(), new PathImageLoader(file.DirectoryName)); });
				}
				else
				{
					// The stream is copied into memory and the source reads from the copy; no
					// images are loaded on this path.
					contentAccessor.ReadAccessStream(stream => { source = BinaryDocumentSource.FromStream(stream.CopyToMemoryStream(), NullImageLoader.NoImages); });
				}

				return source;
			}
			else if (medium.MediaType == MediaContentType.AHTML)
			{
				AhtmlDocumentSource source = null;
				var parameters = new AhtmlDocumentSourceParameters();
				// The AHTML source then gets target parameters with a new random version id.
				if (addDocumentVersionToAhtml)
                {
					parameters.TargetDocumentParameters = new DocumentParameters(Guid.NewGuid());
                }
				// Records which stored content this source came from as target document meta
				// information.
				parameters.AddAHtmlContentIdentifierMetaInformation(session, medium);

				var contentAccessor = session.GetDocumentContentAccessor(medium, false);
				if (contentAccessor.PreferFile)
				{
					contentAccessor.ReadAccessFile(file => { source = AhtmlDocumentSource.FromPath(file.FullName, parameters); });
				}
				else
				{
					contentAccessor.ReadAccessStream(stream => { source = AhtmlDocumentSource.FromStream(stream, null, parameters); });
				}
				return source;
			}

			return null;
		}

		public static void AddAHtmlContentIdentifierMetaInformation(this AhtmlDocumentSourceParameters parameters, ProjectSession projectSession, Medium medium)
		{
			var readAccessor = projectSession.GetContentReadAccess(medium);
			parameters.AddAHtmlContentIdentifierMetaInformation(readAccessor);
		}

		public static void AddAHtmlContentIdentifierMetaInformation(this AhtmlDocumentSourceParameters parameters, IContentReadAccess readAccessor)
		{
			// Starts with the handle's identifier; if validation reports a different identifier
			// for the actual content, that one is used instead.
			ContentIdentifier contentIdentifier = readAccessor.Handle.GetContentIdentifier();
			ContentValidationResult contentValidationResult = readAccessor.ValidateContent();
			if (contentValidationResult.DifferentContentIdentifier.HasValue)
			{
				contentIdentifier = contentValidationResult.DifferentContentIdentifier.Value;
			}
			parameters.AddAHtmlContentIdentifierMetaInformation(contentIdentifier);
		}

		public static void AddAHtmlContentIdentifierMetaInformation(this AhtmlDocumentSourceParameters parameters, ContentIdentifier contentIdentifier)
		{
			// Stores hash and size, encoded by TextDocumentMergingStrategy, under the key
			// ElsaTia.AhtmlContentIdentifier.
			parameters.AddTargetDocumentMetaInformation("ElsaTia.AhtmlContentIdentifier", TextDocumentMergingStrategy.EncodeAHtmlContentIdentifier(contentIdentifier.Hash, contentIdentifier.Size));
		}

		[CanBeNull]
		public static Analytics.Document GetTextDocument(this ProjectSession session, [CanBeNull] Model.CoreModel.Document document)
		{
			// A null document gives a null medium and so a null result; the Source overload below
			// works the same way.
			return GetTextDocument(session, document?.Medium);
		}

		[CanBeNull]
		public static Analytics.Document GetTextDocument(this ProjectSession session, [CanBeNull] Source source)
		{
			return GetTextDocument(session, source?.Medium);
		}

		[CanBeNull]
		public static Analytics.Document GetTextDocument(this ProjectSession session, [CanBeNull] Medium medium)
		{
			Contract.RequiresNotNull(session, nameof(session));
			if (medium == null)
				return null;

			if (!medium.HasContent)
				return null;

			// Only ATEXT 3 has an analytical form here; AHTML and every other type give null.
			if (medium.MediaType != MediaContentType.ATEXT30)
				return null;

			Analytics.Document document = null;

			var contentAccessor = session.GetDocumentContentAccessor(medium, false);
			if (contentAccessor.PreferFile)
			{
				contentAccessor.ReadAccessFile(file => { document = Analytics.Document.FromStream(file.OpenRead()); });
			}
			else
			{
				contentAccessor.ReadAccessStream(stream => { document = Analytics.Document.FromStream(stream); });
			}
			return document;
		}

		[CanBeNull]
		private static Stream CopyToMemoryStream([CanBeNull] this Stream self)
		{
			if (self == null)
				return null;

			// The capacity is taken from Length, so the stream must report its length; the copy is
			// rewound so readers start at byte 0.
			var copy = new MemoryStream((int)self.Length);
			self.CopyTo(copy);
			copy.Position = 0;
			return copy;
		}
	}
}
