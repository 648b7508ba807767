/*
 * Points Media Foundation at a file path, choosing a resolver that also passes a MIME type when
 * one is set.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction
{
	using MediaFoundation;

	public class FileBasedMultimediaContentHandle : MultimediaContentHandle
	{
		public string Path { get; }
		public string MimeType { get; set; }
		public FileBasedMultimediaContentHandle(string path)
		{
			Contract.RequiresNotEmptyOrWhiteSpace(path, nameof(path));
			Path = path;
		}

		public FileBasedMultimediaContentHandle(string path, string mimeType)
			: this(path)
		{
			MimeType = mimeType;
		}
		
		#region Overrides of MultimediaContentHandle
		
		public override SourceResolver CreateSourceResolver()
		{
			// A null or blank MimeType falls back to plain URL resolution; the path must form a
			// valid absolute Uri.
			if (string.IsNullOrWhiteSpace(MimeType))
				return new UrlSourceResolver(new Uri(Path));
			return new MimeTypeUrlSourceResolver(new Uri(Path), MimeType);
		}

		#endregion
	}
}
