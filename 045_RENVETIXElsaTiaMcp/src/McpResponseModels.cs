/*
 * Declares the list and resource shapes for projects, documents, memos, codes and networks.
 * ProjectDto stands alone. DocumentDto, MemoDto, CodeListItemDto and NetworkDto extend EntityDto
 * and stay unsealed, so they can be extended further. ResourceDto maps each member to a snake_case
 * JSON name and carries content plus optional survey row and column data.
 */
using System.Text.Json.Serialization;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Mcp;

public class ProjectDto
{
    public string Id { get; init; } = string.Empty;
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string CreatedAt { get; init; } = string.Empty;
    public string ModifiedAt { get; init; } = string.Empty;
    public string LastOpenedAt { get; init; } = string.Empty;
    public string State { get; init; } = string.Empty;
    public string CloudStatus { get; init; } = string.Empty;
    public string Url { get; init; } = string.Empty;
}

public class DocumentDto : EntityDto
{
    public string Type { get; init; } = string.Empty;
    public string FolderPath { get; init; } = string.Empty;
    public int QuotationCount { get; init; }
    public int DocumentNumber { get; init; }
    /// <summary>
    /// RowCount and ColumnCount are nullable, so they stay null for any document where they are not
    /// set.
    /// </summary>
    public int? RowCount { get; init; }
    public int? ColumnCount { get; init; }
}

public sealed class ResourceDto
{
    /// <summary>
    /// The property is named URL in C# but is written as url in JSON.
    /// </summary>
    [JsonPropertyName("url")]
    public string URL { get; init; } = string.Empty;
    [JsonPropertyName("resource_type")]
    public string ResourceType { get; init; } = string.Empty;
    [JsonPropertyName("mime_type")]
    public string MimeType { get; init; } = string.Empty;
    [JsonPropertyName("content")]
    public string Content { get; init; } = string.Empty;
    [JsonPropertyName("resource_path")]
    public string ResourcePath { get; init; } = string.Empty;
    [JsonPropertyName("quotation_ranges")]
    public IReadOnlyList<QuotationRangeDto> QuotationRanges { get; init; } = new List<QuotationRangeDto>();
    /// <summary>
    /// The row fields and SurveyColumns are nullable, while QuotationRanges starts as an empty
    /// list, so a resource without ranges carries an empty list rather than null.
    /// </summary>
    [JsonPropertyName("first_row")]
    public int? FirstRow { get; init; }
    [JsonPropertyName("row_count")]
    public int? RowCount { get; init; }
    [JsonPropertyName("total_row_count")]
    public int? TotalRowCount { get; init; }
    [JsonPropertyName("total_column_count")]
    public int? TotalColumnCount { get; init; }
    [JsonPropertyName("survey_columns")]
    public IReadOnlyList<SurveyColumnDto>? SurveyColumns { get; init; }

}

public class MemoDto : EntityDto
{
    /// <summary>
    /// Both members have public setters, so the memo's folder path and quotation count can be
    /// changed after the object is built.
    /// </summary>
    public string FolderPath { get; set; } = string.Empty;
    public int QuotationCount { get; set; }
}

public class CodeListItemDto : EntityDto
{
    public string Color { get; init; } = string.Empty;
    public string ColorName { get; init; } = string.Empty;
    public string FolderPath { get; init; } = string.Empty;
    /// <summary>
    /// ParentCode is nullable and settable after construction, unlike the init-only members beside
    /// it.
    /// </summary>
    public EntityRefDto? ParentCode { get; set; }
    public int Groundedness { get; init; }
    public bool IsSmart { get; init; }
}

public class NetworkDto : EntityDto
{
    public string FolderPath { get; init; } = string.Empty;
    public int NodeCount { get; init; }
}
