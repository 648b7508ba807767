#nullable enable

namespace RENVETIX.ElsaTia.AsposeExtensions;

/// <summary>
/// None is the default value, meaning no outcome has been set yet.
/// </summary>
public enum RENVETIXDocumentToPDFResultType {
    None,
    Success,
    Error,
    /// <summary>
    /// No converter is registered for the file's extension (the result stays None).
    /// </summary>
    UnsupportedType = None,
    PDF = Success,
    ConversionFailed = Error
}
