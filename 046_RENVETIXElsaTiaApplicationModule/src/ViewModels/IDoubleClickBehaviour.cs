/*
 * Contract for reacting when an entity view model is double-clicked.
 */
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public interface IDoubleClickBehaviour
    {
        void DoubleClick(IEntityViewModel model);
    }
}
