/*
 * Lists an open project's documents and folders as filtered, sorted, paginated results, and opens
 * an entity from a deep-link url. GetDocuments and GetFolders both find the project through
 * FindOpenProjectSessionByLibraryGuid, build one DTO per item, drop items that fail the query's
 * filters, order them with SortList and slice them with Paginate. GetFolders gets its entries from
 * BuildFolderTreeRecursive, which walks each requested root folder depth first. OpenEntity parses
 * the url and checks that the project and the entity still exist before it runs the default
 * deep-link action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services.DeepLinks;

namespace RENVETIX.ElsaTia.Mcp
{
  public sealed partial class AtlasMCPContext : IAtlasMCPContext
  {
    // -------------------------------------------------------------------------
    // Documents
    // -------------------------------------------------------------------------

    public PaginatedResult<DocumentDto> GetDocuments(string ProjectId, ListParams query)
    {
      ProjectUiSession ses = FindOpenProjectSessionByLibraryGuid(ProjectId);

      // A project id that matches no open session, or a session with no project, gives an empty
      // result instead of an error.
      if (ses?.Project == null)
        return new PaginatedResult<DocumentDto>();

      string projectInstanceId = ProjectId;

      List<DocumentDto> dtos = new List<DocumentDto>();

      foreach (Document doc in ses.Project.Documents)
      {
        // The shape can be null, and then RowCount and ColumnCount stay null in the DTO.
        SurveyShape surveyShape = SurveyTableProvider.ShapeForMedium(ses, doc.Medium);

        DocumentDto dto = new DocumentDto
        {
          Id = doc.Id.ToString(),
          ProjectInstanceId = projectInstanceId,
          Name = doc.Name ?? string.Empty,
          URL = CreateUrl(doc, ses),
          Comment = GetEntityComment(doc, ses, _log),
          Type = GetMediaTypeLabel(doc),
          FolderPath = doc.Folder?.GetFullName() ?? string.Empty,
          QuotationCount = CountQuotationsInSource(doc),
          DocumentNumber = doc.Number,
          RowCount = surveyShape?.RowCount,
          ColumnCount = surveyShape?.ColumnCount,
        };
        SetCreationAndModification(doc, dto);

        // The name filter sees the null-coalesced dto.Name, so a document with a null name is
        // compared as an empty string.
        if (MatchesNameFilter(dto.Name, query.Name) &&
            MatchesFolderFilter(dto.FolderPath, query.FolderPath) &&
            MatchesGroupFilter(doc, query.GroupId, ses.Project.DocumentGroups))
          dtos.Add(dto);
      }

      // Document numbers are padded to ten digits so that comparing them as strings follows
      // numeric order: 9 becomes "0000000009" and sorts before "0000000010". Without the padding,
      // "10" would sort before "9".
      SortList(dtos, query.SortBy, query.SortOrder,
        d => d.DocumentNumber.ToString("D10"),
        d => d.Id,
        new Dictionary<string, Func<DocumentDto, string>>
        {
          ["document_number"] = d => d.DocumentNumber.ToString("D10"),
          ["name"] = d => d.Name,
          ["created_at"] = d => d.CreatedAt,
          ["type"] = d => d.Type,
        });

      return Paginate(dtos, query.Offset, query.Limit);
    }

    public OpenEntityResponse OpenEntity(string url)
    {
      // Both a url that cannot be parsed and one that parses to DeepReference.Empty are rejected
      // as invalid_parameter.
      if (!DeepReference.TryCreate(url, out DeepReference reference) ||
          reference == DeepReference.Empty)
      {
        return CreateFailingOpenEntityResponse("invalid_parameter",
          "The url is malformed or not a deep link.");
      }

      ProjectUiSession ses = FindOpenProjectSessionByLibraryGuid(reference.LibraryId.ToString());

      if (ses?.Project == null)
        return CreateFailingOpenEntityResponse("service_unavailable",
          "The project referenced by the url was not found in this library");

      // The project can be open while the linked entity has since been deleted, so a null result
      // gives not_found.
      Entity entity = FindEntityByDeepReference(ses.Project, reference);

      if (entity == null)
        return CreateFailingOpenEntityResponse("not_found",
          "The referenced entity no longer exists in the project.");

      string entityName = entity.Name ?? string.Empty;

      // The action runs only after all three checks pass. It receives the context's own _session,
      // while the UI service comes from the project's session.
      DefaultDeepLinkActionService.Execute(_session, new DefaultDeepLinkActionService.Parameters
      {
        Reference = reference,
        UiService = ses.UiService,
        WasMouseInitiated = false,
      });

      // The ids in the response come from the parsed reference, not from the entity that was
      // found.
      return new OpenEntityResponse
      {
        Status = "success",
        ProjectInstanceId = reference.LibraryId.ToString(),
        EntityId = reference.EntityId.ToString(),
        EntityName = entityName,
      };
    }

    // -------------------------------------------------------------------------
    // Folders
    // -------------------------------------------------------------------------

    public PaginatedResult<FolderDto> GetFolders(string projectId, string entityType, ListParams query)
    {
      ProjectUiSession session = FindOpenProjectSessionByLibraryGuid(projectId);

      if (session?.Project == null)
        return new PaginatedResult<FolderDto>();

      Project project = session.Project;
      // Null, empty and whitespace-only values select all four roots. An unrecognised type selects
      // none, so the result is empty. For example, " Code " becomes "code" and selects TagFolder.
      string norm = (entityType ?? string.Empty).Trim().ToLowerInvariant();

      List<(Folder Root, string FolderEntityType)> roots = new List<(Folder Root, string FolderEntityType)>();

      if (norm == "" || norm == "document") roots.Add((project.DocumentFolder, "document"));
      if (norm == "" || norm == "memo")     roots.Add((project.MemoFolder, "memo"));
      if (norm == "" || norm == "code")     roots.Add((project.TagFolder, "code"));
      if (norm == "" || norm == "network")  roots.Add((project.NetworkFolder, "network"));

      List<FolderDto> all = new List<FolderDto>();

      // The roots are walked in the order document, memo, code, network, each starting at depth 0.
      foreach ((Folder root, string folderEntityType) in roots)
        BuildFolderTreeRecursive(root, folderEntityType, 0, ref all);

      IEnumerable<FolderDto> filtered = all;

      // Both filters need a whole, case-insensitive match, not a substring.
      if (!string.IsNullOrEmpty(query.Name))
        filtered = filtered.Where(f => f.Name.Equals(query.Name, StringComparison.OrdinalIgnoreCase));

      if (!string.IsNullOrEmpty(query.FolderPath))
        filtered = filtered.Where(f => f.FolderPath.Equals(query.FolderPath, StringComparison.OrdinalIgnoreCase));

      List<FolderDto> dtos = filtered.ToList();

      // Entity counts are padded like document numbers, so 7 ("0000000007") sorts before 12.
      SortList(dtos, query.SortBy, query.SortOrder,
        f => f.Name, f => f.Id,
        new Dictionary<string, Func<FolderDto, string>>
        {
          ["name"]        = f => f.Name,
          ["folder_path"] = f => f.FolderPath,
          ["entity_type"] = f => f.EntityType,
          ["entity_count"] = f => f.EntityCount.ToString("D10"),
        });

      return Paginate(dtos, query.Offset, query.Limit);
    }

    /// <summary>
    /// Adds a list entry for <paramref name="folder"/> (unless it is a root, which no client
    /// addresses as a folder) and then for each of its subfolders, depth first in entry order.
    /// </summary>
    private static void BuildFolderTreeRecursive(Folder folder, string folderEntityType, int depth, ref List<FolderDto> all)
    {
      if (!IsRootSentinel(folder))
      {
        // ChildFolderCount and EntityCount count only the folder's direct entries; items inside
        // subfolders are not included. EntityCount counts every entry that is not a folder.
        FolderDto dto = new FolderDto
        {
          Id = folder.Id.ToString(),
          Name = folder.Name ?? string.Empty,
          FolderPath = folder.GetFullName(false),
          EntityType = folderEntityType,
          ParentPath = folder.Folder?.GetFullName(false) ?? string.Empty,
          HasComment = folder.Comment != null,
          ChildFolderCount = folder.Entries.OfType<Folder>().Count(),
          EntityCount = ((IEnumerable<Entity>)folder.Entries).Count(e => !(e is Folder)),
        };
        SetCreationAndModification(folder, dto);
        all.Add(dto);
      }

      // The root is skipped above, but its subfolders are still visited here, so their entries
      // have a non-empty ParentPath only when their parent is not a root.
      foreach (Folder child in folder.Entries.OfType<Folder>())
        BuildFolderTreeRecursive(child, folderEntityType, depth + 1, ref all);
    }
  }
}
