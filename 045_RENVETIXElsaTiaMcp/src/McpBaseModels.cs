using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// The fields that every entity the tools return has: its id, the project instance it belongs to,
/// its name, comment and link, and who made and changed it when.
/// </summary>
public class EntityDto
{
    public string Id { get; set; } = string.Empty;
    public string ProjectInstanceId { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    public string URL { get; set; } = string.Empty;
    public string CreatedAt { get; set; } = string.Empty;
    public string ModifiedAt { get; set; } = string.Empty;
    public string Creator { get; set; } = string.Empty;
    public string Modifier { get; set; } = string.Empty;
}

/// <summary>
/// A reference to an entity by id and name (a group membership, a linked code, a member).
/// </summary>
public class EntityRefDto
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string? ProjectInstanceId { get; set; }
    public string? URL { get; set; }
}

/// <summary>
/// A reference to an entity of a named type (document, code, memo, quotation, network…).
/// </summary>
public class TypedEntityRefDto : EntityRefDto
{
    public string EntityType { get; set; } = string.Empty;
}

/// <summary>
/// A reference to a folder: its id, name and path.
/// </summary>
public sealed class FolderRefDto
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string FolderPath { get; set; } = string.Empty;
}

/// <summary>
/// How a tool names the entity it asks for: by id, or else by name.
/// </summary>
public sealed class EntityLookup
{
    public string? Id { get; init; }
    public string? Name { get; init; }
}

/// <summary>
/// One page of a list: the items, and the count of all items.
/// </summary>
public sealed class PaginatedResult<T>
{
    public IReadOnlyList<T> Items { get; init; } = new List<T>();
    public int TotalCount { get; init; }
}

/// <summary>
/// The error of a failed call: a code, the message, the parameter at fault and how to recover.
/// </summary>
public sealed class ErrorDetail
{
    public string Code { get; init; } = string.Empty;
    public string Message { get; init; } = string.Empty;
    public string? Param { get; init; }
    public string? Recovery { get; init; }
}

/// <summary>
/// A column of a survey document.
/// </summary>
public sealed class SurveyColumnDto
{
    public int Index { get; init; }
    public string Name { get; init; } = string.Empty;
    public bool Codable { get; init; }
}

/// <summary>
/// The outcome of a call that changes the project: "success" or "failure", with an error code,
/// message and parameter on failure.
/// </summary>
public class WriteOperationResponse
{
    public string Status { get; set; } = "success";
    public string? Code { get; set; }
    public string? Message { get; set; }
    public string? Param { get; set; }
}

/// <summary>
/// The outcome of importing one file.
/// </summary>
public sealed class ImportFileResult
{
    public string Status { get; set; } = string.Empty;
    public string FilePath { get; set; } = string.Empty;
    public string SourcePath { get; set; } = string.Empty;
    public string ProjectInstanceId { get; set; } = string.Empty;
    public string DocumentId { get; set; } = string.Empty;
    public string DocumentName { get; set; } = string.Empty;
    public string DocumentType { get; set; } = string.Empty;
    public string FolderPath { get; set; } = string.Empty;
    public string URL { get; set; } = string.Empty;
    public bool IsLinked { get; set; }
    public bool Linked { get; set; }
    public string Error { get; set; } = string.Empty;
    public List<EntityRefDto> Groups { get; set; } = new();
}

/// <summary>A folder made.</summary>
public sealed class NewFolderResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; set; } = string.Empty;
    public string FolderId { get; set; } = string.Empty;
    public string FolderName { get; set; } = string.Empty;
    public string FolderPath { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
}

/// <summary>An entity or folder moved to a folder.</summary>
public sealed class MoveToFolderResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; set; } = string.Empty;
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string EntityType { get; set; } = string.Empty;
    public string ItemKind { get; set; } = string.Empty;
    public string FolderPath { get; set; } = string.Empty;
}

/// <summary>A memo linked to an entity.</summary>
public sealed class LinkMemoResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; set; } = string.Empty;
    public string MemoId { get; set; } = string.Empty;
    public string MemoName { get; set; } = string.Empty;
    public string MemoURL { get; set; } = string.Empty;
    public string EntityId { get; set; } = string.Empty;
    public string EntityName { get; set; } = string.Empty;
    public string EntityType { get; set; } = string.Empty;
    public string EntityURL { get; set; } = string.Empty;
}

/// <summary>A memo's link to an entity removed.</summary>
public sealed class DeleteLinkResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; set; } = string.Empty;
    public string MemoId { get; set; } = string.Empty;
    public string MemoName { get; set; } = string.Empty;
    public string EntityId { get; set; } = string.Empty;
    public string EntityName { get; set; } = string.Empty;
    public string EntityType { get; set; } = string.Empty;
    public bool LinkRemoved { get; set; }
}

/// <summary>An entity renamed.</summary>
public sealed class RenameEntityResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; set; } = string.Empty;
    public string EntityId { get; set; } = string.Empty;
    public string EntityType { get; set; } = string.Empty;
    public string OldName { get; set; } = string.Empty;
    public string NewName { get; set; } = string.Empty;
    public string URL { get; set; } = string.Empty;
}

/// <summary>An entity deleted.</summary>
public sealed class DeleteEntityResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; set; } = string.Empty;
    public string EntityId { get; set; } = string.Empty;
    public string EntityType { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}

/// <summary>An entity's comment set.</summary>
public sealed class SetCommentResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; set; } = string.Empty;
    public string EntityId { get; set; } = string.Empty;
    public string EntityType { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    public string URL { get; set; } = string.Empty;
}
