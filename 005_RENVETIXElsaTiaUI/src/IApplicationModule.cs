/*
 * Contract for a module that receives an ApplicationUiSession and exposes it.
 */
namespace RENVETIX.ElsaTia.UI
{
    public interface IApplicationModule
    {
        ApplicationUiSession Session { get; }

        void Initialize(ApplicationUiSession session);
    }
}
