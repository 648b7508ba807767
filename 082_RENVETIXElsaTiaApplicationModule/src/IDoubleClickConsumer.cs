/*
 * Receives the entity view model that was double-clicked.
 */
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public interface IDoubleClickConsumer
    {
        void DoubleClickedOnto(IEntityViewModel model);
    }
}
