/*
 * Choice between showing text unscaled or scaled.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public enum TextScalingMode
	{
		Unscaled,
		Scaled
	}
}
