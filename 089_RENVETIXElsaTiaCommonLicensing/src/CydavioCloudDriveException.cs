using System;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
/// Raised when uploading documents into CloudDrive fails.
/// </summary>
public sealed class CydavioCloudDriveException : Exception
{
    /// <summary>
    /// Message-only form, used for token, empty-result and service-reported failures.
    /// </summary>
    public CydavioCloudDriveException(string message) : base(message)
    {
    }

    /// <summary>
    /// Keeps the underlying exception for callers wrapping a lower-level error.
    /// </summary>
    public CydavioCloudDriveException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
