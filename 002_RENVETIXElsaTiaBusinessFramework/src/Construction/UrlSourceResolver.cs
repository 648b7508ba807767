/*
 * Resolves a URL directly to a media source. By default the resolver may use handlers that don't
 * match the URL's extension or MIME type; passing false to the two-argument constructor requires a
 * match.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction
{
	using MediaFoundation;

	public class UrlSourceResolver : SourceResolver
	{
		#region Properties

		public Uri Url { get; }

		#endregion

		#region Construction

		public UrlSourceResolver(Uri url, bool doNotMatchExtensionOrMimeType)
		{
			Contract.RequiresNotNull(url, nameof(url));
			Url = url;
			DoNotMatchExtensionOrMimeType = doNotMatchExtensionOrMimeType;
		}
		public UrlSourceResolver(Uri url)
			: this(url, true)
		{ }

		#endregion
		#region Overrides of SourceResolver

		protected override void ResolveSource(MediaFoundation.SourceResolver resolver, PropertyStore properties, out MFObjectType type,
			out object obj)
		{
			var flags = MFResolution.MediaSource;
			if (DoNotMatchExtensionOrMimeType)
				flags = flags | MFResolution.ContentDoesNotHaveToMatchExtensionOrMimeType;
			try
			{
				// OriginalString passes the path exactly as it was given, not the Uri's normalized
				// form.
				obj = resolver.CreateObjectFromURL(
					Url.OriginalString,
					flags,
					properties,
					out type);
			}
			catch (InvalidCastException)
			{
				// As in MimeTypeUrlSourceResolver: there are files the resolver is not capable of resolving.
				type = MFObjectType.Invalid;
				obj = null;
			}
		}

		#endregion		
		#region Overrides of Object

		public override string ToString()
		{
			// DiagnosticInfo, when set, is appended in parentheses after the URL.
			return string.IsNullOrEmpty(DiagnosticInfo)
				? "Source: {0}".NlsNeutralFormat(Url.ToString())
				: "Source: {0} ({1})".NlsNeutralFormat(Url.ToString(), DiagnosticInfo);
		}

		#endregion
	}
}
