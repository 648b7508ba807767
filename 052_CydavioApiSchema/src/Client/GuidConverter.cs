namespace Cydavio.Api.Schema.Client;

/// <summary>
/// Reads the ids that the services send as strings.
/// </summary>
public static class GuidConverter
{
    /// <summary>
    /// Returns the parsed id, or <see cref="Guid.Empty"/> when the text is empty or not an id.
    /// </summary>
    public static Guid ParseOrEmpty(string value)
    {
        return Guid.TryParse(value, out Guid guid) ? guid : Guid.Empty;
    }
}
