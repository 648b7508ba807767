using System;

namespace RENVETIX.ElsaTia.UI;

/// <summary>
/// Immutable outcome of a project download.
/// <para>SUCCESS: contains the local-id of the downloaded project.</para>
/// <para>ERROR: contains a user-readable error message.</para>
/// <para>CANCELLED: the download was cancelled; an optional message may be given.</para>
/// </summary>
public sealed class ProjectDownloadResult
{
    /// <summary>
    /// Exactly one of these three flags is true, because instances can only come from the factory
    /// methods below.
    /// </summary>
    public bool IsSuccess { get; private init; }
    public bool IsError { get; private init; }
    public bool IsCancelled { get; private init; }

    /// <summary>Empty for SUCCESS, populated for ERROR, optional for CANCELLED.</summary>
    public string Message { get; private init; }

    /// <summary>Local project id; <see cref="Guid.Empty"/> when not SUCCESS.</summary>
    public Guid LibraryId { get; private init; }

    public static ProjectDownloadResult Success(Guid libraryId)
    {
        // The message is set to empty rather than null, so callers can read it without a null
        // check.
        return new ProjectDownloadResult { IsSuccess = true, LibraryId = libraryId, Message = string.Empty };
    }

    public static ProjectDownloadResult Error(string message)
    {
        // A null message becomes empty, so Message is never null; LibraryId stays Guid.Empty.
        return new ProjectDownloadResult { IsError = true, Message = message ?? string.Empty };
    }

    public static ProjectDownloadResult Cancelled(string message = null)
    {
        // Message is optional here; null becomes an empty string, and LibraryId stays Guid.Empty.
        return new ProjectDownloadResult { IsCancelled = true, Message = message ?? string.Empty };
    }
}
