using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;

using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
	/// <summary>
	/// Checks if a document with the same file name exists and adds info to the pipeline.
	/// </summary>
	public class EndnoteCheckExistingStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
	{
		/// <summary>
		/// Executes the step for the given work item.
		/// </summary>
		/// <remarks>
		/// This method is called repeatedly for the items returned by the <see cref="GetWorkItems"/>
		/// method.
		/// </remarks>
		/// <param name="pipelineInstance">The instance the step is being executed for.</param>
		/// <param name="item">The item to process.</param>
		protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
		{
			EndnoteDocumentWorkItem endNoteWorkItem = item as EndnoteDocumentWorkItem;
			if (endNoteWorkItem == null)
			{
				return;
			}

			// Items without a local file, such as records with no attachment, are left unchecked.
			if (string.IsNullOrEmpty(endNoteWorkItem.RequestedFilePath))
			{
				return;
			}

			try
			{
				//Getting the document name
				var documentName = endNoteWorkItem.DocumentName;

				// Finds a project document with the same name, if any, to tell a true duplicate
				// from reuse of shared media.
				Document db = new UniqueNamingRule(() => pipelineInstance.Parameters.Session.Project.Documents)
				{
					Name = documentName
				}.FirstExistingEntityIfAny() as Document;

				var contentID = new ContentIdentifier(endNoteWorkItem.RequestedFilePath);

				//Checking for a filepath match, which means we can't import this document
				//this is a specific check against identical files being already added
				MediaSource existingMediaSourcePathMatch = ((ProjectLibraryObject)pipelineInstance.Parameters.Session.Project).Library.FindFirstMediaSource(contentID);

				if (existingMediaSourcePathMatch != null)
				{
					// With no same-named document, or one that has no medium, the item reuses the
					// library medium instead of storing the file again.
					if (db == null)
					{
						endNoteWorkItem.ExistingMedia = existingMediaSourcePathMatch.Medium;
					}
					else if (((Source)db).Medium == null)
					{
						endNoteWorkItem.ExistingMedia = existingMediaSourcePathMatch.Medium;
					}
					else if (existingMediaSourcePathMatch.Medium == ((Source)db).Medium)
					{
						// prevent writing of medium
						endNoteWorkItem.Status = Status.Failed;
						endNoteWorkItem.MediaContentType = MediaContentType.Unknown;

						endNoteWorkItem.AddError(UiStrings.EndnoteCheckExistingStep__There_is_already_a_document_with_the_same_name.UiString());
					}
					else
					{
						// we should have an existing medium here, prevent duplicate media saves
						endNoteWorkItem.ExistingMedia = existingMediaSourcePathMatch.Medium;
					}
				}
			}
			catch (Exception exception)
			{
				// Any failure during the lookup fails the item rather than the whole pipeline; IO
				// problems get their own message.
				endNoteWorkItem.Status = Status.Failed;
				endNoteWorkItem.MediaContentType = MediaContentType.Unknown;

				UiString message = UiString.Empty;
				if (exception is IOException)
				{
					message = UiStrings.EndnoteCheckExistingStep__The_document_〳0〵_cannot_be_opened_for_import_into.UiString();
				}
				else
				{
					message = UiStrings.EndnoteCheckExistingStep__Unable_to_open_the_document_〳0〵_for_import_into.UiString();
				}
				message = string.Format(message, endNoteWorkItem.RequestedFilePath).UiString();
				endNoteWorkItem.AddError(message);
			}
		}
	}
}
