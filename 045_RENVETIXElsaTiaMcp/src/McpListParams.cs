/*
 * Holds the filter, paging and sort options for entity lists and for quotation lists. Every
 * property is init-only, so an instance is fixed once built. No checks run here, so Offset, Limit,
 * SortBy and SortOrder keep whatever the caller sets.
 */
namespace RENVETIX.ElsaTia.Mcp;

public sealed class ListParams
{
    public const int DefaultLimit = 25;
    public const int MaxLimit = 50;

    public string? Name { get; init; }
    public string? FolderPath { get; init; }
    public string? GroupId { get; init; }
    public int Offset { get; init; }
    public int Limit { get; init; } = DefaultLimit;
    public string SortBy { get; init; } = "name";
    public string SortOrder { get; init; } = "asc";
}

public sealed class QuotationListParams
{
    public string? DocumentId { get; init; }
    public string? MemoId { get; init; }
    public string? CodeId { get; init; }
    public bool Uncoded { get; init; }
    public string? Type { get; init; }
    public int Offset { get; init; }
    public int Limit { get; init; } = 25;
    public string SortBy { get; init; } = "source";
    public string SortOrder { get; init; } = "asc";
}
