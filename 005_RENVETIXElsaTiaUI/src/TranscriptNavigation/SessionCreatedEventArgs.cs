using System;

namespace RENVETIX.ElsaTia.UI.TranscriptNavigation
{
	/// <summary>
	/// Carries the navigation session that <see cref="TranscriptNavigator"/> has created.
	/// </summary>
	public class SessionCreatedEventArgs : EventArgs
	{
		public SessionCreatedEventArgs(TranscriptNavigationSession session)
		{
			Session = session;
		}

		public TranscriptNavigationSession Session { get; }
	}
}
