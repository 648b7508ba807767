namespace RENVETIX.ElsaTia.UI.StatusBars;

/// <summary>
/// Content of a primary item that shows a status bar while it is active.
/// </summary>
public interface IPrimaryStatusBarClient
{
    /// <summary>The status bar of the content; null when it has none.</summary>
    Fluent.StatusBar StatusBar { get; }

    /// <summary>The zoom client that the status bar's zoom bar drives; null when the content does not zoom.</summary>
    IPrimaryZoomClient ZoomClient { get; }
}
