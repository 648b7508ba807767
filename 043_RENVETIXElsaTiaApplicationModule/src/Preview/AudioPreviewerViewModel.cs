using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using System.Windows;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Preview;

/// <summary>
/// Used to display an audio muultimedia preview to the user without actually creating an audio player window.
/// </summary>
internal class AudioPreviewerViewModel : PreviewerViewModel
{
	/// <summary>
	///	The preview accessor
	/// </summary>
	public AudioPreviewAccessor PreviewAccessor { get; private set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AudioPreviewerViewModel"/> class.
    /// </summary>
    /// <param name="session">The session.</param>
    /// <param name="document">The document.</param>
    /// <param name="autoPlaySetting">The auto play setting.</param>
    public AudioPreviewerViewModel(ProjectUiSession session, Document document, ApplicationSetting<bool> autoPlaySetting)
            : base(session, document, autoPlaySetting)
    {
        // Without a provider or a preview, the constructor returns early. PreviewAccessor stays
        // null and both visibilities keep the values set by the base constructor.
        var previewProvider = AudioPreviewProvider.Factory.GetPreviewProvider(Document, Session);
        if (previewProvider == null)
            return;
		if (!previewProvider.HasPreview)
			return;
		// This view model owns the accessor and releases it in Dispose.
		PreviewAccessor = previewProvider.GetPreviewAccessor();	    

		// Make the preview visible
		ContentVisibility     = Visibility.Visible;
        // Visibility changes only after the accessor exists, so the content is never shown without
        // one.
        PlaceholderVisibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Creates the player.
    /// </summary>
    protected override PlayerViewModel
            CreatePlayer(MultimediaContentHandle content)
            => new AudioPlayerViewModel(Players.Player.CreatePlayer<AudioPlayer>(), content);

    /// <summary>
    /// Gets the audio player view model.
    /// </summary>
    public AudioPlayerViewModel AudioPlayer => (AudioPlayerViewModel)Player;

	#region IDisposable Members

	private bool Disposed;

    protected override void Dispose(bool disposing)
    {
        if(!Disposed)
		{
			// When called with disposing false, the accessor is left untouched.
			if (disposing)
            {
				PreviewAccessor?.Dispose();
				PreviewAccessor = null;
			}
		}
        // Disposed guards only the accessor release; base.Dispose still runs on every call.
        Disposed = true;
        base.Dispose(disposing);
    }

	#endregion
}
