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

        public FolderDetailDto GetFolderDetails(string projectId, string folderId, string entityType, string folderPath)
        {
            return WaitOrTimeout(() =>
            {
                var session = FindOpenProjectSessionByLibraryGuid(projectId);
                // An unknown or closed project yields null rather than an error response, so
                // callers must treat null as not found.
                if (session?.Project == null)
                {
                    return null;
                }

                var project = session.Project;
                Folder folder;
                // A folder id takes precedence; entityType and folderPath are used only when no id
                // is given.
                if (!string.IsNullOrWhiteSpace(folderId))
                {
                    // A malformed id returns null instead of falling back to a path lookup.
                    if (!Guid.TryParse(folderId, out var id))
                    {
                        return null;
                    }

                    folder = FindFolderById(project, id);
                    // The root sentinel folder is never returned as a folder detail, even when its
                    // id is passed directly.
                    if (folder == null || IsRootSentinel(folder))
                    {
                        return null;
                    }
                }
                else
                {
                    // Only these four entity type strings pick a root; any other value, including
                    // null, makes the lookup return null.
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

                    folder = FindFolderByPath(root, folderPath);
                    if (folder == null)
                    {
                        return null;
                    }
                }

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
                SetCreationAndModification(folder, detail);
                return detail;
            });
        }

        public CreateTextDocumentResponse CreateTextDocumentFromMcp(string projectId, string documentName, string content, string parentFolderPath, string comment, IEnumerable<string> groupIds, QuotationRangeDto[] quotations)
        {
            return WaitOrTimeout(() =>
            {
                var session = FindOpenProjectSessionByLibraryGuid(projectId);
                if (session?.Project == null)
                {
                    // The project failure reuses the creation failure code, so callers tell it
                    // apart from other failures only by the message.
                    return CreateFailingCreateTextDocumentResponse("document_creation_failed", "The specified project is not known.");
                }

                // Only null or empty names are rejected here; a name of spaces is passed on to the
                // create action.
                if (string.IsNullOrEmpty(documentName))
                {
                    return CreateFailingCreateTextDocumentResponse("missing_name", "A document name is required.");
                }

                // A missing body is stored as empty text, and the same value is echoed back in the
                // response.
                string body = content ?? string.Empty;

                Document document = null;
                List<EntityRefDto> addedGroups = new List<EntityRefDto>();
                List<EntityRefDto> createdQuotations = new List<EntityRefDto>();
                // Document creation, group membership and quotations all run inside one tracked
                // write, so they are recorded together as a single change.
                ExecuteMcpWrite(session, "create_text_document", UiStrings.Global__Creating_Document〳Ellipsis〵.UiString(), wu =>
                {
                    Folder parent = DetermineFolder(parentFolderPath, session, wu, EntityType.Document);
                    var parameters = new CreateNewTextDocumentParameters
                    {
                        Name = documentName,
                        Content = body,
                        Comment = comment,
                        Folder = parent
                    };

                    document = new CreateNewTextDocumentAction(session, parameters).Execute(wu);
                    // When creation yields no document the write is marked failed, and the null
                    // document is turned into a failure response after the write returns.
                    if (document == null)
                    {
                        return WorkUnit.WorkOutcome.Failed;
                    }

                    if (groupIds != null)
                    {
                        foreach (var gidString in groupIds)
                        {
                            // Ids that are not GUIDs are silently skipped rather than failing the
                            // whole creation.
                            if (!Guid.TryParse(gidString, out var gid))
                            {
                                continue;
                            }

                            var dg = session.Project.DocumentGroups.FirstOrDefault(g => g.Id == gid);
                            // Only regular document groups can take the new document; smart groups
                            // are computed from their conditions and are left alone.
                            if (dg == null || dg.IsSmart || dg.EntryType != EntityType.Document)
                            {
                                continue;
                            }

                            var addAction = new AddDocumentsToDocumentGroupAction(session, dg)
                            {
                                Items = new List<Document> { document }
                            };
                            // The membership is added and reported only when the action accepts it
                            // for this work unit, so the returned group list reflects real
                            // changes.
                            if (addAction.IsValid(wu))
                            {
                                addAction.Execute(wu);
                                addedGroups.Add(new EntityRefDto { Id = dg.Id.ToString(), Name = dg.Name ?? string.Empty });
                            }
                        }
                    }

                    // Quotations are added last, after the document and its groups exist, and the
                    // returned list replaces the empty one built before the write.
                    createdQuotations = AddQuotationsToDocument(session, wu, document, quotations);
                    return WorkUnit.WorkOutcome.Success;
                });

                if (document == null)
                {
                    return CreateFailingCreateTextDocumentResponse("document_creation_failed", "The document could not be created.");
                }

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

        #region Import (link external file as PDF/DOCX/HTML document)

        public ImportFileResponse ImportFileFromMcp(string projectId, IReadOnlyList<ImportFileSpec> files, bool linked, string folderPath, IEnumerable<string> groupIds)
        {
            Func<(ImportFileSpec Spec, int Index), string> readableFromSpec = t => ReadableDocumentNameFromSpecificationPath(t.Spec.FileSpecification);
            Func<(ImportFileSpec Spec, int Index), LocationWorkItem> buildLocationFromSpec = t => t.Spec.ToLocationWorkItem(t.Index);
            return WaitOrTimeout(() =>
            {
                var session = FindOpenProjectSessionByLibraryGuid(projectId);
                if (session?.Project == null)
                {
                    // An unknown project is reported with the same import failure code as a failed
                    // import, differing only in its message.
                    return CreateFailingImportFileResponse("import_failed", "The specified project is not known.");
                }

                // A null or empty list is rejected before any write is started, so no empty
                // project change is recorded.
                if (files == null || files.Count == 0)
                {
                    return CreateFailingImportFileResponse("missing_targets", "At least one import file is required.");
                }

                var createdDocuments = new List<Document>();
                var importErrors = new List<string>();
                var addedGroups = new List<EntityRefDto>();

                // Each spec is paired with its zero-based index, which becomes the location's
                // position and is what the result ordering later relies on.
                var locations = files.Select((spec, index) => buildLocationFromSpec((spec, index))).ToList();

                ExecuteMcpWrite(session, "import_file", UiStrings.Global__Importing_ATLASti_Ellipsis?.UiString() ?? "Importing…", wu =>
                {
                    Folder parent = DetermineFolder(folderPath, session, wu, EntityType.Document);
                    var parameters = new NewDocumentFromFileParameters
                    {
                        Locations = locations,
                        Folder = parent,
                        IncludeFolderStructure = false
                    };
                    var action = new NewDocumentFromFileAction(session, parameters);
                    var documents = action.Execute(wu, ignorePassageDetails: false);
                    // Results are sorted by the location's Position, which was set from the
                    // request index, so created documents and errors come back in the order the
                    // caller listed the files.
                    foreach (var result in documents.OrderBy(d => d.Value.Location.Position)) // order preserved to match request order
                    {
                        var locationRaw = result.Value.Result;
                        var reason = result.Value.Reason;
                        // A successful location yields the Document itself; anything else in
                        // Result is treated as an error text, and Reason is added after it, so one
                        // failing file can add two messages.
                        if (locationRaw is Document document)
                        {
                            createdDocuments.Add(document);
                            continue;
                        }

                        if (locationRaw != null)
                        {
                            importErrors.Add(ToImportResultText(locationRaw));
                        }

                        if (reason != null)
                        {
                            importErrors.Add(ToImportResultText(reason));
                        }
                    }

                    if (createdDocuments.Count > 0)
                    {
                        return WorkUnit.WorkOutcome.Success;
                    }

                    // With no document created, a cancelled work unit is reported as Cancelled
                    // rather than Failed, so the change is tracked with the outcome the user
                    // caused.
                    return wu.State == WorkUnit.WorkState.Cancelled
                        ? WorkUnit.WorkOutcome.Cancelled
                        : WorkUnit.WorkOutcome.Failed;
                });

                if (createdDocuments.Count == 0)
                {
                    // With nothing created, all collected error texts are joined line by line,
                    // without removing duplicates.
                    var message = importErrors.Count > 0
                        ? string.Join("\n", importErrors)
                        : "No documents were created from the import.";
                    return CreateFailingImportFileResponse("import_failed", message);
                }

                // Groups are handled only after the import write has finished and at least one
                // document exists, so a failed import never touches any group.
                if (groupIds != null)
                {
                    foreach (var gidString in groupIds)
                    {
                        if (!Guid.TryParse(gidString, out var gid))
                        {
                            continue;
                        }

                        var dg = session.Project.DocumentGroups.FirstOrDefault(g => g.Id == gid);
                        // Smart groups and groups whose entries are not documents are skipped
                        // without an error, as are unknown or malformed ids; only groups actually
                        // filled appear in the response.
                        if (dg == null || dg.IsSmart || dg.EntryType != EntityType.Document)
                        {
                            continue;
                        }

                        // Every created document goes into each group, so with two files and three
                        // valid groups all six memberships are made.
                        var addAction = new AddDocumentsToDocumentGroupAction(session, dg)
                        {
                            Items = createdDocuments.ToList()
                        };
                        if (!addAction.IsValid())
                        {
                            continue;
                        }

                        // Each group gets its own tracked write, so one project change is recorded
                        // per group that actually received the documents.
                        ExecuteMcpWrite(session, "import_file_add_groups", UiStrings.Global__Waiting_Ellipsis?.UiString() ?? "…", _ => { addAction.Execute(); return WorkUnit.WorkOutcome.Success; });
                        addedGroups.Add(new EntityRefDto { Id = dg.Id.ToString(), Name = dg.Name ?? string.Empty });
                    }
                }

                var results = createdDocuments
                    .Select(document => new ImportFileResult
                    {
                        Status = "success",
                        ProjectInstanceId = projectId,
                        SourcePath = document.Location?.Specification ?? string.Empty,
                        DocumentId = document.Id.ToString(),
                        DocumentName = document.Name ?? string.Empty,
                        FolderPath = document.Folder?.GetFullName() ?? string.Empty,
                        URL = CreateUrl(document, session),
                        Linked = linked,
                        Groups = addedGroups.Select(group => new EntityRefDto { Id = group.Id, Name = group.Name }).ToList()
                    })
                    .ToList();

                return new ImportFileResponse
                {
                    Status = results.Count == 1 ? results[0].Status : (results.Count > 0 ? "success" : "import_failed"),
                    Results = results,
                    ProjectInstanceId = projectId,
                    Message = importErrors.Count > 0
                        ? string.Join("\n", CombineNonDuplicateMessages(importErrors))
                        : null
                };
            });

            // Turns a file specification into a base name, falling back to "document" when the
            // input or the resulting name is blank.
            string ReadableDocumentNameFromSpecificationPath(string specificationRaw)
            {
                var t = specificationRaw;
                if (string.IsNullOrWhiteSpace(t))
                {
                    return "document";
                }
                t = t.Trim();
                const string schemePrefix = ImportFileBrowse.SchemeFilePrefix;
                // Specifications with the file scheme prefix are turned into a local path when
                // they parse as an absolute file URI; otherwise the prefix is cut off by length.
                if (t.StartsWith(schemePrefix, StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        var uri = new Uri(t, UriKind.Absolute);
                        if (uri.IsFile)
                        {
                            t = uri.LocalPath;
                        }
                    }
                    catch
                    {
                        t = t[schemePrefix.Length..].Trim();
                    }
                }
                // Surrounding quotes are removed and forward slashes mapped to the platform
                // separator, so "\"C:/data/a.pdf\"" yields the base name "a".
                var clean = t.Trim().Trim('"').Replace('/', Path.DirectorySeparatorChar);
                var baseName = Path.GetFileNameWithoutExtension(clean);
                return string.IsNullOrWhiteSpace(baseName) ? "document" : baseName;
            }

            // Blank messages are dropped, the rest trimmed and de-duplicated ignoring case, so
            // "Not found" and "not found " collapse into one line.
            IEnumerable<string> CombineNonDuplicateMessages(IEnumerable<string> messages)
            {
                return messages
                    .Where(message => !string.IsNullOrWhiteSpace(message))
                    .Select(message => message.Trim())
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .ToArray();
            }
        }

        #endregion
    }
}
