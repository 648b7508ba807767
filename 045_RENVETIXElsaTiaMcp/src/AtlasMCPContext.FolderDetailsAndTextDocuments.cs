/*
 * Serves two requests against a project that is already open, found by its library GUID: reading
 * one folder's details and creating a text document. Both run their body through WaitOrTimeout and
 * look up the session with FindOpenProjectSessionByLibraryGuid. When the project is not open, the
 * folder read returns null and document creation returns a failure response. Document creation
 * runs one ExecuteMcpWrite work unit that creates the document, adds it to document groups and
 * attaches quotations. The response is then built from locals that the work unit filled in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using ModelContextProtocol;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.ProjectTransfer;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.Mcp
{
    public sealed partial class AtlasMCPContext : IAtlasMCPContext
    {
        #region Folder details and text documents

        /// <summary>
        /// Every failure path returns null rather than throwing: an unknown project, an id that
        /// does not parse, a missing or root-sentinel folder, or an unrecognised entity type.
        /// Callers must treat null as not found.
        /// </summary>
        public FolderDetailDto GetFolderDetails(string projectId, string folderId, string entityType, string folderPath)
        {
            return WaitOrTimeout(() =>
            {
                var session = FindOpenProjectSessionByLibraryGuid(projectId);
                if (session?.Project == null)
                {
                    return null;
                }

                var project = session.Project;
                Folder folder;
                // A non-blank folderId takes precedence, and entityType and folderPath are then
                // ignored.
                if (!string.IsNullOrWhiteSpace(folderId))
                {
                    if (!Guid.TryParse(folderId, out var id))
                    {
                        return null;
                    }

                    folder = FindFolderById(project, id);
                    // A folder that IsRootSentinel accepts is reported as not found, even though
                    // its id matched.
                    if (folder == null || IsRootSentinel(folder))
                    {
                        return null;
                    }
                }
                else
                {
                    // Only the exact lowercase strings "document", "memo", "code" and "network"
                    // select a root, with "code" mapping to the tag folder. Any other value,
                    // including a different casing, gives null.
                    Folder root = entityType switch
                    {
                        "document" => project.DocumentFolder,
                        "memo" => project.MemoFolder,
                        "code" => project.TagFolder,
                        "network" => project.NetworkFolder,
                        _ => null
                    };
                    if (root == null)
                    {
                        return null;
                    }

                    // The path is resolved relative to the chosen root; how a null or empty
                    // folderPath resolves depends on FindFolderByPath.
                    folder = FindFolderByPath(root, folderPath);
                    if (folder == null)
                    {
                        return null;
                    }
                }

                // Entries are split by type, so a folder holding 2 subfolders and 5 documents
                // gives ChildFolderCount 2 and EntityCount 5. ParentPath is empty for a folder
                // without a parent, and HasComment only tests Comment for null.
                var detail = new FolderDetailDto
                {
                    Id = folder.Id.ToString(),
                    Name = folder.Name ?? string.Empty,
                    FolderPath = folder.GetFullName(false),
                    URL = CreateUrl(folder, session),
                    EntityType = ResolveFolderEntityTypeLabel(folder),
                    ParentPath = folder.Folder?.GetFullName(false) ?? string.Empty,
                    HasComment = folder.Comment != null,
                    ChildFolderCount = folder.Entries.OfType<Folder>().Count(),
                    EntityCount = ((IEnumerable<Entity>)folder.Entries).Count(e => !(e is Folder)),
                    Comment = GetEntityComment(folder, session, _log),
                    ChildFolders = folder.Entries.OfType<Folder>()
                        .Select(child => new FolderRefDto
                        {
                            Id = child.Id.ToString(),
                            Name = child.Name ?? string.Empty,
                            FolderPath = child.GetFullName(false)
                        })
                        .ToList()
                };
                // Creation and modification data are copied onto the same DTO after the
                // initializer has run.
                SetCreationAndModification(folder, detail);
                return detail;
            });
        }

        /// <summary>
        /// Failures come back as a response carrying an error code string, not as null or an
        /// exception.
        /// </summary>
        public CreateTextDocumentResponse CreateTextDocumentFromMcp(string projectId, string documentName, string content, string parentFolderPath, string comment, IEnumerable<string> groupIds, QuotationRangeDto[] quotations)
        {
            return WaitOrTimeout(() =>
            {
                var session = FindOpenProjectSessionByLibraryGuid(projectId);
                if (session?.Project == null)
                {
                    return CreateFailingCreateTextDocumentResponse("document_creation_failed", "The specified project is not known.");
                }

                // IsNullOrEmpty is used, so a whitespace-only name passes this check.
                if (string.IsNullOrEmpty(documentName))
                {
                    return CreateFailingCreateTextDocumentResponse("missing_name", "A document name is required.");
                }

                // Null content becomes an empty body, and that same body is echoed in the
                // response.
                string body = content ?? string.Empty;

                // These locals are assigned inside the work-unit lambda and read after
                // ExecuteMcpWrite returns, so the response depends on the lambda having run by
                // then.
                Document document = null;
                List<EntityRefDto> addedGroups = new List<EntityRefDto>();
                List<EntityRefDto> createdQuotations = new List<EntityRefDto>();
                ExecuteMcpWrite(session, "create_text_document", UiStrings.Global__Creating_Document〳Ellipsis〵.UiString(), wu =>
                {
                    // The parent folder is resolved inside the work unit, because DetermineFolder
                    // takes the work unit as an argument.
                    Folder parent = DetermineFolder(parentFolderPath, session, wu, EntityType.Document);
                    var parameters = new CreateNewTextDocumentParameters
                    {
                        Name = documentName,
                        Content = body,
                        Comment = comment,
                        Folder = parent
                    };

                    document = new CreateNewTextDocumentAction(session, parameters).Execute(wu);
                    if (document == null)
                    {
                        // Returning Failed leaves document null, which the check after the write
                        // turns into document_creation_failed.
                        return WorkUnit.WorkOutcome.Failed;
                    }

                    if (groupIds != null)
                    {
                        // Ids that do not parse, match no document group, name a smart group or a
                        // group whose entry type is not Document are skipped silently. The caller
                        // only sees the groups actually listed in Groups.
                        foreach (var gidString in groupIds)
                        {
                            if (!Guid.TryParse(gidString, out var gid))
                            {
                                continue;
                            }

                            var dg = session.Project.DocumentGroups.FirstOrDefault(g => g.Id == gid);
                            if (dg == null || dg.IsSmart || dg.EntryType != EntityType.Document)
                            {
                                continue;
                            }

                            var addAction = new AddDocumentsToDocumentGroupAction(session, dg)
                            {
                                Items = new List<Document> { document }
                            };
                            // A group is added and reported only when the action validates;
                            // otherwise it is skipped without an error.
                            if (addAction.IsValid(wu))
                            {
                                addAction.Execute(wu);
                                addedGroups.Add(new EntityRefDto { Id = dg.Id.ToString(), Name = dg.Name ?? string.Empty });
                            }
                        }
                    }

                    // Quotations are attached after the group additions, and the returned list
                    // replaces the empty initial one.
                    createdQuotations = AddQuotationsToDocument(session, wu, document, quotations);
                    return WorkUnit.WorkOutcome.Success;
                });

                if (document == null)
                {
                    return CreateFailingCreateTextDocumentResponse("document_creation_failed", "The document could not be created.");
                }

                // FolderPath uses GetFullName() without the false argument that the folder details
                // use, so the two path formats may differ.
                return new CreateTextDocumentResponse
                {
                    Status = "success",
                    ProjectInstanceId = projectId,
                    DocumentId = document.Id.ToString(),
                    DocumentName = document.Name ?? string.Empty,
                    FolderPath = document.Folder?.GetFullName() ?? string.Empty,
                    URL = CreateUrl(document, session),
                    Content = body,
                    Comment = comment ?? string.Empty,
                    Groups = addedGroups,
                    Quotations = createdQuotations
                };
            });
        }

        #endregion
    }
}
