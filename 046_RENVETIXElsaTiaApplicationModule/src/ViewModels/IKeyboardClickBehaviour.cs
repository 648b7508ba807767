/*
 * Contract for reacting when Return is pressed on an entity view model.
 */
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public interface IKeyboardClickBehaviour
    {
        void ReturnPressed(IEntityViewModel model);
    }
}
