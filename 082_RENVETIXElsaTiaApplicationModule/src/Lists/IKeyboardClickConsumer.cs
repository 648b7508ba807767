/*
 * Receives the entity view model on which Return was pressed.
 */
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    public interface IKeyboardClickConsumer
    {
        void PressReturn(IEntityViewModel model);
    }
}
