/*
 * A previewer's session, display parameters and audio and video autoplay settings, with property
 * change notification.
 */
using System.ComponentModel;
using RENVETIX.ElsaTia.Model.Settings;

namespace RENVETIX.ElsaTia.UI.Documents.Preview {
	public interface IPreviewer : INotifyPropertyChanged {
		ProjectUiSession Session { get; }
		PreviewDisplayParameters DisplayParameters { get; }
		ApplicationSetting<bool> AutoPlayAudioContentSetting { get; }
		ApplicationSetting<bool> AutoPlayVideoContentSetting { get; }
	}
}
