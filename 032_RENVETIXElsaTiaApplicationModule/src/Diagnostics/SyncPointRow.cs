namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Diagnostics;

/// <summary>
/// Data row for one sync point in a transcript document.
/// </summary>
public class SyncPointRow
{
    /// <summary>Character index of this sync point in the transcript text.</summary>
    public int CharacterPosition { get; init; }

    /// <summary>Millisecond offset from media start.</summary>
    public int MillisecondOffset { get; init; }

    /// <summary>Text that follows this sync point.</summary>
    public string TextPreview { get; init; }
}
