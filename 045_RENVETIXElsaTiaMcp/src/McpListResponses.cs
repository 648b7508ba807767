/*
 * Defines the paged results for projects, documents, memos, codes, networks, quotations, groups
 * and folders, plus the folder item types. Each list response pairs a TotalCount and an optional
 * NextCursor with an Items list that starts empty. Every list response except the project one also
 * echoes the project's instance id and name. Folder types form a chain: FolderDto extends
 * EntityDto, and FolderDetailDto extends FolderDto with child folder references.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Mcp;

public sealed class ProjectListResponse
{
    public int TotalCount { get; init; }
    public string? NextCursor { get; init; }
    /// <summary>
    /// TotalCount and Items are set independently and nothing here derives one from the other, so
    /// whoever builds the response must keep them consistent.
    /// </summary>
    public IReadOnlyList<ProjectDto> Items { get; init; } = new List<ProjectDto>();
}

public sealed class DocumentListResponse
{
    public int TotalCount { get; init; }
    public string? NextCursor { get; init; }
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public IReadOnlyList<DocumentDto> Items { get; init; } = new List<DocumentDto>();
}

public sealed class MemoListResponse
{
    public int TotalCount { get; init; }
    public string? NextCursor { get; init; }
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public IReadOnlyList<MemoDto> Items { get; init; } = new List<MemoDto>();
}

public sealed class CodeListResponse
{
    public int TotalCount { get; init; }
    public string? NextCursor { get; init; }
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public IReadOnlyList<CodeListItemDto> Items { get; init; } = new List<CodeListItemDto>();
}

public sealed class NetworkListResponse
{
    public int TotalCount { get; init; }
    public string? NextCursor { get; init; }
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public IReadOnlyList<NetworkDto> Items { get; init; } = new List<NetworkDto>();
}

public sealed class QuotationListResponse
{
    public int TotalCount { get; init; }
    public string? NextCursor { get; init; }
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public IReadOnlyList<QuotationDto> Items { get; init; } = new List<QuotationDto>();
}

public sealed class GroupListResponse
{
    public int TotalCount { get; init; }
    public string? NextCursor { get; init; }
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public IReadOnlyList<GroupDto> Items { get; init; } = new List<GroupDto>();
}

/// <summary>
/// FolderDto is unsealed and FolderDetailDto extends it, so a FolderDetailDto can also sit in
/// FolderListResponse.Items.
/// </summary>
public class FolderDto : EntityDto
{
    public string EntityType { get; init; } = string.Empty;
    /// <summary>
    /// FolderPath has a public setter, unlike the other init-only members, so it can be rewritten
    /// after the object is built.
    /// </summary>
    public string FolderPath { get; set; } = string.Empty;
    public string ParentPath { get; init; } = string.Empty;
    public bool HasComment { get; init; }
    public int ChildFolderCount { get; init; }
    public int EntityCount { get; init; }
}

public sealed class FolderListResponse
{
    public int TotalCount { get; init; }
    public string? NextCursor { get; init; }
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public IReadOnlyList<FolderDto> Items { get; init; } = new List<FolderDto>();
}

public sealed class FolderDetailDto : FolderDto
{
    /// <summary>
    /// ChildFolders starts as an empty list, so a folder with no children reads as empty rather
    /// than null.
    /// </summary>
    public IReadOnlyList<FolderRefDto> ChildFolders { get; init; } = new List<FolderRefDto>();
}
