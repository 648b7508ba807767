using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
	/// <summary>
	/// One piece of content to import into a library: the main content of a medium or one of its
	/// children (images of an HTML document...). The content is produced by an action that either
	/// writes a stream or fills a file. Once imported, <see cref="ReadAccessor"/> gives access to
	/// the stored content.
	/// </summary>
	public class MediaImportComponent
	{
		/// <summary>
		/// The content is written to the stream the library opens.
		/// </summary>
		public MediaImportComponent(Action<Stream> streamImportAction, string desiredFileExtension = null)
		{
			Contract.RequiresNotNull(streamImportAction, nameof(streamImportAction));
			StreamImportAction = streamImportAction;
			DesiredFileExtension = desiredFileExtension;
		}

		/// <summary>
		/// The content is written to (or copied as) the file the library names.
		/// </summary>
		public MediaImportComponent(Action<FileInfo> fileImportAction, string desiredFileExtension = null)
		{
			Contract.RequiresNotNull(fileImportAction, nameof(fileImportAction));
			FileImportAction = fileImportAction;
			DesiredFileExtension = desiredFileExtension;
		}

		/// <summary>
		/// Set when the content is written to a stream; otherwise null.
		/// </summary>
		public Action<Stream> StreamImportAction { get; }

		/// <summary>
		/// Set when the content is written to a file; otherwise null.
		/// </summary>
		public Action<FileInfo> FileImportAction { get; }

		/// <summary>
		/// Extension (without dot) the stored content should have; null for none.
		/// </summary>
		public string DesiredFileExtension { get; }

		/// <summary>
		/// Access to the content once the library has imported it; null before.
		/// </summary>
		public IContentReadAccess ReadAccessor { get; set; }
	}
}
