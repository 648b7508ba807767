namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.ViewModels;

/// <summary>
/// The lane of the processing cloud's board that an item stands in.
/// </summary>
public enum SwimLane
{
    /// <summary>A request waiting to be processed.</summary>
    NewRequest,

    /// <summary>A request being processed.</summary>
    Processing,

    /// <summary>A request whose response is stored.</summary>
    Complete
}
