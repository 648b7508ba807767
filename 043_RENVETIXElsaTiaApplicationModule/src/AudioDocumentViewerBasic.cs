using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia;

/// <summary>
/// Plays an audio document: there is no picture to wait for, so the player opens as soon as it
/// is created.
/// </summary>
public class AudioDocumentViewerBasic : MultimediaDocumentViewerBasic
{
    protected override Controls.PlayerViewModel CreatePlayer(MultimediaContentHandle content)
    {
        var player = new Controls.AudioPlayerViewModel(Players.Player.CreatePlayer<Players.AudioPlayer>(), content);
        _ = player.Open();
        return player;
    }
}
