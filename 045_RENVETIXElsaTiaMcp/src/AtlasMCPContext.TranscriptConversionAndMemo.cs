/*
 * Creates, inside an open project, a transcript document attached to an audio or video document,
 * and a new memo. Each operation first finds the open session for the project id. It then checks
 * its inputs and returns early with a failing response that pairs an error code with a message.
 * The changes run inside ExecuteMcpWrite through a work-unit lambda, and the lambda passes its
 * results out through captured locals. A null captured entity after the write is reported as
 * failure; otherwise the response carries the new entity's id, name, folder path and URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MediaFoundation;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.Mcp
{
	public sealed partial class AtlasMCPContext : IAtlasMCPContext
	{
		private CreateTranscriptResponse CreateTranscript(string projectId, string documentId, string transcriptFilePath, string documentName, bool codeSpeakers, string folderPath, IEnumerable<string> groupIds)
		{
			ProjectUiSession session = this.FindOpenProjectSessionByLibraryGuid(projectId);
			if (session?.Project == null)
			{
				return AtlasMCPContext.CreateFailingCreateTranscriptResponse("import_failed", $"No open project found for id '{projectId}'.");
			}
			if (!Guid.TryParse(documentId, out Guid documentGuid))
			{
				return AtlasMCPContext.CreateFailingCreateTranscriptResponse("document_not_found", $"No document found for id '{documentId}'.");
			}
			Document doc = session.Project.Documents.FirstOrDefault(d => d.Id == documentGuid);
			if (doc == null)
			{
				return AtlasMCPContext.CreateFailingCreateTranscriptResponse("document_not_found", $"No document found for id '{documentId}'.");
			}
			// A document without a medium falls back to Unknown. Any type that MapMediaType turns
			// into a null or empty value is rejected here.
			MediaContentType mediaType = doc.Medium?.MediaType ?? MediaContentType.Unknown;
			string mediaTypeValue = AtlasMCPContext.MapMediaType(mediaType);
			if (string.IsNullOrEmpty(mediaTypeValue))
			{
				return AtlasMCPContext.CreateFailingCreateTranscriptResponse("not_media_document", "The document is not an audio or video document.");
			}
			// The file must exist before its extension is checked, so a missing file reports
			// transcript_not_found even when its extension is also unsupported.
			if (!System.IO.File.Exists(transcriptFilePath))
			{
				return AtlasMCPContext.CreateFailingCreateTranscriptResponse("transcript_not_found", $"Transcript file not found: '{transcriptFilePath}'.");
			}
			string extension = System.IO.Path.GetExtension(transcriptFilePath);
			if (!IsTranscriptExtension(extension))
			{
				return AtlasMCPContext.CreateFailingCreateTranscriptResponse("transcript_not_supported", $"'{extension}' is not a supported transcript format.");
			}
			Document transcriptDoc = null;
			// Filled only inside the write lambda, after a successful import.
			List<EntityRefDto> speakerCodes = new();
			this.ExecuteMcpWrite(session, "convert_to_transcript", UiStrings.Global__Converting_to_Transcript〳Ellipsis〵.UiString(), wu =>
			{
				Medium medium = doc.Medium;
				int durationMilliseconds = 0;
				// With no presentation info the duration stays 0 and is passed to the import
				// as-is.
				PresentationInfo presentation = PresentationInfoServices.GetPresentationInfo(medium, session);
				if (presentation != null)
				{
					// The duration value is divided by ticks per millisecond, so 100,000,000 ticks
					// (10 s) becomes 10,000. A null duration gives 0. Convert.ToInt32 throws if
					// the result exceeds the int range.
					durationMilliseconds = Convert.ToInt32((presentation.Duration ?? Time.Zero).Value / TimeSpan.TicksPerMillisecond);
				}
				// An empty name is passed to the import service as null.
				string resolvedName = string.IsNullOrEmpty(documentName) ? null : documentName;
				(Document transcript, IReadOnlyList<(Guid Id, string Name)> speakers) = ImportTranscriptForMediumService.Execute(
					session, wu, medium, transcriptFilePath, durationMilliseconds, codeSpeakers, resolvedName, SystemPrincipalKind.System);
				// Returning here leaves transcriptDoc null, which the check after the write
				// reports as import_failed.
				if (transcript == null)
				{
					return WorkUnit.WorkOutcome.Failure;
				}
				transcriptDoc = transcript;
				speakerCodes = speakers.Select(s => new EntityRefDto { Id = s.Id.ToString(), Name = s.Name ?? string.Empty }).ToList();
				// Without a folder path the transcript goes into the source document's folder. If
				// DetermineFolder returns null, the folder is left as the import service set it.
				Folder folder = string.IsNullOrEmpty(folderPath)
					? doc.Folder
					: this.DetermineFolder(folderPath, session, wu, EntityType.Document);
				if (folder != null)
					transcriptDoc.Folder = folder;
				if (groupIds != null)
				{
					// Ids that fail to parse, unknown groups, smart groups and groups whose
					// entries are not documents are skipped without error. The add action runs
					// only when IsValid accepts it.
					foreach (string groupIdString in groupIds)
					{
						if (Guid.TryParse(groupIdString, out Guid groupGuid))
						{
							DocumentGroup group = session.Project.DocumentGroups.FirstOrDefault(x => x.Id == groupGuid);
							if (group != null && !group.IsSmart && group.EntryType == EntityType.Document)
							{
								AddDocumentsToDocumentGroupAction addToGroupAction = new AddDocumentsToDocumentGroupAction(session, group);
								addToGroupAction.Items = new[] { transcriptDoc };
								if (addToGroupAction.IsValid(wu))
									addToGroupAction.Execute(wu);
							}
						}
					}
				}
				return WorkUnit.WorkOutcome.Success;
			});
			// transcriptDoc is assigned only after the import returns a document, so null here
			// covers an import that produced nothing.
			if (transcriptDoc == null)
			{
				return AtlasMCPContext.CreateFailingCreateTranscriptResponse("import_failed", "The transcript could not be created.");
			}
			// MediaType describes the source document, not the transcript, and IsLinked is always
			// false in this response.
			return new CreateTranscriptResponse
			{
				Status = "success",
				ProjectInstanceId = projectId,
				DocumentId = transcriptDoc.Id.ToString(),
				DocumentName = transcriptDoc.Name ?? string.Empty,
				FolderPath = transcriptDoc.Folder?.GetFullName(false) ?? string.Empty,
				URL = AtlasMCPContext.CreateUrl(transcriptDoc, session),
				MediaType = mediaTypeValue,
				IsLinked = false,
				SpeakerCodes = speakerCodes
			};
		}

		/// <summary>
		/// Unlike the transcript path, the project lookup is the only check made before the write.
		/// </summary>
		private NewMemoResponse CreateMemo(string projectId, string parentFolderPath, string memoName, string content, QuotationRangeDto[] quotations, string[] groupIds, string comment)
		{
			ProjectUiSession session = this.FindOpenProjectSessionByLibraryGuid(projectId);
			if (session?.Project == null)
			{
				return this.CreateFailingNewMemoResponse("memo_creation_failed", "The specified project is not known.");
			}
			// Create the memo
			Memo createdMemo = null;
			List<EntityRefDto> addedGroups = new();
			this.ExecuteMcpWrite(session, "create_memo", UiStrings.Global__Creating_Memo〳Ellipsis〵.UiString(), wu =>
			{
				// Failing here means no memo is created, so createdMemo stays null and the caller
				// gets memo_creation_failed.
				Folder parentFolder = this.DetermineFolder(parentFolderPath, session, wu, EntityType.Memo);
				if (parentFolder == null)
				{
					return WorkUnit.WorkOutcome.Failure;
				}
				createdMemo = this.CreateMemo(session, wu, parentFolder, memoName, content);
				if (createdMemo == null)
				{
					return WorkUnit.WorkOutcome.Failure;
				}
				// Add quotations
				if (quotations != null && quotations != null && quotations.Length > 0)
				{
					// Runs only for a non-empty array; it uses the same work unit, so quotations
					// are added within the memo's write.
					this.AddQuotationsToMemo(session, wu, createdMemo, quotations);
				}
				// Add groups
				if (groupIds != null && groupIds != null && groupIds.Length > 0)
				{
					// The returned list replaces the empty default, so only groups this call
					// reports as added end up in the response.
					addedGroups = this.AddGroupsToMemo(session, wu, createdMemo, groupIds);
				}
				// Add comment
				if (!string.IsNullOrEmpty(comment))
				{
					this.AddCommentToEntity(createdMemo, comment, session, wu);
				}
				return WorkUnit.WorkOutcome.Success;
			});
			if (createdMemo == null)
			{
				return this.CreateFailingNewMemoResponse("memo_creation_failed", "Failed to create the new memo.");
			}
			NewMemoResponse response = new()
			{
				Status = "success",
				ProjectInstanceId = projectId,
				MemoId = createdMemo.Id.ToString(),
				MemoName = createdMemo.Name ?? string.Empty,
				FolderPath = createdMemo.Folder?.GetFullName(false) ?? string.Empty,
				URL = AtlasMCPContext.CreateUrl(createdMemo, session),
				Content = content ?? string.Empty,
				Comment = comment ?? string.Empty
			};
			// Groups is set only when at least one group was added; otherwise the response keeps
			// its default for that property.
			if (addedGroups.Any())
			{
				response.Groups = addedGroups;
			}
			return response;
		}
	}
}
