/*
 * Navigation steps: forward, backward, close, and bringing to front.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;

public enum NavigationOperation
{
	Forward = 0,
	Backward = 1,
	Close = 2,
	BringToFront = 3,
}
