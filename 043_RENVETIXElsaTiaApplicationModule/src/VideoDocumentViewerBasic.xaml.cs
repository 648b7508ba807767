/*
 * Hosts the video player in a VideoElement and opens it once the player exists and the element has
 * loaded, whichever of the two comes last.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia;

public partial class VideoDocumentViewerBasic : MultimediaDocumentViewerBasic
{
    /// <summary>
    /// Cleared after the first Loaded event, so later Loaded events that WPF raises do not rotate
    /// or reopen.
    /// </summary>
    private bool IsFirstVideoElementLoaded = true;

    public VideoDocumentViewerBasic()
    {
        InitializeComponent();

        ((MediaKit.VideoElement)Content).Loaded += VideoElementLoaded;
    }

    private void VideoElementLoaded(object sender, RoutedEventArgs e)
    {
        if (IsFirstVideoElementLoaded)
        {
            ApplyRotation();
            _ = Player?.Open();
        }

        IsFirstVideoElementLoaded = false;
    }

    protected override Controls.PlayerViewModel CreatePlayer(MultimediaContentHandle content)
    {
        var player = new Controls.VideoPlayerViewModel(Players.Player.CreatePlayer<Players.VideoPlayer>(), content);

        // This covers the case where the element loaded before any player existed, so the Loaded
        // handler had nothing to open.
        if (((MediaKit.VideoElement)Content)?.IsLoaded == true)
        {
            ApplyRotation();
            _ = player.Open();
        }

        return player;
    }
}
