/*
 * Extends IUiServiceHost with calls that close and activate the window.
 */
namespace RENVETIX.ElsaTia.UI
{
    public interface IFloatingWindowServiceInterface : IUiServiceHost
    {
        void CloseWindow();
        void ActivateWindow();
    }
}
