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
        #region Import (link external file as PDF/DOCX/HTML document)

        public ImportDocumentsResponse ImportFileFromMcp(string projectId, IReadOnlyList<ImportFileSpec> files, bool linked, string folderPath, IEnumerable<string> groupIds)
        {
            Func<(ImportFileSpec Spec, int Index), string> readableFromSpec = t => ReadableDocumentNameFromSpecificationPath(t.Spec.FilePath);
            Func<(ImportFileSpec Spec, int Index), LocationWorkItem> buildLocationFromSpec = t => t.Spec.ToLocationWorkItem(t.Index);
            return WaitOrTimeout(() =>
            {
                var session = FindOpenProjectSessionByLibraryGuid(projectId);
                if (session?.Project == null)
                {
                    // An unknown project is reported with the same import failure code as a failed
                    // import, differing only in its message.
                    return CreateFailingImportDocumentsResponse("import_failed", "The specified project is not known.");
                }

                // A null or empty list is rejected before any write is started, so no empty
                // project change is recorded.
                if (files == null || files.Count == 0)
                {
                    return CreateFailingImportDocumentsResponse("missing_targets", "At least one import file is required.");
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
                    return CreateFailingImportDocumentsResponse("import_failed", message);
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

                return new ImportDocumentsResponse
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
