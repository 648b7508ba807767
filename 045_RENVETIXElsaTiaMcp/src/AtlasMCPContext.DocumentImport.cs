/*
 * Imports files as documents into an open project in one write work unit that always commits.
 * Files are bucketed by their resolved target folder, and each bucket gets its own add-documents
 * pipeline run. Outputs are mapped back to each file's original position, and added documents are
 * placed into the requested groups. Per-file results are then rebuilt in input order, with
 * imported and failed counts.
 */
using System.Collections.Generic;
using System.Linq;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Common;
using AddingStatus = RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Status;

namespace RENVETIX.ElsaTia.Mcp
{
	public sealed partial class AtlasMCPContext : IAtlasMCPContext
	{
		// Adds the given files as documents. Files are grouped by their target folder and each
		// group runs through the add-documents pipeline; successfully added documents are then
		// put into the requested (non-smart) document groups.
		public ImportDocumentsResponse ImportDocuments(
			string projectId,
			IReadOnlyList<ImportFileSpec> files,
			bool linked,
			string folderPath,
			IEnumerable<string> groupIds)
		{
			// A non-empty per-file folder overrides the call-level folderPath, which is used as
			// given even if null or empty.
			string ResolveFolderPath(ImportFileSpec file)
			{
				if (!string.IsNullOrEmpty(file.FolderPath))
				{
					return file.FolderPath;
				}

				return folderPath;
			}

			// A null or empty per-file list falls back to the call-level groupIds, which may
			// itself be null (handled where it is enumerated).
			IEnumerable<string> ResolveGroupIds(ImportFileSpec file)
			{
				if (file.GroupIds == null || file.GroupIds.Count <= 0)
				{
					return groupIds;
				}

				return file.GroupIds;
			}

			var session = FindOpenProjectSessionByLibraryGuid(projectId);
			// Returns a failure before any write work starts.
			if (session?.Project == null)
			{
				return CreateFailingImportDocumentsResponse("import_failed", $"No open project found for id '{projectId}'.");
			}

			if (files == null || files.Count == 0)
			{
				return CreateFailingImportDocumentsResponse("no_files", "The 'files' list must contain at least one entry.");
			}

			var linkingRule = linked
				? LinkedMediaSupportRule.DefaultForLinked()
				: LinkedMediaSupportRule.DefaultForNotLinked();
			// Keyed by position in files, so outcomes survive the folder grouping. Example: files
			// 0 and 2 share folder A and file 1 uses folder B; A's entries are [0, 2], so A's
			// outputs[1] is stored under key 2.
			var resultByIndex = new Dictionary<int, SingleDocumentWorkItem>();

			ExecuteMcpWrite(session, "import_documents", UiStringExtensions.UiString(Global__Importing_Documents_Ellipsis_), wu =>
			{
				var indexedFiles = files.Select((f, i) => (File: f, Index: i)).ToList();

				foreach (var folderGroup in indexedFiles.GroupBy(t => ResolveFolderPath(t.File)))
				{
					var entries = folderGroup.ToList();
					var targetFolder = DetermineFolder(folderGroup.Key, session, wu, EntityType.Document);
					var workItems = entries
						.Select(t => BuildWorkItem(t.File.FilePath, linked, t.File.DocumentName))
						.ToArray();

					var pipeline = PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>
						.CreateDefinition(GetPipelineStepsService.Execute(session));
					var parameters = new AddDocumentsParameters(session, wu, linkingRule)
					{
						TargetFolder = targetFolder,
						CreateDocument = true
					};

					var outputs = pipeline.Execute(parameters, wu.AsyncClient, workItems)?.OutputItems;
					if (outputs != null)
					{
						// Pairs outputs with entries by position, bounded by both counts. Any file
						// without an output stays unrecorded and is reported later as having no
						// pipeline result.
						for (int i = 0; i < outputs.Count && i < entries.Count; i++)
						{
							resultByIndex[entries[i].Index] = outputs[i];
						}
					}

					foreach (var (file, index) in entries)
					{
						// A file is grouped when it has a document and its status is anything but
						// Failed. The result step counts a file as imported only on Succeeded.
						if (!resultByIndex.TryGetValue(index, out var item)
							|| item.Status == AddingStatus.Failed
							|| item.Document == null)
						{
							continue;
						}

						foreach (var groupId in ResolveGroupIds(file) ?? Enumerable.Empty<string>())
						{
							// Group ids that are not GUIDs are skipped silently.
							if (!System.Guid.TryParse(groupId, out var guid))
							{
								continue;
							}

							var group = session.Project.DocumentGroups.FirstOrDefault(x => x.Id == guid);
							// Unknown groups, smart groups and groups whose entries are not
							// documents are skipped.
							if (group == null || group.IsSmart || group.EntryType != EntityType.Document)
							{
								continue;
							}

							var action = new AddDocumentsToDocumentGroupAction(session, group)
							{
								Items = new Document[] { item.Document }
							};

							// Each group add runs only if the action reports itself valid for this
							// work unit.
							if (action.IsValid(wu))
							{
								action.Execute(wu);
							}
						}
					}
				}

				return WorkUnit.WorkOutcome.Commit;
			});

			// Built after the write in the order of files, so each result lines up with its input.
			var results = files.Select((f, i) =>
			{
				if (!resultByIndex.TryGetValue(i, out var item))
				{
					return new ImportFileResult
					{
						FilePath = f.FilePath ?? string.Empty,
						Status = "failed",
						Error = "No pipeline result recorded for this file."
					};
				}

				var imported = item.Status == AddingStatus.Succeeded && item.Document != null;

				return new ImportFileResult
				{
					FilePath = f.FilePath ?? string.Empty,
					Status = imported ? "imported" : "failed",
					DocumentId = imported ? item.Document.Id.ToString() : string.Empty,
					DocumentName = imported
						? item.Document.Name ?? string.Empty
						: item.DocumentName ?? string.Empty,
					DocumentType = MapDocumentType(item.MediaContentType),
					IsLinked = item.ImportLinked,
					Error = imported
						? string.Empty
						: string.Join("; ", (item.ErrorsAndWarnings ?? new List<UiString>()).Select(u => u.ToString()))
				};
			}).ToList();

			var importedCount = results.Count(r => r.Status == "imported");

			// Status is "success" even when every file failed; the counts and per-file results
			// carry the outcome.
			return new ImportDocumentsResponse
			{
				Status = "success",
				ProjectInstanceId = projectId,
				ImportedCount = importedCount,
				FailedCount = results.Count - importedCount,
				Results = results
			};
		}
	}
}
