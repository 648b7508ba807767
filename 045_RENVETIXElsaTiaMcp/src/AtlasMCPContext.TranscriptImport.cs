/*
 * Imports a media file into an open project, imports a transcript file against that medium, and
 * reports the new transcript document. Input checks come first, and each one returns a failure
 * response with its own status code before anything is written. All project changes happen inside
 * one ExecuteMcpWrite callback. That callback returns only a WorkOutcome, so it hands its results
 * out through captured locals. Success is decided by whether the transcript document was captured,
 * not by the outcome value.
 */
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.Mcp
{
	public sealed partial class AtlasMCPContext : IAtlasMCPContext
	{
		public CreateTranscriptResponse CreateTranscript(
			string projectId,
			string mediaFilePath,
			string transcriptFilePath,
			string folderPath,
			bool linked,
			string documentName,
			bool codeSpeakers,
			System.Collections.Generic.IEnumerable<string> groupIds)
		{
			// A missing session and a session without a project both give import_failed.
			var session = FindOpenProjectSessionByLibraryGuid(projectId);
			if (session?.Project == null)
			{
				return CreateFailingCreateTranscriptResponse("import_failed", $"No open project found for id '{projectId}'.");
			}

			// The checks stop at the first failure. For example, a missing media file is reported
			// as media_not_found even when the transcript file is also missing.
			if (!File.Exists(mediaFilePath))
			{
				return CreateFailingCreateTranscriptResponse("media_not_found", $"Media file not found: '{mediaFilePath}'.");
			}

			var mediaExtension = Path.GetExtension(mediaFilePath);
			if (!IsAudioOrVideoExtension(mediaExtension))
			{
				return CreateFailingCreateTranscriptResponse("media_not_supported", $"'{mediaExtension}' is not a supported audio/video format.");
			}

			if (!File.Exists(transcriptFilePath))
			{
				return CreateFailingCreateTranscriptResponse("transcript_not_found", $"Transcript file not found: '{transcriptFilePath}'.");
			}

			var transcriptExtension = Path.GetExtension(transcriptFilePath);
			if (!IsTranscriptExtension(transcriptExtension))
			{
				return CreateFailingCreateTranscriptResponse("transcript_not_supported", $"'{transcriptExtension}' is not a supported transcript format.");
			}

			// The write callback fills these locals. If it fails early they keep their defaults,
			// and a null transcriptDoc produces the import_failed response after the write.
			Document transcriptDoc = null;
			string mediaType = string.Empty;
			bool isLinked = false;
			var speakerCodes = new System.Collections.Generic.List<EntityRefDto>();

			ExecuteMcpWrite(session, "import_transcript", global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Importing_Transcript_Ellipsis_.UiString(), wu =>
			{
				// The folder is resolved before importing, but it is applied only to the
				// transcript document, and only if it is non-null.
				var location = DetermineFolder(folderPath, session, wu, entityType: EntityType.Document);
				var linkedMediaRule = linked
					? LinkedMediaSupportRule.DefaultForLinked()
					: LinkedMediaSupportRule.DefaultForNotLinked();

				var stepsHistory = GetPipelineStepsService.Execute(session);
				var pipelineDefinition = PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>.CreateDefinition(stepsHistory);
				// CreateDocument is false. The medium is then taken from the output item's
				// TargetMedium.
				var parameters = new AddDocumentsParameters(session, wu, linkedMediaRule)
				{
					CreateDocument = false,
				};

				// Only one FileWorkItem goes in, so only the first output item is read. A missing
				// or cancelled item ends the write with Failure.
				var execResult = pipelineDefinition.Execute(
					parameters,
					wu.AsyncClient,
					[new FileWorkItem(mediaFilePath, linked, null)]);

				var singleDocumentWorkItem = execResult?.OutputItems?.FirstOrDefault();
				if (singleDocumentWorkItem is null || singleDocumentWorkItem.Status == Status.Cancelled)
				{
					return WorkUnit.WorkOutcome.Failure;
				}

				var mediumDocument = singleDocumentWorkItem.TargetMedium;
				if (mediumDocument == null)
				{
					return WorkUnit.WorkOutcome.Failure;
				}

				// isLinked is read from the work item's ImportLinked rather than the requested
				// linked flag, so the response reports the value the pipeline set.
				isLinked = singleDocumentWorkItem.ImportLinked;
				mediaType = MapMediaType(mediumDocument.MediaType);

				// Duration stays 0 when there is no presentation info. Otherwise the value is
				// divided by TimeSpan.TicksPerMillisecond, so 900,000,000 becomes 90,000.
				// Convert.ToInt32 throws if the result exceeds int.MaxValue.
				int durationMilliseconds = 0;
				var presentationInfo = PresentationInfoServices.GetPresentationInfo(mediumDocument, session);
				if (presentationInfo != null)
				{
					var duration = presentationInfo.Duration ?? MediaFoundation.Time.Zero;
					durationMilliseconds = Convert.ToInt32(duration.Value / TimeSpan.TicksPerMillisecond);
				}

				// An empty documentName is passed as null, the same as a missing one.
				string transcriptDocumentName = string.IsNullOrEmpty(documentName) ? null : documentName;
				var (transcriptDocument, speakers) = ImportTranscriptForMediumService.Execute(
					session,
					wu,
					mediumDocument,
					transcriptFilePath,
					durationMilliseconds,
					codeSpeakers,
					transcriptDocumentName,
					SystemPrincipalKind.Mcp);

				if (transcriptDocument == null)
				{
					return WorkUnit.WorkOutcome.Failure;
				}

				transcriptDoc = transcriptDocument;
				// Each speaker tuple becomes an id and name pair, and a null name becomes an empty
				// string.
				speakerCodes = speakers.Select(s => new EntityRefDto { Id = s.Item1.ToString(), Name = s.Item2 ?? string.Empty }).ToList();
				if (location != null)
				{
					transcriptDocument.Folder = location;
				}

				// Optionally add to document group
				foreach (var groupIdString in groupIds ?? System.Linq.Enumerable.Empty<string>())
				{
					if (Guid.TryParse(groupIdString, out var g))
					{
						var docGroup = session.Project.DocumentGroups.FirstOrDefault(x => x.Id == g);
						if (docGroup != null && !docGroup.IsSmart && docGroup.EntryType == EntityType.Document)
						{
							var addAction = new AddDocumentsToDocumentGroupAction(session, docGroup)
							{
								Items = [transcriptDocument],
							};
							if (addAction.IsValid(wu))
								addAction.Execute(wu);
						}
					}
				}

			// Success is returned even when no group accepted the document.
			return WorkUnit.WorkOutcome.Success;
			});

			if (transcriptDoc is null)
			{
				return CreateFailingCreateTranscriptResponse("import_failed", "The transcript could not be created.");
			}

			// A null name and a missing folder are reported as empty strings.
			return new CreateTranscriptResponse
			{
				Status = "success",
				ProjectInstanceId = projectId,
				DocumentId = transcriptDoc.Id.ToString(),
				DocumentName = transcriptDoc.Name ?? string.Empty,
				FolderPath = transcriptDoc.Folder?.GetFullName(false) ?? string.Empty,
				URL = CreateUrl(transcriptDoc, session),
				MediaType = mediaType,
				IsLinked = isLinked,
				SpeakerCodes = speakerCodes,
			};
		}
	}
}
