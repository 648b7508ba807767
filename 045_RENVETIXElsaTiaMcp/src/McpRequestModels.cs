/*
 * Declares data shapes for project-level work: a row and column window for survey content, a
 * generic lookup result, project resolution state, quotation locations and app status. It also
 * declares the results of opening, creating, importing and closing projects. Those operation
 * results extend WriteOperationResponse and add project identifiers, a state string and a cloud
 * status that defaults to local_only. ImportProjectResponse and ImportStatusDto both carry an
 * ImportToken. The status type adds a Status string, an error message and an optional
 * ProjectDetailDto.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// Four plain integers with no checks, so zero or negative counts are stored as given.
/// </summary>
public sealed class SurveyContentWindow
{
    public int FirstRow { get; init; }
    public int RowCount { get; init; }
    public int FirstColumn { get; init; }
    public int ColumnCount { get; init; }
}

/// <summary>
/// Value is nullable, while MatchCount and CandidateIds are set on their own. Nothing here ties
/// MatchCount to the number of CandidateIds, so builders must keep them in step.
/// </summary>
public sealed class EntityLookupResult<T>
{
    public T? Value { get; init; }
    public int MatchCount { get; init; }
    public IReadOnlyList<string> CandidateIds { get; init; } = new List<string>();
}

/// <summary>
/// Found, IsOpen and IsImporting are independent flags that default to false, and the id and name
/// default to empty strings, so a default instance has Found false.
/// </summary>
public sealed class ProjectResolutionDto
{
    public bool Found { get; init; }
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public bool IsOpen { get; init; }
    public bool IsImporting { get; init; }
}

public sealed class QuotationRangeDto
{
    /// <summary>
    /// Every position field is nullable, so an instance may fill any subset of them. Each field is
    /// serialized under the lower-case or snake_case name in its attribute, for example StartMs as
    /// start_ms.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("start")] public int? Start { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("end")] public int? End { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("page")] public int? Page { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("x")] public double? X { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("y")] public double? Y { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("width")] public double? Width { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("height")] public double? Height { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("start_ms")] public int? StartMs { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("end_ms")] public int? EndMs { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("latitude")] public double? Latitude { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("longitude")] public double? Longitude { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("row")] public int? Row { get; init; }
    [System.Text.Json.Serialization.JsonPropertyName("column")] public int? Column { get; init; }
    /// <summary>
    /// Kind is the only non-nullable member and starts as an empty string.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("kind")] public string Kind { get; init; } = string.Empty;
}

/// <summary>
/// The flags default to false, OpenProjectNames to an empty list and Platform to Windows unless the
/// builder sets another value.
/// </summary>
public sealed class AppStatusDto
{
    public bool IsReady { get; init; }
    public bool IsLicensed { get; init; }
    public bool IsTrial { get; init; }
    public IReadOnlyList<string> OpenProjectNames { get; init; } = new List<string>();
    public string ElsatiaVersion { get; init; } = string.Empty;
    public string Platform { get; init; } = "Windows";
    public string DateAndTime { get; init; } = string.Empty;
}

public sealed class OpenProjectResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public string State { get; init; } = string.Empty;
    /// <summary>
    /// CloudStatus falls back to local_only when the builder does not set it; CreateProjectResponse
    /// and ImportProjectResponse use the same default.
    /// </summary>
    public string CloudStatus { get; init; } = "local_only";
    public bool Downloaded { get; init; }
    public string? SyncNote { get; init; }
}

public sealed class CreateProjectResponse : WriteOperationResponse
{
    public string Id { get; init; } = string.Empty;
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string State { get; init; } = string.Empty;
    public string CloudStatus { get; init; } = "local_only";
    public string CreatedAt { get; init; } = string.Empty;
    public string ModifiedAt { get; init; } = string.Empty;
    public string LastOpenedAt { get; init; } = string.Empty;
    public string Url { get; init; } = string.Empty;
}

public sealed class ImportProjectResponse : WriteOperationResponse
{
    /// <summary>
    /// ImportToken defaults to an empty string, while Id, ProjectInstanceId, Url and ImportReport
    /// are nullable and can stay unset.
    /// </summary>
    public string ImportToken { get; init; } = string.Empty;
    public string? Id { get; init; }
    public string? ProjectInstanceId { get; init; }
    public string ProjectName { get; init; } = string.Empty;
    public string State { get; init; } = string.Empty;
    public string CloudStatus { get; init; } = "local_only";
    public string? Url { get; init; }
    public ImportReport? ImportReport { get; init; }
}

/// <summary>
/// Both lists start empty, so a report with no entries holds empty lists rather than null.
/// </summary>
public sealed class ImportReport
{
    public IReadOnlyList<string> Warnings { get; init; } = new List<string>();
    public IReadOnlyList<string> SkippedEntities { get; init; } = new List<string>();
}

/// <summary>
/// Status and ErrorMessage are plain strings with empty defaults; Project stays null unless the
/// builder supplies a ProjectDetailDto.
/// </summary>
public sealed class ImportStatusDto
{
    public string Status { get; init; } = string.Empty;
    public string ImportToken { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
    public ProjectDetailDto? Project { get; init; }
    public string ErrorMessage { get; init; } = string.Empty;
}

public sealed class CloseProjectResponse : WriteOperationResponse
{
    public string ProjectInstanceId { get; init; } = string.Empty;
    public string ProjectName { get; init; } = string.Empty;
}
