/*
 * Reads, writes, checks and deletes one attachment stored next to a main media item. The
 * constructor builds the attachment's file name once and turns it into a handle through the
 * supplied factory. Every later operation passes that handle to the content provider, so the
 * bridge keeps no content of its own. The static name builder can also be called on its own to get
 * the same file name without creating a bridge.
 */
using System;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.FileHelper;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
	public class MediaAttachmentBridge : IMediaAttachmentBridge
	{
		public MediaContentHandle MainHandle { get; }
		public MediaAttachmentDescriptor AttachmentDescriptor { get; }
		private IContentProvider ContentProvider;
		private MediaContentHandle DesiredAttachmentHandle;

		public MediaAttachmentBridge(MediaContentHandle mainHandle, MediaAttachmentDescriptor attachmentDescriptor, IContentProvider contentProvider, Func<string, MediaContentHandle> createHandleAction)
		{
			MainHandle = mainHandle;
			AttachmentDescriptor = attachmentDescriptor;
			ContentProvider = contentProvider;
			// The name is built first and throws on an invalid component before the factory runs.
			// A null handle from the factory is then rejected, so no later call hands the provider
			// a null handle.
			DesiredAttachmentHandle = createHandleAction(AttachmentFileName(mainHandle, attachmentDescriptor));
			if (DesiredAttachmentHandle == null)
			{
				throw new Exception("Failed to retrieve attachment handle".NlsNeutral());
			}
		}

		public bool ContentExists()
		{
			return ContentProvider.ContentExists(DesiredAttachmentHandle);
		}

		public IContentReadAccess GetReadAccess()
		{
			return ContentProvider.GetReadContentAccess(DesiredAttachmentHandle);
		}

		public void WithContentReadStreamDo(Action<Stream> streamAction)
		{
			// Reading a missing attachment does nothing: the stream action is simply never
			// invoked.
			if(!ContentExists())
			{
				return;
			}
			GetReadAccess().WithContentReadStreamDo(streamAction);
		}

		public IContentAccess GetWriteAccess()
		{
			return ContentProvider.GetContentAccess(DesiredAttachmentHandle);
		}

		public void WithContentWriteStreamDo(Action<Stream> streamAction)
		{
			GetWriteAccess().WithContentWriteStreamDo(streamAction, true);
		}

		public void DeleteContent()
		{
			ContentProvider.DestroyContent(DesiredAttachmentHandle);
		}

		/// <summary>
		/// Composes "&lt;hash&gt;.&lt;category&gt;.&lt;name&gt;"; for a hash string H, category
		/// Preview and name "small" the result is "H.Prev.small".
		/// </summary>
		public static string AttachmentFileName(MediaContentHandle mainHandle, MediaAttachmentDescriptor attachmentDescriptor)
		{
			mainHandle.RequiresNotNull(nameof(mainHandle));
			attachmentDescriptor.RequiresNotNull(nameof(attachmentDescriptor));

			char[] invalidChars = FileNameReservedCharacters;
			// A null or empty name, or one holding any reserved file-name character, counts as
			// invalid, because the name becomes the last dot-separated part of a file name.
			bool nameInvalid = string.IsNullOrEmpty(attachmentDescriptor.Name) ||
				attachmentDescriptor.Name.Any(ch => invalidChars.Contains(ch));

			string categoryIdentifier = null;
			// A category without a case here leaves the identifier null, and the check below turns
			// that into an exception.
			switch(attachmentDescriptor.Category)
			{
				case MediaContentAttachmentCategoy.LookupTable:
					categoryIdentifier = "Lut".NlsNeutral();
					break;
				case MediaContentAttachmentCategoy.Preview:
					categoryIdentifier = "Prev".NlsNeutral();
					break;
				case MediaContentAttachmentCategoy.CachedInformation:
					categoryIdentifier = "Cache".NlsNeutral();
					break;
				case MediaContentAttachmentCategoy.MetaData:
					categoryIdentifier = "Meta".NlsNeutral();
					break;
			}

			ContentIdentifier contentHandle = mainHandle.GetContentIdentifier();
			// A missing hash, an invalid name and an unmapped category all raise this same
			// exception, so its message does not say which component failed.
			if(contentHandle.Hash == null || nameInvalid || string.IsNullOrEmpty(categoryIdentifier))
			{
				throw new Exception("Unable to create file name for attachment - invalid component".NlsNeutral());
			}
			return (contentHandle.GetHashString() + ".".NlsNeutral() + categoryIdentifier + ".".NlsNeutral() + attachmentDescriptor.Name).UiString();
		}
	}
}
