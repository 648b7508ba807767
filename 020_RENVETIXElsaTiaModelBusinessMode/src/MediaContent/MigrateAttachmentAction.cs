using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using static RENVETIX.ElsaTia.Common.Contract;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
	/// <summary>
	/// This action ensures that a given attachment is present on a medium. This means that the attachment descriptor is added to the medium (unless it is already there),
	/// and the content written by the stream action is stored as a new attachment content, broken contents are repaired,
	/// and the correct references are created.
	/// </summary>
	public class MigrateAttachmentAction : ProjectBusinessAction<MediaContentAttachment, NoExecuteParameters>
	{
		private readonly MediaAccessor MediaAccessor;
		private bool AlwaysOverwriteExistingAttachments;
		private readonly MediaAttachmentDescriptor AttachmentDescriptor;
		private readonly Action<Stream> StreamAction;


		public MigrateAttachmentAction(ProjectSession projectSession, MediaAccessor mediaAccessor, MediaAttachmentDescriptor attachmentDescriptor, Action<Stream> streamAction, bool alwaysOverwriteExistingAttachments = false)
			: base(projectSession)
		{
			MediaAccessor = mediaAccessor;
			AttachmentDescriptor = attachmentDescriptor;
			StreamAction = streamAction;
			AlwaysOverwriteExistingAttachments = alwaysOverwriteExistingAttachments;
		}

		/// <summary>
		/// Adapts a read accessor to the stream action by copying its whole read stream into the
		/// new attachment's write stream.
		/// </summary>
		public MigrateAttachmentAction(ProjectSession projectSession, MediaAccessor mediaAccessor, MediaAttachmentDescriptor attachmentDescriptor, IContentReadAccess readAccessor, bool alwaysOverwriteExistingAttachments = false)
			: this(projectSession, mediaAccessor, attachmentDescriptor,
				wstr => readAccessor.WithContentReadStreamDo(rstr => rstr.CopyTo(wstr)), alwaysOverwriteExistingAttachments)
		{
		}


		#region InternalExecute

		/// <summary>
		/// Requires a transaction because the attachment list of the medium is changed and content
		/// may be repaired; both must commit or roll back together.
		/// </summary>
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		protected override MediaContentAttachment InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			return AttachContent(MediaAccessor, AttachmentDescriptor, AlwaysOverwriteExistingAttachments, StreamAction);
		}

		#endregion

		/// <summary>
		/// Ensures attachment with the specified descriptor is present on the medium.
		/// </summary>
		public static MediaContentAttachment AttachContent(MediaAccessor mediaAccessor, MediaAttachmentDescriptor attachmentDescriptor,
																											bool alwaysOverwriteExistingAttachments, Action<Stream> streamAction)
		{
			RequiresNotNull(mediaAccessor, nameof(mediaAccessor));
			RequiresNotNull(attachmentDescriptor, nameof(attachmentDescriptor));
			RequiresNotNull(streamAction, nameof(streamAction));

			Medium medium = mediaAccessor.Medium;

			// check existing attachment
			MediaContentAttachment existingAttachment = medium.ExistingAttachment(attachmentDescriptor);
			if (existingAttachment != null)
			{
				// With overwrite, the old attachment is removed before the new content is written,
				// so the medium never holds two attachments for one descriptor.
				if (alwaysOverwriteExistingAttachments)
				{
					medium.Attachments.Remove(existingAttachment);
				}
				else
				{
					// Without overwrite an existing attachment wins and the stream action is never
					// invoked.
					return existingAttachment;
				}
			}

			// create new attachment - handle poisoned in broken content state
			IContentReadAccess readAccessor = mediaAccessor.WithAccessToNewAttachmentContentDo(acc => acc.WithContentWriteStreamDo(streamAction, true));
			ContentIdentifier contentIdentifier = readAccessor.ValidatedContentIdentifier();
			if (readAccessor.ContentProvider is IContentProvider contentProvider)
			{
				// Invalid results are collected first and repaired afterwards so the contents
				// being enumerated are not changed during enumeration.
				var validationResults = new List<ContentValidationResult>();
				foreach (var cc in contentProvider.FindAllMyContents(contentIdentifier))
				{
					MediaContentHandle handle = cc.Handle;
					var validationResult = contentProvider.ValidateContent(handle);
					if (validationResult.ContentIsValid == false)
					{
						validationResults.Add(validationResult);
					}
				}
				foreach (var result in validationResults)
				{
					// Each broken copy is repaired using the freshly written, validated content as
					// the source.
					MigrateMediumAction.RepairBrokenContent(contentProvider, result, readAccessor);
				}
			}

			// The attachment refers to the handle of the new content, not to any repaired copy.
			var attachment = new MediaContentAttachment(attachmentDescriptor, readAccessor.Handle);
			medium.Attachments.Add(attachment);
			return attachment;
		}
	}
}
