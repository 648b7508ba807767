using System.Collections.Generic;
using System.Linq;
using ModelContextProtocol.Server;

namespace RENVETIX.ElsaTia.Mcp;

// ── ENTITY DTOs ────────────────────────────────────────────────────────────────

public class SourceDto
{
    /// <summary>
    /// With the snake_case naming policy in McpHostBuilder, URL is serialized as "url" and the
    /// other properties become lowercase snake_case names.
    /// </summary>
    public string Id { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string URL { get; init; } = string.Empty;
}

/// <summary>
/// Id and Name come from EntityDto, so a quotation can be returned anywhere an entity reference is
/// expected.
/// </summary>
public class QuotationDto : EntityDto
{
    /// <summary>
    /// This defaults to an empty SourceDto rather than null, so clients always get a source object,
    /// possibly with empty fields.
    /// </summary>
    public SourceDto Source { get; init; } = new();
    public string Type { get; init; } = string.Empty;
    public string Content { get; init; } = string.Empty;

    // Computed property to help the agent when doing semantic sorting.
    public string CodesSortTerm => string.Join(", ", Codes.Select(c => c.Name));

    /// <summary>
    /// The constructor sets none of these string fields, so any that are never set serialize as
    /// empty strings rather than null.
    /// </summary>
    public string ResourcePath { get; init; } = string.Empty;

    /// <summary>
    /// This is null when no range is known; clients must handle a missing location.
    /// </summary>
    public QuotationRangeDto? Location { get; init; }
    /// <summary>
    /// CodesSortTerm is built from this list: codes "Trust" and "Fear" give "Trust, Fear", and an
    /// empty list gives an empty string.
    /// </summary>
    public IReadOnlyList<EntityRefDto> Codes { get; init; } = new List<EntityRefDto>();
}

/// <summary>Lightweight group reference used in list responses.</summary>
public class GroupDto : EntityDto
{
    /// <summary>
    /// This holds the kind of entity the group contains, as text, so one group DTO shape serves
    /// every entity type.
    /// </summary>
    public string EntityType { get; init; } = string.Empty;
    public int MemberCount { get; init; }
    /// <summary>
    /// Together with MemberCount, this lets a client tell smart groups from plain ones without a
    /// detail call.
    /// </summary>
    public bool IsSmart { get; init; }
}

// ── DETAIL DTOs ────────────────────────────────────────────────────────────────

/// <summary>Full project metadata including counts and import report.</summary>
public sealed class ProjectDetailDto : ProjectDto
{
    /// <summary>
    /// These counts sit beside the inherited ProjectDto fields, so the list shape stays light and
    /// the detail shape adds totals.
    /// </summary>
    public int DocumentCount { get; init; }
    public int MemoCount { get; init; }
    public int CodeCount { get; init; }
    public int NetworkCount { get; init; }
    public int QuotationCount { get; init; }
    /// <summary>
    /// This is null when there is no import report to return.
    /// </summary>
    public ImportReport? ImportReport { get; init; }
}

/// <summary>Document with group memberships, quotations, and linked memos.</summary>
public sealed class DocumentDetailDto : DocumentDto
{
    /// <summary>
    /// Every list defaults to empty, so a document with no groups, quotations or memos serializes
    /// as empty arrays, not null.
    /// </summary>
    public int WordCount { get; init; }
    public IReadOnlyList<EntityRefDto> Groups { get; init; } = new List<EntityRefDto>();
    public IReadOnlyList<EntityRefDto> Quotations { get; init; } = new List<EntityRefDto>();
    /// <summary>Memos linked to this document via the link editor.</summary>
    public IReadOnlyList<EntityRefDto> LinkedMemos { get; init; } = new List<EntityRefDto>();
}

/// <summary>Memo with group memberships, quotations, and typed linked entities.</summary>
public sealed class MemoDetailDto : MemoDto
{
    public IReadOnlyList<EntityRefDto> Groups { get; init; } = new List<EntityRefDto>();
    public IReadOnlyList<EntityRefDto> Quotations { get; init; } = new List<EntityRefDto>();
    /// <summary>Entities linked to this memo via the link editor, with their type.</summary>
    public IReadOnlyList<TypedEntityRefDto> LinkedEntities { get; init; } = new List<TypedEntityRefDto>();
}

/// <summary>Code with child codes, group memberships, and code links.</summary>
public sealed class CodeDetailDto : CodeListItemDto
{
    /// <summary>Direct child codes of this code.</summary>
    public IReadOnlyList<EntityRefDto> Children { get; set; } = new List<EntityRefDto>();
    /// <summary>
    /// Children is the only settable list here; the others are init-only.
    /// </summary>
    public IReadOnlyList<EntityRefDto> Groups { get; init; } = new List<EntityRefDto>();
    public IReadOnlyList<EntityRefDto> LinkedMemos { get; init; } = new List<EntityRefDto>();
    public IReadOnlyList<EntityRefDto> LinkedCodes { get; init; } = new List<EntityRefDto>();
}

/// <summary>Network with group memberships, its nodes, and memo links.</summary>
public sealed class NetworkDetailDto : NetworkDto
{
    public IReadOnlyList<EntityRefDto> Groups { get; init; } = new List<EntityRefDto>();
    public IReadOnlyList<TypedEntityRefDto> Nodes { get; init; } = new List<TypedEntityRefDto>();
    public IReadOnlyList<EntityRefDto> LinkedMemos { get; init; } = new List<EntityRefDto>();
}

/// <summary>Quotation with linked quotations and linked memos.</summary>
public sealed class QuotationDetailDto : QuotationDto
{
    public IReadOnlyList<EntityRefDto> LinkedQuotations { get; init; } = new List<EntityRefDto>();
    public IReadOnlyList<EntityRefDto> LinkedMemos { get; init; } = new List<EntityRefDto>();
}

/// <summary>Group with its member entities.</summary>
public sealed class GroupDetailDto : GroupDto
{
    public IReadOnlyList<EntityRefDto> Members { get; init; } = new List<EntityRefDto>();
}

// ── WRITE RESPONSE DTOs ────────────────────────────────────────────────────────

/// <summary>Response for atlas_create_group.</summary>
public sealed class CreateGroupResponse : WriteOperationResponse
{
    /// <summary>
    /// The write responses repeat the group identity and ProjectInstanceId, so a client can act on
    /// the result without a follow-up read.
    /// </summary>
    public string GroupId { get; init; } = string.Empty;
    public string GroupName { get; init; } = string.Empty;
    public string EntityType { get; init; } = string.Empty;
    public bool IsSmart { get; init; }
    public string Comment { get; init; } = string.Empty;
    /// <summary>
    /// This member count is taken after creation; Members lists the entities that were added.
    /// </summary>
    public int MemberCount { get; init; }
    public string ProjectInstanceId { get; init; } = string.Empty;
    public IReadOnlyList<EntityRefDto> Members { get; init; } = new List<EntityRefDto>();
}

/// <summary>Response for atlas_add_to_group.</summary>
public sealed class AddToGroupResponse : WriteOperationResponse
{
    /// <summary>Total member count after the operation.</summary>
    public int MemberCount { get; init; }
    /// <summary>Members actually added in this call.</summary>
    public int AddedCount { get; init; }
    /// <summary>Entities already in the group (no change for those).</summary>
    public int AlreadyMemberCount { get; init; }
    /// <summary>
    /// MemberCount equals the previous count plus AddedCount; AlreadyMemberCount entries do not
    /// change it.
    /// </summary>
    public string GroupId { get; init; } = string.Empty;
    public string GroupName { get; init; } = string.Empty;
    public string EntityType { get; init; } = string.Empty;
    public string ProjectInstanceId { get; init; } = string.Empty;
    public IReadOnlyList<EntityRefDto> AddedMembers { get; init; } = new List<EntityRefDto>();
}

/// <summary>One request reference that could not be resolved.</summary>
public sealed class ConstraintViolation
{
    /// <summary>The reference id as sent.</summary>
    public string Param { get; init; } = string.Empty;
    /// <summary>Why the reference was rejected.</summary>
    public string Message { get; init; } = string.Empty;
}

/// <summary>Response for removing items from a typed group (document, memo, code or network group).</summary>
public sealed class RemoveItemsFromGroupResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string? ErrorCode { get; init; }
    public string? ErrorMessage { get; init; }
    public ConstraintViolation[] ConstraintViolations { get; init; } = System.Array.Empty<ConstraintViolation>();
    public int RequestedCount { get; init; }
    public int RemovedCount { get; init; }
    public EntityRefDto[] RemovedItems { get; init; } = System.Array.Empty<EntityRefDto>();
}

