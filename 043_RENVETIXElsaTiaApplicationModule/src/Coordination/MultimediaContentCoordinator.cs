using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Coordination
{
	/// <summary>
	/// A class that coordinates the multiple multimedia contents that are open at the same time.
	/// </summary>
	public class MultimediaContentCoordinator : DispatcherObject
	{
		/// <summary>
		/// Returns an instance of <see cref="MultimediaContentCoordinator"/>, 
		/// associated with this session.
		/// Only one MultimediaContentCoordinator can be the associated with a session,
		/// but a MultimediaContentCoordinator can actually be associated with more than
		/// one session.
		/// </summary>
		/// <param name="session"></param>
		/// <returns></returns>
		public static MultimediaContentCoordinator FromSession(
			ProjectSession session)
		{
			Contract.RequiresNotNull(session, "session");

			// One coordinator per session, created lazily and kept in the session's custom
			// properties under a private key so no other code can replace it.
			return (MultimediaContentCoordinator)session.CustomProperties.GetOrAddValue(
				CustomPropertyKey,
				_ => new MultimediaContentCoordinator());
		}

		private MultimediaContentCoordinator()
		{ }

		/// <summary>
		/// Adds an <see cref="ICoordinatedMultimediaContent"/> object to the 
		/// list of coordinated objects.
		/// </summary>
		/// <param name="content"></param>
		public void RegisterContent(
			ICoordinatedMultimediaContent content)
		{
			VerifyAccess();
			Contract.RequiresNotNull(content, "content");

			// Subscribes only on first add, so registering the same content twice does not stop
			// others twice per start.
			if (Content.Add(content)) {
				content.StartedPlaying += Content_StartedPlaying;
			}
		}

		/// <summary>
		/// Removes a <see cref="ICoordinatedMultimediaContent"/> object from the
		/// list of coordinated objects.
		/// </summary>
		/// <param name="content"></param>
		public void UnregisterContent(
			ICoordinatedMultimediaContent content)
		{
			VerifyAccess();
			Contract.RequiresNotNull(content, "content");

			Content.Remove(content);
			// Unsubscribing is harmless when the content was never registered.
			content.StartedPlaying -= Content_StartedPlaying;
		}

		private void Content_StartedPlaying(
			object sender,
			EventArgs e)
		{
			// Playback can start on another thread; the set is only touched on the dispatcher
			// thread, so off-thread events are queued there.
			if (CheckAccess()) {
				Content_StartedPlaying((ICoordinatedMultimediaContent)sender);
				return;
			}

			Dispatcher.InvokeAsync(() => {
				Content_StartedPlaying((ICoordinatedMultimediaContent)sender);
			}, DispatcherPriority.Normal);
		}

		/// <summary>
		/// Invokes the <see cref="ICoordinatedMultimediaContent.StopPlaying"/> method
		/// on all contents except for the one that was passed as a parameter.
		/// </summary>
		/// <param name="playingContent"></param>
		private void Content_StartedPlaying(
			ICoordinatedMultimediaContent playingContent)
		{
			VerifyAccess();

			// Stopping must not register or unregister content, since that would change the set
			// during this loop.
			foreach (var content in Content) {
				if (content != playingContent) {
					content.StopPlaying();
				}
			}
		}

		private static readonly object CustomPropertyKey = new object();

		private readonly HashSet<ICoordinatedMultimediaContent> Content =
			new HashSet<ICoordinatedMultimediaContent>();
	}
}
