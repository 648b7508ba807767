/*
 * Resolves a URL to a media source while telling Media Foundation the content's MIME type. It
 * first opens the URL as a byte stream and stamps the MIME type on the stream's attributes. It
 * then asks the resolver to build a media source from that stream, allowing handlers that don't
 * match the extension or MIME type.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction
{
	using MediaFoundation;
	using MediaFoundation.Core.Interfaces;

	public class MimeTypeUrlSourceResolver : SourceResolver
	{
		#region Properties

		public Uri Url { get; }
		public string MimeType { get; }

		#endregion

		#region Construction

		public MimeTypeUrlSourceResolver(Uri url, string mimeType)
		{
			Contract.RequiresNotNull(url, nameof(url));
			Contract.RequiresNotEmptyOrWhiteSpace(mimeType, nameof(mimeType));
			Url = url;
			MimeType = mimeType;
		}

		#endregion
		#region Overrides of SourceResolver

		protected override void ResolveSource(
			MediaFoundation.SourceResolver resolver,
			PropertyStore properties,
			out MFObjectType type,
			out object obj
		)
		{
			using (var byteStream = (ByteStream)resolver.CreateObjectFromURL(Url.OriginalString, MFResolution.ByteStream, properties))
			{
				using (var attrs = byteStream.GetComObjectOrNull<Attributes>(Attributes.FromUnknown))
				{
					// A byte stream without an attributes interface is still resolved, just
					// without the MIME hint.
					if (attrs != null)
						attrs.SetString(MFAttribute.ByteStream.MF_BYTESTREAM_CONTENT_TYPE, MimeType);
				}
				try
				{
					// The byte stream is disposed when the using block ends, after the media
					// source has been created from it.
					obj = resolver.CreateObjectFromByteStream(
						byteStream,
						Url.OriginalString,
						MFResolution.MediaSource | MFResolution.ContentDoesNotHaveToMatchExtensionOrMimeType,
						properties,
						out type);
				}
				catch (InvalidCastException)
				{
					// There are files the resolver is not capable of resolving.
					type = MFObjectType.Invalid;
					obj = null;
				}
			}
		}

		#endregion
		#region Overrides of Object

		public override string ToString()
		{
			return string.IsNullOrEmpty(DiagnosticInfo)
				? "Source: {0} - {1}".NlsNeutralFormat(MimeType, Url.ToString())
				: "Source: {0} - {1} ({2})".NlsNeutralFormat(MimeType, Url.ToString(), DiagnosticInfo);
		}

		#endregion
	}
}
