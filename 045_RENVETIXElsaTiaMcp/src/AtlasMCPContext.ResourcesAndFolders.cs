/*
 * Builds resource payloads for survey documents and memos, pulls plain text out of PDF media, and
 * creates or moves folders and items in a project's folder trees. The public methods run their
 * whole body through RunOnUiThread and find the open project session by library guid. Changes
 * happen inside ExecuteMcpWrite work units. Each work-unit lambda sets a captured local
 * (newFolder, moved) that is checked after ExecuteMcpWrite returns, and that local decides whether
 * success is reported. Moves are checked in stages: arguments first without touching the project,
 * then the session and tree, then source and target, cycles and name conflicts, and only then the
 * write. Failures come back as response objects with an error status, code, message and parameter
 * name, not as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using Folder = RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder;
using TextDocument = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

namespace RENVETIX.ElsaTia.Mcp
{
    public sealed partial class AtlasMCPContext : IAtlasMCPContext
    {
        /// <summary>
        /// Reads the survey table, crops it to the requested window and returns that slice as CSV,
        /// along with column metadata and the quotation ranges that fall inside the slice. When the
        /// table cannot be read, the failure is logged and CreateEmptyResourceDto supplies the
        /// response instead.
        /// </summary>
        private ResourceDto BuildSurveyResourceDto(string url, Document document, ProjectUiSession session, SurveyContentWindow surveyWindow)
        {
            SurveyTable table = GetSurveyTable(session, document);
            if (table == null)
            {
                _log?.Invoke("GetResourceContentAsync: failed to read survey document " + document.Id + " content.");
                return CreateEmptyResourceDto(url);
            }

            // With no window from the caller, a default-constructed SurveyContentWindow is used,
            // so its own defaults decide how much of the table comes back.
            SurveyContentWindow window = surveyWindow ?? new SurveyContentWindow();
            // The same grid feeds the CSV, the column list and the quotation filter, so all three
            // describe the same cells.
            SurveyGrid grid = SurveyGridProjection.Project(table, window.FirstRow, window.RowCount, window.FirstColumn, window.ColumnCount);

            var columns = new List<SurveyColumnDto>(grid.Columns.Count);
            foreach (SurveyGridColumn column in grid.Columns)
            {
                columns.Add(new SurveyColumnDto
                {
                    Index = column.Index,
                    Name = column.Name,
                    Codable = column.IsCodable
                });
            }

            // RowCount is the number of rows actually in the grid, while TotalRowCount and
            // TotalColumnCount give the full table size so a caller can page. FirstRow is taken
            // from the grid, so it reflects what Project returned rather than what was asked for.
            return new ResourceDto
            {
                URL = url,
                ResourceType = "Document",
                MimeType = "text/csv",
                Content = SurveyGridProjection.ToCsv(grid),
                ResourcePath = string.Empty,
                QuotationRanges = BuildSurveyQuotationRanges(document, grid),
                SurveyColumns = columns,
                FirstRow = grid.FirstRow,
                RowCount = grid.Rows.Count,
                TotalRowCount = grid.TotalRowCount,
                TotalColumnCount = grid.TotalColumnCount
            };
        }

        /// <summary>
        /// Keeps only quotations whose survey cell lies inside the grid, using half-open bounds.
        /// Example: FirstRow 10 with 5 rows gives rowEnd 15, so rows 10 to 14 are kept and row 15
        /// is dropped. Quotations with any other location type are skipped.
        /// </summary>
        private static List<QuotationRangeDto> BuildSurveyQuotationRanges(Document document, SurveyGrid grid)
        {
            int rowEnd = grid.FirstRow + grid.Rows.Count;
            int columnEnd = grid.FirstColumn + grid.Columns.Count;
            var surveyLocations = new List<SurveyLocation>();
            foreach (Quotation quotation in GetQuotationsFromSource(document))
            {
                if (quotation.Location is SurveyLocation location
                    && location.Row >= grid.FirstRow && location.Row < rowEnd
                    && location.Column >= grid.FirstColumn && location.Column < columnEnd)
                {
                    surveyLocations.Add(location);
                }
            }

            var result = new List<QuotationRangeDto>(surveyLocations.Count);
            // Sorting by row, then column, then start index gives a stable order. Row and Column
            // stay absolute table coordinates, not offsets into the window.
            foreach (SurveyLocation location in surveyLocations.OrderBy(l => l.Row).ThenBy(l => l.Column).ThenBy(l => l.FirstIndex))
            {
                result.Add(new QuotationRangeDto
                {
                    Kind = "survey",
                    Row = location.Row,
                    Column = location.Column,
                    Start = location.FirstIndex,
                    End = location.LastIndex
                });
            }
            return result;
        }

        /// <summary>
        /// A failure to load the memo's text is logged and not rethrown. The memo is then returned
        /// with empty content, but its quotation ranges are still built.
        /// </summary>
        private ResourceDto BuildMemoResourceDto(string url, Memo memo, ProjectUiSession session)
        {
            TextDocument textDocument = null;
            try
            {
                textDocument = GetTextDocument(session, memo.Medium);
            }
            catch (Exception ex)
            {
                _log?.Invoke("GetResourceContentAsync: failed to load memo " + memo.Id + " content: " + ex.Message);
            }

            string content = textDocument?.Text ?? string.Empty;
            List<QuotationRangeDto> quotationRanges = BuildQuotationRanges(memo, session);
            return new ResourceDto
            {
                URL = url,
                ResourceType = "Memo",
                MimeType = "text/plain",
                Content = content,
                ResourcePath = string.Empty,
                QuotationRanges = quotationRanges
            };
        }

        /// <summary>
        /// Returns an empty string when the document has no medium or no content, when the iterator
        /// yields no result, or when extraction throws. The log delegate is invoked directly, so
        /// callers must pass a non-null one.
        /// </summary>
        private static string ExtractPdfTextContent(ProjectUiSession session, Document document, Action<string> log)
        {
            if (document.Medium == null || !document.Medium.HasContent)
            {
                return string.Empty;
            }

            try
            {
                var parameters = new TextualContentIteratorService.Parameters(document.Medium, null);
                var serviceResult = TextualContentIteratorService.Execute(session, parameters);
                if (serviceResult.Result != null)
                {
                    // The iterator result's UpToEnd text is returned, with null mapped to an empty
                    // string.
                    return serviceResult.Result.UpToEnd() ?? string.Empty;
                }
            }
            catch (Exception ex)
            {
                log("Failed to extract PDF text: " + ex.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// Creates one named folder under the folder given by parentFolderPath, inside a single
        /// work unit, and optionally attaches a comment to it. ProjectId is matched as a library
        /// guid against the open sessions.
        /// </summary>
        public Task<NewFolderResponse> CreateFolderAsync(string ProjectId, string folderName, string parentFolderPath, string entityTypeName, string comment, System.Threading.CancellationToken cancellationToken)
        {
            return RunOnUiThread(() =>
            {
                Folder newFolder = null;
                ProjectUiSession session = FindOpenProjectSessionByLibraryGuid(ProjectId);
                if (session?.Project == null)
                {
                    return CreateFailingNewFolderResponse("project_not_found", "The specified project is not known.");
                }

                // The entity type is resolved before any write, so an unknown type never opens a
                // work unit.
                var entityType = DetermineEntityType(entityTypeName);
                if (!entityType.HasValue)
                {
                    return CreateFailingNewFolderResponse("invalid_entity_type", "The specified entity type is not valid.");
                }

                ExecuteMcpWrite(session, "create_folder", UiStrings.Global__Creating_Folder〳Ellipsis〵.UiString(), (wu) =>
                {
                    Folder folder = DetermineFolder(parentFolderPath, session, wu, entityType);

                    // Stop the work unit when the folder cannot be determined
                    if (folder == null)
                    {
                        return WorkUnit.WorkOutcome.Failed;
                    }

                    // A one-element path array is passed, so only a single level is asked for
                    // beneath the resolved parent.
                    newFolder = GetOrCreateFolder(session, wu, folder, new string[] { folderName });

                    // Stop the work unit when the sub folders cannot be determined or created
                    if (newFolder == null)
                    {
                        return WorkUnit.WorkOutcome.Failed;
                    }

                    // A comment is attached only when it is non-empty. It is added in the same
                    // work unit as the folder itself.
                    if (!string.IsNullOrEmpty(comment))
                    {
                        AddCommentToEntity(newFolder, comment, session, wu);
                    }

                    return WorkUnit.WorkOutcome.Success;
                }
                );

                // newFolder is still null here if either lookup inside the work unit failed or the
                // lambda never assigned it. Both cases get the same generic failure.
                if (newFolder == null)
                {
                    return CreateFailingNewFolderResponse("folder_creation_failed", "Failed to create the new folder.");
                }

                // FolderPath echoes parentFolderPath exactly as the caller passed it. It is not
                // the new folder's own full path.
                return new NewFolderResponse
                {
                    Status = "success",
                    ProjectInstanceId = ProjectId,
                    FolderId = newFolder.Id.ToString(),
                    FolderName = folderName,
                    FolderPath = parentFolderPath,
                    Comment = comment
                };
            }, cancellationToken);
        }

        /// <summary>
        /// Moves either one entity (found by id) or one folder (found by path) into another folder
        /// of the same tree. Every rejected case returns a coded error that names the offending
        /// parameter.
        /// </summary>
        public Task<MoveToFolderResponse> MoveToFolderAsync(string libraryId, string entityType, string itemKind, string entityId, string sourceFolderPath, string targetFolderPath, System.Threading.CancellationToken cancellationToken)
        {
            return RunOnUiThread(() =>
            {
                var typeKnown = DetermineEntityType(entityType);
                // Arguments are validated before the session lookup, so malformed requests fail
                // even when no project is open. A type that is unknown and one that is known but
                // not movable both give invalid_entity_type.
                MoveArgError? argError = ValidateMoveArguments(typeKnown.HasValue && IsMovableTreeType(typeKnown.Value), itemKind, entityId, sourceFolderPath, out bool movingFolder);
                if (argError != null)
                {
                    return CreateMoveError(argError.Value.Code, argError.Value.Message, argError.Value.Param);
                }

                ProjectUiSession session = FindOpenProjectSessionByLibraryGuid(libraryId);
                if (session?.Project == null)
                {
                    return CreateMoveError("project_not_open", "Project '" + libraryId + "' is not open.", "project_id");
                }

                Project project = session.Project;
                // typeKnown.Value cannot be null here, because ValidateMoveArguments rejects an
                // unrecognized or non-movable type.
                EntityType treeType = typeKnown.Value;

                Folder rootFolder = RootFolderForType(project, treeType);
                if (rootFolder == null)
                {
                    return CreateMoveError("invalid_entity_type", "No folder tree exists for entity_type '" + entityType + "'.", "entity_type");
                }

                Entity source;
                if (movingFolder)
                {
                    string[] parts = SplitFolderPath(sourceFolderPath);
                    // A path such as "/" or "" splits to no parts, which would mean the tree root
                    // itself.
                    if (parts.Length == 0)
                    {
                        return CreateMoveError("invalid_parameter", "The tree root folder cannot be moved.", "source_folder_path");
                    }

                    Folder folder = ResolveExistingFolder(rootFolder, parts);
                    if (folder == null)
                    {
                        return CreateMoveError("not_found", "Folder '" + sourceFolderPath + "' was not found in the " + CanonicalTreeName(treeType) + " tree.", "source_folder_path");
                    }

                    source = folder;
                }
                else
                {
                    if (!Guid.TryParse(entityId, out Guid parsedEntityId))
                    {
                        return CreateMoveError("invalid_parameter", "'" + entityId + "' is not a valid entity id.", "entity_id");
                    }

                    source = FindEntityInTree(project, treeType, parsedEntityId);
                    if (source == null)
                    {
                        return CreateMoveError("not_found", "No " + CanonicalTreeName(treeType) + " found with id '" + entityId + "'.", "entity_id");
                    }

                    // Tags that represent a category value are refused here, before any folder
                    // resolution.
                    if (source is Tag sourceTag && sourceTag.RepresentKindOfValue())
                    {
                        return CreateMoveError("invalid_parameter", "Category-value codes cannot be moved between folders; reparent the code under a different category instead.", "entity_id");
                    }
                }

                // An empty or null target path resolves to the tree's root folder, so moving an
                // item to the root is allowed.
                Folder targetFolder = ResolveExistingFolder(rootFolder, SplitFolderPath(targetFolderPath));
                if (targetFolder == null)
                {
                    return CreateMoveError("not_found", "Target folder path '" + targetFolderPath + "' was not found in the " + CanonicalTreeName(treeType) + " tree.", "target_folder_path");
                }

                // Walks up from the target looking for the source. Example: moving folder A into
                // A/B finds A among B's ancestors and is rejected. Moving A into A itself is also
                // caught.
                if (movingFolder && IsSameOrDescendant(targetFolder, (Folder)source))
                {
                    return CreateMoveError("invalid_parameter", "A folder cannot be moved into itself or one of its own descendants.", "target_folder_path");
                }

                // For a folder source, FolderId is the id of its parent, so this check covers
                // folders as well as entities.
                if (source.FolderId == targetFolder.Id)
                {
                    // Already where it should be; succeed as a no-op rather than erroring.
                    return BuildMoveSuccess(libraryId, treeType, movingFolder, source);
                }

                // Name clashes are checked before the write, so the caller gets a specific error
                // naming the clash instead of a generic failure.
                string conflictingName = FindMoveNameConflict(project, movingFolder, source, targetFolder);
                if (conflictingName != null)
                {
                    return CreateMoveError("invalid_parameter", "A " + CanonicalItemTypeName(treeType, movingFolder) + " named '" + conflictingName + "' already exists in the target folder.", "target_folder_path");
                }

                bool moved = false;
                // moved becomes true only after Execute runs. An action that fails IsValid leaves
                // it false and produces the generic error below.
                ExecuteMcpWrite(session, "move_to_folder", UiStrings.Global__Moving_to_Folder〳Ellipsis〵.UiString(), (wu) =>
                {
                    var action = new MoveEntitiesToFolderAction(session, new[] { source }, targetFolder);
                    if (!action.IsValid(wu))
                    {
                        return WorkUnit.WorkOutcome.Failed;
                    }

                    action.Execute(wu);
                    moved = true;
                    return WorkUnit.WorkOutcome.Success;
                });

                if (!moved)
                {
                    return CreateMoveError("invalid_parameter", "The move could not be completed for the given source and target.", "target_folder_path");
                }

                // The success response is built after the move, so it reports the item's new
                // folder path.
                return BuildMoveSuccess(libraryId, treeType, movingFolder, source);
            }, cancellationToken);
        }

        /// <summary>
        /// Note the constructor's argument order is (code, param, message), while CreateMoveError
        /// takes (code, message, param). The caller passes the properties by name, which keeps them
        /// in the right slots.
        /// </summary>
        internal readonly struct MoveArgError
        {
            public MoveArgError(string code, string param, string message) { Code = code; Param = param; Message = message; }
            public string Code { get; }
            public string Param { get; }
            public string Message { get; }
        }

        /// <summary>
        /// Returns null when the arguments are usable, and otherwise the first problem found.
        /// Checks run in this order: entity type, item kind, then the parameter that kind requires.
        /// movingFolder is reset to false first so it has a value on every early return.
        /// </summary>
        internal static MoveArgError? ValidateMoveArguments(bool entityTypeRecognized, string itemKind, string entityId, string sourceFolderPath, out bool movingFolder)
        {
            movingFolder = false;
            if (!entityTypeRecognized)
            {
                return new MoveArgError("invalid_entity_type", "entity_type", "Unknown entity_type. Valid values: document, code, memo, network.");
            }

            // item_kind is trimmed and lowercased, and an empty value means "entity". Example: "
            // Folder " becomes "folder".
            string kind = (itemKind ?? string.Empty).Trim().ToLowerInvariant();
            if (kind.Length == 0)
            {
                kind = "entity";
            }
            if (kind != "entity" && kind != "folder")
            {
                return new MoveArgError("invalid_parameter", "item_kind", "Unknown item_kind '" + itemKind + "'. Valid values: entity, folder.");
            }
            movingFolder = (kind == "folder");

            // entity_id is required only for entities and source_folder_path only for folders. The
            // parameter not needed for the chosen kind is not checked here.
            if (!movingFolder && string.IsNullOrWhiteSpace(entityId))
            {
                return new MoveArgError("missing_parameter", "entity_id", "Required parameter 'entity_id' is missing for item_kind 'entity'.");
            }
            if (movingFolder && string.IsNullOrWhiteSpace(sourceFolderPath))
            {
                return new MoveArgError("missing_parameter", "source_folder_path", "Required parameter 'source_folder_path' is missing for item_kind 'folder'.");
            }
            return null;
        }

        /// <summary>
        /// Splits on both slash styles and drops empty segments. Example: "a//b\\" gives ["a",
        /// "b"]. Null or empty input gives an empty array, which callers treat as the root.
        /// </summary>
        internal static string[] SplitFolderPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return System.Array.Empty<string>();
            }
            return path.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Descends one child folder per segment, matching names case-insensitively and taking the
        /// first match. Whitespace-only segments are skipped, and an empty list returns the root
        /// itself. Returns null as soon as a segment has no match.
        /// </summary>
        private static Folder ResolveExistingFolder(Folder rootFolder, IReadOnlyList<string> pathParts)
        {
            Folder current = rootFolder;
            foreach (string part in pathParts)
            {
                if (string.IsNullOrWhiteSpace(part))
                {
                    continue;
                }

                current = current.Entries.OfType<Folder>().FirstOrDefault(f => string.Equals(f.Name, part, StringComparison.OrdinalIgnoreCase));
                if (current == null)
                {
                    return null;
                }
            }

            return current;
        }

        private static bool IsSameOrDescendant(Folder candidate, Folder ancestor)
        {
            // Follows the Folder parent chain up from candidate until it is null, comparing each
            // step with ==. A candidate equal to the ancestor counts as a match.
            for (Folder f = candidate; f != null; f = f.Folder)
            {
                if (f == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only these four types have a folder tree that this move path handles. The switches below
        /// cover the same four types.
        /// </summary>
        private static bool IsMovableTreeType(EntityType type)
        {
            return type == EntityType.Document || type == EntityType.Memo || type == EntityType.Tag || type == EntityType.NetworkView;
        }

        private static Folder RootFolderForType(Project project, EntityType type)
        {
            switch (type)
            {
                case EntityType.Document:
                    return project.DocumentFolder;
                case EntityType.Memo:
                    return project.MemoFolder;
                case EntityType.Tag:
                    return project.TagFolder;
                case EntityType.NetworkView:
                    return project.NetworkFolder;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Searches the project's collection for the tree's type linearly by id. Returns null for
        /// an unknown id or an unsupported type.
        /// </summary>
        private static Entity FindEntityInTree(Project project, EntityType treeType, Guid id)
        {
            switch (treeType)
            {
                case EntityType.Document:
                    return project.Documents.FirstOrDefault(d => d.Id == id);
                case EntityType.Memo:
                    return project.Memos.FirstOrDefault(m => m.Id == id);
                case EntityType.Tag:
                    return project.Tags.FirstOrDefault(t => t.Id == id);
                case EntityType.NetworkView:
                    return project.NetworkViews.FirstOrDefault(n => n.Id == id);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gives the external names used in responses and error messages. Tag is reported as
        /// "code", and any other type gives an empty string.
        /// </summary>
        private static string CanonicalTreeName(EntityType type)
        {
            switch (type)
            {
                case EntityType.Document:
                    return "document";
                case EntityType.Memo:
                    return "memo";
                case EntityType.Tag:
                    return "code";
                case EntityType.NetworkView:
                    return "network";
                default:
                    return string.Empty;
            }
        }

        private static string CanonicalItemTypeName(EntityType type, bool movingFolder)
        {
            return movingFolder ? "folder" : CanonicalTreeName(type);
        }

        /// <summary>
        /// Returns the name of an existing item that the source would clash with in the target
        /// folder, or null. Documents are never checked. For a folder source, the target's
        /// non-deleted child folders, other than the source itself, are compared.
        /// </summary>
        private string FindMoveNameConflict(Project project, bool movingFolder, Entity source, Folder targetFolder)
        {
            UniqueNamingRule rule;
            string name;
            if (movingFolder)
            {
                Folder folder = (Folder)source;
                rule = new FolderNamingRule(() => targetFolder.Entries.OfType<Folder>().Where(f => !ReferenceEquals(f, folder) && !f.IsDeleted));
                name = folder.Name;
            }
            else if (source is Document)
            {
                return null;
            }
            else if (source is Memo memo)
            {
                rule = MemoNamingRule.WithFolderScope(project, targetFolder.Id, memo);
                name = memo.Name;
            }
            else if (source is NetworkView networkView)
            {
                rule = NetworkViewNamingRule.WithFolderScope(project, targetFolder.Id, networkView);
                name = networkView.Name;
            }
            else if (source is Tag tag)
            {
                // Tags are compared by LocalName, not Name. The returned value is the conflicting
                // entity's Name.
                rule = TagFolderNamingRule.WithFolderScope(project, targetFolder.Id, tag);
                name = tag.LocalName;
            }
            else
            {
                return null;
            }

            // The rule is given the source's name and asked for the first existing entity in scope
            // that uses it.
            rule.Name = name;
            Entity conflicting = rule.FirstExistingEntityIfAny();
            return conflicting?.Name;
        }

        /// <summary>
        /// Builds the success payload from the item's current state. It is used both after a real
        /// move and for the no-op case where the item was already in the target. An entity with no
        /// folder reports an empty path.
        /// </summary>
        private MoveToFolderResponse BuildMoveSuccess(string libraryId, EntityType treeType, bool movingFolder, Entity source)
        {
            string name;
            string folderPath;
            if (movingFolder)
            {
                Folder folder = (Folder)source;
                name = folder.Name ?? string.Empty;
                folderPath = folder.GetFullName(false);
            }
            else if (source is Tag tag)
            {
                name = tag.Name;
                // Tags get their path from GetTagFolderPath rather than from a Folder property as
                // the other entity kinds do.
                folderPath = GetTagFolderPath(tag);
            }
            else if (source is Document document)
            {
                name = document.Name ?? string.Empty;
                folderPath = document.Folder?.GetFullName(false) ?? string.Empty;
            }
            else if (source is Memo memo)
            {
                name = memo.Name ?? string.Empty;
                folderPath = memo.Folder?.GetFullName(false) ?? string.Empty;
            }
            else if (source is NetworkView networkView)
            {
                name = networkView.Name ?? string.Empty;
                folderPath = networkView.Folder?.GetFullName(false) ?? string.Empty;
            }
            else
            {
                name = source.Name ?? string.Empty;
                folderPath = string.Empty;
            }

            return new MoveToFolderResponse
            {
                Status = "success",
                ProjectInstanceId = libraryId,
                EntityType = CanonicalTreeName(treeType),
                ItemKind = movingFolder ? "folder" : "entity",
                Id = source.Id.ToString(),
                Name = name,
                FolderPath = folderPath
            };
        }

        /// <summary>
        /// Only the status, code, message and parameter name are filled in, and every other
        /// response field is left unset.
        /// </summary>
        private static MoveToFolderResponse CreateMoveError(string code, string message, string param)
        {
            return new MoveToFolderResponse
            {
                Status = "error",
                Code = code,
                Message = message,
                Param = param
            };
        }
    }
}
