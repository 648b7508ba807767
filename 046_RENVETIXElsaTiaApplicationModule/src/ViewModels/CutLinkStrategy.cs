/*
 * Choices for cutting a link: delete, remove item, reparent, or refuse.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public enum CutLinkStrategy
	{
		DeleteLink,
		RemoveItem,
		Reparent,
		NotCuttable,
	}
}
