/*
 * Declares the single-entity read results and the results of write operations on memos, codes,
 * quotations, documents and transcripts, plus the spec for one file to import. Each Get response
 * echoes the project instance id and name beside one nullable detail object, which stays null
 * unless set. Each write result extends WriteOperationResponse and adds the ids, names and URL of
 * what was written, with reference lists starting empty. Quotation code results report codes as
 * EntityRefDto lists, while IgnoredCodes holds plain strings rather than references.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Mcp;

public sealed class GetFolderResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    /// <summary>
    /// Folder is null unless set, so readers must check it before using folder details; the other
    /// Get responses follow the same pattern.
    /// </summary>
    public FolderDetailDto? Folder { get; init; }
}

public sealed class GetProjectResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public ProjectDetailDto? Project { get; init; }
}

public sealed class GetDocumentResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public DocumentDetailDto? Document { get; init; }
}

public sealed class GetMemoResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public MemoDetailDto? Memo { get; init; }
}

public sealed class GetCodeResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public CodeDetailDto? Code { get; init; }
}

public sealed class GetNetworkResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public NetworkDetailDto? Network { get; init; }
}

public sealed class GetQuotationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public QuotationDetailDto? Quotation { get; init; }
}

public sealed class GetGroupResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public GroupDetailDto? Group { get; init; }
}

public sealed class NewMemoResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string MemoId { get; init; } = string.Empty;
    public string MemoName { get; init; } = string.Empty;
    public string FolderPath { get; init; } = string.Empty;
    public string URL { get; init; } = string.Empty;
    public string Content { get; init; } = string.Empty;
    public string Comment { get; init; } = string.Empty;
    /// <summary>
    /// Groups has a public setter, unlike the init-only members, so the group list can be replaced
    /// after the response is built.
    /// </summary>
    public IReadOnlyList<EntityRefDto> Groups { get; set; } = new List<EntityRefDto>();
}

public sealed class CreateCodeResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string CodeId { get; init; } = string.Empty;
    public string CodeName { get; init; } = string.Empty;
    public string FolderPath { get; init; } = string.Empty;
    public string URL { get; init; } = string.Empty;
}

public sealed class SetCodeColorResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string CodeId { get; init; } = string.Empty;
    public string CodeName { get; init; } = string.Empty;
    /// <summary>
    /// The color is carried both as ColorHex and as ColorName. Nothing here derives one from the
    /// other, so the builder must set both.
    /// </summary>
    public string ColorHex { get; init; } = string.Empty;
    public string ColorName { get; init; } = string.Empty;
}

public sealed class CreateQuotationResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string QuotationId { get; init; } = string.Empty;
    public string SourceId { get; init; } = string.Empty;
    /// <summary>
    /// Location is nullable, so a response can leave the range unset while still giving SourceId
    /// and Content.
    /// </summary>
    public QuotationRangeDto? Location { get; init; }
    public string Content { get; init; } = string.Empty;
    public string URL { get; init; } = string.Empty;
    public IReadOnlyList<EntityRefDto> Codes { get; init; } = new List<EntityRefDto>();
    /// <summary>
    /// IgnoredCodes holds strings rather than EntityRefDto values, and like Codes it starts empty.
    /// </summary>
    public IReadOnlyList<string> IgnoredCodes { get; init; } = new List<string>();
}

public sealed class AddCodesToQuotationResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string QuotationId { get; init; } = string.Empty;
    public QuotationRangeDto? Location { get; init; }
    public string Content { get; init; } = string.Empty;
    public IReadOnlyList<EntityRefDto> Codes { get; init; } = new List<EntityRefDto>();
    public IReadOnlyList<string> IgnoredCodes { get; init; } = new List<string>();
}

public sealed class RemoveCodesFromQuotationResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string QuotationId { get; init; } = string.Empty;
    /// <summary>
    /// This location member is nullable. RemovedCodes and RemainingCodes are separate lists that
    /// nothing here checks against each other.
    /// </summary>
    public QuotationRangeDto? location { get; init; }
    public string Content { get; init; } = string.Empty;
    public IReadOnlyList<EntityRefDto> RemovedCodes { get; init; } = new List<EntityRefDto>();
    public IReadOnlyList<EntityRefDto> RemainingCodes { get; init; } = new List<EntityRefDto>();
    public IReadOnlyList<string> IgnoredCodes { get; init; } = new List<string>();
}

public sealed class CreateTextDocumentResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string DocumentId { get; init; } = string.Empty;
    public string DocumentName { get; init; } = string.Empty;
    public string FolderPath { get; init; } = string.Empty;
    public string URL { get; init; } = string.Empty;
    public string Content { get; init; } = string.Empty;
    public string Comment { get; init; } = string.Empty;
    /// <summary>
    /// Groups and Quotations both start as empty lists, so a document created without either
    /// reports empty lists.
    /// </summary>
    public IReadOnlyList<EntityRefDto> Groups { get; init; } = new List<EntityRefDto>();
    public IReadOnlyList<EntityRefDto> Quotations { get; init; } = new List<EntityRefDto>();
}

/// <summary>
/// Every member is nullable and mapped to a snake_case JSON name, so this type requires none of
/// them. For example, a spec with only file_path set leaves document_name, folder_path and
/// group_ids null.
/// </summary>
public sealed class ImportFileSpec
{
    [System.Text.Json.Serialization.JsonPropertyName("file_path")]
    public string? FilePath { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("document_name")]
    public string? DocumentName { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("folder_path")]
    public string? FolderPath { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("group_ids")]
    public IReadOnlyList<string>? GroupIds { get; init; }
}

public sealed class ImportDocumentsResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    /// <summary>
    /// ImportedCount and FailedCount are set apart from Results, and nothing here derives them from
    /// the list, so builders must keep the counts and the list in step.
    /// </summary>
    public int ImportedCount { get; init; }
    public int FailedCount { get; init; }
    public IReadOnlyList<ImportFileResult> Results { get; init; } = new List<ImportFileResult>();
}

public sealed class CreateTranscriptResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string DocumentId { get; init; } = string.Empty;
    public string DocumentName { get; init; } = string.Empty;
    public string FolderPath { get; init; } = string.Empty;
    public string URL { get; init; } = string.Empty;
    public string MediaType { get; init; } = string.Empty;
    /// <summary>
    /// IsLinked defaults to false, and SpeakerCodes starts empty until the builder fills it.
    /// </summary>
    public bool IsLinked { get; init; }
    public IReadOnlyList<EntityRefDto> SpeakerCodes { get; init; } = new List<EntityRefDto>();
}
