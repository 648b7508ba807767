/*
 * Contract for asking an implementer to register for an auxiliary item's closing event.
 */
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Browsers
{
    public interface IRegisterOnClosing
    {
        void RegisterForClosingEvent(AuxiliaryItem item);
    }
}
