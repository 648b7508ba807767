namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.Data;

/// <summary>
/// What a processing card's buttons ask the processing cloud page to do with the card's item.
/// </summary>
public enum ProcessingCardCommand
{
    /// <summary>Process the request.</summary>
    Execute,

    /// <summary>Show the item's content.</summary>
    View,

    /// <summary>Delete the item from the storage.</summary>
    Delete
}
