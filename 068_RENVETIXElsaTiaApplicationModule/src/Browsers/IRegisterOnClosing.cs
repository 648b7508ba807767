/*
 * Contract for objects that subscribe to an auxiliary item's closing event.
 */
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;

public interface IRegisterOnClosing
{
    void RegisterForClosingEvent(AuxiliaryItem item);
}