/// <summary>Response for renaming a photo, audio or video document.</summary>
public sealed class RenameTypedDocumentResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string? ErrorCode { get; init; }
    public string? ErrorMessage { get; init; }
    public string EntityId { get; init; } = string.Empty;
    public string EntityType { get; init; } = string.Empty;
    public string EntityName { get; init; } = string.Empty;
    public string URL { get; init; } = string.Empty;
}

/// <summary>Response for atlas_remove_from_group.</summary>
public sealed class RemoveFromGroupResponse : WriteOperationResponse
{
    /// <summary>Total member count after the operation.</summary>
    public int MemberCount { get; init; }
    /// <summary>Members actually removed in this call.</summary>
    public int RemovedCount { get; init; }
    /// <summary>Entities that were not in the group (no change for those).</summary>
    public int NotMemberCount { get; init; }
    /// <summary>
    /// MemberCount equals the previous count minus RemovedCount; NotMemberCount entries do not
    /// change it.
    /// </summary>
    public string GroupId { get; init; } = string.Empty;
    public string GroupName { get; init; } = string.Empty;
    public string EntityType { get; init; } = string.Empty;
    public string ProjectInstanceId { get; init; } = string.Empty;
    public IReadOnlyList<EntityRefDto> RemovedMembers { get; init; } = new List<EntityRefDto>();
}

/// <summary>Response for opening an entity in the application.</summary>
public sealed class OpenEntityResponse : WriteOperationResponse
{
    /// <summary>
    /// ProjectInstanceId and EntityId together tell the client which project instance was
    /// addressed.
    /// </summary>
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string EntityId { get; init; } = string.Empty;
    public string EntityName { get; init; } = string.Empty;
}
