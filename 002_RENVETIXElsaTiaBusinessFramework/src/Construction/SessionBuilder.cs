/*
 * Creates a Media Foundation media session with no configuration attributes.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction
{
	using MediaFoundation;

	public class SessionBuilder
	{
		public MediaSession CreateSession()
		{
			var session = MediaSession.Create(null);
			return session;
		}
	}
}
