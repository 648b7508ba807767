/*
 * Choices for label text: a long, short, or symbolic form.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public enum LabelTextPolicy
	{
		Long,
		Short,
		Symbolic
	}
}
